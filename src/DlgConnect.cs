/*
 * Builds a fixed dialog by hand with a server box and a database box for each side, plus Compare
 * and Cancel buttons. When a database box gets focus, the dialog connects to the server typed
 * beside it and fills that box if it is empty. Changing a server's text empties its database list.
 * Compare checks the left side and then the right: each is connected, saved to the shared recent
 * list and given its chosen database. Only when both sides pass does the dialog close with OK,
 * leaving the Server and Database fields for the caller.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

using Microsoft.SqlServer.Management.Smo;

namespace DBCompare
{
    /// <summary>
    /// Names a server and a database for each side of a comparison. The server boxes list the
    /// recent servers; a server that connects goes to the top of that list.
    /// </summary>
    public class DlgConnect : Form
    {
        /// <summary>
        /// Both server boxes read this one key, and every saved server is written back under it, so
        /// a server used on either side is offered to both boxes the next time the dialog is built.
        /// </summary>
        private const string RecentServersKey = "RecentServer";
        private const int RecentServersCount = 6;

        public ComboBox cbServer1, cbServer2, cbDatabase1, cbDatabase2;
        public Button btnOK, btnCancel;

        /// <summary>
        /// Filled by ConnectSide through out parameters when Compare is clicked. A side that fails
        /// leaves its Database null, and its Server null unless the failure came after connecting.
        /// </summary>
        public Server Server1, Server2;
        public Database Database1, Database2;

        public DlgConnect()
        {
            this.Text = "Compare databases";
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.StartPosition = FormStartPosition.CenterParent;
            this.ClientSize = new Size(520, 150);
            this.MaximizeBox = false;
            this.MinimizeBox = false;

            // The server boxes are DropDown, so a name missing from the recent list can still be
            // typed; the database boxes are DropDownList, so only a listed database can be picked.
            cbServer1 = AddCombo("Left server", 10, 10, ComboBoxStyle.DropDown);
            cbDatabase1 = AddCombo("Left database", 10, 60, ComboBoxStyle.DropDownList);
            cbServer2 = AddCombo("Right server", 265, 10, ComboBoxStyle.DropDown);
            cbDatabase2 = AddCombo("Right database", 265, 60, ComboBoxStyle.DropDownList);
            // Listing waits until the box gets focus, so opening the dialog contacts no server.
            cbDatabase1.Enter += delegate { ListDatabases(cbServer1, cbDatabase1); };
            cbDatabase2.Enter += delegate { ListDatabases(cbServer2, cbDatabase2); };
            // FillDatabases only fills an empty box, so clearing here makes the next Enter or
            // Compare list the new server's databases instead of keeping the old server's.
            cbServer1.TextChanged += delegate { cbDatabase1.Items.Clear(); };
            cbServer2.TextChanged += delegate { cbDatabase2.Items.Clear(); };

            // Both server boxes load from the same key, so they start with the same servers.
            ComboBox cb = cbServer1;
            Common.ReadRecentList(RecentServersKey, ref cb, RecentServersCount);
            cb = cbServer2;
            Common.ReadRecentList(RecentServersKey, ref cb, RecentServersCount);

            btnOK = new Button();
            btnOK.Text = "Compare";
            btnOK.SetBounds(345, 115, 80, 25);
            btnOK.Click += new EventHandler(btnOK_Click);
            btnCancel = new Button();
            btnCancel.Text = "Cancel";
            // Cancel closes through its DialogResult alone, while Compare sets OK in code only
            // after both sides pass, so a failed check keeps the dialog open.
            btnCancel.DialogResult = DialogResult.Cancel;
            btnCancel.SetBounds(430, 115, 80, 25);
            this.Controls.Add(btnOK);
            this.Controls.Add(btnCancel);
            this.AcceptButton = btnOK;
            this.CancelButton = btnCancel;
        }

        /// <summary>
        /// Places a caption and its box in a 245-pixel-wide column at x, with the box 17 pixels
        /// below the caption; for example, y 60 puts the box at 77.
        /// </summary>
        private ComboBox AddCombo(string caption, int x, int y, ComboBoxStyle style)
        {
            Label l = new Label();
            l.Text = caption;
            l.SetBounds(x, y, 245, 15);
            ComboBox cb = new ComboBox();
            cb.DropDownStyle = style;
            cb.SetBounds(x, y + 17, 245, 21);
            this.Controls.Add(l);
            this.Controls.Add(cb);
            return cb;
        }

        /// <summary>
        /// Connects the server and lists its databases in the database box.
        /// </summary>
        private Server FillDatabases(ComboBox cbServer, ComboBox cbDatabase)
        {
            // Each call builds and connects a new Server, even when the box already holds that
            // server's databases.
            Server server = new Server(cbServer.Text.Trim());
            server.ConnectionContext.Connect();
            // A filled box is left as it is, so the user's selection survives the reconnect done
            // by Compare.
            if (cbDatabase.Items.Count == 0)
                foreach (Database db in server.Databases)
                    cbDatabase.Items.Add(db.Name);
            return server;
        }

        /// <summary>
        /// A server that cannot be connected lists nothing here; Compare says why.
        /// </summary>
        private void ListDatabases(ComboBox cbServer, ComboBox cbDatabase)
        {
            // Any error is swallowed and the box is simply left empty; ConnectSide later
            // reconnects and reports the error.
            try
            {
                FillDatabases(cbServer, cbDatabase);
            }
            catch
            {
            }
        }

        /// <summary>
        /// Checks one side; on a fault says why and returns false.
        /// </summary>
        private bool ConnectSide(string side, ComboBox cbServer, ComboBox cbDatabase, out Server server, out Database database)
        {
            server = null;
            database = null;
            // A blank or all-whitespace name is refused before any connection is tried.
            if (cbServer.Text.Trim() == "")
            {
                MessageBox.Show(this, "Enter the " + side + " server.", this.Text, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return false;
            }
            try
            {
                server = FillDatabases(cbServer, cbDatabase);
            }
            catch (Exception ex)
            {
                MessageBox.Show(this, "Cannot connect to the " + side + " server " + cbServer.Text + ".\n" + ex.Message, this.Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
            // The server is saved as soon as it connects, even if no database then turns out to be
            // chosen.
            SaveRecentServer(cbServer.Text.Trim());
            if (cbDatabase.SelectedItem == null)
            {
                MessageBox.Show(this, "Choose the " + side + " database.", this.Text, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return false;
            }
            // The selected name came from this same server's list, because any edit to the server
            // text clears the box.
            database = server.Databases[cbDatabase.SelectedItem.ToString()];
            return true;
        }

        private void SaveRecentServer(string server)
        {
            // A throwaway combo box only carries the item list that WriteRecentList takes. The new
            // server goes first, and earlier entries follow with any copy of it dropped: saved A,
            // B, C plus server B gives B, A, C.
            ComboBox recent = new ComboBox();
            recent.Items.Add(server);
            foreach (string s in Common.ReadRecentList(RecentServersKey, RecentServersCount))
                if (s != server)
                    recent.Items.Add(s);
            Common.WriteRecentList(RecentServersKey, recent);
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            // The && skips the right side entirely after a left-side failure, so only one problem
            // is reported per click.
            if (ConnectSide("left", cbServer1, cbDatabase1, out Server1, out Database1) &&
                ConnectSide("right", cbServer2, cbDatabase2, out Server2, out Database2))
            {
                this.DialogResult = DialogResult.OK;
            }
        }
    }
}
