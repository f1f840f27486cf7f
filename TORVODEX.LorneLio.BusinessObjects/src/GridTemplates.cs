/*
 * List of GridTemplate items with a lookup for a user's default template of a given type.
 */
using System;
using System.Linq;

namespace TORVODEX.LorneLio.BusinessObjects
{
    [Serializable]
    public class GridTemplates : TORVODEX.Shared.BOs.BaseObjectList<GridTemplate>
    {
        public GridTemplates() { }

        public bool HasGridTemplates => Count > 0;

        public GridTemplate GetDefaultTemplateByUsernameAndType(string username, string templateType)
        {
            // Matches user name and type ignoring case and requires IsDefault; returns null when
            // nothing matches, and the first match in list order when several do.
            return this.FirstOrDefault(x => x.Username.Equals(username, StringComparison.OrdinalIgnoreCase) && x.TemplateType.Equals(templateType, StringComparison.OrdinalIgnoreCase) && x.IsDefault);
        }
    }
}
