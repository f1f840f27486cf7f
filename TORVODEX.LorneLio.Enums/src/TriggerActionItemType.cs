/*
 * Kind of item a trigger action points at: a workflow or one of its steps.
 */
using TORVODEX.Shared.Enums;

namespace TORVODEX.LorneLio.Enums
{
    public enum TriggerActionItemType
    {
        /// <summary>
        /// NotSet is tagged EnumIgnore rather than given a description.
        /// </summary>
        [EnumIgnore]
        NotSet = 0,

        [EnumDescription("Workflow")]
        Workflow = 1,

        [EnumDescription("Workflow Step")]
        WorkflowStep = 2
    }
}
