using System;
using System.ComponentModel;
using System.Diagnostics;
using System.IO;
using System.Net.Sockets;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Xunit;

namespace LocationAPIExampleApp.Tests
{
    /// <summary>
    /// Starts the PBX stand-in (stubs/LocationApiPbx, built beforehand) on 127.0.0.1:443, the form's fixed port,
    /// and has Mono trust its certificate for this user.
    /// </summary>
    public class PbxStandIn : IDisposable
    {
        /// <summary>
        /// The server process; it runs for the whole test class and is killed in Dispose.
        /// </summary>
        private Process fProcess;

        public PbxStandIn()
        {
            String root = AppDomain.CurrentDomain.BaseDirectory;
            // Walks up from the test binary folder until a directory holds stubs; the relative
            // paths below are resolved from that root.
            while (!Directory.Exists(Path.Combine(root, "stubs")))
            {
                root = Path.GetDirectoryName(root.TrimEnd(Path.DirectorySeparatorChar));
            }
            // Expects a Debug build for net10.0 to exist already and passes 443 as the port
            // argument.
            ProcessStartInfo start = new ProcessStartInfo("dotnet", "stubs/LocationApiPbx/bin/Debug/net10.0/LocationApiPbx.dll 443");
            start.WorkingDirectory = root;
            start.UseShellExecute = false;
            // ASP.NET Core maps double underscores to section separators, so this sets
            // Logging:LogLevel:Default to Warning and keeps the server's info logs out of the test
            // output.
            start.EnvironmentVariables["Logging__LogLevel__Default"] = "Warning";
            fProcess = Process.Start(start);
            // Up to 300 tries 100 ms apart, about 30 seconds; if the port never opens, the loop
            // simply ends and the tests fail at connect.
            for (int i = 0; i < 300; i++)
            {
                try
                {
                    // A bare TCP connect just proves the server listens; it is closed at once.
                    new TcpClient("127.0.0.1", 443).Close();
                    break;
                }
                catch (SocketException)
                {
                    Thread.Sleep(100);
                }
            }
            // Runs only after the port opens, because the server writes its .pem before it starts
            // listening; importing it into the user's Mono trust store lets the client's default
            // certificate check accept 127.0.0.1.
            ProcessStartInfo trust = new ProcessStartInfo("cert-sync", "--user stubs/LocationApiPbx/bin/Debug/net10.0/LocationApiPbx.pem");
            trust.WorkingDirectory = root;
            trust.UseShellExecute = false;
            Process.Start(trust).WaitForExit();
        }

        public void Dispose()
        {
            // Kills the process without waiting for it to exit.
            fProcess.Kill();
        }
    }

    /// <summary>
    /// Each test runs FrmMainForm as Program runs it, on a UI thread of its own, and calls its handlers there.
    /// </summary>
    public class FrmMainFormTests : IClassFixture<PbxStandIn>, IDisposable
    {
        /// <summary>
        /// The extension numbered 202 in the server's table; one test moves it to location 3.
        /// </summary>
        private const String ExtensionGuid = "5b1f8a2e-4c3d-4e0a-9f21-0a1b2c3d4e02";
        /// <summary>
        /// Created and used on the UI thread; the test thread reads it only to call Invoke.
        /// </summary>
        private FrmMainForm fForm;

        public FrmMainFormTests(PbxStandIn aPbx)
        {
            // Set from the form's Shown handler, so the constructor waits until the form has a
            // handle, which Invoke needs; WaitOne gives up after 30 seconds without failing.
            ManualResetEvent shown = new ManualResetEvent(false);
            Thread ui = new Thread(() =>
            {
                fForm = new FrmMainForm();
                fForm.Shown += (sender, e) => shown.Set();
                Application.Run(fForm);
            });
            // Windows Forms needs a single-threaded apartment, as Program's Main sets with
            // STAThread.
            ui.SetApartmentState(ApartmentState.STA);
            // A background thread, so a form left open cannot keep the test run alive.
            ui.IsBackground = true;
            ui.Start();
            shown.WaitOne(30000);
        }

        public void Dispose()
        {
            // Closing the main form ends Application.Run, and so the test's UI thread.
            OnUi(() => fForm.Close());
        }

        /// <summary>
        /// Runs aCall on the UI thread and returns its value to the test thread; the Action
        /// overload below serves calls with no result.
        /// </summary>
        private object OnUi(Func<object> aCall)
        {
            return fForm.Invoke(aCall);
        }

        private void OnUi(Action aCall)
        {
            fForm.Invoke(aCall);
        }

        private object Field(String aName)
        {
            // A renamed or missing private field makes GetField return null, and the test fails
            // with a NullReferenceException.
            return OnUi(() => typeof(FrmMainForm).GetField(aName, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(fForm));
        }

        private void Type(String aTextBox, String aText)
        {
            OnUi(() => ((TextBox)Field(aTextBox)).Text = aText);
        }

        private void Click(String aHandler, EventArgs aArgs = null)
        {
            // Calls a private event handler by name with the form as sender and EventArgs.Empty
            // unless other args are given, without going through the control itself; an exception
            // in the handler arrives wrapped in TargetInvocationException.
            OnUi(() => typeof(FrmMainForm).GetMethod(aHandler, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(fForm, new object[] { fForm, aArgs ?? EventArgs.Empty }));
        }

        private String LogText()
        {
            return (String)OnUi(() => ((TextBox)Field("TextBoxOutput")).Text);
        }

        /// <summary>
        /// The log's text once it holds aText, or after ten seconds.
        /// </summary>
        private String WaitForLog(String aText)
        {
            // Polls every 50 ms and returns the log even on timeout, so the caller's
            // Assert.Contains fails showing the whole log.
            Stopwatch watch = Stopwatch.StartNew();
            String log;
            while (!(log = LogText()).Contains(aText) && (watch.ElapsedMilliseconds < 10000))
            {
                Thread.Sleep(50);
            }
            return log;
        }

        private void Connect()
        {
            Type("TextBoxIPAddress", "127.0.0.1");
            Click("ConnectBtn_Click");
            Assert.Contains("INFO: Connected to 127.0.0.1", WaitForLog("INFO: Connected to 127.0.0.1"));
        }

        [Fact]
        public void ConnectWithAnInvalidAddressMarksItAndOpensNoLink()
        {
            // 256 is out of range for an IPv4 octet, so the test expects an error on the connect
            // button and no connection object.
            Type("TextBoxIPAddress", "192.168.1.256");
            Click("ConnectBtn_Click");
            Assert.Equal("Please enter a valid IP Address", OnUi(() => ((ErrorProvider)Field("errorProvider1")).GetError((Control)Field("BtnConnect"))));
            Assert.Null(Field("fConnection"));
        }

        [Fact]
        public void LeavingTheAddressFieldWithAnInvalidAddressClearsIt()
        {
            Type("TextBoxIPAddress", "not an address");
            // Passes a fresh CancelEventArgs to the Validating handler, as leaving the field
            // would.
            Click("TextBoxIPAddress_Validating", new CancelEventArgs());
            Assert.Equal("", OnUi(() => ((TextBox)Field("TextBoxIPAddress")).Text));
            Assert.Equal("Invalid IP Address", OnUi(() => ((ErrorProvider)Field("errorProvider1")).GetError((Control)Field("TextBoxIPAddress"))));
        }

        [Fact]
        public void ACommandWithNoLinkIsRefused()
        {
            // No Connect first, so the form has no link when the ping runs.
            Click("BtnPing_Click");
            Assert.Contains("INFO: Unable to execute command, connection is closed", WaitForLog("connection is closed"));
        }

        [Fact]
        public void SetDynamicLocationWithAnEmptyFieldIsRefused()
        {
            // Only the extension field is filled; the location field stays empty.
            Type("TextBoxExtnNumber", ExtensionGuid);
            Click("BtnSetDynamicLoc_Click");
            Assert.Contains("INFO: Unable to execute command, extn or location field is empty", WaitForLog("field is empty"));
        }

        [Fact]
        public void ClearLogEmptiesTheLog()
        {
            Click("BtnPing_Click");
            Click("BtnClearLog_Click");
            Assert.Equal("", LogText());
        }

        [Fact]
        public void ConnectWhereNoPbxListensOrItsCertificateIsForAnotherAddressFails()
        {
            Type("TextBoxIPAddress", "127.0.0.3");
            Click("ConnectBtn_Click");
            Assert.Contains("INFO: Unable to connect to 127.0.0.3", WaitForLog("INFO: Unable to connect"));
            Type("TextBoxIPAddress", "127.0.0.2");
            Click("ConnectBtn_Click");
            Assert.Contains("INFO: Unable to connect to 127.0.0.2", WaitForLog("INFO: Unable to connect to 127.0.0.2"));
        }

        [Fact]
        public void ConnectOpensTheLink()
        {
            Connect();
            Assert.NotNull(Field("fConnection"));
        }

        [Fact]
        public void ConnectWithAWrongPasswordFails()
        {
            Type("TextBoxIPAddress", "127.0.0.1");
            // The server compares the whole Basic Authorization header and answers 401 when the
            // password differs.
            Type("TextBoxPassword", "wrong");
            Click("ConnectBtn_Click");
            Assert.Contains("INFO: Unable to connect to 127.0.0.1", WaitForLog("INFO: Unable to connect"));
        }

        [Fact]
        public void AQueryAnswerReachesTheLog()
        {
            Connect();
            Click("BtnGetLocations_Click");
            Assert.Contains("3: Home Office, 7 Elm Lane, Ogdenville", WaitForLog("Ogdenville"));
        }

        [Fact]
        public void SetDynamicLocationChangesTheExtensionAndTellsTheSubscriber()
        {
            Connect();
            Click("BtnSubscribe_Click");
            // Waits for the server's confirmation so the subscription is in place before the
            // location changes.
            WaitForLog("Subscribe: OK");
            Type("TextBoxExtnNumber", ExtensionGuid);
            Type("TextBoxLocationId", "3");
            Click("BtnSetDynamicLoc_Click");
            Assert.Contains("Extn Location Changed: " + ExtensionGuid + " 202 Bob Jones, location 3", WaitForLog("Extn Location Changed"));
            Click("BtnGetExtensions_Click");
            String log = WaitForLog("Extensions:");
            // Searches only after "Extensions:" so the earlier change notice, which holds the same
            // text, cannot satisfy the assert.
            Assert.Contains(ExtensionGuid + " 202 Bob Jones, location 3", log.Substring(log.IndexOf("Extensions:")));
        }

        [Fact]
        public void ABadCommandGetsThePbxError()
        {
            Connect();
            Click("BtnBadCommand_Click");
            // The server answers any unmatched command with "ERROR: Unknown command: " and the
            // command text.
            Assert.Contains("ERROR: Unknown command: Bad Dummy Command", WaitForLog("ERROR"));
        }

        [Fact]
        public void DisconnectDropsTheLink()
        {
            Connect();
            Click("BtnDisconnect_Click");
            Stopwatch watch = Stopwatch.StartNew();
            // Polls because the test does not assume the connection field is cleared before the
            // click returns.
            while ((Field("fConnection") != null) && (watch.ElapsedMilliseconds < 10000))
            {
                Thread.Sleep(50);
            }
            Assert.Null(Field("fConnection"));
            Click("BtnPing_Click");
            Assert.Contains("INFO: Unable to execute command, connection is closed", WaitForLog("connection is closed"));
        }
    }
}
