/*
 * A plain name and value pair of strings, both empty until set; it stores them as given and does
 * no lookup, parsing or checks.
 */
namespace TORVODEX.LorneLio.BusinessObjects.MQ
{
    public class Setting
    {
        #region Private Member Variables

        private string _name = string.Empty;
        private string _value = string.Empty;

        #endregion Private Member Variables

        #region Public Properties

        public string Name
        {
            get { return _name; }
            set { _name = value; }
        }

        public string Value
        {
            get { return _value; }
            set { _value = value; }
        }

        #endregion Public Properties
    }
}
