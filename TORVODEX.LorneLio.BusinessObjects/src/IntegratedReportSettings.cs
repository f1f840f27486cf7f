/*
 * Holds a report's type, name and template name as plain fields, with no change tracking or
 * validation. The template name always starts empty and must be set after construction.
 */
using TORVODEX.LorneLio.Enums;

namespace TORVODEX.LorneLio.BusinessObjects
{
    public class IntegratedReportSettings
    {
        private ReportType _reportType;
        private string _reportName;
        private string _templateName;

        public IntegratedReportSettings(ReportType reportType, string reportName)
        {
            _reportType = reportType;
            _reportName = reportName;
            _templateName = string.Empty;
        }

        public ReportType ReportType
        {
            get { return _reportType; }
            set { _reportType = value; }
        }

        public string ReportName
        {
            get { return _reportName; }
            set { _reportName = value; }
        }

        public string TemplateName
        {
            get { return _templateName; }
            set { _templateName = value; }
        }
    }
}
