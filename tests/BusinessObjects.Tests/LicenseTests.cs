/*
 * Checks whether LicenseInfo.IsActiveModule grants the APIS flag of the application modules
 * licence for pipe-separated keys: null, three fields, and four fields starting with 4 or 12.
 */
using TORVODEX.LorneLio.BusinessObjects;
using TORVODEX.LorneLio.Enums;
using Xunit;

namespace BusinessObjects.Tests
{
    public class LicenseTests
    {
        [Theory]
        [InlineData(null, false)]
        [InlineData("8|0|0", false)]
        [InlineData("4|0|0|0", false)]
        [InlineData("12|0|0|0", true)]
        public void ModuleIsActiveOnlyWhenTheKeyGrantsIt(string key, bool expected)
        {
            Assert.Equal(expected, LicenseInfo.IsActiveModule(key, LicenseType.ApplicationModules, ModuleLicenseFlags.ApisModule));
        }
    }
}
