/*
 * Exercises static services of TORVODEX.Shared against a mix of fakes and a real in-process
 * server. The static constructor registers a dictionary-backed IConfiguration, the REST settings
 * client and a fake localization service before any manager is touched. ContextManager and
 * CacheManager hold process-wide state, so tests clear the context or use distinct keys. The
 * settings test starts a LorneLioServer and reaches it through the environment variable and
 * ContextHelper login. The list, cache, phonetic and encryption tests need no server.
 */
using Microsoft.Extensions.Configuration;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.Primitives;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Threading.Tasks;
using LorneLioServer;
using TORVODEX.LorneLio.DTOs;
using TORVODEX.LorneLio.Enums;
using TORVODEX.LorneLio.InternalServiceClients.REST;
using TORVODEX.Shared.Contracts;
using TORVODEX.Shared.DI;
using TORVODEX.Shared.DTOs;
using TORVODEX.Shared.Enums;
using TORVODEX.Shared.Filters;
using TORVODEX.Shared.Helpers;
using TORVODEX.Shared.Managers;
using TORVODEX.Shared.Phonetics;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Shared.Tests
{
    /// <summary>
    /// The rules of TORVODEX.Shared that the jobs rest on: context bag, localization fallback,
    /// settings lookup order, cache removal by instance, phonetic name matching and password
    /// encryption.
    /// </summary>
    public class SharedRulesTests
    {
        /// <summary>
        /// A static constructor runs once, before the first test, so the container is already in
        /// place when a manager's own static constructor reads it.
        /// </summary>
        static SharedRulesTests()
        {
            // The managers read the container once, in their static constructors.
            ServiceProviderEngine.Container = new ServiceCollection()
                .AddSingleton<IConfiguration>(new FakeConfiguration { { "Greeting", "from-configuration" } })
                .AddScoped<ISettingDataService, SettingDataServiceClient>()
                .AddSingleton<ILocalizationDataService>(new FakeLocalizationDataService())
                .BuildServiceProvider();
        }

        [Fact]
        public void ContextMembersReadNullUntilSetAndMatchTheirPropertyKey()
        {
            // The context is shared by every test, so it is cleared first; after that an unset
            // member such as User reads null.
            ContextManager.Clear();

            Assert.Null(ContextManager.Properties.User);
            ContextManager.Properties.DatabaseName = "BRSDEV";
            Assert.Equal("BRSDEV", ContextManager.Properties[PropertyKey.DatabaseName]);
        }

        [Fact]
        public async Task LocalizeFallsBackToInputOrDefaultText()
        {
            ContextManager.Clear();
            ContextManager.Properties.Culture = "fr-ca";

            // no application type in the context: nothing is loaded, the key comes back
            Assert.Equal("Hello", await LocalizationManager.Localize("Hello"));

            // Once an application type is set, the fake's two entries are loaded. Keys match
            // regardless of case, so "HELLO" finds "Hello", and an unknown key such as "Missing"
            // comes back as given. For "Bags" the stored text "bags" equals its key apart from
            // case, so the second argument, "Bagages", is returned.
            ContextManager.Properties.ApplicationType = ApplicationType.Mobile;
            Assert.Equal("Bonjour", await LocalizationManager.Localize("HELLO"));
            Assert.Equal("Missing", await LocalizationManager.Localize("Missing"));
            // a text equal to its own key counts as untranslated, so the default wins
            Assert.Equal("Bagages", await LocalizationManager.Localize("Bags", "Bagages"));
        }

        [Fact]
        public void SettingsComeFromConfigurationElseFromTheSettingsServiceThatKeepsSavedValues()
        {
            // Port 0 in the address leaves the choice of port open, and RestUrl gives the REST
            // base of the server actually started; the using block stops it at the end.
            using (Server server = Server.Start("http://127.0.0.1:0"))
            {
                Environment.SetEnvironmentVariable("LORNELIO_WEBAPI_URL", server.RestUrl);
                ContextManager.Clear();
                // The client builds its Basic credential from these values, so they must name a
                // login and database the server accepts.
                ContextHelper.ApplicationType = ApplicationType.Mobile;
                ContextHelper.DeploymentEnvironment = DeploymentEnvironment.Production;
                ContextHelper.Token = new Token { Username = "agent", Password = "agent123" };
                ContextHelper.DatabaseCode = "BRSDEMO";
                SettingManager.GetSettings(EntityType.Carrier);

                Assert.Equal("from-configuration", SettingManager.GetValue<string>("Greeting"));
                // Carrier XA has a value of its own, 35, while ZZ has none and reads 40 instead.
                Assert.Equal(35, SettingManager.GetValue<int>("MaxBagsPerCart", EntityType.Carrier, "XA"));
                Assert.Equal(40, SettingManager.GetValue<int>("MaxBagsPerCart", EntityType.Carrier, "ZZ"));

                // after the bulk load, a value saved for a key that had none is read back
                SettingManager.SetValue("MaxBagsPerCart", EntityType.Carrier, "50", "ZZ");
                Assert.Equal(50, SettingManager.GetValue<int>("MaxBagsPerCart", EntityType.Carrier, "ZZ"));
                SettingManager.SetValue("MaxBagsPerCart", EntityType.Carrier, "45", "NX");
                Assert.Equal(45, SettingManager.GetValue<int>("MaxBagsPerCart", EntityType.Carrier, "NX"));

                int value;
                Assert.False(SettingManager.TryGetValue(out value, "NoSuchSetting"));
            }
        }

        [Fact]
        public void ItemsAddedOrRemovedWhileSortedOrFilteredStaySoWhenTheSortOrFilterIsRemoved()
        {
            var list = new SettingValueList { new SettingValue { Value = "b" }, new SettingValue { Value = "a" } };
            // Worked example: the sorted view is a, b; adding c gives a, b, c; RemoveAt(0) removes
            // a. Removing the sort restores the insertion order of what is left, b then c.
            list.Sort("Value", ListSortDirection.Ascending);
            list.Add(new SettingValue { Value = "c" });
            list.RemoveAt(0);
            ((IBindingList)list).RemoveSort();
            Assert.Equal(new[] { "b", "c" }, list.Select(v => v.Value));

            // The filter shows only b. d is added, and b, now at index 0, is removed. Removing the
            // filter leaves c and d, so d stays even though it never matched the filter.
            list.Filter = "Value = 'b'";
            list.Add(new SettingValue { Value = "d" });
            list.RemoveAt(0);
            list.RemoveFilter();
            Assert.Equal(new[] { "c", "d" }, list.Select(v => v.Value));
        }

        [Fact]
        public void RemoveRelatedDataRemovesTheValuesOfThatInstanceOnly()
        {
            string bagKey = CacheManager.CreateCacheKey("XA101", "Bag", "0014123456");
            string cartKey = CacheManager.CreateCacheKey("XA101", "Cart", "C01");
            string otherKey = CacheManager.CreateCacheKey("XA202", "Cart", "C01");
            CacheManager.Set("bag", bagKey);
            CacheManager.Set("cart", cartKey);
            CacheManager.Set("other", otherKey);

            // Both entries built for instance XA101, Bag and Cart, go, while the XA202 entry with
            // the same type and id stays.
            CacheManager.RemoveRelatedData("XA101");

            Assert.False(CacheManager.Contains(bagKey) || CacheManager.Contains(cartKey));
            Assert.Equal("other", CacheManager.Get<string>(otherKey));
        }

        [Fact]
        public void PhoneticCodesMatchNamesThatSoundAlike()
        {
            // Robert and Rupert both code to R163: b and p share digit 1, and r and t give 6 and 3
            // in both names.
            Assert.Equal("R163", SoundEx.SoundExEncode("Robert"));
            Assert.Equal(SoundEx.SoundExEncode("Robert"), SoundEx.SoundExEncode("Rupert"));
            // In Ashcraft the h between s and c does not separate them, so s and c, both 2, count
            // once: A, 2, then r as 6, then f as 1.
            Assert.Equal("A261", SoundEx.SoundExEncode("Ashcraft"));
            Assert.Equal("T522", SoundEx.SoundExEncode("Tymczak"));

            // NYSIIS rewrites a leading MAC as MCC and a leading KN as NN before coding the rest.
            Assert.Equal("MCANT", NYSIIS.NysiisEncode("Macintosh"));
            Assert.Equal("NAGT", NYSIIS.NysiisEncode("Knight"));

            // Each result is the primary and alternate code joined by a semicolon, and Smith's
            // alternate XMT equals Schmidt's primary, so the two names share a code.
            Assert.Equal("SM0;XMT", DoubleMetaphone.DoubleMetaphoneEncode("Smith"));
            Assert.Equal("XMT;SMT", DoubleMetaphone.DoubleMetaphoneEncode("Schmidt"));

            // MARTHA and MARHTA differ by one swap of adjacent letters, which is one
            // Damerau-Levenshtein edit; 1 - 1/6 for six-letter names gives 0.833 to three places.
            Assert.Equal(0.833, DamerauLevenshtein.ScoreDamLev("MARTHA", "MARHTA"), 3);
        }

        [Fact]
        public void EncodedPasswordDecodesWithTheSameKeyOnly()
        {
            // Encoding and decoding must use the same key; decoding with key-2 gives back
            // something other than the plain text.
            string encoded = Encryption.CodePassword("s3cret!", "key-1");

            Assert.NotEqual("s3cret!", encoded);
            Assert.Equal("s3cret!", Encryption.DecodePassword(encoded, "key-1"));
            Assert.NotEqual("s3cret!", Encryption.DecodePassword(encoded, "key-2"));
        }

        #region Fakes

        private class SettingValueList : TORVODEX.Shared.BOs.BaseObjectList<SettingValue> { }

        private class FakeConfiguration : Dictionary<string, string>, IConfiguration
        {
            string IConfiguration.this[string key]
            {
                // A missing key reads null, which lets a setting not held here be looked up in the
                // settings service.
                get { string value; return TryGetValue(key, out value) ? value : null; }
                set { this[key] = value; }
            }

            public IEnumerable<IConfigurationSection> GetChildren() => throw new NotSupportedException();
            public IChangeToken GetReloadToken() => throw new NotSupportedException();
            public IConfigurationSection GetSection(string key) => throw new NotSupportedException();
        }

        private class FakeLocalizationDataService : ILocalizationDataService
        {
            /// <summary>
            /// Returns the same two entries whatever the filter asks for, each stamped with the
            /// filter's own culture so any requested culture finds them.
            /// </summary>
            public Task<Localizations> GetLocalizations(LocalizationFilter filter, IncludeEntitiesFilter includes = null)
            {
                return Task.FromResult(new Localizations
                {
                    new Localization { TranslationKey = "Hello", LocalizationValues = new LocalizationValues { new LocalizationValue { Culture = filter.Culture, Text = "Bonjour" } } },
                    new Localization { TranslationKey = "Bags", LocalizationValues = new LocalizationValues { new LocalizationValue { Culture = filter.Culture, Text = "bags" } } }
                });
            }

            public Task<Locale> GetLocale(LocalizationFilter filter) => throw new NotSupportedException();
            public Task<Locales> GetLocales(LocalizationFilter filter) => throw new NotSupportedException();
            public Task<Localization> GetLocalization(LocalizationFilter filter, IncludeEntitiesFilter includes = null) => throw new NotSupportedException();
            public Task<Guid> SaveLocalization(Localization localization) => throw new NotSupportedException();
            public Task<bool> DeleteLocalization(Guid localizationID) => throw new NotSupportedException();
            public Task<bool> IsLocalizationFound(string translationKey) => throw new NotSupportedException();
            public Task<LocalizationValue> GetLocalizationValue(LocalizationFilter filter, IncludeEntitiesFilter includes = null) => throw new NotSupportedException();
            public Task<LocalizationValues> GetLocalizationValues(LocalizationFilter filter, IncludeEntitiesFilter includes = null) => throw new NotSupportedException();
            public Task<Guid> SaveLocalizationValue(LocalizationValue localizationValue) => throw new NotSupportedException();
            public Task<bool> DeleteLocalizationValue(Guid localizationValueID) => throw new NotSupportedException();
            public Task<bool> IsLocalizationValueFound(Guid localizationID, ApplicationType applicationType, string carrier, Guid localeID) => throw new NotSupportedException();
        }

        #endregion
    }
}
