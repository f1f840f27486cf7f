/*
 * Holds one authentication finding about a travel document as a serializable data object: its
 * type, the document element checked, the AuthenticationResult, and display text. The
 * parameterless constructor sets every string to empty and the result to NotSet. The full
 * constructor chains to it and then overwrites all six fields, so a null argument stays null.
 */
namespace TORVODEX.Shared.PCM
{
    using TORVODEX.Shared.Enums;

    using System;

    using System.Runtime.Serialization;

    /// <summary>
    /// A data-contract serializer does not run either constructor, so a member missing from the
    /// payload is left null rather than empty.
    /// </summary>
    [Serializable]
    [DataContract(Name = "TravelDocumentAuthenticationAlert")]
    public class TravelDocumentAuthenticationAlert
    {
        private string _type;
        private string _documentElement;
        private AuthenticationResult _result;
        private string _displayName;
        private string _description;
        private string _instructions;
        
        /// <summary>
        /// A new alert has empty text and NotSet until its properties are set.
        /// </summary>
        public TravelDocumentAuthenticationAlert()
        {
            _type = string.Empty;
            _documentElement = string.Empty;
            _result = AuthenticationResult.NotSet;
            _displayName = string.Empty;
            _description = string.Empty;
            _instructions = string.Empty;
        }

        /// <summary>
        /// Only instructions is optional and defaults to an empty string; the other five values
        /// must be supplied.
        /// </summary>
        public TravelDocumentAuthenticationAlert(string type, string documentElement, AuthenticationResult result, string displayName, string description, string instructions = "")
            : this()
        {
            _type = type;
            _documentElement = documentElement;
            _result = result;
            _displayName = displayName;
            _description = description;
            _instructions = instructions;
        }

        [DataMember]
        public string Type
        {
            get
            {
                return _type;
            }

            set
            {
                _type = value;
            }
        }

        [DataMember]
        public string DocumentElement
        {
            get { return _documentElement; }
            set { _documentElement = value; }
        }

        [DataMember]
        public AuthenticationResult Result
        {
            get { return _result; }
            set { _result = value; }
        }

        [DataMember]
        public string DisplayName
        {
            get { return _displayName; }
            set { _displayName = value; }
        }

        [DataMember]
        public string Description
        {
            get { return _description; }
            set { _description = value; }
        }

        [DataMember]
        public string Instructions
        {
            get { return _instructions; }
            set { _instructions = value; }
        }

        public override string ToString()
        {
            // Description and Instructions are left out of this text, and Result is printed by its
            // enum member name.
            return $@"Type: {Type}, Document Element: {DocumentElement}, Result: {Result.ToString()}, Name: {DisplayName}";
        }
    }
}
