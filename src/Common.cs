/*
 * Keeps numbered recent-value lists in application settings, compares and joins strings, and
 * stores licence and trial data under one subkey of the current user's registry hive. Recent lists
 * live in settings named by a key prefix plus a 1-based slot index: ReadRecentList gathers them
 * and WriteRecentList saves them back, adding slots the settings do not define yet. Each registry
 * method opens the same subkey with CreateSubKey, reads or writes one value, and closes both keys
 * in finally. Most of them swallow errors and fall back to an empty string or DateTime.MinValue.
 * ReadTrialStartDate starts the trial when no start date is stored, and IsSNok feeds the stored
 * serial to TestSN.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace DBCompare
{
    public class Common
    {
        /// <summary>
        /// Replaces every item of the combo box with the values ReadRecentList finds for this
        /// prefix, keeping slot order; up to _Count entries are loaded.
        /// </summary>
        public static void ReadRecentList(string _KeyName, ref ComboBox cb, int _Count)
        {
            List<string> Keys = ReadRecentList(_KeyName, _Count);
            cb.Items.Clear();
            cb.Items.AddRange(Keys.ToArray());
        }
        /// <summary>
        /// Checks slots _KeyName1 to _KeyName{_Count}; for prefix "Db" and count 3 it looks for
        /// Db1, Db2 and Db3. Slots with no such setting, or with an empty value, are skipped, so
        /// the result can be shorter than _Count but has no gaps. For each slot the whole property
        /// collection is scanned, so the name match must be exact and case-sensitive.
        /// </summary>
        public static List<string> ReadRecentList(string _KeyName, int _Count)
        {
            List<string> Keys = new List<string>();
            Properties.Settings Props = new Properties.Settings();
            for (int i = 1; i <= _Count; i++)
            {
                foreach (System.Configuration.SettingsProperty property in Props.Properties)
                {
                    if (property.Name == _KeyName + i.ToString())
                    {
                        string value = Props[_KeyName + i.ToString()].ToString();
                        if ((value != null) && (value != ""))
                        {
                            Keys.Add(value);
                        }
                    }
                }
            }
            return (Keys);
        }

        /// <summary>
        /// Saves the items in display order as text. The counter is tested after each add, so at
        /// most six items are written: with eight items, the break comes once the sixth is added
        /// and count becomes 6.
        /// </summary>
        public static void WriteRecentList(string _KeyName, ComboBox cb)
        {
            List<string> Keys = new List<string>();
            int count = 0;
            foreach (object ob in cb.Items)
            {
                Keys.Add(ob.ToString());
                count++;
                if (count > 5) { break; }
            }
            WriteRecentList(Keys, _KeyName);
        }
        /// <summary>
        /// Entry i-1 goes to slot _KeyName+i, so list position 0 lands in _KeyName1. Null or empty
        /// entries are skipped, which leaves that slot's stored value as it was. Slots above
        /// Keys.Count are not touched, so saving a shorter list leaves older values in the higher
        /// slots.
        /// </summary>
        public static void WriteRecentList(List<string> Keys, string _KeyName)
        {
            Properties.Settings Props = new Properties.Settings();
            for (int i = 1; i <= Keys.Count; i++)
            {
                if ((Keys[i - 1] != null) && (Keys[i - 1] != ""))
                {
                    bool propExists = false;
                    // A slot counts as existing only if a property of exactly this name is already
                    // defined, either predefined or added by an earlier pass.
                    foreach (System.Configuration.SettingsProperty property in Props.Properties)
                    {
                        if (property.Name == _KeyName + i.ToString())
                        {
                            propExists = true;
                        }
                    }
                    if (propExists)
                    {
                        Props[_KeyName + i.ToString()] = Keys[i - 1];
                    }
                    else
                    {
                        // The property has to be added before the indexer is assigned, because
                        // assigning an unknown setting name throws. It is a user-scoped string
                        // kept by the same provider as the predefined slots. Its value is added
                        // with it, in place of any value already loaded under that name, so that
                        // the provider does not load the stored values over the slots already set.
                        System.Configuration.SettingsProperty added = new System.Configuration.SettingsProperty(_KeyName + i.ToString(), typeof(string), Props.Providers["LocalFileSettingsProvider"], false, "", System.Configuration.SettingsSerializeAs.String, new System.Configuration.SettingsAttributeDictionary(), false, false);
                        added.Attributes.Add(typeof(System.Configuration.UserScopedSettingAttribute), new System.Configuration.UserScopedSettingAttribute());
                        Props.Properties.Add(added);
                        Props.PropertyValues.Remove(added.Name);
                        Props.PropertyValues.Add(new System.Configuration.SettingsPropertyValue(added));
                        Props[_KeyName + i.ToString()] = Keys[i - 1];
                    }
                }
            }
            // A single Save after all slots are set persists every change made in this call
            // together.
            Props.Save();
        }

        /// <summary>
        /// Compares by membership, not order: the counts must match and each item of sc1 must be
        /// found in sc2 by case-sensitive Contains. Duplicates are not counted, so {"a","a","b"}
        /// and {"a","b","b"} both have count 3 and compare equal.
        /// </summary>
        public static bool AreStingCollectionsEqual(System.Collections.Specialized.StringCollection sc1, System.Collections.Specialized.StringCollection sc2)
        {
            if (sc1.Count != sc2.Count)
            {
                return (false);
            }
            foreach (string s in sc1)
            {
                if (!sc2.Contains(s))
                {
                    return (false);
                }
            }
            return (true);
        }
        public static string StingCollectionsToString(System.Collections.Specialized.StringCollection sc)
        {
            // The default separator is a space followed by a comma.
            return (StingCollectionsToString(sc, " ,"));
        }
        /// <summary>
        /// Appends the separator after every item and then cuts the trailing one: ["a","b"] with "
        /// ," builds "a ,b ," and returns "a ,b". The cut only happens when the text is longer than
        /// the separator. An empty collection returns "", and a single empty item returns the
        /// separator itself.
        /// </summary>
        public static string StingCollectionsToString(System.Collections.Specialized.StringCollection sc, string separator)
        {
            string s1 = string.Empty;
            foreach (string s in sc)
            {
                s1 += s + separator;
            }
            if (s1.Length > separator.Length)
            {
                s1 = s1.Substring(0, s1.Length - separator.Length);
            }
            return (s1);
        }
        public static string ObjectArrayToString(object[] sc)
        {
            return (ObjectArrayToString(sc, " ,"));
        }
        /// <summary>
        /// Works like the StringCollection overload but takes each element's ToString, so every
        /// element must be non-null.
        /// </summary>
        public static string ObjectArrayToString(object[] sc, string separator)
        {
            string s1 = string.Empty;
            foreach (object s in sc)
            {
                s1 += s.ToString() + separator;
            }
            if (s1.Length > separator.Length)
            {
                s1 = s1.Substring(0, s1.Length - separator.Length);
            }
            return (s1);
        }
        /// <summary>
        /// Joins each byte's decimal value with no separator, so {1, 23} and {12, 3} both give
        /// "123".
        /// </summary>
        public static string ByteArrayToString(byte[] inArray)
        {
            string s1 = string.Empty;
            foreach (byte ub in inArray)
            {
                s1 += Convert.ToString(ub);
            }
            return (s1);
        }
        /// <summary>
        /// The outer trim runs after collapsing, so leading and trailing whitespace is ignored,
        /// while inner runs must match their first character: "a\tb" and "a b" differ. The final
        /// comparison is ordinal and case-sensitive.
        /// </summary>
        public static bool IsStringsEqual(string s1, string s2)
        {
            //First Change all if CR char to whitespace.
            s1 = s1.Replace("\r", " ");
            s2 = s2.Replace("\r", " ");
            //Collapse runs of whitespace into a single character
            s1 = changeSpace(s1);
            s2 = changeSpace(s2);
            return (String.Equals(s1.Trim(), s2.Trim()));
        }

        /// <summary>
        /// Keeps a whitespace character only when it is first in the string or follows a
        /// non-whitespace character, so each run shrinks to its first character: "a \t\nb" becomes
        /// "a b". Leading whitespace is kept as one character.
        /// </summary>
        public static string changeSpace(string s)
        {
            string ret = string.Empty;
            for (int i = 0; i < s.Length; i++)
            {
                if (char.IsWhiteSpace(s[i]))
                {
                    if (i == 0)
                    {
                        ret += s[i];
                    }
                    else
                    {
                        if (!char.IsWhiteSpace(s[i - 1]))
                        {
                            ret += s[i];
                        }
                    }
                }
                else
                {
                    ret += s[i];
                }
            }
            return (ret);
        }

        /// <summary>
        /// Subkey name under HKCU\Software shared by every licence and trial method below.
        /// </summary>
        private static string mySoftKey = "ESS";
        /// <summary>
        /// Registry value names for the trial start date, serial, licence name and last-used date;
        /// the two dates and the name are stored encrypted.
        /// </summary>
        private static string myDateParam = "EssP1";
        private static string mySNParam = "EssP2";
        private static string myLicenceNameParam = "EssP3";
        private static string myLastDateUsedTrailParam = "EssP4";
        public static string MyTrialExpired = String.Empty;
        /// <summary>
        /// Trial length in days, 14 unless changed elsewhere.
        /// </summary>
        public static int TrialPeriodInDays = 14;

        /// <summary>
        /// Decrypts the text with CEncryption, then reads the first 8 characters as one number and
        /// the rest as a second number. The serial passes only when each number is within its
        /// half-open range [Min, Max) and its distance from that minimum is an exact multiple of
        /// its divisor. Empty input returns false at once. A failed decrypt, a result shorter than
        /// 8 characters, or non-numeric text throws inside the try and yields false.
        /// </summary>
        public static bool TestSN(string TestSerial)
        {
            bool OK = false;
            if (TestSerial == "")
            {
                return (OK);
            }
            else
            {
                try
                {
                    int Min1 = 12345678; // min for first 8 symbols
                    int Max1 = 91098765; // max for first 8 symbols
                    int Min2 = 11112222; // min for last 8 symbols
                    int Max2 = 91212121; // max for last 8 symbols
                    int Div1 = 754683; // divider for first 8 symbols
                    int Div2 = 659247; // divider for last 8 symbols

                    string Serial = CEncryption.Decrypt(TestSerial);

                    long N1 = Int64.Parse(Serial.Substring(0, 8));
                    // All remaining characters, however many, form the second number. A tail too
                    // long for Int64 throws and is caught, and any value at or above Max2 fails
                    // the range test.
                    long N2 = Int64.Parse(Serial.Substring(8, Serial.Length - 8));
                    if (
                        (N1 >= Min1) &&
                        (N1 < Max1) &&
                        (N2 >= Min2) &&
                        (N2 < Max2) &&
                        (N1 - Min1) % Div1 == 0 &&
                        (N2 - Min2) % Div2 == 0)
                    {
                        OK = true;
                    }
                    else
                    {
                        OK = false;
                    }
                }
                catch
                {
                    OK = false;
                }
            }
            return (OK);
        }

        /// <summary>
        /// ReadSN returns the stored text without decrypting it, because TestSN does the
        /// decrypting. A missing or empty value gives false before TestSN is called.
        /// </summary>
        public static bool IsSNok()
        {
            bool bReturn = false;
            try
            {
                string SN = ReadSN();
                if (SN != "" && TestSN(SN))
                {
                    bReturn = true;
                }
            }
            catch
            {
                bReturn = false;
            }
            return (bReturn);
        }

        /// <summary>
        /// Stores today's date as "year.month.day" without zero padding, so month 3 and day 7 are
        /// written as "3" and "7", then encrypts it. The readers split on '.' to parse it back. Any
        /// failure is swallowed, so the start date may silently not be saved.
        /// </summary>
        private static void StartTrial()
        {
            Microsoft.Win32.RegistryKey MyKey = Microsoft.Win32.Registry.CurrentUser;
            Microsoft.Win32.RegistryKey MyKeyParam = null;
            try
            {
                MyKeyParam = MyKey.CreateSubKey(@"Software\" + mySoftKey);
                string str = DateTime.Now.Year.ToString() + "." + DateTime.Now.Month.ToString() + "." + DateTime.Now.Day.ToString();
                string enyDate = CEncryption.Encrypt(str);
                MyKeyParam.SetValue(myDateParam, enyDate);
            }
            catch
            {
            }
            finally
            {
                if (MyKeyParam != null)
                {
                    MyKeyParam.Close();
                }
                if (MyKey != null)
                {
                    MyKey.Close();
                }
            }
        }

        /// <summary>
        /// The date is rewritten only when the stored last-used date is not after now. A missing
        /// value reads as MinValue and the same calendar day reads as midnight, so both are
        /// overwritten. If the clock is set back before the stored date, the later stored date is
        /// kept.
        /// </summary>
        public static void WriteLastUsedTrial()
        {
            Microsoft.Win32.RegistryKey MyKey = Microsoft.Win32.Registry.CurrentUser;
            Microsoft.Win32.RegistryKey MyKeyParam = null;
            try
            {
                // Read before this key is opened: under Mono, closing the same key in the read
                // would leave this one unusable.
                DateTime dtLastDateUsedTrialDate = ReadLastDateUsedTrialDate();
                MyKeyParam = MyKey.CreateSubKey(@"Software\" + mySoftKey);
                if (dtLastDateUsedTrialDate <= DateTime.Now)
                {
                    string str = DateTime.Now.Year.ToString() + "." + DateTime.Now.Month.ToString() + "." + DateTime.Now.Day.ToString();
                    string enyDate = CEncryption.Encrypt(str);
                    MyKeyParam.SetValue(myLastDateUsedTrailParam, enyDate);
                }
            }
            catch
            {
            }
            finally
            {
                if (MyKeyParam != null)
                {
                    MyKeyParam.Close();
                }
                if (MyKey != null)
                {
                    MyKey.Close();
                }
            }
        }

        /// <summary>
        /// Returns the stored last-used date at midnight, or DateTime.MinValue when the value is
        /// absent, fails to decrypt, or is not three dot-separated numbers forming a valid date.
        /// CreateSubKey makes the subkey if it does not exist.
        /// </summary>
        public static DateTime ReadLastDateUsedTrialDate()
        {
            DateTime dt = DateTime.MinValue;
            Microsoft.Win32.RegistryKey MyKey = Microsoft.Win32.Registry.CurrentUser;
            Microsoft.Win32.RegistryKey MyKeyParam = null;
            try
            {
                MyKeyParam = MyKey.CreateSubKey(@"Software\" + mySoftKey);
                string str = MyKeyParam.GetValue(myLastDateUsedTrailParam, "").ToString();
                if (str != "")
                {
                    str = CEncryption.Decrypt(str);
                    string[] d = str.Split(new char[] { '.' });
                    dt = new DateTime(Int32.Parse(d[0]), Int32.Parse(d[1]), Int32.Parse(d[2]));
                }
            }
            catch
            {
            }
            finally
            {
                if (MyKeyParam != null)
                {
                    MyKeyParam.Close();
                }
                if (MyKey != null)
                {
                    MyKey.Close();
                }
            }
            return (dt);
        }
        /// <summary>
        /// When no start date is stored, this calls StartTrial, which opens and closes its own
        /// handle while this one stays open, and returns the current time including time of day. A
        /// stored date comes back at midnight. Any parse or decrypt failure returns
        /// DateTime.MinValue.
        /// </summary>
        public static DateTime ReadTrialStartDate()
        {
            DateTime dt = DateTime.MinValue;
            Microsoft.Win32.RegistryKey MyKey = Microsoft.Win32.Registry.CurrentUser;
            Microsoft.Win32.RegistryKey MyKeyParam = null;
            try
            {
                MyKeyParam = MyKey.CreateSubKey(@"Software\" + mySoftKey);
                string str = MyKeyParam.GetValue(myDateParam, "").ToString();
                if (str != "")
                {
                    str = CEncryption.Decrypt(str);
                    string[] d = str.Split(new char[] { '.' });
                    dt = new DateTime(Int32.Parse(d[0]), Int32.Parse(d[1]), Int32.Parse(d[2]));
                }
                else
                {
                    StartTrial();
                    dt = System.DateTime.Now;
                }
            }
            catch
            {
                dt = System.DateTime.MinValue;
            }
            finally
            {
                if (MyKeyParam != null)
                {
                    MyKeyParam.Close();
                }
                if (MyKey != null)
                {
                    MyKey.Close();
                }
            }
            return (dt);
        }

        /// <summary>
        /// Returns the serial value exactly as stored, with no decryption, or "" when it is absent
        /// or reading fails.
        /// </summary>
        private static string ReadSN()
        {
            string s = "";
            Microsoft.Win32.RegistryKey MyKey = Microsoft.Win32.Registry.CurrentUser;
            Microsoft.Win32.RegistryKey MyKeyParam = null;
            try
            {
                MyKeyParam = MyKey.CreateSubKey(@"Software\" + mySoftKey);
                s = MyKeyParam.GetValue(mySNParam, "").ToString();
            }
            catch
            {
                s = "";
            }
            finally
            {
                if (MyKeyParam != null)
                {
                    MyKeyParam.Close();
                }
                if (MyKey != null)
                {
                    MyKey.Close();
                }
            }
            return (s);
        }

        /// <summary>
        /// The licence name is decrypted here because WriteSNName encrypts it. An empty value is
        /// returned as is.
        /// </summary>
        public static string ReadSNName()
        {
            string s = "";
            Microsoft.Win32.RegistryKey MyKey = Microsoft.Win32.Registry.CurrentUser;
            Microsoft.Win32.RegistryKey MyKeyParam = null;
            try
            {
                MyKeyParam = MyKey.CreateSubKey(@"Software\" + mySoftKey);
                s = MyKeyParam.GetValue(myLicenceNameParam, "").ToString();
                if (s != "")
                {
                    s = CEncryption.Decrypt(s);
                }
            }
            catch
            {
                s = "";
            }
            finally
            {
                if (MyKeyParam != null)
                {
                    MyKeyParam.Close();
                }
                if (MyKey != null)
                {
                    MyKey.Close();
                }
            }
            return (s);
        }

        /// <summary>
        /// Stores SN exactly as given. IsSNok later passes this raw value to TestSN, which decrypts
        /// it, so only text that CEncryption.Decrypt accepts can pass the check.
        /// </summary>
        public static void WriteSN(string SN)
        {
            Microsoft.Win32.RegistryKey MyKey = Microsoft.Win32.Registry.CurrentUser;
            Microsoft.Win32.RegistryKey MyKeyParam = null;
            try
            {
                MyKeyParam = MyKey.CreateSubKey(@"Software\" + mySoftKey);
                MyKeyParam.SetValue(mySNParam, SN);
            }
            catch
            {
            }
            finally
            {
                if (MyKeyParam != null)
                {
                    MyKeyParam.Close();
                }
                if (MyKey != null)
                {
                    MyKey.Close();
                }
            }
        }

        /// <summary>
        /// Encrypts the name before storing it, which matches the decrypt in ReadSNName.
        /// </summary>
        public static void WriteSNName(string SN)
        {
            Microsoft.Win32.RegistryKey MyKey = Microsoft.Win32.Registry.CurrentUser;
            Microsoft.Win32.RegistryKey MyKeyParam = null;
            try
            {
                MyKeyParam = MyKey.CreateSubKey(@"Software\" + mySoftKey);
                MyKeyParam.SetValue(myLicenceNameParam, CEncryption.Encrypt(SN));
            }
            catch
            {
            }
            finally
            {
                if (MyKeyParam != null)
                {
                    MyKeyParam.Close();
                }
                if (MyKey != null)
                {
                    MyKey.Close();
                }
            }
        }


    }
}
