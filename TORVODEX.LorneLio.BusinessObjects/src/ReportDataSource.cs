/*
 * Holds a report's rows as a list of ReportItem, with the report's name and a ReportParameters
 * object of options. Both constructors leave Parameters set to a new instance, so it is never null
 * until a caller assigns one.
 */
namespace TORVODEX.LorneLio.BusinessObjects
{
    public class ReportDataSource : System.Collections.Generic.List<ReportItem>
    {
        #region Private Fields

        private string _reportName;
        private ReportParameters _parameters;

        #endregion

        #region Constructors

        public ReportDataSource()
            : base()
        {
            _reportName = string.Empty;
            _parameters = new ReportParameters();
        }

        public ReportDataSource(string reportName)
            : this()
        {
            _reportName = reportName;
        }

        #endregion

        #region Public Properties

        public string ReportName
        {
            get { return _reportName; }
            set { _reportName = value; }
        }

        public ReportParameters Parameters
        {
            get { return _parameters; }
            // Nothing checks the value, so null or an object shared with another data source is
            // stored as given.
            set { _parameters = value; }
        }

        #endregion
    }
}
