/*
 * Drives the Configuration and Device Center windows against the shared Receiver fixture. Each
 * test opens a window, pumps messages until the window's reads enable Apply, edits controls by
 * reflection, clicks Apply, pumps until the button comes back, then reopens the window to read the
 * values back. Rejected input must turn red and send nothing, which the counted acknowledgement
 * events show. The last three tests instead feed a CFG-RTKADV reply to a private Runner placed at
 * module[0] and check the boxes it sets. BCValue is restored in Dispose, and the receiver's
 * defaults in each test's finally.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using DataHandlerSpace;
using RunnerSpace;
using Xunit;

namespace IXLELIN.Tests
{
    /// <summary>
    /// The Configuration and Device Center windows opened as the main window opens them, on the stand-in: they
    /// read it through their own Runner calls, Apply is clicked, and a new window reads back what was written.
    /// The stand-in (CFG-DFT) and BCValue, which the other windows read, are put back afterwards for the tests
    /// that follow.
    /// </summary>
    [Collection("Receiver")]
    public class ConfigurationTests : IDisposable
    {
        /// <summary>
        /// The collection's shared fixture; xUnit runs the tests of one collection one after
        /// another, so they never use the receiver at the same time.
        /// </summary>
        private readonly Receiver m_Receiver;
        /// <summary>
        /// Taken each time xUnit builds the class for a test, so Dispose undoes whatever that
        /// test's windows wrote to BCValue.
        /// </summary>
        private readonly object[] m_BCValues = typeof(BCValue).GetFields().Select(f => f.GetValue(BCValue.Instance)).ToArray();

        public ConfigurationTests(Receiver receiver)
        {
            m_Receiver = receiver;
            // Apply pauses and resumes the main window's command loop; the tests share one, kept paused.
            Receiver.MainWindow();
        }

        public void Dispose()
        {
            FieldInfo[] fields = typeof(BCValue).GetFields();
            // Restored by position, in the order the snapshot read the fields.
            for (int i = 0; i < fields.Length; i++)
                fields[i].SetValue(BCValue.Instance, m_BCValues[i]);
        }


        /// <summary>Runs the window's messages (the replies reach it through Invoke) until the condition holds.</summary>
        private static bool Pump(Func<bool> condition, int nMilliseconds = 70000) => Receiver.Pump(condition, nMilliseconds);

        /// <summary>Shows the window and waits until its read of the receiver has enabled Apply.</summary>
        private static T Open<T>(string strApply) where T : Form, new()
        {
            T form = new T();
            form.Show();
            // Fails once Pump's default 70 s pass without Apply being enabled.
            Assert.True(Pump(() => Reflect.Field<Button>(form, strApply).Enabled));
            return form;
        }

        /// <summary>
        /// The Configuration window once its reads are in, also the role and high-resolution position replies,
        /// which do not hold Apply back but would overwrite the page if they came after an edit.
        /// </summary>
        private static Form_BasicConfiguration OpenConfiguration()
        {
            Form_BasicConfiguration form = Open<Form_BasicConfiguration>("button_Apply_Config");
            Assert.True(Pump(() => Reflect.Field<bool>(form, "m_bGetDataSucceed_CFG_ROL") && Reflect.Field<bool>(form, "m_bGetDataSucceed_MGA_INI_POSHR_LLH")));
            return form;
        }

        /// <summary>
        /// Clicks Apply and runs the messages until the click's work is done (the button reads Apply again). A
        /// message box shown meanwhile is closed and its text returned, so a failed write fails the test instead
        /// of waiting for a click.
        /// </summary>
        private static string ClickApply(Button button)
        {
            string strBox = null;
            // A WinForms timer ticks on the UI thread, so it fires while Pump runs messages and
            // can close a modal box that the click opened.
            using (Timer timer = new Timer { Interval = 100 })
            {
                timer.Tick += (s, e) =>
                {
                    // Boxes are found by class name; the text comes from the private msgbox_text
                    // field if there is one, else from the title. ToArray copies the list first
                    // because Close removes the form from OpenForms.
                    foreach (Form box in Application.OpenForms.Cast<Form>().Where(f => f.GetType().Name == "MessageBoxForm").ToArray())
                    {
                        strBox = box.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance)?.GetValue(box) as string ?? box.Text;
                        box.Close();
                    }
                };
                timer.Start();
                button.PerformClick();
                // Waits up to 30 s for the button to read Apply and be enabled again.
                Assert.True(Pump(() => button.Text == "Apply" && button.Enabled, 30000));
            }
            // null means no box appeared; the tests expect that on every click, rejected ones
            // included, because rejections show in the controls.
            return strBox;
        }

        /// <summary>Puts the stand-in back to its defaults as a rover, and the main window's loop back to paused.</summary>
        private void ResetReceiver()
        {
            bool bDone = false;
            // The |= keeps bDone true once a success arrives, even if a later result reports
            // failure.
            EventHandler<Runner.Runner_CFG_DFT_ExeResult_EventArgs> handler = (s, e) => bDone |= e.m_bExecuteSucceed;
            m_Receiver.Runner.runner_CFG_DFT_ExeResult_EventArgs += handler;
            m_Receiver.Runner.RUN_CFG_DFT("Rover");
            Receiver.WaitFor(() => bDone);
            m_Receiver.Runner.runner_CFG_DFT_ExeResult_EventArgs -= handler;
            FormDataSingleton.Instance.form_Main_DockPanel.PauseRunning();
        }

        /// <summary>
        /// The payload is hex text, two characters per byte: bytes nOffset to nOffset+3 become one
        /// 32-bit int in BitConverter's byte order, so offset 12 reads characters 24-31.
        /// </summary>
        private static int SentInt(string strPayload, int nOffset) =>
            BitConverter.ToInt32(Enumerable.Range(nOffset, 4).Select(i => Convert.ToByte(strPayload.Substring(i * 2, 2), 16)).ToArray(), 0);

        [Fact]
        public void BaseIsWrittenWithItsPositionAndServerAndReadBackAfterReopeningButNotWithABadAddressLatitudeOrPort()
        {
            // Counts acknowledged role writes; it must stay 0 through every rejected Apply.
            int nRoleAcks = 0;
            EventHandler<Runner.Runner_CFG_ROL_ExeResult_EventArgs> onRole = (s, e) => nRoleAcks++;
            m_Receiver.Runner.runner_CFG_ROL_ExeResult_EventArgs += onRole;
            Form_BasicConfiguration form = OpenConfiguration();
            try
            {
                Func<string, string> text = strField => Reflect.Field<TextBox>(form, strField).Text;
                Assert.True(Reflect.Field<RadioButton>(form, "radioButton_Rover").Checked);
                // Before any edit, the window shows the receiver's settings as read: rover, with
                // the base page already filled.
                Assert.Equal(new[] { "24.7805123", "120.9960456", "30", "203.0.113.20", "2101", "BASE_A", "base01" },
                    new[] { "textBox_Base_BasePosition_Lat", "textBox_Base_BasePosition_Lon", "textBox_Base_BasePosition_Height",
                        "textBox_Base_Post0_Address", "textBox_Base_Post0_Port", "textBox_Base_Post0_MountPoint", "textBox_Base_Post0_UserName" }.Select(text));

                // PerformClick goes through the radio button's own handler, so the page switches
                // to base as it would on a real click.
                Reflect.Field<RadioButton>(form, "radioButton_Base").PerformClick();
                Reflect.Field<ComboBox>(form, "comboBox_Base_BasePosition_Source").SelectedIndex = 0;     // LLH
                Reflect.Field<TextBox>(form, "textBox_Base_BasePosition_Lat").Text = "24.1234567";
                Reflect.Field<TextBox>(form, "textBox_Base_BasePosition_Lon").Text = "121.7654321";
                Reflect.Field<TextBox>(form, "textBox_Base_BasePosition_Height").Text = "8.2";
                Reflect.Field<TextBox>(form, "textBox_Base_Post0_MountPoint").Text = "MP_B";
                TextBox address = Reflect.Field<TextBox>(form, "textBox_Base_Post0_Address");
                RichTextBox message = Reflect.Field<RichTextBox>(form, "richTextBox_ConfigMessage");
                Button apply = Reflect.Field<Button>(form, "button_Apply_Config");

                TextBox lat = Reflect.Field<TextBox>(form, "textBox_Base_BasePosition_Lat");
                TextBox port = Reflect.Field<TextBox>(form, "textBox_Base_Post0_Port");
                // Two bad fields in one Apply must both turn red, with nothing written.
                lat.Text = "24.1x";
                port.Text = "21x1";
                Assert.Null(ClickApply(apply));
                Assert.Equal(Color.Red, lat.BackColor);
                Assert.Equal(Color.Red, port.BackColor);
                Assert.Equal(0, nRoleAcks);
                lat.Text = "24.1234567";
                port.Text = "2101";

                // Three parts: refused, with a <<Warning>> line in the message panel.
                address.Text = "203.0.113";
                Assert.Null(ClickApply(apply));
                Assert.Equal(Color.Red, address.BackColor);
                Assert.StartsWith("<<Warning>>", message.Text);
                Assert.Equal(0, nRoleAcks);

                // Four parts, but one negative: also refused.
                address.Text = "203.0.-113.20";
                Assert.Null(ClickApply(apply));
                Assert.Equal(Color.Red, address.BackColor);
                Assert.Equal(0, nRoleAcks);

                // Only with every field valid does the write go out and report success.
                address.Text = "203.0.113.20";
                Assert.Null(ClickApply(apply));
                Assert.Equal("<<Message>>Apply Succeed", message.Text.Trim());
                // 8.2 m goes out rounded: 820 cm and 8200 mm.
                Assert.Equal(820, SentInt(DataStructure.Instance.Payload_Command.Payload_MGA_INI_POS_LLH.strPayload, 12));
                Assert.Equal(8200, SentInt(DataStructure.Instance.Payload_Command.Payload_MGA_INI_POSHR_LLH.strPayload, 24));
                form.Close();

                // A new window reads the receiver again, so these checks see what was written, not
                // what was typed.
                form = OpenConfiguration();
                Assert.True(Reflect.Field<RadioButton>(form, "radioButton_Base").Checked);
                Assert.Equal(0, Reflect.Field<ComboBox>(form, "comboBox_Base_BasePosition_Source").SelectedIndex);
                Assert.Equal(new[] { "24.1234567", "121.7654321", "8.2", "MP_B" },
                    new[] { "textBox_Base_BasePosition_Lat", "textBox_Base_BasePosition_Lon", "textBox_Base_BasePosition_Height",
                        "textBox_Base_Post0_MountPoint" }.Select(text));
            }
            finally
            {
                // Runs even after a failed assert: closes the current window, unhooks the counter
                // and returns the receiver to rover defaults for the tests that follow.
                form.Close();
                m_Receiver.Runner.runner_CFG_ROL_ExeResult_EventArgs -= onRole;
                ResetReceiver();
            }
        }

        [Fact]
        public void DeviceCenterReadsTheAddressWritesAValidOneAndRefusesAThreePartOrLetteredOne()
        {
            int nAcks = 0;
            EventHandler<Runner.Runner_CFG_CFGSVR_ExeResult_EventArgs> onAck = (s, e) => nAcks++;
            m_Receiver.Runner.runner_CFG_CFGSVR_ExeResult_EventArgs += onAck;
            Form_DeviceCenter form = Open<Form_DeviceCenter>("button_Apply");
            try
            {
                TextBox address = Reflect.Field<TextBox>(form, "textBox_DeviceCenter_Address");
                Button apply = Reflect.Field<Button>(form, "button_Apply");
                Assert.Equal("192.168.1.10", address.Text);

                // Three parts, and then a letter: each is refused in red, with no server write
                // acknowledged.
                address.Text = "10.20.30";
                Assert.Null(ClickApply(apply));
                Assert.Equal(Color.Red, address.BackColor);
                Assert.StartsWith("<<Warning>>", Reflect.Field<RichTextBox>(form, "richTextBox_ConfigMessage").Text);
                Assert.Equal(0, nAcks);

                address.Text = "10.20.x.40";
                Assert.Null(ClickApply(apply));
                Assert.Equal(Color.Red, address.BackColor);
                Assert.Equal(0, nAcks);

                // A valid address must be acknowledged, and the reopened window must read it back.
                address.Text = "10.20.30.40";
                Assert.Null(ClickApply(apply));
                Assert.NotEqual(0, nAcks);
                form.Close();

                form = Open<Form_DeviceCenter>("button_Apply");
                Assert.Equal("10.20.30.40", Reflect.Field<TextBox>(form, "textBox_DeviceCenter_Address").Text);
            }
            finally
            {
                form.Close();
                m_Receiver.Runner.runner_CFG_CFGSVR_ExeResult_EventArgs -= onAck;
                ResetReceiver();
            }
        }

        /// <summary>
        /// A Configuration window on a Runner of its own (module[0] while it lives), given a CFG-RTKADV reply
        /// through the receive path.
        /// </summary>
        private static void AfterRtkadvReply(byte bMaskrb, ushort nNavsys, Action<Form_BasicConfiguration> check, uint nAutocmd = 0)
        {
            Runner runner = new Runner();
            runner.Runner_Register(false);
            GPSmodule.Module module = new GPSmodule.Module { runner = runner };
            // Inserted at index 0, ahead of any other module, so the window built next talks to
            // this Runner rather than to the shared receiver.
            GPSmodule.Instance.module.Insert(0, module);
            Form_BasicConfiguration form = new Form_BasicConfiguration();
            try
            {
                Assert.NotEqual(IntPtr.Zero, form.Handle);      // the reply reaches the controls through Invoke
                // Payload layout as set here: byte 3 takes bMaskrb, bytes 6-7 take nNavsys low
                // byte first, and bytes 20-23 take nAutocmd; bytes 0 and 10 get fixed values and
                // the rest stay 0.
                byte[] payload = new byte[28];
                payload[0] = 1;
                payload[3] = bMaskrb;
                payload[6] = (byte)nNavsys;
                payload[7] = (byte)(nNavsys >> 8);
                payload[10] = 6;
                BitConverter.GetBytes(nAutocmd).CopyTo(payload, 20);
                // Debug pushes the frame, class 0x06 ID 0xC1, through the runner's receive path;
                // check runs without any pumping, so the controls must already be set when Debug
                // returns.
                runner.Debug(Frames.Ubx(0x06, 0xC1, payload));
                check(form);
            }
            finally
            {
                form.Dispose();
                // Removed by reference, so only this module leaves the list; then the Runner is
                // unregistered the same way it was registered, with false.
                GPSmodule.Instance.module.Remove(module);
                runner.Runner_Unregister(false);
            }
        }

        [Fact]
        public void BaseSnrMaskOnLeavesTheRoverBoxAsTheReceiverReportsIt()
        {
            // Mask 0x02 must check the base SNR box and leave the rover box unchecked, as
            // reported.
            AfterRtkadvReply(0x02, 0x3F, form =>
            {
                Assert.True(Reflect.Field<CheckBox>(form, "checkBox_Base_SNR").Checked);
                Assert.False(Reflect.Field<CheckBox>(form, "checkBox_Rover_SNR").Checked);
            });
        }

        [Fact]
        public void PeriodicMessageBoxesFollowTheReportedMessages()
        {
            // nAutocmd 1 << 3 = 8 must check the NAV_PVT box and leave NAV_SOL off.
            AfterRtkadvReply(0x00, 0x3F, form =>
            {
                Assert.True(Reflect.Field<CheckBox>(form, "checkBox_PM_NAV_PVT").Checked);
                Assert.False(Reflect.Field<CheckBox>(form, "checkBox_PM_NAV_SOL").Checked);
            }, 1u << 3);
        }

        [Fact]
        public void GlonassBoxFollowsTheReportedSystems()
        {
            // nNavsys 0x04 must check GLONASS and leave GPS off.
            AfterRtkadvReply(0x00, 0x04, form =>
            {
                Assert.True(Reflect.Field<CheckBox>(form, "checkBox_GLONASS_Enable").Checked);
                Assert.False(Reflect.Field<CheckBox>(form, "checkBox_GPS_Enable").Checked);
            });
        }
    }
}
