/*
 * A Windows Forms front end for a location API reached over a WebSocket. It connects to the
 * entered PBX address on port 443 at /locationapi/ with the typed credentials and an optional
 * client certificate. Each command button then sends a fixed text command through SendCommand, and
 * the connection's Log event appends lines to the output box. The shared fConnection is created in
 * ConnectBtn_Click and torn down in CloseConnection. CloseConnection runs before a reconnect, when
 * the form closes, and when the socket raises CloseEv. Log and CloseConnection re-invoke
 * themselves on the UI thread when called from another thread.
 */
using System;
using System.ComponentModel;
using System.Diagnostics.Eventing.Reader;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Security.Cryptography.X509Certificates;
using System.Text;
using System.Windows.Forms;

namespace LocationAPIExampleApp
{
    public partial class FrmMainForm : Form
    {
        /// <summary>
        /// The one current connection, or null when there is none. SendCommand checks both null and
        /// Closed() before sending.
        /// </summary>
        private WebSocket fConnection = null;
        /// <summary>
        /// Set by BtnSelectCert_Click and passed to every later Connect call. It is null until a
        /// certificate that has a private key is chosen.
        /// </summary>
        X509Certificate2 certificate = null;
        public FrmMainForm()
        {
            InitializeComponent();
        }

        private void aboutToolStripMenuItem_Click(object sender, EventArgs e)
        {
            FrmAboutForm form = new FrmAboutForm();
            form.ShowDialog(this);
        }

        private void ConnectBtn_Click(object sender, EventArgs e)
        {
            String username, password;

            if (IsValidIPAddress(TextBoxIPAddress.Text))
            {
                errorProvider1.Clear();
                username = this.TextBoxUsername.Text;
                password = this.TextBoxPassword.Text;
                // CloseConnection detaches the old socket's handlers before closing it. Without
                // that, a late CloseEv from the old socket would set the new fConnection back to
                // null.
                if (fConnection != null)
                {
                    CloseConnection();
                }
                fConnection = new WebSocket();
                fConnection.Log += Log;
                fConnection.CloseEv += CloseConnection;

                if (fConnection != null)
                {
                    // When Connect returns false, the object is still left in fConnection. It is
                    // replaced or closed on the next connect or when the form closes.
                    if (!fConnection.Connect(TextBoxIPAddress.Text, "443", "/locationapi/", true, "-", "locationapi", "-", "-", 1, username, password, certificate))
                    {
                        Log("INFO: Unable to connect to " + TextBoxIPAddress.Text);
                        return;
                    }
                    Log("INFO: Connected to " + TextBoxIPAddress.Text);
                }
            }
            else
            {
                errorProvider1.SetError(BtnConnect, "Please enter a valid IP Address");
            }
        }

        private void quitToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Application.Exit();
        }

        /// <summary>
        /// An invalid entry is erased as well as flagged, so no bad address stays in the field
        /// after validation runs.
        /// </summary>
        private void TextBoxIPAddress_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
            if (!IsValidIPAddress(TextBoxIPAddress.Text))
            {
                TextBoxIPAddress.Text = "";
                errorProvider1.SetError(TextBoxIPAddress, "Invalid IP Address");
            }
            else
            {
                errorProvider1.Clear();
            }
        }

        /// <summary>
        /// Any text that IPAddress.Parse accepts passes, IPv6 forms included. Null or empty text
        /// makes Parse throw, so it returns false. The exception goes to the console, not the
        /// output box.
        /// </summary>
        private static bool IsValidIPAddress(string ipAddress)
        {
            try
            {
                System.Net.IPAddress.Parse(ipAddress);
            }
            catch (Exception e)
            {
                Console.WriteLine("Exception: " + e.ToString());
                return false;
            }
            return true;
        }

        private void BtnClearLog_Click(object sender, EventArgs e)
        {
            TextBoxOutput.Clear();
        }

        /// <summary>
        /// Writes the output box text as UTF-8 bytes. FilterIndex 2 preselects "All files", so no
        /// .txt extension is forced.
        /// </summary>
        private void BtnSaveLog_Click(object sender, EventArgs e)
        {
            string theMessage = TextBoxOutput.Text;

            Stream myStream;
            SaveFileDialog saveFileDialog1 = new SaveFileDialog();

            saveFileDialog1.Filter = "txt files (*.txt)|*.txt|All files (*.*)|*.*";
            saveFileDialog1.FilterIndex = 2;
            saveFileDialog1.RestoreDirectory = true;

            if (saveFileDialog1.ShowDialog() == DialogResult.OK)
            {
                if ((myStream = saveFileDialog1.OpenFile()) != null)
                {
                    byte[] data = Encoding.UTF8.GetBytes(theMessage);
                    myStream.Write(data, 0, data.Length);
                    myStream.Close();
                }
            }
        }

        /// <summary>
        /// Handlers are removed before Close, so a close event raised by Close itself cannot call
        /// back into this method. Close is given code 1000, the WebSocket normal-closure status.
        /// Because fConnection is then null, a second call does nothing.
        /// </summary>
        public void CloseConnection()
        {
            if (this.InvokeRequired)
            {
                this.Invoke(new WebSocket.CloseEvent(CloseConnection));
            }
            else
            {
                if (fConnection != null)
                {
                    fConnection.Log -= Log;
                    fConnection.CloseEv -= CloseConnection;
                    fConnection.Close(1000, "");
                    fConnection = null;
                }
            }
        }

        private void FrmMainForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            CloseConnection();
        }


        /// <summary>
        /// Invoke blocks the calling thread until the UI thread has appended the line.
        /// ObjectDisposedException is caught for calls that arrive after the form has been
        /// disposed.
        /// </summary>
        private void Log(String aData)
        {
            try
            {
                if (this.InvokeRequired)
                {
                    this.Invoke(new WebSocket.LogEvent(Log), aData);
                }
                else
                {
                    this.TextBoxOutput.AppendText(aData);
                    this.TextBoxOutput.AppendText("\r\n");
                }
            }
            catch (ObjectDisposedException objDisEx)
            {
                Console.WriteLine("ObjectDisposedException: " + objDisEx.ToString());
            }
        }

        /// <summary>
        /// Only sends the "Close Link" text. The local socket is cleaned up when it raises CloseEv,
        /// on reconnect, or when the form closes.
        /// </summary>
        private void BtnDisconnect_Click(object sender, EventArgs e)
        {
            this.SendCommand("Close Link");
        }

        private void BtnPing_Click(object sender, EventArgs e)
        {
            this.SendCommand("Test Location API");
        }

        private void ButGetPBXs_Click(object sender, EventArgs e)
        {
            this.SendCommand("Get PBXs");
        }

        private void BtnGetExtensions_Click(object sender, EventArgs e)
        {
            this.SendCommand("Get Extensions");
        }

        private void BtnGetLocations_Click(object sender, EventArgs e)
        {
            this.SendCommand("Get Locations");
        }

        private void BtnSubscribe_Click(object sender, EventArgs e)
        {
            this.SendCommand("Extn Registration Subscribe");
        }

        private void BtnUnsubscribe_Click(object sender, EventArgs e)
        {
            this.SendCommand("Extn Registration Unsubscribe");
        }

        /// <summary>
        /// Only null or empty fields are rejected, so whitespace-only values are still sent. For
        /// example, "abc" and "5" produce "Set Dynamic Location abc 5".
        /// </summary>
        private void BtnSetDynamicLoc_Click(object sender, EventArgs e)
        {
            String extnNumber = this.TextBoxExtnNumber.Text;
            String locationId = this.TextBoxLocationId.Text;
            if (!(string.IsNullOrEmpty(extnNumber) || string.IsNullOrEmpty(locationId)))
            {
                this.SendCommand("Set Dynamic Location " + extnNumber + " " + locationId);
            }
            else
            {
                Log("INFO: Unable to execute command, extn or location field is empty");
            }
        }

        private void BtnNG911_Click(object sender, EventArgs e)
        {
            this.SendCommand("NG 911");
        }

        private void BtnNG911Subs_Click(object sender, EventArgs e)
        {
            this.SendCommand("NG 911 Subscribe");
        }

        /// <summary>
        /// Every command button sends through here. The text goes unchanged, and each refusal is
        /// reported in the log rather than thrown.
        /// </summary>
        public void SendCommand(String command)
        {
            if ((fConnection != null) && (!fConnection.Closed()))
            {
                fConnection.SendText(command);
            }
            else
            {
                Log("INFO: Unable to execute command, connection is closed");
            }
        }

        /// <summary>
        /// Lets the user pick one certificate from the current user's personal store and keeps only
        /// the first selected item. Cancelling, or picking one without a private key, sets
        /// certificate to null and shows an error.
        /// </summary>
        private void BtnSelectCert_Click(object sender, EventArgs e)
        {
            X509Certificate2 selectedCert = null;
            X509Store store = new X509Store(StoreName.My, StoreLocation.CurrentUser);
            store.Open(OpenFlags.ReadOnly);

            X509Certificate2Collection certs = store.Certificates;
            X509Certificate2Collection col = X509Certificate2UI.SelectFromCollection(certs, "Select Certificate", "Please select a certificate", X509SelectionFlag.SingleSelection);
            if (col.Count > 0)
            {
                X509Certificate2Enumerator enu = col.GetEnumerator();
                enu.MoveNext();
                selectedCert = enu.Current;
            }
            store.Close();
            if (selectedCert != null && selectedCert.HasPrivateKey)
            {
                this.certificate = selectedCert;
            }
            else
            {
                MessageBox.Show("Error: invalid certificate, reverting to self signed", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                this.certificate = null;
            }
        }

        private void FrmMainForm_Load(object sender, EventArgs e)
        {

        }

        private void BtnBadCommand_Click(object sender, EventArgs e)
        {
            this.SendCommand("Bad Dummy Command");
        }

        private void TextBoxIPAddress_TextChanged(object sender, EventArgs e)
        {

        }
    }
}
