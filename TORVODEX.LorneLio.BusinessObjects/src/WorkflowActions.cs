/*
 * Holds the list of a workflow's actions and answers questions about it: whether a given type,
 * package or type-plus-value is already present, which action sits at a given order, and what the
 * next order is. The move and delete helpers renumber Order in place on the items they hold. They
 * return a new list holding only the items they changed, or null when a move cannot happen.
 * MoveOrderDown's end check and the renumbering after a delete assume orders run from 1 to Count
 * with no gaps. GetActionsToTrigger builds a bullet list of the action kinds present, in a fixed
 * order.
 */
using System;
using System.Linq;
using TORVODEX.Shared.BOs;
using TORVODEX.LorneLio.Enums;

namespace TORVODEX.LorneLio.BusinessObjects
{
    [Serializable()]
    public class WorkflowActions : BaseObjectList<WorkflowAction>
    {
        public WorkflowActions()
            :base()
        {
        }

        public bool HasAction(WorkflowActionType actionType)
        {
            return this.Any(x => x.ActionType.Equals(actionType));
        }

        /// <summary>
        /// Matches on package name, ignoring case, not on object identity. Actions without a report
        /// package are skipped.
        /// </summary>
        public bool HasActionWithReportPackage(ReportPackage reportPackage)
        {
            return this.Any(x => (x.ReportPackage != null) && 
                (x.ReportPackage.Name.Equals(reportPackage.Name, StringComparison.OrdinalIgnoreCase)));
        }

        public bool HasActionWithIataMessagePackage(IataMessagePackage iataMessagePackage)
        {
            return this.Any(x => (x.IataMessagePackage != null) && 
                (x.IataMessagePackage.Name.Equals(iataMessagePackage.Name, StringComparison.OrdinalIgnoreCase)));
        }

        /// <summary>
        /// Both type and value must match, and the value comparison ignores case, so "Closed" and
        /// "CLOSED" count as the same.
        /// </summary>
        public bool HasActionWithPropertyValue(WorkflowActionType actionType, string propertyValue)
        {
            return this.Any(x => x.ActionType.Equals(actionType) && 
                x.ActionItemValue.Equals(propertyValue, StringComparison.OrdinalIgnoreCase));
        }

        public WorkflowAction GetWorkflowActionByOrder(byte order)
        {
            return this.FirstOrDefault(x => x.Order == order);
        }

        /// <summary>
        /// Returns one past the highest order, or 1 for an empty list. Example: orders 1, 2 and 5
        /// give 6, so gaps are not filled.
        /// </summary>
        public byte NextActionOrder
        {
            get
            {
                if (this.Count > 0)
                {
                    return (byte)(this.Max(x => x.Order) + 1);
                }

                return 1;
            }
        }

        /// <summary>
        /// Swaps the action at currentOrder with the nearest lower one: the current action gets
        /// currentOrder - 1 and the neighbour gets currentOrder. Example: with orders 1, 2, 3 and
        /// currentOrder 3, action 3 becomes 2, action 2 becomes 3, and both are returned. Returns
        /// null for order 1, or when either action is missing.
        /// </summary>
        public WorkflowActions MoveOrderUp(byte currentOrder)
        {
            WorkflowAction currentWorkflowAction = null;
            WorkflowAction previousWorkflowAction = null;
            WorkflowActions reOrderedWorkflowActions = null;

            if (currentOrder == 1)
            {
                return null;
            }

            currentWorkflowAction = this.FirstOrDefault(x => x.Order.Equals(currentOrder));
            previousWorkflowAction = this.Where(x => x.Order < currentOrder).OrderByDescending(x => x.Order).FirstOrDefault();

            if ((currentWorkflowAction != null) && (previousWorkflowAction != null))
            {
                currentWorkflowAction.Order = Convert.ToByte(currentOrder - 1);
                previousWorkflowAction.Order = currentOrder;

                reOrderedWorkflowActions = new WorkflowActions();
                reOrderedWorkflowActions.Add(currentWorkflowAction);
                reOrderedWorkflowActions.Add(previousWorkflowAction);
            }

            return reOrderedWorkflowActions;
        }

        /// <summary>
        /// Mirror of MoveOrderUp: the action at currentOrder takes currentOrder + 1 and the nearest
        /// higher one takes currentOrder. The last-position check compares with Count, so it relies
        /// on orders running from 1 to Count. Beyond that check, null comes back only when no
        /// current or next action is found.
        /// </summary>
        public WorkflowActions MoveOrderDown(byte currentOrder)
        {
            WorkflowAction currentWorkflowAction = null;
            WorkflowAction nextWorkflowAction = null;
            WorkflowActions reOrderedWorkflowActions = null;

            if (currentOrder == this.Count)
            {
                return null;
            }

            currentWorkflowAction = this.FirstOrDefault(x => x.Order.Equals(currentOrder));
            nextWorkflowAction = this.Where(x => x.Order > currentOrder).OrderBy(x => x.Order).FirstOrDefault();

            if ((currentWorkflowAction != null) && (nextWorkflowAction != null))
            {
                currentWorkflowAction.Order = Convert.ToByte(currentOrder + 1);
                nextWorkflowAction.Order = currentOrder;

                reOrderedWorkflowActions = new WorkflowActions();
                reOrderedWorkflowActions.Add(currentWorkflowAction);
                reOrderedWorkflowActions.Add(nextWorkflowAction);
            }

            return reOrderedWorkflowActions;
        }

        /// <summary>
        /// Closes the gap left by the action removed at order: every action above it moves down by
        /// one. Example: orders 1, 3, 4 after deleting 2 become 1, 2, 3, and the two changed
        /// actions are returned. An empty result means nothing moved.
        /// </summary>
        public WorkflowActions UpdateWorkflowActionsOrderAfterDelete(byte order)
        {
            WorkflowActions updatesWorkflowActions = new WorkflowActions();

            foreach (WorkflowAction workflowAction in this)
            {
                if (workflowAction.Order > order)
                {
                    workflowAction.Order = Convert.ToByte(workflowAction.Order - 1);
                    
                    updatesWorkflowActions.Add(workflowAction);
                }
            }

            return updatesWorkflowActions;
        }

        /// <summary>
        /// True if any action has a null or empty trigger list; false for an empty list.
        /// </summary>
        public bool HasActionWithoutTrigger
        {
            get
            {
                return this.Any(x => x.HasTriggers == false);
            }
        }

        /// <summary>
        /// Checks each known type with HasAction in a fixed order. The output therefore does not
        /// follow action Order, and a type that appears several times gets one line. Forwarding and
        /// message-processing types never get a line. In the email form, &lt;br&gt; goes before
        /// each newline.
        /// </summary>
        public string GetActionsToTrigger(bool isEmailMessage = false)
        {
            string actionsToTrigger = string.Empty;
            string delimiter = Environment.NewLine;

            if (isEmailMessage)
            {
                delimiter = string.Concat("<br>", Environment.NewLine);
            }

            if (HasAction(WorkflowActionType.NoShowCheckedInPassengers))
            {
                actionsToTrigger += " • Automatically No-Show Passengers Not Checked-In" + delimiter;
            }

            if (HasAction(WorkflowActionType.NoShowBoardedPassengers))
            {
                actionsToTrigger += " • Automatically No-Show Passengers Not Boarded" + delimiter;
            }

            if (HasAction(WorkflowActionType.ChangeFlightStatus))
            {
                actionsToTrigger += " • Change Flight Status" + delimiter;
            }

            if (HasAction(WorkflowActionType.SendFlightBatchPreVet))
            {
                actionsToTrigger += " • Send Flight Batch Pre-Vet Messages" + delimiter;
            }

            if (HasAction(WorkflowActionType.SendPassengerPreDepartureFlightCloseOut))
            {
                actionsToTrigger += " • Send Passenger Pre-Departure Flight Close-Out Messages" + delimiter;
            }

            if (HasAction(WorkflowActionType.SendCrewPreDepartureFlightCloseOut))
            {
                actionsToTrigger += " • Send Crew Pre-Departure Flight Close-Out Messages" + delimiter;
            }

            if (HasAction(WorkflowActionType.SendPassengerPostDepartureFlightCloseOut))
            {
                actionsToTrigger += " • Send Passenger Post-Departure Flight Close-Out Messages" + delimiter;
            }

            if (HasAction(WorkflowActionType.SendCrewPostDepartureFlightCloseOut))
            {
                actionsToTrigger += " • Send Crew Post-Departure Flight Close-Out Messages" + delimiter;
            }

            if (HasAction(WorkflowActionType.SendFlightReports))
            {
                actionsToTrigger += " • Send Flight Reports" + delimiter;
            }

            if (HasAction(WorkflowActionType.SendPostFlightIataMessages))
            {
                actionsToTrigger += " • Send Post-Flight IATA Messages" + delimiter;
            }

            // TrimEnd with an empty array strips trailing whitespace. The final newline goes, but
            // a trailing <br> in the email form stays, and an empty result stays empty.
            return actionsToTrigger.TrimEnd(new char[]{});
        }
    }
}
