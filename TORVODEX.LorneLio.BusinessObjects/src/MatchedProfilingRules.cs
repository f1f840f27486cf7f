/*
 * Pairs a rule title with a signed Int16 score and a suspicious flag, and collects such matches in
 * a list that totals their scores. Each total is recomputed by LINQ on every read, so it follows
 * any later change to an item's Score or IsSuspicious.
 */
using System;
using System.Linq;
using TORVODEX.Shared.Extensions;
using TORVODEX.Shared.BOs;

namespace TORVODEX.LorneLio.BusinessObjects;

[Serializable()]
public class MatchedProfilingRule : BaseObject
{
    #region FIELDS
    private ProfilingRuleTitle _title;
    private Int16 _score;
    private bool _isSuspicious;
    #endregion FIELDS

    #region CONSTRUCTOR
    public MatchedProfilingRule()
    {
        // set defaults
        _title = null;
        _score = 0;
        _isSuspicious = false;
    }

    public MatchedProfilingRule(ProfilingRuleTitle title, Int16 score, bool isSuspicious)
    {
        _title = title;
        _score = score;
        _isSuspicious = isSuspicious;
    }
    #endregion CONSTRUCTOR

    #region PROPERTIES
    public ProfilingRuleTitle Title
    {
        get { return _title; }
        set { ChangeProperty("Title", ref _title, value); }
    }

    public Int16 Score
    {
        get { return _score; }
        set { ChangeProperty("Score", ref _score, value); }
    }

    public bool IsSuspicious
    {
        get { return _isSuspicious; }
        set { ChangeProperty("IsSuspicious", ref _isSuspicious, value); }
    }
    #endregion PROPERTIES
}

[Serializable()]
public class MatchedProfilingRules : BaseObjectList<MatchedProfilingRule>
{
    public MatchedProfilingRules()
    {
    }

    #region METHODS
    public void AddRule(MatchedProfilingRule rule)
    {
        base.Add(rule);
    }

    public Int16 SuspiciousRulesScore
    {
        // LINQ's Sum has no Int16 overload, so the scores widen to int, are summed, and come back
        // through ToNullSafeShort; with no suspicious items the sum is 0.
        get { return (this.Where(x => x.IsSuspicious).Sum(x => x.Score)).ToNullSafeShort(); }
    }

    public Int16 PositiveRulesScore
    {
        get { return (this.Where(x => !x.IsSuspicious).Sum(x => x.Score)).ToNullSafeShort(); }
    }

    public Int16 TotalScore
    {
        // Every item falls into exactly one of the two partial totals, so this is the sum of all
        // scores; e.g. -30 and +10 give -20.
        get { return (SuspiciousRulesScore + PositiveRulesScore).ToNullSafeShort(); }
    }
    #endregion METHODS
}
