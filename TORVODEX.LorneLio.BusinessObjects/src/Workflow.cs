/*
 * Holds a workflow definition: a carrier code, a name, an active flag, a set of auto-preset match
 * criteria, and child collections of report and IATA message configs and packages, actions and
 * steps. Every settable property except Steps passes its new value to the base class's
 * ChangeProperty together with the property's name. Steps assigns its field directly. Each
 * criterion has a read-only Selection property that turns an unset value (an empty string, NotSet
 * or Guid.Empty) into the literal "*** ANY ***". The Has and Count properties treat a null
 * collection as empty. Validation adds one rule requiring a name, and two lookups search Steps by
 * ID or by exact name.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using TORVODEX.LorneLio.Enums;
using TORVODEX.Shared.BOs;
using TORVODEX.Shared.Extensions;

namespace TORVODEX.LorneLio.BusinessObjects
{
    /// <summary>
    /// Represents a Workflow business object.
    /// </summary>
    public class Workflow : BaseObject
    {
        #region Fields

        /// <summary>
        /// Guid.Empty until a caller assigns an identifier; the step lookup below treats Guid.Empty
        /// the same way, as no value.
        /// </summary>
        Guid _id;
        String _carrierCode;
        String _name;
        Boolean _isActive;
        Boolean _isAutoPresetEnabled;
        /// <summary>
        /// NotSet is the unset value for this criterion and for the routing below;
        /// AutoPresetFlightTypeSelection and AutoPresetFlightRoutingSelection show it as "*** ANY
        /// ***".
        /// </summary>
        FlightType _autoPresetFlightType;
        TravelRouting _autoPresetFlightRouting;
        Guid _autoPresetCustomerID;
        String _autoPresetOriginCountry;
        String _autoPresetDestinationCountry;
        String _autoPresetOriginAirport;
        String _autoPresetDestinationAirport;

        /// <summary>
        /// Child collections start as empty instances, but their setters accept any value including
        /// null, so every Has and Count property checks for null before reading Count.
        /// </summary>
        ReportConfigs _reportConfigs;
        ReportPackages _reportPackages;
        
        IataMessageConfigs _iataMessageConfigs;
        IataMessagePackages _iataMessagePackages;

        WorkflowActions _actions;
        WorkflowSteps _steps;

        #endregion

        #region Constructors

        /// <summary>
        /// Strings start empty rather than null and enums start at NotSet, so every Selection
        /// property of a new instance reports "*** ANY ***". Each collection exists but is empty,
        /// so each Has property returns false and each Count property returns 0.
        /// </summary>
        public Workflow()
        {
            _id = Guid.Empty;
            _carrierCode = String.Empty;
            _name = String.Empty;
            _isActive = false;
            _isAutoPresetEnabled = false;
            _autoPresetFlightType = FlightType.NotSet;
            _autoPresetFlightRouting = TravelRouting.NotSet;
            _autoPresetCustomerID = Guid.Empty;
            _autoPresetOriginCountry = String.Empty;
            _autoPresetDestinationCountry = String.Empty;
            _autoPresetOriginAirport = String.Empty;
            _autoPresetDestinationAirport = String.Empty;
            _reportConfigs = new ReportConfigs();
            _reportPackages = new ReportPackages();
            _iataMessageConfigs = new IataMessageConfigs();
            _iataMessagePackages = new IataMessagePackages();
            _actions = new WorkflowActions();
            _steps = new WorkflowSteps();
        }

        #endregion

        #region Validation

        /// <summary>
        /// Create validation rules for Workflow business object.
        /// </summary>
        /// <returns>List of validation rules.</returns>
        protected override List<ValidationRule> CreateValidationRules()
        {
            // Base rules come first and this class only appends to that list, so the base rules
            // are kept alongside the name check.
            List<ValidationRule> rules = base.CreateValidationRules();

            // IsValidWorkflowName is passed as a method group, not called here. The check
            // therefore reads _name whenever the rule invokes it, not at the moment the rule is
            // created.
            rules.Add(new SimpleValidationRule("Name", "Name is required", IsValidWorkflowName));

            return rules;
        }

        /// <summary>
        /// Is valid workflow name.
        /// </summary>
        /// <returns>True, if valid.</returns>
        public Boolean IsValidWorkflowName()
        {
            // Both null and "" fail. A name made only of spaces, such as "  ", is non-empty and
            // passes.
            return (!String.IsNullOrEmpty(_name));
        }

        #endregion

        #region Properties

        public Guid ID
        {
            get
            {
                return _id;
            }
            set
            {
                // nameof keeps the name string passed to ChangeProperty in step with the property
                // if it is renamed; every setter below follows the same pattern except Steps.
                ChangeProperty(nameof(ID), ref _id, value);
            }
        }

        public String CarrierCode
        {
            get
            {
                return _carrierCode;
            }
            set
            {
                ChangeProperty(nameof(CarrierCode), ref _carrierCode, value);
            }
        }

        /// <summary>
        /// Read-only display value for the carrier. A code of "XY" returns "XY", while null or ""
        /// returns "*** ANY ***"; ToString uses this value.
        /// </summary>
        public String CarrierSelection
        {
            get
            {
                if (!String.IsNullOrEmpty(_carrierCode))
                {
                    return _carrierCode;
                }

                return "*** ANY ***";
            }
        }

        public String Name
        {
            get
            {
                return _name;
            }
            set
            {
                ChangeProperty(nameof(Name), ref _name, value);
            }
        }

        public Boolean IsActive 
        { 
            get
            {
                return _isActive;
            } 
            set
            {
                ChangeProperty(nameof(IsActive), ref _isActive, value);
            }
        }

        public Boolean IsAutoPresetEnabled
        {
            get
            {
                return _isAutoPresetEnabled;
            }
            set
            {
                ChangeProperty(nameof(IsAutoPresetEnabled), ref _isAutoPresetEnabled, value);
            }
        }

        public FlightType AutoPresetFlightType
        {
            get
            {
                return _autoPresetFlightType;
            }
            set
            {
                ChangeProperty(nameof(AutoPresetFlightType), ref _autoPresetFlightType, value);
            }
        }

        /// <summary>
        /// A set flight type is shown through the shared GetDescription extension rather than the
        /// enum member name; NotSet falls through to "*** ANY ***".
        /// </summary>
        public String AutoPresetFlightTypeSelection
        {
            get
            {
                if (_autoPresetFlightType != FlightType.NotSet)
                {
                    return _autoPresetFlightType.GetDescription();
                }

                return "*** ANY ***";
            }
        }

        public TravelRouting AutoPresetFlightRouting
        {
            get
            {
                return _autoPresetFlightRouting;
            }
            set
            {
                ChangeProperty(nameof(AutoPresetFlightRouting), ref _autoPresetFlightRouting, value);
            }
        }

        /// <summary>
        /// Same pattern as the flight type: NotSet shows "*** ANY ***", and any other routing shows
        /// its GetDescription text.
        /// </summary>
        public String AutoPresetFlightRoutingSelection
        {
            get
            {
                if (_autoPresetFlightRouting != TravelRouting.NotSet)
                {
                    return _autoPresetFlightRouting.GetDescription();
                }

                return "*** ANY ***";
            }
        }

        public Guid AutoPresetCustomerID
        {
            get
            {
                return _autoPresetCustomerID;
            }
            set
            {
                ChangeProperty(nameof(AutoPresetCustomerID), ref _autoPresetCustomerID, value);
            }
        }

        /// <summary>
        /// A set customer ID is shown as the Guid's default string form, 32 hex digits in
        /// hyphenated groups, not as any customer name. Guid.Empty shows "*** ANY ***".
        /// </summary>
        public String AutoPresetCustomerSelection
        {
            get
            {
                if (_autoPresetCustomerID != Guid.Empty)
                {
                    return _autoPresetCustomerID.ToString();
                }

                return "*** ANY ***";
            }
        }

        public String AutoPresetOriginCountry
        {
            get
            {
                return _autoPresetOriginCountry;
            }
            set
            {
                ChangeProperty(nameof(AutoPresetOriginCountry), ref _autoPresetOriginCountry, value);
            }
        }

        /// <summary>
        /// Origin country, destination country, origin airport and destination airport all use the
        /// same rule: the stored text if it is non-empty, otherwise "*** ANY ***".
        /// </summary>
        public String AutoPresetOriginCountrySelection
        {
            get
            {
                if (!String.IsNullOrEmpty(_autoPresetOriginCountry))
                {
                    return _autoPresetOriginCountry;
                }

                return "*** ANY ***";
            }
        }

        public String AutoPresetDestinationCountry
        {
            get
            {
                return _autoPresetDestinationCountry;
            }
            set
            {
                ChangeProperty(nameof(AutoPresetDestinationCountry), ref _autoPresetDestinationCountry, value);
            }
        }

        public String AutoPresetDestinationCountrySelection
        {
            get
            {
                if (!String.IsNullOrEmpty(_autoPresetDestinationCountry))
                {
                    return _autoPresetDestinationCountry;
                }

                return "*** ANY ***";
            }
        }

        public String AutoPresetOriginAirport
        {
            get
            {
                return _autoPresetOriginAirport;
            }
            set
            {
                ChangeProperty(nameof(AutoPresetOriginAirport), ref _autoPresetOriginAirport, value);
            }
        }

        public String AutoPresetOriginAirportSelection
        {
            get
            {
                if (!String.IsNullOrEmpty(_autoPresetOriginAirport))
                {
                    return _autoPresetOriginAirport;
                }

                return "*** ANY ***";
            }
        }

        public String AutoPresetDestinationAirport
        {
            get
            {
                return _autoPresetDestinationAirport;
            }
            set
            {
                ChangeProperty(nameof(AutoPresetDestinationAirport), ref _autoPresetDestinationAirport, value);
            }
        }

        public String AutoPresetDestinationAirportSelection
        {
            get
            {
                if (!String.IsNullOrEmpty(_autoPresetDestinationAirport))
                {
                    return _autoPresetDestinationAirport;
                }

                return "*** ANY ***";
            }
        }

        /// <summary>
        /// This setter replaces the whole collection reference through ChangeProperty. Adding or
        /// removing items inside the collection does not go through this setter.
        /// </summary>
        public ReportConfigs ReportConfigs 
        {
            get
            {
                return _reportConfigs;
            }
            set
            {
                ChangeProperty(nameof(ReportConfigs), ref _reportConfigs, value);
            }
        }

        public Boolean HasReportConfigs
        {
            get
            {
                // The && short-circuits, so Count is never read on a null collection; null and
                // empty both give false. The other Has properties work the same way.
                return ((_reportConfigs != null) && (_reportConfigs.Count > 0));
            }
        }

        public ReportPackages ReportPackages 
        {
            get
            {
                return _reportPackages;
            }
            set
            {
                ChangeProperty(nameof(ReportPackages), ref _reportPackages, value);
            }
        }

        public Boolean HasReportPackages
        {
            get
            {
                return ((_reportPackages != null) && (_reportPackages.Count > 0));
            }
        }

        public IataMessageConfigs IataMessageConfigs
        {
            get
            {
                return _iataMessageConfigs;
            }
            set
            {
                ChangeProperty(nameof(IataMessageConfigs), ref _iataMessageConfigs, value);
            }
        }

        public Boolean HasIataMessageConfigs
        {
            get
            {
                return ((_iataMessageConfigs != null) && (_iataMessageConfigs.Count > 0));
            }
        }

        public IataMessagePackages IataMessagePackages
        {
            get
            {
                return _iataMessagePackages;
            }
            set
            {
                ChangeProperty(nameof(IataMessagePackages), ref _iataMessagePackages, value);
            }
        }

        public Boolean HasIataMessagePackages
        {
            get
            {
                return ((_iataMessagePackages != null) && (_iataMessagePackages.Count > 0));
            }
        }

        public WorkflowActions Actions 
        {
            get
            {
                return _actions;
            }
            set
            {
                ChangeProperty(nameof(Actions), ref _actions, value);
            }
        }

        public Boolean HasActions
        {
            get
            {
                return ((_actions != null) && (_actions.Count > 0));
            }
        }

        /// <summary>
        /// A null collection gives 0 instead of throwing. Otherwise the count comes from the LINQ
        /// Count() extension over the actions.
        /// </summary>
        public Int32 ActionsCount
        {
            get
            {
                if (_actions != null)
                {
                    return _actions.Count();
                }

                return 0;
            }
        }

        /// <summary>
        /// Unlike the other settable properties, this setter stores the value in _steps directly
        /// and does not call ChangeProperty.
        /// </summary>
        public WorkflowSteps Steps
        {
            get
            {
                return _steps;
            }
            set
            {
                _steps = value;
            }
        }

        public Boolean HasSteps
        {
            get
            {
                return ((_steps != null) && (_steps.Count > 0));
            }
        }

        /// <summary>
        /// Same rule as ActionsCount: a null step collection counts as 0.
        /// </summary>
        public Int32 StepsCount
        {
            get
            {
                if (_steps != null)
                {
                    return _steps.Count();
                }

                return 0;
            }
        }

        #endregion

        #region Methods

        /// <summary>
        /// With an empty carrier code and the name "Daily", this returns "Carrier: *** ANY ***,
        /// Workflow: Daily".
        /// </summary>
        public override String ToString()
        {
            return String.Format("Carrier: {0}, Workflow: {1}", CarrierSelection, Name);
        }

        /// <summary>
        /// Get the workflow step by ID.
        /// </summary>
        /// <param name="stepID">Step ID.</param>
        /// <returns>Workflow step.</returns>
        public WorkflowStep GetWorkflowStepByID(Guid stepID)
        {
            WorkflowStep step = null;
            // Guid.Empty is treated as no step, and a null Steps is treated as having no steps;
            // both return null without searching.
            if ((stepID != Guid.Empty) && (Steps != null))
            {
                // Returns the first step in collection order whose ID equals stepID. If two steps
                // share an ID, the later one is never returned; with no match the result is null.
                step = Steps.FirstOrDefault(x => (x.ID.Equals(stepID)));
            }
            return step;
        }

        /// <summary>
        /// Get the workflow step by name.
        /// </summary>
        /// <param name="name">Step Name.</param>
        /// <returns>Workflow step.</returns>
        public WorkflowStep GetWorkflowStepByName(String name)
        {
            WorkflowStep step = null;
            // A null or empty name returns null without searching, just as a null Steps does.
            if ((!String.IsNullOrEmpty(name)) && (Steps != null))
            {
                // String.Equals here is an ordinal, case-sensitive comparison, so "Check" does not
                // match "check". The first matching step in collection order wins, and no match
                // gives null.
                step = Steps.FirstOrDefault(x => (x.Name.Equals(name)));
            }
            return step;
        }

        #endregion
    }
}
