/*
 * Holds a workflow's steps and finds them by ID or by order. The ordering helpers work like those
 * of WorkflowActions. A new step gets one past the highest order. A move swaps Order with the
 * nearest neighbour and returns the two changed steps, or null. After a delete, the steps above
 * the removed order shift down by one. All of them change Order in place on the steps in the list.
 */
using System;
using System.Linq;
using TORVODEX.Shared.BOs;

namespace TORVODEX.LorneLio.BusinessObjects
{
    [Serializable()]
    public class WorkflowSteps : BaseObjectList<WorkflowStep>
    {
        public WorkflowSteps()
            :base()
        {
        }

        /// <summary>
        /// Returns null when no step has that ID; if IDs repeat, the first match wins.
        /// </summary>
        public WorkflowStep GetWorkflowStepByID(Guid workflowStepID)
        {
            return this.FirstOrDefault(x => x.ID == workflowStepID);
        }

        public WorkflowStep GetWorkflowStepByOrder(byte order)
        {
            return this.FirstOrDefault(x => x.Order == order);
        }

        /// <summary>
        /// Example: steps at orders 1 and 4 give 5; an empty list gives 1.
        /// </summary>
        public byte NextStepOrder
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
        /// Example: with orders 1, 2, 3 and currentOrder 2, step 2 becomes 1 and step 1 becomes 2.
        /// Returns null for order 1, or when no step sits at currentOrder or below it.
        /// </summary>
        public WorkflowSteps MoveOrderUp(byte currentOrder)
        {
            WorkflowStep currentWorkflowStep = null;
            WorkflowStep previousWorkflowStep = null;
            WorkflowSteps reOrderedWorkflowSteps = null;

            if (currentOrder == 1)
            {
                return null;
            }

            currentWorkflowStep = this.FirstOrDefault(x => x.Order.Equals(currentOrder));
            previousWorkflowStep = this.Where(x => x.Order < currentOrder).OrderByDescending(x => x.Order).FirstOrDefault();

            if ((currentWorkflowStep != null) && (previousWorkflowStep != null))
            {
                currentWorkflowStep.Order = Convert.ToByte(currentOrder - 1);
                previousWorkflowStep.Order = currentOrder;

                reOrderedWorkflowSteps = new WorkflowSteps();
                reOrderedWorkflowSteps.Add(currentWorkflowStep);
                reOrderedWorkflowSteps.Add(previousWorkflowStep);
            }

            return reOrderedWorkflowSteps;
        }

        /// <summary>
        /// Returns null when currentOrder equals Count, which is taken as the last position. It
        /// also returns null when no step sits at currentOrder or above it.
        /// </summary>
        public WorkflowSteps MoveOrderDown(byte currentOrder)
        {
            WorkflowStep currentWorkflowStep = null;
            WorkflowStep nextWorkflowStep = null;
            WorkflowSteps reOrderedWorkflowSteps = null;

            if (currentOrder == this.Count)
            {
                return null;
            }

            currentWorkflowStep = this.FirstOrDefault(x => x.Order.Equals(currentOrder));
            nextWorkflowStep = this.Where(x => x.Order > currentOrder).OrderBy(x=>x.Order).FirstOrDefault();

            if ((currentWorkflowStep != null) && (nextWorkflowStep != null))
            {
                currentWorkflowStep.Order = Convert.ToByte(currentOrder + 1);
                nextWorkflowStep.Order = currentOrder;

                reOrderedWorkflowSteps = new WorkflowSteps();
                reOrderedWorkflowSteps.Add(currentWorkflowStep);
                reOrderedWorkflowSteps.Add(nextWorkflowStep);
            }

            return reOrderedWorkflowSteps;
        }

        /// <summary>
        /// Example: orders 1, 2, 3, 4 with order 1 deleted become 1, 2, 3, and all three moved
        /// steps are returned.
        /// </summary>
        public WorkflowSteps UpdateWorkflowStepsOrderAfterDelete(byte order)
        {
            WorkflowSteps updatesWorkflowSteps = new WorkflowSteps();

            foreach (WorkflowStep workflowStep in this)
            {
                if (workflowStep.Order > order)
                {
                    workflowStep.Order = Convert.ToByte(workflowStep.Order - 1);

                    updatesWorkflowSteps.Add(workflowStep);
                }
            }

            return updatesWorkflowSteps;
        }
    }
}
