/*
 * Checks BagTrackingMapper.MapBagReconciliationDTOtoVM. It turns a BagReconciliation DTO's
 * detailed breakdown into view-model totals and per-status breakdown rows. In that breakdown each
 * item pairs a bag category with a tracking status and carries a bag count and weight.
 */
using System.Collections.Generic;
using System.Linq;
using TORVODEX.BaggageReconciliation.ObjectMapper;
using TORVODEX.LorneLio.DTOs.BRS;
using TORVODEX.LorneLio.Enums;
using Xunit;

namespace App.Core.Tests
{
    public class ReconciliationMappingTests
    {
        /// <summary>
        /// Builds one breakdown item for a category and status pair with its bag count and weight.
        /// </summary>
        static BagLoadBreakdownItem Item(BagCategory category, BagTrackingStatus status, int count, int weight)
        {
            return new BagLoadBreakdownItem
            {
                BagLoadCategory = new BagLoadBreakdownCategory { BagCategory = category, BagTrackingStatus = status },
                BagLoad = new BagLoad { BagsCount = count, BagsWeight = weight }
            };
        }

        [Fact]
        public void Counts_come_from_the_category_and_status_pairs()
        {
            // The items are chosen so each total traces to one pair. Checked and GateChecked items
            // with the NotSet status feed the checked and gate totals. Sorted items come in
            // several categories, and one Checked item is Reconciled.
            var dto = new BagReconciliation
            {
                CheckedInPassengersCount = 40,
                NotCheckedInPassengersCount = 3,
                OnBoardPassengersCount = 35,
                DetailedBagLoadBreakdown = new List<BagLoadBreakdownItem>
                {
                    Item(BagCategory.Checked, BagTrackingStatus.NotSet, 20, 400),
                    Item(BagCategory.GateChecked, BagTrackingStatus.NotSet, 2, 30),
                    Item(BagCategory.Checked, BagTrackingStatus.Sorted, 7, 140),
                    Item(BagCategory.Checked, BagTrackingStatus.NotUnloaded, 4, 80),
                    Item(BagCategory.Crew, BagTrackingStatus.Sorted, 1, 10),
                    Item(BagCategory.Rush, BagTrackingStatus.Sorted, 2, 25),
                    Item(BagCategory.GateChecked, BagTrackingStatus.Sorted, 1, 12),
                    Item(BagCategory.Checked, BagTrackingStatus.Reconciled, 5, 100),
                }
            };

            var vm = BagTrackingMapper.MapBagReconciliationDTOtoVM(dto);

            // The not-checked-in passenger count is expected to be copied from
            // NotCheckedInPassengersCount.
            Assert.Equal(3, vm.NotCheckedInPassengerCount);
            Assert.Equal((20, 400), (vm.CheckedBagsCount, vm.CheckedBagsWeight));
            Assert.Equal((2, 30), (vm.GateBagsCount, vm.GateBagsWeight));
            // Only the Checked/Sorted item counts toward the sorted total: 7 bags and 140, not 11
            // bags with the crew, rush and gate-checked sorted items added.
            Assert.Equal((7, 140), (vm.SortedBagsCount, vm.SortedBagsWeight));
            Assert.Equal((4, 80), (vm.NotUnloadedBagsCount, vm.NotUnloadedBagsWeight));
            // No item has the Loaded status, so the loaded total stays 0.
            Assert.Equal(0, vm.LoadedBagsCount);

            // Rows come in this fixed status order, including statuses with no items such as
            // NotSorted and Loaded. That puts Reconciled at index 5.
            Assert.Equal(new[] { BagTrackingStatus.Sorted, BagTrackingStatus.NotSorted, BagTrackingStatus.Loaded, BagTrackingStatus.NotLoaded, BagTrackingStatus.Offloaded, BagTrackingStatus.Reconciled },
                vm.Breakdowns.Select(b => b.TrackingStatus));
            var sorted = vm.Breakdowns[0];
            // Within the Sorted row each category keeps its own count: checked 7, crew 1, rush 2,
            // gate-checked 1.
            Assert.Equal((7, 1, 2, 1), (sorted.CheckedBagsCount, sorted.CrewBagsCount, sorted.RushBagsCount, sorted.GateBagsCount));
            Assert.Equal(3, sorted.MiscellaneousBagsCount);
            Assert.Equal(5, vm.Breakdowns[5].CheckedBagsCount);

            // LastScannedBag is expected to exist even though the DTO carries nothing about scans.
            Assert.NotNull(vm.LastScannedBag);
        }

        [Fact]
        public void No_detailed_breakdown_leaves_counts_at_zero_and_no_rows()
        {
            // A default-constructed DTO, with no breakdown items set, must give zero totals and no
            // rows instead of failing.
            var vm = BagTrackingMapper.MapBagReconciliationDTOtoVM(new BagReconciliation());

            Assert.Equal(0, vm.CheckedBagsCount);
            Assert.Empty(vm.Breakdowns);
        }
    }
}
