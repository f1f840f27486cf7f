/*
 * Declares a WCF contract that stores a string value under a string key and reads it back by the
 * same key. The store call returns an int.
 */
using System.ServiceModel;

namespace TORVODEX.LorneLio.Contracts
{
    [ServiceContract(Namespace = "http://api.travel-services.example", Name = "IUtilityService")]
    public interface IUtilityService
    {
        /// <summary>
        /// Identify person data somewhere
        /// </summary>
        [OperationContract(Name = "AddPersonDataToCache")]
        int AddPersonDataToCache(string key, string value);

        /// <summary>
        /// Restore person data
        /// </summary>
        [OperationContract(Name = "RetrievePersonDataFromCache")]
        string RetrievePersonDataFromCache(string key);
    }
}
