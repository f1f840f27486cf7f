/*
 * Static client for the users endpoints: login lookup, restrictions, categories, listing, saving,
 * adding, deleting and locking users. Save and add post the User to different paths and discard
 * the string reply. Delete sends a DELETE keyed by username.
 */
using System;
using System.Threading.Tasks;
using TORVODEX.LorneLio.DTOs;

namespace TORVODEX.LorneLio.InternalServiceClients.REST
{
    public class UserClient : BaseClient
    {
        #region Public Called Methods to be Used by BOs
        public static async Task<User> GetUser(string username, string password)
        {
            // Username and password both travel in the query string of a GET, each passed through
            // EscapeQueryValue.
            User user = await GetDataAsync<User>(string.Format("users?username={0}&password={1}", EscapeQueryValue(username), EscapeQueryValue(password)));

            return user;
        }

        public static async Task<UserRestrictions> GetUserRestrictions(string categoryName)
        {
            UserRestrictions userRestrictions = await GetDataAsync<UserRestrictions>(string.Format("users/GetUserRestrictions?userCategory={0}", EscapeQueryValue(categoryName)));

            return userRestrictions;
        }

        public static async Task<UserCategories> GetUserCategories()
        {
            // The trailing slash is part of the path as sent.
            UserCategories userCategories = await GetDataAsync<UserCategories>(string.Format($"users/usercategories/"));

            return userCategories;
        }

        public static async Task<Users> GetUsers()
        {
            Users users = await GetDataAsync<Users>(string.Format($"users"));

            return users;
        }

        public static async Task SaveUser(User user)
        {
            // The string result is awaited so any exception from the call reaches the caller, and
            // its value is dropped.
            await PostDataAsync<string>("users", user);
        }

        public static async Task AddUser(User user)
        {
            await PostDataAsync<string>("users/add", user);
        }

        public static async Task DeleteUser(string username)
        {
            // Same path as the listing and save calls, told apart only by the DELETE verb and the
            // username key.
            await DeleteDataAsync<string>(string.Format("users?username={0}", EscapeQueryValue(username)));
        }
        public static async Task<bool> LockUser(string username)
        {
            // Locking goes through a GET, and the bool reply is returned as is.
            return await GetDataAsync<bool>("users/LockUser?username=" + EscapeQueryValue(username));
        }

       #endregion
    }
}
