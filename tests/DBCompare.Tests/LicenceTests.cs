/*
 * Checks the trial and registration logic against an empty registry for each test. The constructor
 * points Mono's current-user registry store at a new temporary folder and clears the handler
 * caches, so no value carries over between tests. Write stores an encrypted date under a named
 * value, which lets a test place the trial start (EssP1) or the last day used (EssP4).
 * LicenceCheck is expected to return the window title with the days left, or null once the trial
 * is over.
 */
using System;
using System.Collections;
using System.IO;
using System.Reflection;
using Microsoft.Win32;
using Xunit;

namespace DBCompare.Tests
{
    public class LicenceTests
    {
        /// <summary>
        /// Each test gets its own registry: Mono keeps the current user's registry in a folder,
        /// pointed here at a new one.
        /// </summary>
        public LicenceTests()
        {
            Type handler = typeof(RegistryKey).Assembly.GetType("Microsoft.Win32.KeyHandler");
            BindingFlags flags = BindingFlags.NonPublic | BindingFlags.Static;
            // The store path is a private static of Mono's KeyHandler, reached by reflection.
            handler.GetField("user_store", flags).SetValue(null, Path.Combine(Path.GetTempPath(), "dbcompare-registry-" + Guid.NewGuid().ToString("N")));
            foreach (string table in new[] { "key_to_handler", "dir_to_handler" })
            {
                // Clearing both caches drops keys opened under an earlier store folder, so they
                // are not reused.
                Hashtable handlers = (Hashtable)handler.GetField(table, flags).GetValue(null);
                if (handlers != null)
                    handlers.Clear();
            }
            // The static expiry message is reset, since an earlier test may have set it.
            Common.MyTrialExpired = "";
        }

        private static void Write(string name, DateTime date)
        {
            using (RegistryKey key = Registry.CurrentUser.CreateSubKey(@"Software\ESS"))
                key.SetValue(name, CEncryption.Encrypt(date.Year + "." + date.Month + "." + date.Day));
        }

        [Fact]
        public void AFreshUserStartsATrialInForce()
        {
            // A fresh user gets 14 days left, today is recorded as the last day used, and no
            // expiry message is set.
            Assert.Equal("DBCompare - trial, 14 days left", Program.LicenceCheck());
            Assert.Equal(DateTime.Today, Common.ReadLastDateUsedTrialDate());
            Assert.Equal("", Common.MyTrialExpired);
        }

        [Fact]
        public void ATrialExpiresMoreThanItsPeriodAfterItsStart()
        {
            // A start exactly TrialPeriodInDays ago still gives 0 days left; one day further back
            // expires the trial.
            Write("EssP1", DateTime.Today.AddDays(-Common.TrialPeriodInDays));
            Assert.Equal("DBCompare - trial, 0 days left", Program.LicenceCheck());

            Write("EssP1", DateTime.Today.AddDays(-Common.TrialPeriodInDays - 1));
            Assert.Null(Program.LicenceCheck());
            Assert.NotEqual("", Common.MyTrialExpired);
        }

        [Fact]
        public void AClockSetBackBeforeTheLastDayUsedEndsTheTrial()
        {
            // The first check records today; setting the last day used to tomorrow then makes
            // today look earlier than it.
            Program.LicenceCheck();
            Write("EssP4", DateTime.Today.AddDays(1));
            Assert.Null(Program.LicenceCheck());
        }

        [Fact]
        public void ARefusedSerialIsNotStoredAndLeavesTheTrialAsItWas()
        {
            string before = Program.LicenceCheck();
            // Both a 16-digit serial and an empty one are refused; neither a serial nor a name is
            // stored, and the title stays unchanged.
            Assert.False(DlgRegister.Register("Someone", "1234567812345678"));
            Assert.False(DlgRegister.Register("Someone", ""));
            Assert.False(Common.IsSNok());
            Assert.Equal("", Common.ReadSNName());
            Assert.Equal(before, Program.LicenceCheck());
        }
    }
}
