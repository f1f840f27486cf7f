/*
 * A serializable list of Document objects built on BaseObjectList, with AddDocument forwarding to
 * the base Add.
 */
using System;
using TORVODEX.LorneLio.Enums;
using TORVODEX.Shared.BOs;

namespace TORVODEX.LorneLio.BusinessObjects
{
    [Serializable]
    public class Documents : BaseObjectList<Document>
    {
        #region Constructors

        public Documents() : base()
        {
        }

        #endregion

        #region Methods

        public void AddDocument(Document document)
        {
            Add(document);
        }

        #endregion
    }
}
