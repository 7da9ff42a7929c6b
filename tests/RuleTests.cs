/*
 * Checks the rules the dialog builds on, without any device or shown form: how PendConfig parses a
 * config string, how DRODescr names and orders codes, how VersionChecker compares a device with
 * the trailing versions of the firmware images, and when a device address conflicts with the
 * interface. The tests reach BelteRo's private members through reflection, reading the built-in
 * config string directly and calling the conflict check through DialogTests.Call.
 */
using System.Net;
using System.Reflection;
using Firmware.Verification;
using PLLib.Devices;
using Xunit;

namespace ObneVik.Tests
{
    // The rules that the dialog rests on: config parsing, code order and text, version checks, address fit.
    public class RuleTests
    {
        [Fact]
        public void PendConfigReadsTheFirstValueOfEachKnownKey()
        {
            // Reads the private static built-in config, so the test follows whatever it holds. A
            // renamed field makes GetField return null and GetValue throw.
            string defaults = (string)typeof(BelteRo).GetField("DefaultConfigString", BindingFlags.NonPublic | BindingFlags.Static).GetValue(null);

            PendConfig config = new PendConfig(defaults);

            Assert.Equal(new short[] { 3, 0, 5, 2, 4, 6, 1 }, config.ButDROs);
            Assert.Equal(new short[] { 26, 25, 24, 28, 29, 27, 30 }, config.LedDROs);
            Assert.Equal(1, config.FRONum);
            Assert.Equal(-255, config.FROMin);
            Assert.Equal(255, config.FROMax);
            Assert.False(config.Logging);
            // Logging is false in the defaults and reads as true only when the key is set, here
            // from "True".
            Assert.True(new PendConfig("Logging = True").Logging);
        }

        [Fact]
        public void PendConfigOfAnEmptyStringHoldsSevenEntries()
        {
            // Even with no keys at all, both arrays keep their fixed length of seven, one entry
            // per slot.
            PendConfig config = new PendConfig("");

            Assert.Equal(7, config.ButDROs.Length);
            Assert.Equal(7, config.LedDROs.Length);
        }

        [Fact]
        public void DRODescrShowsNamesAndOrdersByTypeThenNumber()
        {
            // Named codes print as name and code, negative codes as user functions or user LEDs
            // according to type, and an unnamed code as the bare "(5)". The same code under two
            // types is not equal.
            Assert.Equal("Cycle Start(1000)", new DRODescr(1000, DROTypes.typeButton).ToString());
            Assert.Equal("User LED 2", new DRODescr(-2, DROTypes.typeLED).ToString());
            Assert.Equal("(5)", new DRODescr(5, DROTypes.typeButton).ToString());
            Assert.NotEqual(new DRODescr(800, DROTypes.typeLED), new DRODescr(800, DROTypes.typeButton));

            DRODescr[] list = { new DRODescr(-1, DROTypes.typeLED), new DRODescr(1000, DROTypes.typeButton), new DRODescr(-1, DROTypes.typeButton) };
            // Sorting puts every button ahead of every LED and, within a type, the lower code
            // first. So the button -1 comes before 1000, and the LED -1 comes last.
            System.Array.Sort(list);
            Assert.Equal(new[] { "User function 1", "Cycle Start(1000)", "User LED 1" }, System.Array.ConvertAll(list, d => d.ToString()));
        }

        [Fact]
        public void VersionCheckerComparesWithTheImagesTrailingVersions()
        {
            // Null is passed as the images' source. The primary image is expected to end in
            // version 200 and the secondary in 150.
            Assert.Equal(200u, VersionChecker.ReadTrailingVersion(VersionChecker.GetPrimaryImage(null)));
            Assert.Equal(150u, VersionChecker.ReadTrailingVersion(VersionChecker.GetSecondaryImage(null)));
            // A match needs the exact primary version, so 199 fails where 200 passes, except for
            // the one serial given, which passes at 199. The at-least check falls between 149 and
            // 151, around the secondary's 150.
            Assert.True(VersionChecker.IsVersionMatch(new DevDescr { Serial = 7, VerInt = 200 }));
            Assert.False(VersionChecker.IsVersionMatch(new DevDescr { Serial = 7, VerInt = 199 }));
            Assert.True(VersionChecker.IsVersionMatch(new DevDescr { Serial = 0x01FFFFFF, VerInt = 199 }));
            Assert.True(VersionChecker.IsVersionAtLeast(new DevDescr { Serial = 7, VerInt = 151 }));
            Assert.False(VersionChecker.IsVersionAtLeast(new DevDescr { Serial = 7, VerInt = 149 }));
        }

        [Theory]
        [InlineData("127.0.1.2", "255.255.255.0", true)]
        [InlineData("127.0.0.1", "255.255.255.0", true)]
        [InlineData("127.0.0.2", "255.255.255.0", false)]
        [InlineData("127.0.0.2", "255.255.0.0", true)]
        public void AddressConflictsWithTheInterface(string address, string mask, bool conflict)
        {
            // Built only to reach its private HasAddressConflict, never shown, and disposed once
            // checked. The boxed bool that Call returns is compared by value.
            BelteRo dialog = new BelteRo("", null, "1", typeof(RuleTests).Assembly);
            IPDevDescr device = new IPDevDescr
            {
                Address = IPAddress.Parse(address),
                DevSubnetMask = IPAddress.Parse(mask),
                Interface = IPAddress.Parse("127.0.0.1"),
                InterfaceSubnetMask = IPAddress.Parse("255.255.255.0"),
            };

            Assert.Equal(conflict, DialogTests.Call(dialog, "HasAddressConflict", device));
            dialog.Dispose();
        }
    }
}
