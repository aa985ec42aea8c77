using System;
using System.Windows.Forms;

namespace DBCompare
{
    public static class Program
    {
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            string title = LicenceCheck();
            if (title == null)
            {
                MessageBox.Show(Common.MyTrialExpired, "DBCompare", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                if (new DlgRegister().ShowDialog() != DialogResult.OK)
                    return;
                title = LicenceCheck();
            }
            Main main = new Main();
            main.Text = title;
            Application.Run(main);
        }

        /// <summary>
        /// The main window's title when the program may run: licensed to the stored name, or in
        /// its trial with the days left. Null when the trial has expired; Common.MyTrialExpired
        /// then says why.
        /// </summary>
        public static string LicenceCheck()
        {
            if (Common.IsSNok())
                return "DBCompare - registered to " + Common.ReadSNName();
            DateTime start = Common.ReadTrialStartDate();
            int daysUsed = (DateTime.Today - start.Date).Days;
            if (start == DateTime.MinValue || daysUsed > Common.TrialPeriodInDays || Common.ReadLastDateUsedTrialDate() > DateTime.Today)
            {
                Common.MyTrialExpired = "The " + Common.TrialPeriodInDays + "-day trial of DBCompare has expired. Please register to go on using it.";
                return null;
            }
            Common.WriteLastUsedTrial();
            return "DBCompare - trial, " + (Common.TrialPeriodInDays - daysUsed) + " days left";
        }
    }
}
