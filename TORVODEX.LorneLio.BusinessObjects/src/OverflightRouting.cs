using TORVODEX.Shared;
using TORVODEX.Shared.BOs;
using System;

namespace TORVODEX.LorneLio.BusinessObjects
{
    /// <summary>
    /// Represents a data object for the overflight routing item.
    /// </summary>
    [Serializable]
    public class OverflightRouting : BaseObject
    {
        #region Constructors

        /// <summary>
        /// Initializes a new instance of the <see cref="OverflightRouting"/> class.
        /// </summary>
        public OverflightRouting()
        {
            // All routing strings start empty rather than null.
            this._id = Guid.Empty;
            this._overflightCountry = String.Empty;
            this._airportIATA1 = String.Empty;
            this._airportCountry1 = String.Empty;
            this._airportIATA2 = String.Empty;
            this._airportCountry2 = String.Empty;
        }

        #endregion

        #region Properties

        /// <summary>
        /// Gets or sets the id.
        /// </summary>
        /// <value>
        /// The id.
        /// </value>
        public Guid ID
        {
            get { return this._id; }
            set { this.ChangeProperty("ID", ref this._id, value); }
        }

        /// <summary>
        /// Gets or sets the overflight country.
        /// </summary>
        /// <value>
        /// The overflight country.
        /// </value>
        public String OverflightCountry
        {
            get { return this._overflightCountry; }
            // Values are stored as given, with no FormatString trimming or length limit, unlike
            // the other business objects.
            set { this.ChangeProperty("OverflightCountry", ref this._overflightCountry, value); }
        }

        /// <summary>
        /// Gets or sets the airport IATA1.
        /// </summary>
        /// <value>
        /// The airportIATA1.
        /// </value>
        public String AirportIATA1
        {
            get { return this._airportIATA1; }
            // AirportIATA1 pairs with AirportCountry1, and AirportIATA2 pairs with
            // AirportCountry2. Keep each airport and its country set together.
            set { this.ChangeProperty("AirportIATA1", ref this._airportIATA1, value); }
        }

        /// <summary>
        /// Gets or sets the airport country of the airportIATA1.
        /// </summary>
        /// <value>
        /// The airportIATA1.
        /// </value>
        public String AirportCountry1
        {
            get { return this._airportCountry1; }
            set { this.ChangeProperty("AirportCountry1", ref this._airportCountry1, value); }
        }

        /// <summary>
        /// Gets or sets the airport IATA2.
        /// </summary>
        /// <value>
        /// The airportIATA2.
        /// </value>
        public String AirportIATA2
        {
            get { return this._airportIATA2; }
            set { this.ChangeProperty("AirportIATA2", ref this._airportIATA2, value); }
        }

        /// <summary>
        /// Gets or sets the airport country of the airportIATA2.
        /// </summary>
        /// <value>
        /// The airportIATA2.
        /// </value>
        public String AirportCountry2
        {
            get { return this._airportCountry2; }
            set { this.ChangeProperty("AirportCountry2", ref this._airportCountry2, value); }
        }

        #endregion

        #region Member Declarations

        private Guid _id;
        private String _overflightCountry;
        private String _airportIATA1;
        private String _airportCountry1;
        private String _airportIATA2;
        private String _airportCountry2;

        #endregion
    }
}
