/*
 * Declares asynchronous user management operations: looking up users and user categories by ID,
 * name, credentials or filter, saving and importing them, recording login and lockout times, and
 * managing the restrictions attached to a category. Lookups take an optional
 * IncludeEntitiesFilter, which defaults to null. Restrictions are always reached through a user
 * category ID, not a user.
 */
using TORVODEX.LorneLio.DTOs;
using TORVODEX.LorneLio.Filters;
using TORVODEX.Shared.DTOs;
using System;
using System.ServiceModel;
using System.Threading.Tasks;

namespace TORVODEX.LorneLio.Contracts
{
    public interface IUserService
    {
        /// <summary>
        /// includes defaults to null, so callers can omit it.
        /// </summary>
        [OperationContract(Name = "GetUserByID")]
        Task<User> GetUserByID(Guid userID, IncludeEntitiesFilter includes = null);

        [OperationContract(Name = "GetUserByUsername")]
        Task<User> GetUserByUsername(string username, IncludeEntitiesFilter includes = null);

        /// <summary>
        /// Takes the password as a plain string argument alongside the username.
        /// </summary>
        [OperationContract(Name = "GetUserByCredentials")]
        Task<User> GetUserByCredentials(string username, string password, IncludeEntitiesFilter includes = null);

        [OperationContract(Name = "GetUser")]
        Task<User> GetUser(UserFilter filter, IncludeEntitiesFilter includes = null);

        [OperationContract(Name = "GetUsers")]
        Task<Users> GetUsers(UserFilter filter, IncludeEntitiesFilter includes = null);
        
        /// <summary>
        /// Checks by username and returns only a bool, not the user.
        /// </summary>
        [OperationContract(Name = "IsUserFound")]
        Task<bool> IsUserFound(string username);

        [OperationContract(Name = "SaveUser")]
        Task<User> SaveUser(User user);

        [OperationContract(Name = "SaveUsers")]
        Task<bool> SaveUsers(Users users);
        
        /// <summary>
        /// Unlike SaveUsers, which returns a bool, import returns ImportStatistics.
        /// </summary>
        [OperationContract(Name = "ImportUsers")]
        Task<ImportStatistics> ImportUsers(Users users);

        /// <summary>
        /// The password goes separately from the User object.
        /// </summary>
        [OperationContract(Name = "SavePassword")]
        Task<bool> SavePassword(User user, string password);

        /// <summary>
        /// Takes only the user ID; the timestamp value is not a parameter.
        /// </summary>
        [OperationContract(Name = "SaveLastLoginTimestamp")]
        Task<bool> SaveLastLoginTimestamp(Guid userID);

        [OperationContract(Name = "SaveLockoutTimestamp")]
        Task<bool> SaveLockoutTimestamp(Guid userID);

        [OperationContract(Name = "DeleteUserByID")]
        Task<bool> DeleteUserByID(Guid userID);

        [OperationContract(Name = "GetUserCategoryByID")]
        Task<UserCategory> GetUserCategoryByID(Guid userCategoryID, IncludeEntitiesFilter includes = null);
        
        [OperationContract(Name = "GetUserCategory")]
        Task<UserCategory> GetUserCategory(UserCategoryFilter filter, IncludeEntitiesFilter includes = null);

        /// <summary>
        /// Both arguments default to null, so the method can be called with no arguments at all.
        /// </summary>
        [OperationContract(Name = "GetUserCategories")]
        Task<UserCategories> GetUserCategories(UserCategoryFilter filter = null, IncludeEntitiesFilter includes = null);

        [OperationContract(Name = "IsUserCategoryFound")]
        Task<bool> IsUserCategoryFound(string userCategoryName);
        
        [OperationContract(Name = "SaveUserCategory")]
        Task<UserCategory> SaveUserCategory(UserCategory userCategory);

        [OperationContract(Name = "SaveUserCategories")]
        Task<bool> SaveUserCategories(UserCategories userCategories);
        
        [OperationContract(Name = "DeleteUserCategoryByID")]
        Task<bool> DeleteUserCategoryByID(Guid userCategoryID);

        [OperationContract(Name = "GetUserRestrictionCategories")]
        Task<UserRestrictionCategories> GetUserRestrictionCategories(UserRestrictionCategoryFilter filter = null);

        [OperationContract(Name = "GetUserRestrictionsByUserCategoryID")]
        Task<UserRestrictions> GetUserRestrictionsByUserCategoryID(Guid userCategoryID);

        /// <summary>
        /// Saves a single restriction under the given category and returns the saved restriction.
        /// </summary>
        [OperationContract(Name = "SaveActiveUserRestriction")]
        Task<UserRestriction> SaveActiveUserRestriction(Guid userCategoryID, UserRestriction userRestriction);

        /// <summary>
        /// Deletes restrictions by category ID, not by restriction.
        /// </summary>
        [OperationContract(Name = "DeleteUserRestrictionsByUserCategoryID")]
        Task<bool> DeleteUserRestrictionsByUserCategoryID(Guid userCategoryID);
    }
}
