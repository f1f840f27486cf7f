/*
 * Checks how raw scanner strings are classified and parsed. ScanDataTypeParser tells cart labels
 * from bag tags, BagScanData keeps the bag number of a ten-character tag, and SwitchParamsScanData
 * reads flight ID, cart ID and airport from a pipe-separated cart label.
 */
using System;
using TORVODEX.BaggageReconciliation.ViewModels.Enums;
using TORVODEX.BaggageReconciliation.ViewModels.Scanning;
using Xunit;

namespace App.Core.Tests
{
    public class ScanStringTests
    {
        /// <summary>
        /// The bare "$SP" is still classed as a bag, so the cart-label check needs more than those
        /// three characters.
        /// </summary>
        [Theory]
        [InlineData("$SP$|x|y|YYZ", ScanDataType.SwitchParams)]
        [InlineData("0014123456", ScanDataType.Bag)]
        [InlineData("$SP", ScanDataType.Bag)]
        public void Parser_tells_cart_labels_from_bag_tags(string scan, ScanDataType expected)
        {
            Assert.Equal(expected, ScanDataTypeParser.Parse(scan));
        }

        [Fact]
        public void Bag_tag_of_ten_characters_keeps_the_last_six()
        {
            // Surrounding spaces are trimmed before the length check: the ten characters
            // 0014123456 lose the four-character prefix 0014 and leave 123456.
            var scan = BagScanData.BuildFromScanString(" 0014123456 ");

            Assert.True(scan.IsValidScan);
            Assert.Equal("123456", scan.BagNumber);
        }

        /// <summary>
        /// A nine-character tag is rejected, and the bag number stays null instead of holding a
        /// partial value.
        /// </summary>
        [Theory]
        [InlineData("014123456")]
        public void Bag_tag_of_another_length_is_invalid(string scanString)
        {
            var scan = BagScanData.BuildFromScanString(scanString);

            Assert.False(scan.IsValidScan);
            Assert.Null(scan.BagNumber);
        }

        [Fact]
        public void Cart_label_gives_flight_cart_and_airport()
        {
            Guid flightID = Guid.NewGuid(), cartID = Guid.NewGuid();

            // The airport field is trimmed, so " YYZ " becomes "YYZ".
            var scan = SwitchParamsScanData.BuildFromScanString($"$SP$|{flightID}|{cartID}| YYZ ");

            Assert.True(scan.IsValidScan);
            Assert.Equal(flightID, scan.FlightID);
            Assert.Equal(cartID, scan.CartID);
            Assert.Equal("YYZ", scan.AirportIATA);
        }

        /// <summary>
        /// The rows give only three fields, a blank cart field, and a cart field that is not a
        /// GUID; each must mark the scan invalid.
        /// </summary>
        [Theory]
        [InlineData("$SP$|{0}|{1}")]
        [InlineData("$SP$|{0}| |YYZ")]
        [InlineData("$SP$|{0}|not-a-guid|YYZ")]
        public void Cart_label_with_missing_blank_or_bad_field_is_invalid(string format)
        {
            var scan = SwitchParamsScanData.BuildFromScanString(string.Format(format, Guid.NewGuid(), Guid.NewGuid()));

            Assert.False(scan.IsValidScan);
        }
    }
}
