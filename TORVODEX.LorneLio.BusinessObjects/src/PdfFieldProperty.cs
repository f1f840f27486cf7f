/*
 * Holds one placement detail of a PDF field: either a field name with zero coordinates or an X/Y
 * point with an empty name, depending on which constructor built it. All three properties are
 * plain settable fields.
 */
namespace TORVODEX.LorneLio.BusinessObjects
{
    public class PdfFieldProperty
    {
        private string _fieldName;
        private float _x;
        private float _y;


        public PdfFieldProperty(string fieldName)
        {
            _fieldName = fieldName;
            _x = 0.0F;
            _y = 0.0F;
        }

        /// <summary>
        /// Used by PdfField's coordinate constructor; the name stays empty.
        /// </summary>
        public PdfFieldProperty(float x, float y)
        {
            _fieldName = string.Empty;
            _x = x;
            _y = y;
        }

        #region Properties
        public string FieldName
        {
            get
            {
                return _fieldName;
            }
            set
            {
                _fieldName = value;
            }
        }

        public float X
        {
            get
            {
                return _x;
            }
            set
            {
                _x = value;
            }
        }

        public float Y
        {
            get
            {
                return _y;
            }
            set
            {
                _y = value;
            }
        }
        #endregion

    }
}
