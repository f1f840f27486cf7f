/*
 * Crew on-board categories CR1–CR5 numbered 1–5 with descriptions, and NODISPLAY at 6 without one.
 * CrewEmailType uses bits for the same names (CR3 is 4 there and 3 here), so convert between them
 * by mapping, not by casting.
 */
using TORVODEX.Shared.Enums;

namespace TORVODEX.LorneLio.Enums
{
    public enum CrewStatusOnBoard
    {
        [EnumDescription("")]
        NotSet = 0,
        
        [EnumDescription("Cockpit Crew and Individuals Inside Cockpit")]
        CR1 = 1,
        [EnumDescription("Cabin Crew (e.g. Flight Attendants)")]
        CR2 = 2,
        [EnumDescription("Airline Operations Management with Cockpit Access")]
        CR3 = 3,
        [EnumDescription("Cargo Non-Cockpit Crew and/or Non-Crew Individuals")]
        CR4 = 4,
        [EnumDescription("Pilots on Board but not on Duty (e.g. Deadhead)")]
        CR5 = 5,
        NODISPLAY = 6
    }
}
