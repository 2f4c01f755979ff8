/*
 * Checks the Network window against the Receiver fixture: what it shows on opening, what Refresh
 * reads, and the 4G connect and disconnect buttons. Each case sets the modem's power with Power4G,
 * opens the window with Open, and reads controls by name through Field and Text. Replies reach the
 * window through Invoke, so Pump runs the message loop while it waits. xUnit makes a new instance
 * for each case and calls Dispose after it, which closes the window, pauses the main window and
 * powers 4G back on.
 */
using System;
using System.Drawing;
using System.Diagnostics;
using System.Threading;
using System.Windows.Forms;
using RunnerSpace;
using Xunit;

namespace IXLELIN.Tests
{
    /// <summary>
    /// The Network window on the receiver stand-in, opened and clicked as the main window does it:
    /// a loading form that the window closes, the main window for PauseRunning, the buttons clicked.
    /// </summary>
    [Collection("Receiver")]
    public class NetworkTests : IDisposable
    {
        private readonly Runner m_Runner;
        private readonly Form_Main_DockPanel m_Main;
        private Form_Network m_Form;

        public NetworkTests(Receiver receiver)
        {
            m_Runner = receiver.Runner;
            // Reuses the main window already registered, or makes one, and pauses it before each
            // case.
            m_Main = FormDataSingleton.Instance.form_Main_DockPanel ?? new Form_Main_DockPanel();
            m_Main.PauseRunning();
        }

        /// <summary>The stand-in is left with 4G on, as it starts, for the other tests.</summary>
        public void Dispose()
        {
            // Closing comes first, so late replies are let through before 4G is switched on again.
            Close();
            m_Main.PauseRunning();
            Power4G(true);
        }

        [Fact]
        public void OpeningShowsEthernetAnd4GStatusModemAndApn()
        {
            Power4G(true);
            bool bSet = false;
            // The |= keeps a success even if a failed result comes later.
            EventHandler<Runner.Runner_NET_4GREG_ExeResult_EventArgs> set = (s, e) => bSet |= e.m_bExecuteSucceed;
            m_Runner.runner_NET_4GREG_ExeResult_EventArgs += set;
            // Registers PDP type 2 with APN open.apn, which the window must then show as 2:IPV4V6
            // and open.apn.
            m_Runner.RUN_SetData_NET_4GREG("2", "open.apn");
            Assert.True(Receiver.WaitFor(() => bSet));
            m_Runner.runner_NET_4GREG_ExeResult_EventArgs -= set;

            Open();

            Assert.Equal("192.168.1.50", Text("textBox_EthernetStatus_IpAddr"));
            Assert.Equal("255.255.255.0", Text("textBox_EthernetStatus_NetMask"));
            // The stand-in counts 900 / 300 bytes and 3 / 2 packets a second of uptime.
            Assert.Equal(long.Parse(Text("textBox_EthernetStatus_rxByte")), 3 * long.Parse(Text("textBox_EthernetStatus_txByte")));
            // Packets count 3 received and 2 sent per second, so 2 × rx = 3 × tx for any uptime.
            Assert.Equal(2 * long.Parse(Text("textBox_EthernetStatus_rxPackets")), 3 * long.Parse(Text("textBox_EthernetStatus_txPackets")));
            Assert.Equal("10.64.12.34", Text("textBox_4G_IpAddr"));
            Assert.Equal("255.255.255.0", Text("textBox_4G_NetMask"));
            // Received 4G bytes are always 300 per received packet.
            Assert.Equal(long.Parse(Text("textBox_4G_rxByte")), 300 * long.Parse(Text("textBox_4G_rxPackets")));
            Assert.Equal("860000000000017", Text("textBox_4G_IMEI"));
            Assert.Equal("STANDIN", Text("textBox_4G_MANU"));
            Assert.Equal("EC25-SIM", Text("textBox_4G_MODEL"));
            Assert.Equal("EC25EFAR06A01M4G", Text("textBox_4G_REVS"));
            Assert.Equal("Full functionality", Text("textBox_4G_FUNC"));
            Assert.Equal("AUTO", Text("textBox_4G_NMODE"));
            Assert.Equal("READY", Text("textBox_4G_SIM"));
            Assert.Equal("LTE", Text("textBox_4G_NTYPE"));
            Assert.Equal("Automatic", Text("textBox_4G_MD"));
            Assert.Equal("STANDIN TELECOM", Text("textBox_4G_OP"));
            Assert.Equal("UTRAN", Text("textBox_4G_ST"));
            Assert.Equal("Ready", Text("label_SimStatus"));
            Assert.Equal(20, Field<int>("m_n4G_RSSI"));   // picks the signal icon (level 4)
            Assert.Equal("2:IPV4V6", Text("comboBox_PdpType"));
            Assert.Equal("open.apn", Text("textBox_AccessName"));
            Assert.Equal("Network service via: 4G", Text("label_NetworkVia"));
            Label via = Field<Label>("label_NetworkVia");
            // A label too narrow would wrap each letter onto its own line and end up taller than
            // it is wide.
            Assert.True(via.Width > via.Height, "one line, not a column of letters: " + via.Size);
            Assert.Equal("Connected", Text("label_ExeStatus"));
        }

        [Fact]
        public void RefreshReadsTheModemAgain()
        {
            Power4G(true);
            Open();
            Assert.Equal("Full functionality", Text("textBox_4G_FUNC"));
            // Powered off after opening, so the shown values are out of date until Refresh reads
            // the modem again.
            Power4G(false);

            Field<Button>("button_Refresh").PerformClick();

            Assert.True(Pump(() => Text("textBox_4G_FUNC") == "Disable both transmit and receive RF circuits", 5000));
            // RSSI 99 goes with the modem powered off.
            Assert.Equal(99, Field<int>("m_n4G_RSSI"));
        }

        [Fact]
        public void Connect4GWritesApnAndPdpTypeThenPowersOnButNotWithAnEmptyApn()
        {
            Power4G(false);
            Open();
            Assert.Equal("0.0.0.0", Text("textBox_4G_IpAddr"));
            int nWrites = 0, nPowers = 0;
            EventHandler<Runner.Runner_NET_4GREG_ExeResult_EventArgs> write = (s, e) => nWrites++;
            EventHandler<Runner.Runner_NET_PWR_ExeResult_EventArgs> power = (s, e) => nPowers++;
            m_Runner.runner_NET_4GREG_ExeResult_EventArgs += write;
            m_Runner.runner_NET_PWR_ExeResult_EventArgs += power;

            // An empty APN must only turn the box red: after a second of pumping, neither a
            // registration result nor a power result has arrived.
            Field<TextBox>("textBox_AccessName").Text = "";
            Field<Button>("button_4G_Connect").PerformClick();
            Pump(() => false, 1000);
            Assert.Equal(Color.Red, Field<TextBox>("textBox_AccessName").BackColor);
            Assert.Equal(0, nWrites + nPowers);
            m_Runner.runner_NET_4GREG_ExeResult_EventArgs -= write;
            m_Runner.runner_NET_PWR_ExeResult_EventArgs -= power;

            Field<TextBox>("textBox_AccessName").Text = "internet.test";
            Field<ComboBox>("comboBox_PdpType").SelectedItem = "1:IPV6";
            Field<Button>("button_4G_Connect").PerformClick();

            // Read without pumping, since the status is already set when PerformClick returns.
            Assert.Equal("4G Connect Succeed", Text("label_ExeStatus"));
            // The IP address and the Connected status then follow from replies pumped in.
            Assert.True(Pump(() => Text("textBox_4G_IpAddr") == "10.64.12.34" && Text("label_ExeStatus") == "Connected"));
            Close();
            // Reopening reads the settings back, which shows the new APN and PDP type were kept.
            Open();
            Assert.Equal("internet.test", Text("textBox_AccessName"));
            Assert.Equal("1:IPV6", Text("comboBox_PdpType"));
        }

        [Fact]
        public void Disconnect4GSwitchesItOffAndTheStatusFollows()
        {
            Power4G(true);
            Open();
            Assert.Equal("10.64.12.34", Text("textBox_4G_IpAddr"));

            Field<Button>("button_4G_Disconnect").PerformClick();

            Assert.True(Pump(() => Text("textBox_4G_IpAddr") == "0.0.0.0" && Text("label_ExeStatus") == "Disconnected"));
            Assert.Equal("Network service via: Ethernet", Text("label_NetworkVia"));
        }

        /// <summary>Opens the window as the main window's Network button does and waits for its loading form to close.</summary>
        private void Open()
        {
            // A plain Form takes the place of the loading form; the window must close or hide it
            // once loaded.
            Form loading = new Form();
            FormDataSingleton.Instance.form_Loading_Network = loading;
            loading.Show();
            // Registered in FormDataSingleton, where the loading form is also registered.
            m_Form = FormDataSingleton.Instance.form_Network = new Form_Network();
            m_Form.Show();
            Assert.True(Pump(() => loading.IsDisposed || !loading.Visible));
            Pump(() => false, 300);   // replies already in are shown through Invoke
        }

        /// <summary>
        /// Late replies reach the window through Invoke, which waits on the receive thread for this
        /// test's thread: they are let through before the window closes and unsubscribes.
        /// </summary>
        private void Close()
        {
            Pump(() => false, 1000);
            // A window that is already closed is not closed again; m_Form is cleared either way.
            if (m_Form != null && !m_Form.IsDisposed)
                m_Form.Close();
            m_Form = null;
        }

        private void Power4G(bool bOn)
        {
            bool bDone = false;
            // Any successful NET-PWR result ends the wait.
            EventHandler<Runner.Runner_NET_PWR_ExeResult_EventArgs> handler = (s, e) => bDone |= e.m_bExecuteSucceed;
            m_Runner.runner_NET_PWR_ExeResult_EventArgs += handler;
            m_Runner.RUN_SetData_NET_PWR(bOn, false);
            Assert.True(Receiver.WaitFor(() => bDone));
            m_Runner.runner_NET_PWR_ExeResult_EventArgs -= handler;
        }

        /// <summary>Runs the form's messages (the replies reach it through Invoke) until the condition holds.</summary>
        private static bool Pump(Func<bool> condition, int nMilliseconds = 30000)
        {
            Stopwatch watch = Stopwatch.StartNew();
            // The condition is checked first, so one that already holds returns without pumping;
            // the 20 ms sleep keeps the loop from spinning.
            while (!condition() && watch.ElapsedMilliseconds < nMilliseconds)
            {
                Application.DoEvents();
                Thread.Sleep(20);
            }
            // Evaluated once more after the timeout, so a condition that became true in the last
            // round still counts.
            return condition();
        }

        private T Field<T>(string strName)
        {
            // Looks the control up on the window Open made, so it needs Open to have run.
            return Reflect.Field<T>(m_Form, strName);
        }

        private string Text(string strName)
        {
            // Works for any control's Text: a text box, a label, or a combo box's shown selection.
            return Field<Control>(strName).Text;
        }
    }
}
