/*
 * Holds option flags for a report, made with default values and read through properties.
 */
namespace TORVODEX.LorneLio.BusinessObjects
{
    public class ReportParameters
    {
        #region Private Fields

        private bool _showPassengerSeqNoColumn;

        #endregion

        #region Constructors

        public ReportParameters()
        {
            // Starts true, so a new instance reports the passenger sequence number column as shown
            // until a caller sets it false.
            _showPassengerSeqNoColumn = true;
        }

        #endregion

        #region Public Properties

        public bool ShowPassengerSeqNoColumn
        {
            get { return _showPassengerSeqNoColumn; }
            set { _showPassengerSeqNoColumn = value; }
        }
        #endregion
    }
}
