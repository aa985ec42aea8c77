/*
 * Builds a fixed dialog with a name box, a serial box, and Register and Cancel buttons. Clicking
 * Register trims both entries and passes them to the static Register, which stores them only when
 * the serial passes the check. The dialog then closes with OK; otherwise it stays open and shows
 * an error.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace DBCompare
{
    /// <summary>
    /// Registers the program: a name and a serial. Only a serial that Common.TestSN accepts is
    /// stored, with the name.
    /// </summary>
    public class DlgRegister : Form
    {
        public TextBox txtName, txtSerial;
        public Button btnRegister, btnCancel;

        public DlgRegister()
        {
            this.Text = "Register DBCompare";
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.ClientSize = new Size(360, 130);
            this.MaximizeBox = false;
            this.MinimizeBox = false;

            // Rows sit 40 pixels apart, with each box 17 pixels below its caption, so the serial
            // box lands at 67.
            txtName = AddBox("Name", 10);
            txtSerial = AddBox("Serial", 50);
            btnRegister = new Button();
            btnRegister.Text = "Register";
            btnRegister.SetBounds(185, 95, 80, 25);
            btnRegister.Click += new EventHandler(btnRegister_Click);
            btnCancel = new Button();
            btnCancel.Text = "Cancel";
            btnCancel.DialogResult = DialogResult.Cancel;
            btnCancel.SetBounds(270, 95, 80, 25);
            this.Controls.Add(btnRegister);
            this.Controls.Add(btnCancel);
            this.AcceptButton = btnRegister;
            this.CancelButton = btnCancel;
        }

        private TextBox AddBox(string caption, int y)
        {
            Label l = new Label();
            l.Text = caption;
            l.SetBounds(10, y, 340, 15);
            TextBox box = new TextBox();
            box.SetBounds(10, y + 17, 340, 21);
            this.Controls.Add(l);
            this.Controls.Add(box);
            return box;
        }

        /// <summary>
        /// Stores the serial and the name when TestSN accepts the serial; otherwise writes nothing.
        /// </summary>
        public static bool Register(string name, string serial)
        {
            // Only the serial is checked; the name is stored as given, even when it is empty.
            if (!Common.TestSN(serial))
                return false;
            Common.WriteSN(serial);
            Common.WriteSNName(name);
            return true;
        }

        private void btnRegister_Click(object sender, EventArgs e)
        {
            // Both entries are trimmed first, so a serial pasted with surrounding spaces is
            // checked exactly as it would be without them.
            if (Register(txtName.Text.Trim(), txtSerial.Text.Trim()))
                this.DialogResult = DialogResult.OK;
            else
                MessageBox.Show(this, "The serial number is not valid.", this.Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
        }
    }
}
