/*
 * Queries and saves crew members, always through POST calls. For lookups, the crew filter is
 * wrapped in an ApiMessageRequest envelope before posting. Saving posts the crew member object
 * directly.
 */
using TORVODEX.LorneLio.DTOs;
using TORVODEX.LorneLio.Filters;
using System.Threading.Tasks;

namespace TORVODEX.LorneLio.InternalServiceClients.REST
{
    public class CrewMemberClient : BaseClient
    {
        public async static Task<CrewMember> GetCrewMember(CrewFilter filter)
        {
            CrewMember c = new CrewMember();
            return await PostDataAsync<CrewMember>("crewmembers/GetCrewMember", new ApiMessageRequest<CrewFilter> { Filter = filter });
        }

        public async static Task<CrewMembers> GetCrewMembers(CrewFilter filter)
        {
            CrewMembers c = new CrewMembers();
            return await PostDataAsync<CrewMembers>("crewmembers/GetCrewMembers", new ApiMessageRequest<CrewFilter> { Filter = filter });
        }

        /// <summary>
        /// The parameter is overwritten with the service's reply, so the returned instance holds
        /// what the service sent back rather than the caller's input.
        /// </summary>
        public async static Task<CrewMember> SaveCrewMember(CrewMember crewMember)
        {
            crewMember = await PostDataAsync<CrewMember>("crewmembers/SaveCrewMember", crewMember);
            return crewMember;
        }
    }
}
