/*
 * Runs HardwareInfo's start and its timer checks through LicenseManager in a fresh AppDomain for
 * each scenario. Run seeds or removes the record file, puts the inputs into the domain's data
 * slots, and calls RunScenario inside the domain. The test then reads the results back from those
 * slots. Each scenario has its own nested licensed type, so each record file name is its own.
 */
using System;
using System.ComponentModel;
using System.Globalization;
using System.IO;
using System.Threading;
using Licensing;
using Xunit;

namespace Licensing.Tests
{
    /// <summary>
    /// The licence status and the start are process-wide, so each scenario runs in its own
    /// AppDomain, with a licensed type of its own and so a record file of its own.
    /// </summary>
    public class StartTests
    {
        /// <summary>
        /// The attribute makes LicenseManager ask HardwareInfo for this type's licence.
        /// </summary>
        [LicenseProvider(typeof(HardwareInfo))]
        public class FreshApplication
        {
        }

        [LicenseProvider(typeof(HardwareInfo))]
        public class DaysUsedApplication
        {
        }

        [LicenseProvider(typeof(HardwareInfo))]
        public class RunTimeUsedApplication
        {
        }

        /// <summary>
        /// This builds the same path that the record reader uses when no folder is given: the base
        /// folder plus the type's FullName and ".txt".
        /// </summary>
        private static string RecordPath(Type type)
        {
            return Path.Combine(AppDomain.CurrentDomain.BaseDirectory, type.FullName + ".txt");
        }

        private static string Today()
        {
            // Uses the same invariant yyyy-MM-dd format that the record's first line is written
            // in.
            return DateTime.Now.ToString("yyyy-MM-dd", CultureInfo.InvariantCulture);
        }

        // Runs in the scenario's AppDomain: validates the type, waits until its record holds the
        // expected text and the licence is valid or not as expected, then validates once more.
        private static void RunScenario()
        {
            // Static fields are not shared across AppDomains, so the inputs arrive through
            // GetData.
            AppDomain domain = AppDomain.CurrentDomain;
            Type type = (Type)domain.GetData("type");
            string expected = (string)domain.GetData("expected");
            bool expectValid = (bool)domain.GetData("expectValid");
            object instance = Activator.CreateInstance(type);

            // The domain's first Validate reaches GetLicense, which reads the seeded record and
            // starts both checks.
            domain.SetData("key", LicenseManager.Validate(type, instance).LicenseKey);
            domain.SetData("machineKey", HardwareInfo.GetLicenseKey(true, true, true, true, true, true));

            string record = null;
            // Polls up to 100 times, 100 ms apart (about ten seconds in all), until the record
            // text and the validity both match. The record stays null if the file never appears.
            for (int attempt = 0; attempt < 100 && (record != expected || LicenseManager.IsValid(type) != expectValid); attempt++)
            {
                Thread.Sleep(100);
                try
                {
                    record = File.ReadAllText(RecordPath(type));
                }
                catch (IOException)
                {
                }
            }
            domain.SetData("record", record);
            domain.SetData("valid", LicenseManager.IsValid(type));
            // GetLicense throws when the status is Expired or LockedPermanently, so refused
            // records whether the evaluation has ended.
            try
            {
                LicenseManager.Validate(type, instance);
                domain.SetData("refused", false);
            }
            catch (LicenseException)
            {
                domain.SetData("refused", true);
            }
        }

        private static AppDomain Run(Type type, string recordBefore, string expected, bool expectValid)
        {
            // Deleting the file first stops a leftover record from an earlier run from seeding
            // this one.
            File.Delete(RecordPath(type));
            if (recordBefore != null)
            {
                File.WriteAllText(RecordPath(type), recordBefore);
            }
            // Passing the current setup gives the new domain the same base folder, so both domains
            // use the same RecordPath.
            AppDomain domain = AppDomain.CreateDomain(type.Name, null, AppDomain.CurrentDomain.SetupInformation);
            domain.SetData("type", type);
            domain.SetData("expected", expected);
            domain.SetData("expectValid", expectValid);
            // DoCallBack runs the scenario to its end before returning. The domain is not
            // unloaded, so its results stay readable through GetData.
            domain.DoCallBack(RunScenario);
            File.Delete(RecordPath(type));
            return domain;
        }

        private static string Lines(string validTo, int days, int minutes)
        {
            // Returns the record's three lines (date, days, then minutes), each ending in a
            // newline as WriteAllLines writes them.
            return validTo + Environment.NewLine + days + Environment.NewLine + minutes + Environment.NewLine;
        }

        [Fact]
        public void ValidateGivesTheMachineKeyAndAFreshRecordCountsAMinute()
        {
            // A missing record starts at today, and the first checks count one day and one minute.
            string expected = Lines(Today(), 1, 1);
            AppDomain domain = Run(typeof(FreshApplication), null, expected, true);

            Assert.Equal(domain.GetData("machineKey"), domain.GetData("key"));
            Assert.Equal(expected, domain.GetData("record"));
            Assert.True((bool)domain.GetData("valid"));
            Assert.False((bool)domain.GetData("refused"));
        }

        [Fact]
        public void RecordFortyDaysBackEndsTheEvaluation()
        {
            // A start 40 days back gives a day count of 41, past the 30 evaluation days. That one
            // limit is enough because the settings do not require every limit.
            string before = Lines(DateTime.Now.AddDays(-40).ToString("yyyy-MM-dd", CultureInfo.InvariantCulture), 1, 0);
            // The run-time check has counted its first minute too.
            string expected = Lines(Today(), 41, 1);
            AppDomain domain = Run(typeof(DaysUsedApplication), before, expected, false);

            Assert.Equal(expected, domain.GetData("record"));
            Assert.False((bool)domain.GetData("valid"));
            Assert.True((bool)domain.GetData("refused"));
        }

        [Fact]
        public void RecordAtFiftyNineMinutesEndsTheEvaluationAtSixty()
        {
            string expected = Lines(Today(), 1, 60);
            // One more counted minute takes 59 to 60, which reaches the 60 run-time minutes.
            AppDomain domain = Run(typeof(RunTimeUsedApplication), Lines(Today(), 1, 59), expected, false);

            Assert.Equal(expected, domain.GetData("record"));
            Assert.False((bool)domain.GetData("valid"));
            Assert.True((bool)domain.GetData("refused"));
        }
    }
}
