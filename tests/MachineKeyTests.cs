/*
 * Checks the machine-key builders by rebuilding the expected keys by hand. In these tests an
 * enabled group is two bytes of an MD5 digest of what a hardware reader returns. A disabled group
 * is two bytes of the digest of the key text written before it, trailing separator included.
 * Groups splits a key back into its parts so single groups can be compared.
 */
using System;
using System.Text;
using Licensing;
using lp1TDjjpn0TbK3kjne;
using Xunit;

namespace Licensing.Tests
{
    public class MachineKeyTests
    {
        private static readonly string Hex = StringDecoder.PC5OYOdgq(1944);
        private static readonly string Separator = StringDecoder.PC5OYOdgq(304);

        // Two bytes of the MD5 digest of text, as the builders write a group.
        private static string Pair(string text, int first, int second)
        {
            // The text is hashed as UTF-16 (Encoding.Unicode), so a Pair matches a group only if
            // the builders hash the same bytes. First and second choose which digest bytes are
            // written.
            byte[] hash = StringDecoder.FlPpJFywf(Encoding.Unicode.GetBytes(text));
            return hash[first].ToString(Hex) + hash[second].ToString(Hex);
        }

        private static string[] Groups(string key)
        {
            // StringSplitOptions.None keeps empty parts, so each index stays the position of its
            // group.
            return key.Split(new string[] { Separator }, StringSplitOptions.None);
        }

        [Fact]
        public void GetLicenseKeyBuildsEachGroupFromItsFlag()
        {
            // Under Mono every hardware reader reads "", so an enabled group is the pair of "".
            string reader = Pair("", 3, 11);
            string all = HardwareInfo.GetLicenseKey(true, true, true, true, true, true);
            Assert.Equal(string.Join(Separator, new string[] { reader, reader, reader, reader, reader, reader }), all);

            // Turning off the first flag replaces the second group. That group is derived from the
            // first group plus a separator, using digest bytes 6 and 7.
            string noBoard = HardwareInfo.GetLicenseKey(false, true, true, true, true, true);
            string prefix = reader + Separator;
            Assert.Equal(prefix + Pair(prefix, 6, 7) + Separator + string.Join(Separator, new string[] { reader, reader, reader, reader }), noBoard);
        }

        [Fact]
        public void TurningAGroupOffChangesItAndLaterDisabledGroupsOnly()
        {
            // The two keys differ only in their second flag, which controls the third group.
            string[] before = Groups(HardwareInfo.BuildLicenseKey(false, true, true, true, true, false, false));
            string[] after = Groups(HardwareInfo.BuildLicenseKey(false, false, true, true, true, false, false));

            // The system group and the disabled board group before the change stay.
            Assert.Equal(before[0], after[0]);
            Assert.Equal(before[1], after[1]);
            // The mac group now hashes the text before it.
            Assert.NotEqual(before[2], after[2]);
            // The derived group hashes both earlier groups and their separators, using bytes 15
            // and 7.
            Assert.Equal(Pair(after[0] + Separator + after[1] + Separator, 15, 7), after[2]);
            // Enabled groups stay; the later disabled serial group changes.
            Assert.Equal(before[3], after[3]);
            Assert.Equal(before[4], after[4]);
            Assert.NotEqual(before[5], after[5]);
            // The last group is disabled and derived from all five groups before it. A change
            // anywhere earlier therefore changes it, while enabled groups in between stay the
            // same.
            string text = string.Join(Separator, after, 0, 5) + Separator;
            Assert.Equal(Pair(text, 6, 8), after[5]);
        }

        [Fact]
        public void FallbackBuilderAgreesWithBuilderWhenReadersAgree()
        {
            // The device and adapter readers both read "" under Mono.
            Assert.Equal(HardwareInfo.BuildLicenseKey(true, true, true, true, true, true, false),
                HardwareInfo.BuildLicenseKeyFallback(true, true, true, true, true, true, false));
            // With every flag off, both builders derive every group from the same text, so they
            // must agree here too.
            Assert.Equal(HardwareInfo.BuildLicenseKey(false, false, false, false, false, false, false),
                HardwareInfo.BuildLicenseKeyFallback(false, false, false, false, false, false, false));
        }

        [Fact]
        public void FormatKeySegmentsKeepsEnabledGroupsAndDerivesDisabledOnes()
        {
            string key = "AAAA-BBBB-CCCC-DDDD-EEEE-FFFF";

            // With every flag on, each group of the given key is kept and only the joining text
            // changes to Separator.
            Assert.Equal(string.Join(Separator, new string[] { "AAAA", "BBBB", "CCCC", "DDDD", "EEEE", "FFFF" }),
                HardwareInfo.FormatKeySegments(key, true, true, true, true, true, true));

            // The expected text opens with the decoder's string at offset 1952, then keeps BBBB.
            // Each of the three disabled groups is a Pair of everything written before it, and
            // FFFF is kept last.
            string expected = StringDecoder.PC5OYOdgq(1952);
            expected += "BBBB" + Separator;
            expected += Pair(expected, 15, 7) + Separator;
            expected += Pair(expected, 2, 14) + Separator;
            expected += Pair(expected, 1, 9) + Separator;
            expected += "FFFF";
            Assert.Equal(expected, HardwareInfo.FormatKeySegments(key, true, false, false, false, false, true));
        }
    }
}
