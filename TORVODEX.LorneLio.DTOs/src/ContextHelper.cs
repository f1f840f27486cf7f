/*
 * Wraps the dynamic ContextManager.Properties store in strongly typed static properties, so
 * callers read and write context values without casts or dynamic calls. Every property goes
 * through the private Get and Set helpers with its own PropertyKey, so a new context value needs
 * both a PropertyKey member and a matching property pair here. Reads cast the stored object
 * straight to the property's declared type.
 */
using System;
using TORVODEX.LorneLio.Enums;
using TORVODEX.Shared.Enums;
using TORVODEX.Shared.Managers;

namespace TORVODEX.LorneLio.DTOs
{
    /// <summary>
    /// Typed access to the values of the current context: each property is kept in
    /// ContextManager.Properties under the PropertyKey of the same name, so what is set here is
    /// what the shared managers and the logger read from the context. A value never set reads as
    /// null, or as the type's default for value types.
    /// </summary>
    public static class ContextHelper
    {
        /// <summary>
        /// Fetched again on every access rather than cached, so the helper always works on whatever
        /// ContextManager.Properties returns at that moment.
        /// </summary>
        private static dynamic Properties
        {
            get { return ContextManager.Properties; }
        }

        private static T Get<T>(PropertyKey key)
        {
            object value = Properties[key];
            // A null entry maps to default(T), so a missing value type reads as its default, such
            // as false, zero or enum value 0; a stored object of an incompatible type makes the
            // cast throw InvalidCastException.
            return value == null ? default(T) : (T)value;
        }

        private static void Set(PropertyKey key, object value)
        {
            // The parameter is object, so Guid and enum values are boxed here and unboxed again by
            // Get.
            Properties[key] = value;
        }

        /// <summary>
        /// Enum-typed, so an unset entry reads as ApplicationType value 0, whether or not that
        /// value is a named member.
        /// </summary>
        public static ApplicationType ApplicationType
        {
            get { return Get<ApplicationType>(PropertyKey.ApplicationType); }
            set { Set(PropertyKey.ApplicationType, value); }
        }

        public static DeploymentEnvironment DeploymentEnvironment
        {
            get { return Get<DeploymentEnvironment>(PropertyKey.DeploymentEnvironment); }
            set { Set(PropertyKey.DeploymentEnvironment, value); }
        }

        public static RestAuthorization RestAuthorization
        {
            get { return Get<RestAuthorization>(PropertyKey.RestAuthorization); }
            set { Set(PropertyKey.RestAuthorization, value); }
        }

        public static string BearerToken
        {
            get { return Get<string>(PropertyKey.BearerToken); }
            set { Set(PropertyKey.BearerToken, value); }
        }

        public static Token Token
        {
            get { return Get<Token>(PropertyKey.Token); }
            set { Set(PropertyKey.Token, value); }
        }

        public static User User
        {
            get { return Get<User>(PropertyKey.User); }
            set { Set(PropertyKey.User, value); }
        }

        public static string ApplicationUsername
        {
            get { return Get<string>(PropertyKey.ApplicationUsername); }
            set { Set(PropertyKey.ApplicationUsername, value); }
        }

        public static string Culture
        {
            get { return Get<string>(PropertyKey.Culture); }
            set { Set(PropertyKey.Culture, value); }
        }

        public static string DatabaseCode
        {
            get { return Get<string>(PropertyKey.DatabaseCode); }
            set { Set(PropertyKey.DatabaseCode, value); }
        }

        /// <summary>
        /// Guid is a value type, so an unset entry reads as default(Guid), and callers cannot tell
        /// it from a stored default.
        /// </summary>
        public static Guid DatabaseID
        {
            get { return Get<Guid>(PropertyKey.DatabaseID); }
            set { Set(PropertyKey.DatabaseID, value); }
        }

        public static string DatabaseName
        {
            get { return Get<string>(PropertyKey.DatabaseName); }
            set { Set(PropertyKey.DatabaseName, value); }
        }

        public static DatabaseSettings DatabaseSettings
        {
            get { return Get<DatabaseSettings>(PropertyKey.DatabaseSettings); }
            set { Set(PropertyKey.DatabaseSettings, value); }
        }

        public static TokenSettings TokenSettings
        {
            get { return Get<TokenSettings>(PropertyKey.TokenSettings); }
            set { Set(PropertyKey.TokenSettings, value); }
        }

        public static ApplicationSettings ApplicationSettings
        {
            get { return Get<ApplicationSettings>(PropertyKey.ApplicationSettings); }
            set { Set(PropertyKey.ApplicationSettings, value); }
        }
    }
}
