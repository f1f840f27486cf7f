/*
 * Defines the collection types for users, security categories and restrictions, plus the
 * UserCategory and UserRestriction objects they hold. Users offers case-insensitive lookups by
 * username and category name, and a count by dashboard type. UserCategories orders categories by a
 * byte Rank and reorders them by swapping one category's rank with its nearest neighbour's,
 * changing the contained objects in place. Each UserCategory carries its own UserRestrictions
 * list, created empty in its constructor.
 */
using System;
using System.Linq;
using System.Collections.Generic;
using System.Xml.Serialization;

using TORVODEX.Shared.BOs;
using TORVODEX.Shared.Extensions;
using TORVODEX.Shared.Attributes;

using TORVODEX.LorneLio.Enums;

namespace TORVODEX.LorneLio.BusinessObjects
{
    /// <summary>
    /// List class for the User business object.
    /// </summary>
    [Serializable]
    public class Users : BaseObjectList<User>
    {
        public Users() { }

        public void AddUser(User user)
        {
            Add(user);
        }

        public User GetUserByUsername(string username)
        {
            // Matches usernames without regard to case, so 'Admin' finds a user stored as 'admin'.
            // The result comes from SingleOrNull.
            return this.SingleOrNull(x => x.Username.Equals(username, StringComparison.OrdinalIgnoreCase));
        }

        public bool HasUsersInUserCategory(string userCategory)
        {
            // Compares each user's CategoryName text, ignoring case, not the user's UserCategory
            // object.
            return this.Any(x => x.CategoryName.Equals(userCategory, StringComparison.OrdinalIgnoreCase));
        }

        public int UsersWithDasboardCount(MdiDashboardType dashboardType)
        {
            // Counts exact matches only. Passing MdiDashboardType.NotSet counts users still on the
            // User constructor's default.
            return this.Where(x => x.DashboardType == dashboardType).Count();
        }
    }

    [Serializable]
    public class UserCategory : BaseObject
    {
        private string _categoryName;
        private byte _rank;
        private bool _isAdmin;
        /// <summary>
        /// Created empty in the constructor and replaced only through the Restrictions setter.
        /// </summary>
        private UserRestrictions _restrictions;

        public UserCategory()
        {
            _categoryName = string.Empty;
            _rank = 0;
            _isAdmin = false;
            _restrictions = new UserRestrictions();
        }

        #region Validation Rules

        protected override List<ValidationRule> CreateValidationRules()
        {
            List<ValidationRule> validationRules = base.CreateValidationRules();

            // The single rule reports on CategoryName, with a message that calls the category a
            // Security Role.
            validationRules.Add(new SimpleValidationRule("CategoryName", "Security Role is required", new SimpleValidationRule.SimpleValidationRuleDelegate(IsValidUserCategory)));

            return validationRules;
        }

        public bool IsValidUserCategory()
        {
            // Accepts 1–30 characters, each an uppercase ASCII letter or whitespace. 'FLIGHT OPS'
            // passes, while an empty name, 'Ops' and 'OPS2' fail.
            return System.Text.RegularExpressions.Regex.IsMatch(_categoryName, @"^([A-Z\s]{1,30})$");
        }

        #endregion Validation Rules 

        [AuditTrail()]
        public string CategoryName
        {
            get { return _categoryName; }
            set { ChangeProperty("CategoryName", ref _categoryName, value); }
        }

        [AuditTrail()]
        public byte Rank
        {
            get { return _rank; }
            set { ChangeProperty("Rank", ref _rank, value); }
        }

        [AuditTrail()]
        public bool IsAdmin
        {
            get { return _isAdmin; }
            set { ChangeProperty("IsAdmin", ref _isAdmin, value); }
        }

        [AuditTrail()]
        public UserRestrictions Restrictions
        {
            get { return _restrictions; }
            // Assigns the field directly instead of going through ChangeProperty as the other
            // setters do.
            set { _restrictions = value; }
        }

        public override string ToString()
        {
            // Renders the rank, then the name: rank 2 with 'AGENT' gives '2: AGENT'.
            return string.Format("{0}: {1}", _rank, _categoryName);
        }
    }

    /// <summary>
    /// List class for the User Category business object.
    /// </summary>
    [Serializable]
    public class UserCategories : BaseObjectList<UserCategory>
    {
        public UserCategories() { }

        public List<string> GetUserCategoryNames()
        {
            // Names come in ascending rank order. OrderBy is stable, so categories with equal
            // ranks keep their list order.
            return this.OrderBy(x => x.Rank).Select(x => x.CategoryName).ToList();
        }

        public UserCategories GetUserCategoriesByRank(byte rank)
        {
            // Keeps categories whose Rank is numerically equal to or greater than the argument.
            // With ranks 1, 2 and 3 and an argument of 2, it returns the rank 2 and rank 3
            // entries.
            return this.Where(x => x.Rank >= rank).ToObjectList<UserCategory, UserCategories>();
        }

        public byte GetMaximumRank()
        {
            // Enumerable.Max throws InvalidOperationException on an empty sequence, so at least
            // one category must be present.
            return this.Max(x => x.Rank);
        }

        /// <summary>
        /// Swaps the category at currentRank with the nearest lower-numbered one. Rank 1 cannot
        /// move up, a category missing at either position gives false, and a neighbour with IsAdmin
        /// set blocks the move. With ranks 2 and 3, MoveRankUp(3) gives the selected category 2 and
        /// the neighbour 3.
        /// </summary>
        public bool MoveRankUp(byte currentRank)
        {
            UserCategory selectedCategory = null;
            UserCategory previousCategory = null;
            bool moveSuccess = false;

            if (currentRank == 1)
            {
                return false;
            }

            selectedCategory = this.FirstOrDefault(x => x.Rank.Equals(currentRank));
            previousCategory = this.Where(x => x.Rank < currentRank).OrderByDescending(x => x.Rank).FirstOrDefault();

            if (selectedCategory != null && previousCategory != null && !previousCategory.IsAdmin)
            {
                selectedCategory.Rank = previousCategory.Rank;
                // The neighbour's new rank is its old rank plus one, which equals currentRank when
                // ranks are consecutive. The sum is an int, hence the ToNullSafeByte call.
                previousCategory.Rank = (previousCategory.Rank + 1).ToNullSafeByte();

                moveSuccess = true;
            }

            return moveSuccess;
        }

        /// <summary>
        /// Swaps with the nearest higher-numbered category. It refuses rank 1 and a rank equal to
        /// the collection's Count, and unlike MoveRankUp it does not check IsAdmin. With ranks 3
        /// and 4, MoveRankDown(3) gives the neighbour 3 and the selected category 4.
        /// </summary>
        public bool MoveRankDown(byte currentRank)
        {
            UserCategory selectedCategory = null;
            UserCategory nextCategory = null;
            bool moveSuccess = false;

            if ((currentRank == 1) || (currentRank == this.Count))
            {
                return false;
            }

            selectedCategory = this.FirstOrDefault(x => x.Rank.Equals(currentRank));
            nextCategory = this.Where(x => x.Rank > currentRank).OrderBy(x => x.Rank).FirstOrDefault();

            if (selectedCategory != null && nextCategory != null)
            {
                nextCategory.Rank = selectedCategory.Rank;
                selectedCategory.Rank = (selectedCategory.Rank + 1).ToNullSafeByte();

                moveSuccess = true;
            }

            return moveSuccess;
        }
    }

    /// <summary>
    /// Represents each individual restriction in the application.
    /// </summary>
    [Serializable]
    public class UserRestriction : BaseObject
    {
        private int _id;
        private int _categoryID;
        private string _restrictionName;
        private bool _enabled;

        public UserRestriction()
        {
            _id = 0;
            _categoryID = 0;
            _restrictionName = string.Empty;
            // A new restriction starts enabled, while its ids start at zero and its name empty.
            _enabled = true;
        }

        [AuditTrail()]
        public int ID
        {
            get { return _id; }
            set { ChangeProperty("ID", ref _id, value); }
        }

        [AuditTrail()]
        public int CategoryID
        {
            get { return _categoryID; }
            set { ChangeProperty("CategoryID", ref _categoryID, value); }
        }

        [AuditTrail()]
        public string RestrictionName
        {
            get { return _restrictionName; }
            set { ChangeProperty("RestrictionName", ref _restrictionName, value); }
        }

        [AuditTrail()]
        public bool Enabled
        {
            get { return _enabled; }
            set { ChangeProperty("Enabled", ref _enabled, value); }
        }

        public override string ToString()
        {
            return _restrictionName;
        }
    }

    /// <summary>
    /// List-type of UserRestriction business object.
    /// </summary>
    [Serializable]
    public class UserRestrictions : BaseObjectList<UserRestriction>
    {
        public UserRestrictions() { }
    }

    /// <summary>
    /// Represents each category of restrictions in the application.
    /// </summary>
    [Serializable]
    public class UserRestrictionCategory : BaseObject 
    {
        private int _id;
        private string _categoryName;

        public UserRestrictionCategory()
        {
            _id = 0;
            _categoryName = string.Empty;
        }

        /// <summary>
        /// Unlike the UserRestriction properties, these carry no AuditTrail attribute.
        /// </summary>
        public int ID
        {
            get { return _id; }
            set { ChangeProperty("ID", ref _id, value); }
        }

        public string CategoryName
        {
            get { return _categoryName; }
            set { ChangeProperty("CategoryName", ref _categoryName, value); }
        }
    }

    /// <summary>
    /// List-type of UserRestrictionCategory business object.
    /// </summary>
    [Serializable]
    public class UserRestrictionCategories : BaseObjectList<UserRestrictionCategory>
    {
        public UserRestrictionCategories() { }
    }
}
