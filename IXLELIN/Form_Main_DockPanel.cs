/*
 * Hosts the main window, which has a port picker with Connect and Disconnect and a panel of
 * buttons that each open one tool window. Connecting wraps a new Runner in a GPSmodule.Module and
 * adds it to the shared module list. Only module[0] is ever used, and Connect refuses while one
 * exists. A background thread calls RunCmd_All on that runner about once a second unless it is
 * paused or the form is closing. Each button disables itself when clicked. It is enabled again
 * only by the matching ButtonUI_Close_ call, which other windows reach through FormDataSingleton,
 * or when opening its window throws.
 */
using System;
using System.IO.Ports;
using System.Threading;
using System.Windows.Forms;
using RunnerSpace;

namespace IXLELIN
{
    /// <summary>
    /// 主視窗: connects a receiver, runs the queued commands of its Runner about once a second
    /// and opens the windows, one button each. Each window is shown on its own (Show()).
    /// </summary>
    public class Form_Main_DockPanel : Form
    {
        /// <summary>
        /// Holds one button per tool window, in the order they are added in the constructor.
        /// </summary>
        private readonly FlowLayoutPanel panel_Windows = new FlowLayoutPanel();
        private readonly ComboBox comboBox_Port = new ComboBox();
        private readonly Button button_Connect = new Button();
        private readonly Button button_Disconnect = new Button();
        private readonly Label label_Status = new Label();

        /// <summary>
        /// Each button is kept so its ButtonUI_Close_ method can enable it again. A clicked button
        /// stays disabled until then, so a second copy of its window cannot be opened.
        /// </summary>
        private Button button_BasicConfiguration, button_DeviceCenter, button_MonitorStatus, button_SatelliteResource,
            button_BaseSatelliteResource, button_StatisticView, button_CommandLine, button_Network, button_Datalog,
            button_Analyze, button_Compare;

        /// <summary>
        /// Written by PauseRunning and ContinueRunning and read on every pass of the background
        /// loop. It is volatile so that thread sees the change without a lock.
        /// </summary>
        private volatile bool m_bPauseRunning;
        /// <summary>
        /// Set once when the form closes. The loop notices it after its current sleep ends.
        /// </summary>
        private volatile bool m_bClosing;

        public Form_Main_DockPanel()
        {
            // Registered first, so other windows can call this form's pause and ButtonUI_Close_
            // methods through the singleton.
            FormDataSingleton.Instance.form_Main_DockPanel = this;
            Text = "IXLELIN";
            Width = 760;
            Height = 200;

            FlowLayoutPanel panel_Connection = new FlowLayoutPanel { Dock = DockStyle.Top, Height = 36 };
            comboBox_Port.DropDownStyle = ComboBoxStyle.DropDownList;
            comboBox_Port.Width = 160;
            // The port list is read again each time the drop-down opens, so ports attached after
            // start-up show up.
            comboBox_Port.DropDown += (s, e) => RefreshPorts();
            button_Connect.Text = "Connect";
            button_Connect.Click += (s, e) => Connect();
            button_Disconnect.Text = "Disconnect";
            button_Disconnect.Click += (s, e) => Disconnect();
            label_Status.AutoSize = true;
            label_Status.Padding = new Padding(0, 6, 0, 0);
            panel_Connection.Controls.AddRange(new Control[] { comboBox_Port, button_Connect, button_Disconnect, label_Status });

            panel_Windows.Dock = DockStyle.Fill;
            button_BasicConfiguration = AddWindowButton("Configuration", () => OpenWithLoading(new Form_BasicConfiguration(), f => FormDataSingleton.Instance.form_Loading_Configuration = f));
            button_DeviceCenter = AddWindowButton("Device Center", () => OpenWithLoading(new Form_DeviceCenter(), f => FormDataSingleton.Instance.form_Loading = f));
            button_MonitorStatus = AddWindowButton("Monitor Status", () => new Form_MonitorStatus().Show());
            button_SatelliteResource = AddWindowButton("Satellite Info", () =>
            {
                Form_SatelliteResource form = new Form_SatelliteResource();
                FormDataSingleton.Instance.form_SatelliteResource = form;
                // Both loops run on background threads that start before the window is shown, so
                // they cannot keep the process alive after the main window closes.
                StartLoop(form.AutoHookModule);
                StartLoop(form.CheckDataContinuoued);
                form.Show();
            });
            button_BaseSatelliteResource = AddWindowButton("Base Satellite Resource", () =>
            {
                FormDataSingleton.Instance.form_BaseSatelliteResource = new Form_BaseSatelliteResource();
                FormDataSingleton.Instance.form_BaseSatelliteResource.Show();
            });
            // Its constructor reads module[0], so it opens only while a receiver is connected.
            button_StatisticView = AddWindowButton("Statistic View", () => new Form_StatisticView().Show(), true);
            button_CommandLine = AddWindowButton("Command Line", () =>
            {
                Form_CommandLine form = new Form_CommandLine();
                StartLoop(form.AutoHookModule);
                form.Show();
            });
            button_Network = AddWindowButton("Network", () =>
            {
                FormDataSingleton.Instance.form_Network = new Form_Network();
                // The form is put in the singleton before OpenWithLoading shows it.
                OpenWithLoading(FormDataSingleton.Instance.form_Network, f => FormDataSingleton.Instance.form_Loading_Network = f);
            });
            button_Datalog = AddWindowButton("Internal Flash Manager", () => OpenWithLoading(new Form_Datalog(), f => FormDataSingleton.Instance.form_Loading_Datalog = f));
            button_Analyze = AddWindowButton("Analyze", () => new Form_Analyze().Show());
            button_Compare = AddWindowButton("Compare", () => new Form_Compare().Show());
            // Device Center has no close call of its own, so its button stays enabled.
            button_DeviceCenter.Click += (s, e) => button_DeviceCenter.Enabled = true;

            Controls.Add(panel_Windows);
            Controls.Add(panel_Connection);
            RefreshPorts();
            ShowState();

            // The loop starts with the window and idles while no receiver is connected.
            Thread thread_Run = new Thread(RunCommands) { IsBackground = true };
            thread_Run.Start();
        }

        private Button AddWindowButton(string strText, Action open, bool bNeedsReceiver = false)
        {
            Button button = new Button { Text = strText, Width = 170, Height = 30 };
            button.Click += (s, e) =>
            {
                // This is checked before the button is disabled, so a refused click leaves the
                // button usable.
                if (bNeedsReceiver && GPSmodule.Instance.module.Count == 0)
                {
                    MessageBox.Show(this, "Connect a receiver first.", strText);
                    return;
                }
                // The button is disabled before the window opens, so a second click cannot open a
                // duplicate.
                button.Enabled = false;
                try
                {
                    open();
                }
                catch (Exception ex)
                {
                    // If opening throws, the button is made usable again and the error is logged
                    // and shown.
                    button.Enabled = true;
                    ExceptionLog.Instance.WriteLog(strText, ex.Message, ex.StackTrace, true);
                    MessageBox.Show(this, ex.Message, strText);
                }
            };
            panel_Windows.Controls.Add(button);
            return button;
        }

        /// <summary>
        /// The window closes its loading form when it has read the receiver, so one is shown only
        /// while a receiver is connected.
        /// </summary>
        private void OpenWithLoading(Form form, Action<Form> setLoading)
        {
            if (GPSmodule.Instance.module.Count > 0)
            {
                Form form_Loading = new Form
                {
                    Text = "Loading",
                    Width = 240,
                    Height = 90,
                    FormBorderStyle = FormBorderStyle.FixedToolWindow,
                    StartPosition = FormStartPosition.CenterScreen,
                    TopMost = true
                };
                form_Loading.Controls.Add(new Label { Text = "Reading the receiver ...", Dock = DockStyle.Fill, TextAlign = System.Drawing.ContentAlignment.MiddleCenter });
                // The loading form is stored through setLoading before either form is shown.
                setLoading(form_Loading);
                // It is shown owned by the main window and set on top, so it stays above the tool
                // window that opens next.
                form_Loading.Show(this);
            }
            form.Show();
        }

        private static void StartLoop(ThreadStart loop)
        {
            // No handle to the thread is kept, so the loop cannot be stopped from here. Being a
            // background thread, it ends with the process.
            new Thread(loop) { IsBackground = true }.Start();
        }

        private void RefreshPorts()
        {
            // The current choice is restored if that port still exists. Otherwise the first port
            // is picked, and with no ports nothing is selected, so Connect does nothing.
            object selected = comboBox_Port.SelectedItem;
            comboBox_Port.Items.Clear();
            comboBox_Port.Items.AddRange(SerialPort.GetPortNames());
            if (selected != null && comboBox_Port.Items.Contains(selected))
                comboBox_Port.SelectedItem = selected;
            else if (comboBox_Port.Items.Count > 0)
                comboBox_Port.SelectedIndex = 0;
        }

        private void Connect()
        {
            // With nothing selected the cast gives null and the call returns. A second receiver is
            // never added.
            string strPort = comboBox_Port.SelectedItem as string;
            if (string.IsNullOrEmpty(strPort) || GPSmodule.Instance.module.Count > 0)
                return;
            Runner runner = new Runner();
            // On failure the runner is disconnected and not kept, so the module list stays empty.
            if (runner.Connect(strPort))
                GPSmodule.Instance.module.Add(new GPSmodule.Module { runner = runner, m_strPort = strPort });
            else
                runner.Disconnect();
            ShowState();
        }

        private void Disconnect()
        {
            if (GPSmodule.Instance.module.Count == 0)
                return;
            GPSmodule.Module module = GPSmodule.Instance.module[0];
            // The module is removed from the list before its runner is disconnected, so the
            // background loop's Count check skips it from the next pass on.
            GPSmodule.Instance.module.Remove(module);
            module.runner.Disconnect();
            ShowState();
        }

        private void ShowState()
        {
            bool bConnected = GPSmodule.Instance.module.Count > 0;
            // The state counts as connected only while a module exists. The port picker and
            // Connect are locked while connected.
            label_Status.Text = bConnected ? "Connected: " + GPSmodule.Instance.module[0].m_strPort : "Disconnected";
            button_Connect.Enabled = !bConnected;
            button_Disconnect.Enabled = bConnected;
            comboBox_Port.Enabled = !bConnected;
        }

        /// <summary>
        /// 每秒執行一次所有排入的指令 (AddCmd_Query_*), off the UI thread.
        /// </summary>
        private void RunCommands()
        {
            while (!m_bClosing)
            {
                try
                {
                    // An exception from RunCmd_All is logged and the loop keeps going.
                    if (!m_bPauseRunning && GPSmodule.Instance.module.Count > 0)
                        GPSmodule.Instance.module[0].runner.RunCmd_All();
                }
                catch (Exception ex)
                {
                    ExceptionLog.Instance.WriteLog("RunCommands", ex.Message, ex.StackTrace, true);
                }
                // The sleep follows every pass, so passes are at least one second apart, plus the
                // time RunCmd_All takes.
                Thread.Sleep(1000);
            }
        }

        public void PauseRunning()
        {
            m_bPauseRunning = true;
        }

        public void ContinueRunning()
        {
            m_bPauseRunning = false;
        }

        protected override void OnFormClosing(FormClosingEventArgs e)
        {
            // The flag is set before disconnecting, so the loop stops issuing commands.
            m_bClosing = true;
            Disconnect();
            base.OnFormClosing(e);
        }

        private void Enable(Button button)
        {
            // Close callbacks may come from another thread. In that case the change is posted to
            // the UI thread with BeginInvoke, and the call returns without waiting.
            if (InvokeRequired)
                BeginInvoke(new Action(() => button.Enabled = true));
            else
                button.Enabled = true;
        }

        /// <summary>
        /// Each of these enables one window's button again and may be called from any thread.
        /// </summary>
        public void ButtonUI_Close_Analyze() { Enable(button_Analyze); }
        public void ButtonUI_Close_BaseSatelliteResource() { Enable(button_BaseSatelliteResource); }
        public void ButtonUI_Close_BasicConfiguration() { Enable(button_BasicConfiguration); }
        public void ButtonUI_Close_CommandLine() { Enable(button_CommandLine); }
        public void ButtonUI_Close_Compare() { Enable(button_Compare); }
        public void ButtonUI_Close_Datalog() { Enable(button_Datalog); }
        public void ButtonUI_Close_MonitorStatus() { Enable(button_MonitorStatus); }
        public void ButtonUI_Close_Network() { Enable(button_Network); }
        public void ButtonUI_Close_SatelliteResource() { Enable(button_SatelliteResource); }
        public void ButtonUI_Close_StatisticView() { Enable(button_StatisticView); }
    }
}
