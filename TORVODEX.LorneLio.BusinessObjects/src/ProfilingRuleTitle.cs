/*
 * Describes one profiling rule by ID, lookup name, short caption and longer description, all
 * defaulting to Guid.Empty or empty text and set through ChangeProperty.
 */
using System;
using TORVODEX.Shared.BOs;

namespace TORVODEX.LorneLio.BusinessObjects;

public class ProfilingRuleTitle : BaseObject
{
    #region FIELDS
    private Guid _id;
    private string _ruleName;
    private string _caption;
    private string _description;
    #endregion FIELDS

    #region CONSTRUCTOR
    public ProfilingRuleTitle()
    {
        // set defaults 
        _id = Guid.Empty;
        _ruleName = string.Empty;
        _caption = string.Empty;
        _description = string.Empty;
    }
    #endregion CONSTRUCTOR

    #region PROPERTIES
    public Guid ID
    {
        get { return _id; }
        set { ChangeProperty("ID", ref _id, value); }
    }

    public string RuleName
    {
        get { return _ruleName; }
        // Stored unformatted, unlike Caption and Description; ProfilingRuleTitles looks titles up
        // by exact match on this value.
        set { ChangeProperty("RuleName", ref _ruleName, value); }
    }

    public string Caption
    {
        get { return _caption; }
        // Caption goes through FormatString with true and 15, Description with false and 200.
        set { ChangeProperty("Caption", ref _caption, FormatString(value, true, 15)); }
    }

    public string Description
    {
        get { return _description; }
        set { ChangeProperty("Description", ref _description, FormatString(value, false, 200)); }
    }
    #endregion PROPERTIES
}
