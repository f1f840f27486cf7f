/*
 * Plain settings holder for a PDF report: its type and name, whether it is template based, a page
 * count and a list of PdfField entries. Properties read and write the fields directly, with no
 * validation or change tracking.
 */
namespace TORVODEX.LorneLio.BusinessObjects
{
    using Enums;
    using System.Collections.Generic;

    public class PdfReportSettings
    {
        private PdfReportType _reportType;
        private string _reportName;
        private bool _isTemplateBased;
        /// <summary>
        /// A byte, so the page count is limited to 0 through 255.
        /// </summary>
        private byte _pages;
        private List<PdfField> _reportFields;

        /// <summary>
        /// Besides the given type and name, a new instance is not template based, has one page and
        /// has an empty field list. ReportFields can therefore be added to without a null check.
        /// </summary>
        public PdfReportSettings(PdfReportType reportType, string reportName)
        {
            _reportType = reportType;
            _reportName = reportName;

            _isTemplateBased = false;
            _pages = 1;
            _reportFields = new List<PdfField>();

        }

        #region Properties
        public PdfReportType ReportType
        {
            get
            {
                return _reportType;
            }
            set
            {
                _reportType = value;
            }
        }

        public string ReportName
        {
            get
            {
                return _reportName;
            }
            set
            {
                _reportName = value;
            }
        }

        public bool IsTemplateBased
        {
            get
            {
                return _isTemplateBased;
            }
            set
            {
                _isTemplateBased = value;
            }
        }

        public byte Pages
        {
            get
            {
                return _pages;
            }
            set
            {
                _pages = value;
            }
        }

        public List<PdfField> ReportFields
        {
            get
            {
                return _reportFields;
            }
            set
            {
                _reportFields = value;
            }
        }
        #endregion

    }
}
