/*
 * Keeps a list of Locale entries; its one helper collects every entry's image bytes in list order,
 * null images included.
 */
using TORVODEX.Shared.BOs;
using System;
using System.Collections.Generic;
using System.Linq;

namespace TORVODEX.LorneLio.BusinessObjects
{
    [Serializable]
	public class Locales : BaseObjectList<Locale>
	{
        public Locales() { }

        public List<byte[]> GetFlagImageBytes()
        {
            return this.Select(x => x.Image).ToList();
        }
    }
}
