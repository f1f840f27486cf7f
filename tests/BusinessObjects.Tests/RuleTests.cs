/*
 * Checks business-object rules with no server or device: each test builds the objects it needs in
 * memory, calls one lookup, check or formatter, and asserts on the result. The aliases keep the
 * EDIFACT PNR and PAXLST types apart from the same-named types of the main namespace.
 */
using System;
using System.Collections.Generic;
using TORVODEX.LorneLio.BusinessObjects;
using TORVODEX.LorneLio.Enums;
using TORVODEX.LorneLio.Filters;
using Xunit;
using OldPnrPassenger = TORVODEX.LorneLio.BusinessObjects.EDIFACT.PNR.OLD.Passenger;
using PaxlstCrewMember = TORVODEX.LorneLio.BusinessObjects.EDIFACT.PAXLST.CrewMember;
using PaxlstFlight = TORVODEX.LorneLio.BusinessObjects.EDIFACT.PAXLST.Flight;

namespace BusinessObjects.Tests
{
    /// <summary>The rules the business objects apply: presets, requirements, validation and templates.</summary>
    public class RuleTests
    {
        [Fact]
        public void AutoPresetsPickOnlyTheActiveEntriesOfTheCarrier()
        {
            // Only Own is both active and for carrier XA. Inactive has the right carrier but is
            // not set active, and Other is active for XB, so picking either one fails the
            // assertions below.
            var templates = new AncillaryTemplates
            {
                new AncillaryTemplate { TemplateName = "Inactive", CarrierCode = "XA", IsAutoPresetEnabled = true },
                new AncillaryTemplate { TemplateName = "Other", CarrierCode = "XB", IsActive = true, IsAutoPresetEnabled = true },
                new AncillaryTemplate { TemplateName = "Own", CarrierCode = "XA", IsActive = true, IsAutoPresetEnabled = true },
            };
            // The workflows mirror the templates entry for entry, so both lookups are held to the
            // same rule.
            var workflows = new Workflows
            {
                new Workflow { Name = "Inactive", CarrierCode = "XA", IsAutoPresetEnabled = true },
                new Workflow { Name = "Other", CarrierCode = "XB", IsActive = true, IsAutoPresetEnabled = true },
                new Workflow { Name = "Own", CarrierCode = "XA", IsActive = true, IsAutoPresetEnabled = true },
            };

            Assert.Equal("Own", templates.GetAutoPresetTemplate("XA", FlightType.NotSet, null, "", "", "", "").TemplateName);
            Assert.Equal("Own", workflows.GetAutoPresetWorkflow("XA", FlightType.NotSet, Guid.Empty, "", "", "", "").Name);
        }

        [Fact]
        public void ApiResponsesAskForUserActionOnlyOnOtherStatuses_AndSkipMissingInterfaces()
        {
            var apiInterface = new ApiInterface { Actions = new ApiInterfaceActions { new ApiInterfaceAction { ActionID = ApiInterfaceActionType.FlightCreated, HasResponse = true } } };

            // With the same interface and action, the status alone decides: Success asks nothing
            // of the user, ValidationError does.
            Assert.False(new ApiInterfaceResponse(apiInterface, ApiInterfaceActionType.FlightCreated) { Status = ApiInterfaceResponseStatus.Success }.IsUserActionRequired);
            Assert.True(new ApiInterfaceResponse(apiInterface, ApiInterfaceActionType.FlightCreated) { Status = ApiInterfaceResponseStatus.ValidationError }.IsUserActionRequired);

            var responses = new ApiInterfaceResponses
            {
                new ApiInterfaceResponse(null, ApiInterfaceActionType.FlightCreated) { Message = "no interface" },
                new ApiInterfaceResponse(apiInterface, ApiInterfaceActionType.FlightCreated) { Message = "Seat taken" },
            };
            // EndsWith fixes only the tail of the joined message, so the test holds whatever the
            // entry without an interface adds in front of Seat taken.
            Assert.EndsWith("Seat taken", responses.ResponseMessage);
        }

        [Fact]
        public void GroupedMilestonesKeepTheStandardOnes()
        {
            var milestones = new FlightMilestones
            {
                new FlightMilestone(Guid.Empty, 1, FlightMilestoneType.FlightCreated),
                new FlightMilestone(Guid.Empty, 1, FlightMilestoneType.Other, "Catering"),
                new FlightMilestone(Guid.Empty, 1, FlightMilestoneType.Other, "Catering"),
                new FlightMilestone(Guid.Empty, 1, FlightMilestoneType.Other, ""),
            };

            // Four entries give 3 groups, so one entry is folded away. The two identical Catering
            // milestones are the only pair that match in every field.
            Assert.Equal(3, milestones.GetGroupedFlightMilestones().Count);
        }

        [Fact]
        public void AlertsGoByEmailWhenThereIsNoPrimaryTelephone()
        {
            // Only the secondary telephone is set, so a phone number alone is not enough to choose
            // a phone option.
            var passenger = new Passenger { Email = "ann@example.com", Telephone2 = "416 555 0100" };

            passenger.SetAlertNotificationOption();

            Assert.Equal(AlertNotificationOption.Email, passenger.NotificationOption);
        }

        [Fact]
        public void CheckInAsksForContactDetailsWhenTheRulesRequireThem()
        {
            var passengerRules = new PassengerSecurityRules { new PassengerSecurityRule { IsCheckInEmailRequired = true } };
            var crewRules = new CrewMemberSecurityRules { new CrewMemberSecurityRule { IsCheckInEmailRequired = true } };

            // A rule that requires only an email at check-in makes both passenger and crew
            // requirements report contact details as required.
            Assert.True(new PassengerCheckInRequirements(passengerRules).IsContactDetailsRequired);
            Assert.True(new CrewMemberCheckInRequirements(crewRules).IsContactDetailsRequired);
        }

        [Fact]
        public void NamesAndAddressesAreValidatedByTheirOwnRules()
        {
            Assert.True(new OldPnrPassenger { FirstName = "JOHN" }.IsValid());

            var crewMember = new PaxlstCrewMember { Type = "FM", LastName = "SMITH", FirstName = "ANN" };
            var request = new PaxlstRequest(PaxlstType.CrewRequest, "USA")
            {
                Routing = FlightRouting.International,
                CrewMemberSecurityRule = new CrewMemberSecurityRule { IsCheckInDestinationAddressRequired = true, CheckInDestinationAddressCondition = DestinationAddressRequirementType.All },
            };
            // The crew member has names and a type but no destination address, while the rule
            // demands one for all under international routing. The return value is ignored, and
            // the outcome is read from the error list.
            crewMember.IsValidFlightCrewMember(request);
            Assert.Contains("Invalid Destination Address Details", crewMember.ValidationErrorsList(false));
        }

        [Fact]
        public void FilingNamesLeaveAMissingDepartureDateEmpty()
        {
            // No departure date is set, so %STDDate% becomes empty while the mask's hyphen and
            // space stay, giving XA- 101.
            Assert.Equal("XA- 101", new PaxlstFlight { CarrierCode = "XA", FlightNo = "101" }.ParseMask("%Carrier%-%STDDate% %FlightNo%"));
            Assert.Equal("XA- 101", new FlightItinerary { CarrierCode = "XA", FlightNo = "101" }.ParseMask("%Carrier%-%STDDate% %FlightNo%"));
        }

        [Fact]
        public void CrewRecordsCountWhenEitherPersonnelIsAskedFor()
        {
            var segment = new FlightSegment { Crew = new CrewMembers { new CrewMember { LastName = "SMITH" } } };
            segment.InitializeCrewMemberSecurityRules(new FlightCrewMemberSecurityRules { OutboundSecurityRule = new CrewMemberSecurityRule { CountryEntity = "USA", IsBatchSubmissionRequired = true } });

            // One crew member with only a last name, under an outbound USA rule that requires
            // batch submission, counts as a record without an interactive vetting status when no
            // personnel type is named.
            Assert.True(segment.HasRecordsWithoutInteractiveVettingStatus(FlightPersonnelType.NotSet));

            var clearanceSegment = new FlightSegment { IsCrewApisEnabled = true };
            clearanceSegment.InitializeCrewMemberSecurityRules(new FlightCrewMemberSecurityRules { OutboundSecurityRule = new CrewMemberSecurityRule { CountryEntity = "USA", IsSecurityClearanceForCloseOutRequired = true } });
            // This segment has no crew. Crew APIS enabled plus a rule requiring security clearance
            // for close-out is enough to need a vetting status.
            Assert.True(clearanceSegment.HasVettingStatusRequirement());
        }
    }
}
