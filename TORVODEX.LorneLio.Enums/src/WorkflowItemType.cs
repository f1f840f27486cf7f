/*
 * Kind of item in a workflow: the workflow itself, one of its steps, or a flight.
 */
using TORVODEX.Shared.Enums;

namespace TORVODEX.LorneLio.Enums
{
    public enum WorkflowItemType
    {
        [EnumIgnore]
        NotSet = 0,

        [EnumDescription("Workflow")]
        Workflow = 1,

        [EnumDescription("Workflow Step")]
        WorkflowStep = 2,
        /// <summary>
        /// Flight has no description attribute.
        /// </summary>
        Flight = 3
    }
}
