using System;

namespace TORVODEX.LorneLio.BusinessObjects
{
    /// <summary>
    /// The category an SSR code belongs to, known by its code.
    /// </summary>
    [Serializable()]
    public class SsrCategory
    {
        private string _code;

        public SsrCategory()
        {
            _code = string.Empty;
        }

        public string Code
        {
            get { return _code; }
            set { _code = value; }
        }
    }
}
