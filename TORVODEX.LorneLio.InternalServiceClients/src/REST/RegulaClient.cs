/*
 * Static client that posts a RegulaTravelDocumentRequest to the travel-document processing
 * endpoint and returns the RegulaTravelDocumentResponse it gets back.
 */
using TORVODEX.LorneLio.DTOs;
using System.Threading.Tasks;

namespace TORVODEX.LorneLio.InternalServiceClients.REST
{
    public class RegulaClient : BaseClient
    {
        public static async Task<RegulaTravelDocumentResponse> ProcessTravelDocument(RegulaTravelDocumentRequest travelDocumentRequest) =>
            await PostDataAsync<RegulaTravelDocumentResponse>("regula/processtraveldocument", travelDocumentRequest);
    }
}
