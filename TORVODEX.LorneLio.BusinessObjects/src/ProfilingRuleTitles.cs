/*
 * Lists rule titles, finds one by exact, case-sensitive RuleName (null when absent), and counts as
 * dirty when any title is.
 */
using System;
using System.Linq;
using TORVODEX.Shared.BOs;

namespace TORVODEX.LorneLio.BusinessObjects;

[Serializable()]
public class ProfilingRuleTitles : BaseObjectList<ProfilingRuleTitle>
{
    public ProfilingRuleTitles()
    {
    }

    public ProfilingRuleTitle GetProfilingRuleTitleByName(string ruleName)
    {
        return this.FirstOrDefault(x => x.RuleName.Equals(ruleName));
    }
    
    public bool IsDirty { get { return this.Any(x => x.IsDirty); } }
}
