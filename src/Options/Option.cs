/*
 * Holds one named option whose value is kept as text; booleans are stored as "True" or "False" and
 * read back by their first letter.
 */
using System;

namespace DBCompare.Options
{
    public class Option
    {
        public enumOptionsNames Name;
        private string value = string.Empty;
        public string Value
        {
            get { return (value); }
            set { this.value = value; }
        }
        public Option(enumOptionsNames _Name, string _Value)
        {
            this.value = _Value;
            this.Name = _Name;
            SetCategory();
        }
        public Option(enumOptionsNames _Name, bool _Value)
        {
            this.SetValue(_Value);
            this.Name = _Name;
            SetCategory();
        }
        /// <summary>
        /// True when the text starts with t or T, so "true", "T" and "tx" give true, while "", "1"
        /// and "yes" give false.
        /// </summary>
        public bool ToBoolean()
        {
            if (value.Length > 0 && value.Substring(0, 1).ToLower() == "t")
            {
                return (true);
            }
            else
            {
                return (false);
            }
        }
        public void SetValue(bool _value)
        {
            if (_value)
            {
                value = "True";
            }
            else
            {
                value = "False";
            }
        }
        private void SetCategory()
        {
        }


    }
}
