using Microsoft.Extensions.Configuration;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.Primitives;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using TORVODEX.LorneLio.Enums;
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
    /// settings lookup order, phonetic name matching and password encryption.
    /// </summary>
    public class SharedRulesTests
    {
        private static readonly FakeSettingDataService SettingService = new FakeSettingDataService();

        static SharedRulesTests()
        {
            // The managers read the container once, in their static constructors.
            ServiceProviderEngine.Container = new ServiceCollection()
                .AddSingleton<IConfiguration>(new FakeConfiguration { { "Greeting", "from-configuration" } })
                .AddSingleton<ISettingDataService>(SettingService)
                .AddSingleton<ILocalizationDataService>(new FakeLocalizationDataService())
                .BuildServiceProvider();
        }

        [Fact]
        public void ContextMembersReadNullUntilSetAndMatchTheirPropertyKey()
        {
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

            ContextManager.Properties.ApplicationType = ApplicationType.Mobile;
            Assert.Equal("Bonjour", await LocalizationManager.Localize("HELLO"));
            Assert.Equal("Missing", await LocalizationManager.Localize("Missing"));
            // a text equal to its own key counts as untranslated, so the default wins
            Assert.Equal("Bagages", await LocalizationManager.Localize("Bags", "Bagages"));
        }

        [Fact]
        public void SettingsComeFromConfigurationBeforeServiceAndThenFromCache()
        {
            ContextManager.Clear();

            Assert.Equal("from-configuration", SettingManager.GetValue<string>("Greeting"));
            Assert.Equal(0, SettingService.GetSettingCalls);

            Assert.Equal(3, SettingManager.GetValue<int>("Retries", EntityType.Carrier, "AB"));
            Assert.Equal(3, SettingManager.GetValue<int>("Retries", EntityType.Carrier, "AB"));
            Assert.Equal(1, SettingService.GetSettingCalls);

            Assert.Throws<ArgumentException>(() => SettingManager.GetValue<int>("Unknown"));
        }

        [Fact]
        public void PhoneticCodesMatchNamesThatSoundAlike()
        {
            Assert.Equal("R163", SoundEx.SoundExEncode("Robert"));
            Assert.Equal(SoundEx.SoundExEncode("Robert"), SoundEx.SoundExEncode("Rupert"));
            Assert.Equal("A261", SoundEx.SoundExEncode("Ashcraft"));
            Assert.Equal("T522", SoundEx.SoundExEncode("Tymczak"));

            Assert.Equal("MCANT", NYSIIS.NysiisEncode("Macintosh"));
            Assert.Equal("NAGT", NYSIIS.NysiisEncode("Knight"));

            Assert.Equal("SM0;XMT", DoubleMetaphone.DoubleMetaphoneEncode("Smith"));
            Assert.Equal("XMT;SMT", DoubleMetaphone.DoubleMetaphoneEncode("Schmidt"));

            Assert.Equal(0.833, DamerauLevenshtein.ScoreDamLev("MARTHA", "MARHTA"), 3);
        }

        [Fact]
        public void EncodedPasswordDecodesWithTheSameKeyOnly()
        {
            string encoded = Encryption.CodePassword("s3cret!", "key-1");

            Assert.NotEqual("s3cret!", encoded);
            Assert.Equal("s3cret!", Encryption.DecodePassword(encoded, "key-1"));
            Assert.NotEqual("s3cret!", Encryption.DecodePassword(encoded, "key-2"));
        }

        #region Fakes

        private class FakeConfiguration : Dictionary<string, string>, IConfiguration
        {
            string IConfiguration.this[string key]
            {
                get { string value; return TryGetValue(key, out value) ? value : null; }
                set { this[key] = value; }
            }

            public IEnumerable<IConfigurationSection> GetChildren() => throw new NotSupportedException();
            public IChangeToken GetReloadToken() => throw new NotSupportedException();
            public IConfigurationSection GetSection(string key) => throw new NotSupportedException();
        }

        private class FakeSettingDataService : ISettingDataService
        {
            public int GetSettingCalls;

            public Task<Setting> GetSetting(SettingFilter filter)
            {
                GetSettingCalls++;
                return Task.FromResult(filter.SettingName == "Retries" ? new Setting { Name = "Retries", DefaultValue = "3" } : null);
            }

            public Task<Settings> GetSettings(SettingFilter filter, IncludeEntitiesFilter includes = null) => throw new NotSupportedException();
            public Task<Guid> SaveSetting(Setting setting) => throw new NotSupportedException();
            public Task<bool> DeleteSetting(Guid settingID) => throw new NotSupportedException();
            public Task<bool> IsSettingFound(ApplicationType applicationType, EntityType entityType, string settingName) => throw new NotSupportedException();
            public Task<SettingValue> GetSettingValue(SettingFilter filter) => throw new NotSupportedException();
            public Task<SettingValues> GetSettingValues(SettingFilter filter) => throw new NotSupportedException();
            public Task<Guid> SaveSettingValue(SettingValue settingValue) => throw new NotSupportedException();
            public Task<bool> DeleteSettingValue(Guid settingValueID) => throw new NotSupportedException();
            public Task<bool> IsSettingValueFound(Guid settingID, string itemID) => throw new NotSupportedException();
        }

        private class FakeLocalizationDataService : ILocalizationDataService
        {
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
