/*
 * Holds the fields of a registration form and two checks on them: whether any field is blank, and
 * whether the email fails a loose pattern.
 */
using System.Text.RegularExpressions;

namespace TORVODEX.BaggageReconciliation.ViewModels
{
    public class RegistrationToken
    {
        public string Email { get; set; }
        public string Password { get; set; }
        public string ConfirmPassword { get; set; }
        public string Company { get; set; }
        public string FirstName { get; set; }
        public string LastName { get; set; }

        /// <summary>
        /// Returns true at the first null or empty field; a value made only of whitespace counts as
        /// filled.
        /// </summary>
        public bool IsAnythingEmpty()
        {
            string[] attributes = new[]
            {
                Company,
                FirstName,
                LastName,
                Email,
                Password,
                ConfirmPassword
            };

            foreach (var str in attributes)
            {
                if (string.IsNullOrEmpty(str))
                {
                    return true;
                }
            }

            return false;
        }

        public bool IsEmailIncorrectlyFormatted()
        {
            Match match = Regex.Match(Email, @".+@.+\..+");
            return !match.Success;
        }

    }
}
