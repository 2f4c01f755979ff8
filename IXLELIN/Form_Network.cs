/*
 * Shows and controls a device's Ethernet and 4G links inside a docking window, talking to the
 * first module's runner through request calls and event callbacks. Requests such as
 * Runner_GetData_NET_IO or RUN_SetData_NET_PWR are sent, and answers come back as runner events.
 * Their handlers copy payload values into the m_str fields, set the m_bGetDataSucceed flags or
 * ExecuteStatus fields, and push text to the controls through Invoke. Polling loops wait on those
 * flags and status fields with Thread.Sleep, resending the request a fixed number of times.
 * Handlers are attached in InitialForm and detached in Form_Network_FormClosing; the connect,
 * disconnect and reconnect clicks bracket their work with the main dock panel's PauseRunning and
 * ContinueRunning.
 */
using System;
using System.Drawing;
using System.Reflection;
using System.Threading.Tasks;
using System.Windows.Forms;
using RunnerSpace;

namespace IXLELIN
{
    public partial class Form_Network : WeifenLuo.WinFormsUI.Docking.DockContent
    {
        #region 宣告
        public enum QueryStatus
        {
            Waiting = 0,
            Received = 1
        }
        /// <summary>
        /// Outcome of a set command. RunOnce_NET_4GREG and RunOnce_NET_PWR reset their field to
        /// Unknown before each send, and the ExeResult handlers only move it away from Unknown, so
        /// the first result after a send decides between Succeed and Fail.
        /// </summary>
        public enum ExecuteStatus
        {
            Unknown = 0,
            Fail = 1,
            Succeed = 2
        }
        /// <summary>
        /// Taken from GPSmodule.Instance.module[0] in InitialForm; when that list is empty it stays
        /// null, and every call on it throws, which the surrounding catch blocks log.
        /// </summary>
        private RunnerSpace.Runner runner;

        // Network status
        private string m_strEthernetStatus_type = "";
        private string m_strEthernetStatus_state = "";
        private string m_strEthernetStatus_IpAddr = "";
        private string m_strEthernetStatus_NetMask = "";
        private string m_strEthernetStatus_GatewayAddr = "";
        private string m_strEthernetStatus_rxByte = "";
        private string m_strEthernetStatus_txByte = "";
        private string m_strEthernetStatus_rxPackets = "";
        private string m_strEthernetStatus_txPackets = "";
        private string m_str4GStatus_type = "";
        private string m_str4GStatus_state = "";
        private string m_str4GStatus_IpAddr = "";
        private string m_str4GStatus_NetMask = "";
        private string m_str4GStatus_GatewayAddr = "";
        private string m_str4GStatus_rxByte = "";
        private string m_str4GStatus_txByte = "";
        private string m_str4GStatus_rxPackets = "";
        private string m_str4GStatus_txPackets = "";

        // 4G interface
        private string m_str4G_IMEI = "";
        private string m_str4G_MANU = "";
        private string m_str4G_MODEL = "";
        private string m_str4G_REVS = "";
        private string m_str4G_FUNC = "";
        private string m_str4G_NMODE = "";
        private string m_str4G_SIM = "";
        /// <summary>
        /// Raw rssi text from the 4GINF list; it is re-parsed into m_n4G_RSSI after every list
        /// item.
        /// </summary>
        private string m_str4G_RSSI = "";
        /// <summary>
        /// Numeric signal value that picks the pictureBox_Rssi image; int.TryParse writes 0 on
        /// failure, so unparseable text ends up showing the level 0 image.
        /// </summary>
        private int m_n4G_RSSI = 0;
        private string m_str4G_NTYPE = "";
        /// <summary>
        /// Holds the whole value of the "OPER[md,fm,op,st]" entry; the four parts shown in the
        /// boxes come from the data object's md, fm, op and st members, not from splitting this
        /// string.
        /// </summary>
        private string m_str4G_OPER = "";
        private string m_str4G_MD = "";
        private string m_str4G_FM = "";
        private string m_str4G_OP = "";
        private string m_str4G_ST = "";

        // 4G Configuration
        private string m_str4G_PDPType = "";
        /// <summary>
        /// Together with m_str4G_PDPType, the APN settings last read back from the device;
        /// UpdateUI_Configuration or UpdateUI_NET_4GREG copies both into the controls.
        /// </summary>
        private string m_str4G_AccName = "";
        /// <summary>
        /// Result text from RunOnce_NET_PWR, written to label_ExeStatus by UpdateUI_ConnectStatus;
        /// a timeout leaves the previous text in place.
        /// </summary>
        private string m_strConnectStatus = "";
        /// <summary>
        /// Reply flags, one per query. The runner event handlers set them true, and QueryCommand
        /// polls them and skips requests that already have answers. QueryCommand_NET_IO and
        /// QueryCommand_Ethernet_Status reset the NET_IO flags to false first; QueryCommand does
        /// not, so replies seen earlier still count for it.
        /// </summary>
        private bool m_bGetDataSucceed_NET_IO_Ethernet = false;
        private bool m_bGetDataSucceed_NET_IO_4G = false;
        private bool m_bGetDataSucceed_NET_4GREG = false;
        private bool m_bGetDataSucceed_NET_4GINF = false;
        /// <summary>
        /// Handshake fields shared between the RunOnce_ polling loops on the calling thread and the
        /// ExeResult event handlers.
        /// </summary>
        private ExecuteStatus m_ExecuteStatus_NET_4GREG = ExecuteStatus.Unknown;
        private ExecuteStatus m_ExecuteStatus_NET_PWR = ExecuteStatus.Unknown;
        /// <summary>
        /// Stays false within this class, so the Fail and Timeout message boxes in the RunOnce_
        /// methods stay hidden unless it is set to true.
        /// </summary>
        private bool bShowCommandMessage = false;
        #endregion
        
        #region 介面起始化:Initital Form
        public Form_Network()
        {
            // InitializeComponent must run first, because InitialForm fills comboBox_PdpType,
            // which it creates.
            InitializeComponent();
            InitialForm();
        }
        public void InitialForm()
        {
            // The item order sets the mapping: SelectedIndex 0, 1 and 2 equal the PDP type number
            // sent to and read from the device, e.g. a stored "2" selects "2:IPV4V6".
            comboBox_PdpType.Items.Clear();
            comboBox_PdpType.Items.Add("0:IP");
            comboBox_PdpType.Items.Add("1:IPV6");
            comboBox_PdpType.Items.Add("2:IPV4V6");

            // Only the first module is wired; with none present no handlers are attached and
            // runner stays null.
            if (GPSmodule.Instance.module.Count > 0)
            {
                runner = GPSmodule.Instance.module[0].runner;
                // Each subscription here has a matching removal in Form_Network_FormClosing; an
                // event added here without a removal there keeps this form reachable from the
                // runner and its handler called after the form closes.
                GPSmodule.Instance.module[0].runner.runner_NET_IO_EventArgs += new EventHandler<RunnerSpace.Runner.Runner_NET_IO_EventArgs>(GUI_NET_IO_DataRecieved);
                GPSmodule.Instance.module[0].runner.runner_NET_4GINF_EventArgs += new EventHandler<RunnerSpace.Runner.Runner_NET_4GINF_EventArgs>(GUI_NET_4GINF_DataRecieved);
                GPSmodule.Instance.module[0].runner.runner_NET_4GREG_EventArgs += new EventHandler<RunnerSpace.Runner.Runner_NET_4GREG_EventArgs>(GUI_NET_4GREG_DataRecieved);
                // The GetResult and DataRecieved events both mark 4GINF as answered; only
                // DataRecieved carries values for the fields.
                GPSmodule.Instance.module[0].runner.runner_NET_4GINF_GetResult_EventArgs += new EventHandler<RunnerSpace.Runner.Runner_NET_4GINF_GetResult_EventArgs>(GUI_NET_4GINF_GetResult_DataRecieved);
                // The two ExeResult handlers feed the wait loops in RunOnce_NET_4GREG and
                // RunOnce_NET_PWR.
                GPSmodule.Instance.module[0].runner.runner_NET_4GREG_ExeResult_EventArgs += new EventHandler<RunnerSpace.Runner.Runner_NET_4GREG_ExeResult_EventArgs>(GUI_NET_4GREG_ExeResult_DataRecieved);
                GPSmodule.Instance.module[0].runner.runner_NET_PWR_ExeResult_EventArgs += new EventHandler<RunnerSpace.Runner.Runner_NET_PWR_ExeResult_EventArgs>(GUI_NET_PWR_ExeResult_DataRecieved);
            }
        }

        private void Form_Network_Load(object sender, EventArgs e)
        {
            
        }
        /// <summary>
        /// Runs after the form is first displayed: it scrolls to the top and starts the first
        /// status query, which later closes the loading form.
        /// </summary>
        private void Form_Network_Shown(object sender, EventArgs e)
        {
            try
            {
                // Setting AutoScrollPosition to (0,0) scrolls the auto-scrolling form back to its
                // top-left corner.
                this.AutoScrollPosition = new System.Drawing.Point(0, 0); //Fix 開啟時畫面置中
                // Returns at once, because the polling runs on a pool thread; replies fill the
                // boxes while the form is already visible.
                RequestCommand();
            }
            catch (Exception ex)
            {
                string strCurrentMethodName = System.Reflection.MethodBase.GetCurrentMethod().Name;
                ExceptionLog.Instance.WriteLog(strCurrentMethodName, ex.Message, ex.StackTrace, true);
            }
        }
        /// <summary>
        /// Detaches from the runner when the window closes, so later replies no longer reach this
        /// form.
        /// </summary>
        private void Form_Network_FormClosing(object sender, FormClosingEventArgs e)
        {
            try
            {
                // Tells the main dock panel that this window is closing before the handlers are
                // detached.
                FormDataSingleton.Instance.form_Main_DockPanel.ButtonUI_Close_Network();

                if (GPSmodule.Instance.module.Count > 0)
                {
                    // Removing with a new delegate works because delegates compare equal when they
                    // share target and method, so this detaches the handler added in InitialForm.
                    GPSmodule.Instance.module[0].runner.runner_NET_IO_EventArgs -= new EventHandler<RunnerSpace.Runner.Runner_NET_IO_EventArgs>(GUI_NET_IO_DataRecieved);
                    GPSmodule.Instance.module[0].runner.runner_NET_4GINF_EventArgs -= new EventHandler<RunnerSpace.Runner.Runner_NET_4GINF_EventArgs>(GUI_NET_4GINF_DataRecieved);
                    GPSmodule.Instance.module[0].runner.runner_NET_4GREG_EventArgs -= new EventHandler<RunnerSpace.Runner.Runner_NET_4GREG_EventArgs>(GUI_NET_4GREG_DataRecieved);
                    GPSmodule.Instance.module[0].runner.runner_NET_4GINF_GetResult_EventArgs -= new EventHandler<RunnerSpace.Runner.Runner_NET_4GINF_GetResult_EventArgs>(GUI_NET_4GINF_GetResult_DataRecieved);
                    GPSmodule.Instance.module[0].runner.runner_NET_4GREG_ExeResult_EventArgs -= new EventHandler<RunnerSpace.Runner.Runner_NET_4GREG_ExeResult_EventArgs>(GUI_NET_4GREG_ExeResult_DataRecieved);
                    GPSmodule.Instance.module[0].runner.runner_NET_PWR_ExeResult_EventArgs -= new EventHandler<RunnerSpace.Runner.Runner_NET_PWR_ExeResult_EventArgs>(GUI_NET_PWR_ExeResult_DataRecieved);
                }
            }
            catch (Exception ex)
            {
                string strCurrentMethodName = System.Reflection.MethodBase.GetCurrentMethod().Name;
                ExceptionLog.Instance.WriteLog(strCurrentMethodName, ex.Message, ex.StackTrace, true);
            }
        }
        /// <summary>
        /// Closes the separate loading window from whichever thread calls; QueryCommand calls it
        /// when it finishes or gives up.
        /// </summary>
        private void CloseLoadingForm()
        {
            try
            {
                // Invoke runs the close on this form's UI thread, because the caller is the
                // background QueryCommand task; Invoke blocks until the close has run.
                this.Invoke(new Action(() =>
                {
                    FormDataSingleton.Instance.form_Loading_Network.Close();
                }));
            }
            catch (Exception ex)
            {
                string strCurrentMethodName = System.Reflection.MethodBase.GetCurrentMethod().Name;
                ExceptionLog.Instance.WriteLog(strCurrentMethodName, ex.Message, ex.StackTrace, true);
            }
        }
        #endregion

        #region 網路狀態查詢:Query Status of Network

        private void RequestCommand()
        {
            try
            {
                // Task.Run keeps the polling loop, which can last about 30 seconds, off the UI
                // thread; exceptions inside the task are caught in QueryCommand itself, since this
                // catch only sees a failure to start the task.
                Task.Run(() =>
                {
                    QueryCommand();
                });
            }
            catch (Exception ex)
            {
                string strCurrentMethodName = System.Reflection.MethodBase.GetCurrentMethod().Name;
                ExceptionLog.Instance.WriteLog(strCurrentMethodName, ex.Message, ex.StackTrace, true);
            }
        }
        /// <summary>
        /// Polls all four readings in one loop. Each pass resends only the requests whose flags are
        /// still false and adds 500 ms of wait per request sent, on top of 1000 ms. For example,
        /// with Ethernet and 4GINF already answered, a pass sends two requests and sleeps 2000 ms;
        /// with none answered it sleeps 3000 ms, so ten passes take at most about 30 seconds.
        /// </summary>
        private void QueryCommand()
        {
            try
            {
                int nRetry = 10;
                for (int i = 0; i < nRetry; i++)
                {
                    int nTime = 1000;

                    if (!m_bGetDataSucceed_NET_IO_Ethernet)
                    {
                        runner.Runner_GetData_NET_IO("ethernet");
                        nTime += 500;
                    }
                    if (!m_bGetDataSucceed_NET_IO_4G)
                    {
                        runner.Runner_GetData_NET_IO("4G");
                        nTime += 500;
                    }
                    if (!m_bGetDataSucceed_NET_4GINF)
                    {
                        runner.Runner_GetData_NET_4GINF();
                        nTime += 500;
                    }
                    if (!m_bGetDataSucceed_NET_4GREG)
                    {
                        runner.Runner_GetData_NET_4GREG();
                        nTime += 500;
                    }

                    // Checked right after sending, so replies that arrived during the previous
                    // sleep end the loop before another wait.
                    if (m_bGetDataSucceed_NET_IO_Ethernet
                        && m_bGetDataSucceed_NET_IO_4G
                        && m_bGetDataSucceed_NET_4GINF
                        && m_bGetDataSucceed_NET_4GREG)
                    {
                        CloseLoadingForm();
                        return;
                    }
                    System.Threading.Thread.Sleep(nTime);
                }
                // Reached after ten passes without all replies; the loading form still closes, and
                // fields without replies keep their earlier values.
                CloseLoadingForm();
            }
            catch (Exception ex)
            {
                string strCurrentMethodName = System.Reflection.MethodBase.GetCurrentMethod().Name;
                ExceptionLog.Instance.WriteLog(strCurrentMethodName, ex.Message, ex.StackTrace, true);
            }
        }

        #region 網路狀態查詢:Query Status of Network > Event
        /// <summary>
        /// Handler for NET_IO replies: it stores the payload, then pushes every Ethernet and 4G box
        /// through Invoke. A reply for one interface also rewrites the other interface's boxes from
        /// their stored fields.
        /// </summary>
        public void GUI_NET_IO_DataRecieved(object sender, RunnerSpace.Runner.Runner_NET_IO_EventArgs e)
        {
            try
            {
                Refresh_NET_IO(e.m_data);
                UpdateUI_NET_IO();
            }
            catch (Exception ex)
            {
                string strCurrentMethodName = System.Reflection.MethodBase.GetCurrentMethod().Name;
                ExceptionLog.Instance.WriteLog(strCurrentMethodName, ex.Message, ex.StackTrace, true);
            }
        }

        private bool Refresh_NET_IO(RunnerSpace.Runner.Data_NET_IO data)
        {
            try
            {
                if (data.payloadData.type.Value == "0")
                {
                    m_bGetDataSucceed_NET_IO_Ethernet = true;
                    m_strEthernetStatus_type = data.payloadData.type.Value;
                    m_strEthernetStatus_state = data.payloadData.state.Value;
                    Console.WriteLine("Ethernet state:" + m_strEthernetStatus_state);

                    string ipaddr = "";
                    // Joins the four parts with dots, e.g. parts a, b, c and d give "a.b.c.d"; the
                    // parts are taken as text with no range check.
                    ipaddr = data.payloadData.ipaddr1.Value + "." + data.payloadData.ipaddr2.Value + "." + data.payloadData.ipaddr3.Value + "." + data.payloadData.ipaddr4.Value;
                    string netmask = "";
                    netmask = data.payloadData.netmask1.Value + "." + data.payloadData.netmask2.Value + "." + data.payloadData.netmask3.Value + "." + data.payloadData.netmask4.Value;
                    string gwaddr = "";
                    gwaddr = data.payloadData.gwaddr1.Value + "." + data.payloadData.gwaddr2.Value + "." + data.payloadData.gwaddr3.Value + "." + data.payloadData.gwaddr4.Value;

                    // Only state "1" keeps the real addresses; this is what lets UpdateNetworkVia
                    // judge the link from the IP text alone.
                    if (m_strEthernetStatus_state == "1")
                    {
                        m_strEthernetStatus_IpAddr = ipaddr;
                        m_strEthernetStatus_NetMask = netmask;
                        m_strEthernetStatus_GatewayAddr = gwaddr;
                    }
                    else
                    {
                        m_strEthernetStatus_IpAddr = "0.0.0.0";
                        m_strEthernetStatus_NetMask = "0.0.0.0";
                        m_strEthernetStatus_GatewayAddr = "0.0.0.0";
                    }
                    m_strEthernetStatus_rxByte = data.payloadData.rxBytes.Value;
                    m_strEthernetStatus_txByte = data.payloadData.txBytes.Value;
                    m_strEthernetStatus_rxPackets = data.payloadData.rxPkts.Value;
                    m_strEthernetStatus_txPackets = data.payloadData.txPkts.Value;
                }
                else
                {
                    m_bGetDataSucceed_NET_IO_4G = true;
                    m_str4GStatus_type = data.payloadData.type.Value;
                    m_str4GStatus_state = data.payloadData.state.Value;
                    Console.WriteLine("4G state:" + m_str4GStatus_state);

                    string ipaddr = "";
                    ipaddr = data.payloadData.ipaddr1.Value + "." + data.payloadData.ipaddr2.Value + "." + data.payloadData.ipaddr3.Value + "." + data.payloadData.ipaddr4.Value;
                    string netmask = "";
                    netmask = data.payloadData.netmask1.Value + "." + data.payloadData.netmask2.Value + "." + data.payloadData.netmask3.Value + "." + data.payloadData.netmask4.Value;
                    string gwaddr = "";
                    gwaddr = data.payloadData.gwaddr1.Value + "." + data.payloadData.gwaddr2.Value + "." + data.payloadData.gwaddr3.Value + "." + data.payloadData.gwaddr4.Value;

                    if (m_str4GStatus_state == "1")
                    {
                        m_str4GStatus_IpAddr = ipaddr;
                        m_str4GStatus_NetMask = netmask;
                        m_str4GStatus_GatewayAddr = gwaddr;
                    }
                    else
                    {
                        m_str4GStatus_IpAddr = "0.0.0.0";
                        m_str4GStatus_NetMask = "0.0.0.0";
                        m_str4GStatus_GatewayAddr = "0.0.0.0";
                    }            
                    m_str4GStatus_rxByte = data.payloadData.rxBytes.Value;
                    m_str4GStatus_txByte = data.payloadData.txBytes.Value;
                    m_str4GStatus_rxPackets = data.payloadData.rxPkts.Value;
                    m_str4GStatus_txPackets = data.payloadData.txPkts.Value;
                }

                // Called here and again from UpdateUI_NET_IO, so the via label follows each reply;
                // UpdateNetworkVia uses Invoke itself, so it can be called from the event's
                // thread.
                UpdateNetworkVia();
                return true;
            }
            catch (Exception ex)
            {
                string strCurrentMethodName = System.Reflection.MethodBase.GetCurrentMethod().Name;
                ExceptionLog.Instance.WriteLog(strCurrentMethodName, ex.Message, ex.StackTrace, true);
                return false;
            }
        }

        private void UpdateUI_NET_IO()
        {
            try
            {
                // Invoke moves the writes onto the UI thread. All fourteen boxes are rewritten
                // from the fields, so the interface this reply did not cover shows its values from
                // an earlier reply.
                this.Invoke(new Action(() =>
                {
                    textBox_EthernetStatus_IpAddr.Text = m_strEthernetStatus_IpAddr;
                    textBox_EthernetStatus_NetMask.Text = m_strEthernetStatus_NetMask;
                    textBox_EthernetStatus_GatewayAddr.Text = m_strEthernetStatus_GatewayAddr;
                    textBox_EthernetStatus_rxByte.Text = m_strEthernetStatus_rxByte;
                    textBox_EthernetStatus_txByte.Text = m_strEthernetStatus_txByte;
                    textBox_EthernetStatus_rxPackets.Text = m_strEthernetStatus_rxPackets;
                    textBox_EthernetStatus_txPackets.Text = m_strEthernetStatus_txPackets;

                    textBox_4G_IpAddr.Text = m_str4GStatus_IpAddr;
                    textBox_4G_NetMask.Text = m_str4GStatus_NetMask;
                    textBox_4G_GatewayAddr.Text = m_str4GStatus_GatewayAddr;
                    textBox_4G_rxByte.Text = m_str4GStatus_rxByte;
                    textBox_4G_txByte.Text = m_str4GStatus_txByte;
                    textBox_4G_rxPackets.Text = m_str4GStatus_rxPackets;
                    textBox_4G_txPackets.Text = m_str4GStatus_txPackets;

                    // Inside the Invoke delegate the code is already on the UI thread, and
                    // Control.Invoke called from that thread runs the nested delegate directly.
                    UpdateNetworkVia();
                }));
            }
            catch (Exception ex)
            {
                string strCurrentMethodName = System.Reflection.MethodBase.GetCurrentMethod().Name;
                ExceptionLog.Instance.WriteLog(strCurrentMethodName, ex.Message, ex.StackTrace, true);
            }
        }
        #endregion

        #region Ethernet Status
        /// <summary>
        /// Clears the boxes of both interfaces, then blocks the calling thread while
        /// QueryCommand_NET_IO waits for both replies. The button handlers call it on the UI
        /// thread, which lets the ClearData_ methods write to the controls without Invoke.
        /// </summary>
        private void GetNETStatus()
        {
            try
            {
                ClearData_EthernetStatus();
                ClearData_4GStatus();

                QueryCommand_NET_IO();
            }
            catch (Exception ex)
            {
                string strCurrentMethodName = System.Reflection.MethodBase.GetCurrentMethod().Name;
                ExceptionLog.Instance.WriteLog(strCurrentMethodName, ex.Message, ex.StackTrace, true);
            }
        }
        /// <summary>
        /// Ethernet-only counterpart of GetNETStatus: it clears the Ethernet boxes and waits up to
        /// about 15 seconds for the Ethernet reply.
        /// </summary>
        private void GetEthernetStatus()
        {
            try
            {
                ClearData_EthernetStatus();

                QueryCommand_Ethernet_Status();
            }
            catch (Exception ex)
            {
                string strCurrentMethodName = System.Reflection.MethodBase.GetCurrentMethod().Name;
                ExceptionLog.Instance.WriteLog(strCurrentMethodName, ex.Message, ex.StackTrace, true);
            }
        }
        /// <summary>
        /// Resets the Ethernet flag first, so an earlier success cannot end the loop before a new
        /// reply arrives. Each pass sends one request and sleeps 1500 ms unless the flag has turned
        /// true; ten passes allow about 15 seconds.
        /// </summary>
        private void QueryCommand_Ethernet_Status()
        {
            try
            {
                int nRetry = 10;
                m_bGetDataSucceed_NET_IO_Ethernet = false;
                for (int i = 0; i < nRetry; i++)
                {
                    int nTime = 1000;

                    if (!m_bGetDataSucceed_NET_IO_Ethernet)
                    {
                        runner.Runner_GetData_NET_IO("ethernet");
                        nTime += 500;
                    }

                    // GUI_NET_IO_DataRecieved sets this flag on the event's thread; this check
                    // sees it between sends.
                    if (m_bGetDataSucceed_NET_IO_Ethernet)
                    {
                        break;
                    }
                    System.Threading.Thread.Sleep(nTime);
                }
            }
            catch (Exception ex)
            {
                string strCurrentMethodName = System.Reflection.MethodBase.GetCurrentMethod().Name;
                ExceptionLog.Instance.WriteLog(strCurrentMethodName, ex.Message, ex.StackTrace, true);
            }
        }
        /// <summary>
        /// Writes placeholder values straight into the controls with no Invoke, so it must be
        /// called on the UI thread. The m_str fields are left unchanged, so the next
        /// UpdateUI_NET_IO replaces these placeholders with the stored values.
        /// </summary>
        private void ClearData_EthernetStatus()
        {
            try
            {
                // Reset all data
                textBox_EthernetStatus_IpAddr.Text = "0.0.0.0";
                textBox_EthernetStatus_NetMask.Text = "0.0.0.0";
                textBox_EthernetStatus_GatewayAddr.Text = "0.0.0.0";
                textBox_EthernetStatus_rxByte.Text = "0";
                textBox_EthernetStatus_txByte.Text = "0";
                textBox_EthernetStatus_rxPackets.Text = "0";
                textBox_EthernetStatus_txPackets.Text = "0";
            }
            catch (Exception ex)
            {
                string strCurrentMethodName = System.Reflection.MethodBase.GetCurrentMethod().Name;
                ExceptionLog.Instance.WriteLog(strCurrentMethodName, ex.Message, ex.StackTrace, true);
            }
        }
        /// <summary>
        /// Pull-style read: asks the runner to fill a fresh Data_NET_IO and accepts it only when
        /// its type is "0". Unlike Refresh_NET_IO, it keeps the addresses whatever the state value,
        /// leaves the success flag and the via label alone, and does not touch the controls.
        /// Returns false when the runner reports no data, the type differs or an exception is
        /// caught.
        /// </summary>
        private bool Refresh_NET_IO_Ethernet()
        {
            try
            {
                RunnerSpace.Runner.Data_NET_IO tempData = new RunnerSpace.Runner.Data_NET_IO();
                if (!runner.GetData_NET_IO(tempData))
                {
                    return false;
                }

                // 處理資料
                if (tempData.payloadData.type.Value != "0")
                {
                    return false;
                }
                m_strEthernetStatus_type = tempData.payloadData.type.Value;
                m_strEthernetStatus_state = tempData.payloadData.state.Value;

                string ipaddr = "";
                ipaddr = tempData.payloadData.ipaddr1.Value + "." + tempData.payloadData.ipaddr2.Value + "." + tempData.payloadData.ipaddr3.Value + "." + tempData.payloadData.ipaddr4.Value;
                m_strEthernetStatus_IpAddr = ipaddr;
                string netmask = "";
                netmask = tempData.payloadData.netmask1.Value + "." + tempData.payloadData.netmask2.Value + "." + tempData.payloadData.netmask3.Value + "." + tempData.payloadData.netmask4.Value;
                m_strEthernetStatus_NetMask = netmask;
                string gwaddr = "";
                gwaddr = tempData.payloadData.gwaddr1.Value + "." + tempData.payloadData.gwaddr2.Value + "." + tempData.payloadData.gwaddr3.Value + "." + tempData.payloadData.gwaddr4.Value;
                m_strEthernetStatus_GatewayAddr = gwaddr;
                m_strEthernetStatus_rxByte = tempData.payloadData.rxBytes.Value;
                m_strEthernetStatus_txByte = tempData.payloadData.txBytes.Value;
                m_strEthernetStatus_rxPackets = tempData.payloadData.rxPkts.Value;
                m_strEthernetStatus_txPackets = tempData.payloadData.txPkts.Value;


                return true;
            }
            catch (Exception ex)
            {
                string strCurrentMethodName = System.Reflection.MethodBase.GetCurrentMethod().Name;
                ExceptionLog.Instance.WriteLog(strCurrentMethodName, ex.Message, ex.StackTrace, true);
                return false;
            }
        }
        #endregion

        #region 4G Status
        /// <summary>
        /// Clears only the 4G boxes but still runs QueryCommand_NET_IO, which resets and waits for
        /// both the Ethernet and 4G replies.
        /// </summary>
        private void Get4GStatus()
        {
            try
            {
                ClearData_4GStatus();

                QueryCommand_NET_IO();
            }
            catch (Exception ex)
            {
                string strCurrentMethodName = System.Reflection.MethodBase.GetCurrentMethod().Name;
                ExceptionLog.Instance.WriteLog(strCurrentMethodName, ex.Message, ex.StackTrace, true);
            }
        }
        /// <summary>
        /// Resets both NET_IO flags, then resends whichever request is still unanswered. A pass
        /// with both requests pending sleeps 2000 ms, and one with one pending sleeps 1500 ms, so
        /// ten passes allow about 20 seconds. The loop ends early once both flags are true.
        /// </summary>
        private void QueryCommand_NET_IO()
        {
            try
            {
                int nRetry = 10;
                m_bGetDataSucceed_NET_IO_4G = false;
                m_bGetDataSucceed_NET_IO_Ethernet = false;
                for (int i = 0; i < nRetry; i++)
                {
                    int nTime = 1000;

                    if (!m_bGetDataSucceed_NET_IO_Ethernet)
                    {
                        runner.Runner_GetData_NET_IO("ethernet");
                        nTime += 500;
                    }
                    if (!m_bGetDataSucceed_NET_IO_4G)
                    {
                        runner.Runner_GetData_NET_IO("4G");
                        nTime += 500;
                    }

                    if (m_bGetDataSucceed_NET_IO_4G && m_bGetDataSucceed_NET_IO_Ethernet)
                    {
                        break;
                    }
                    System.Threading.Thread.Sleep(nTime);
                }
            }
            catch (Exception ex)
            {
                string strCurrentMethodName = System.Reflection.MethodBase.GetCurrentMethod().Name;
                ExceptionLog.Instance.WriteLog(strCurrentMethodName, ex.Message, ex.StackTrace, true);
            }
        }
        /// <summary>
        /// The same placeholder reset as ClearData_EthernetStatus, for the 4G boxes; it also writes
        /// controls directly and so belongs on the UI thread.
        /// </summary>
        private void ClearData_4GStatus()
        {
            try
            {
                // Reset all data
                textBox_4G_IpAddr.Text = "0.0.0.0";
                textBox_4G_NetMask.Text = "0.0.0.0";
                textBox_4G_GatewayAddr.Text = "0.0.0.0";
                textBox_4G_rxByte.Text = "0";
                textBox_4G_txByte.Text = "0";
                textBox_4G_rxPackets.Text = "0";
                textBox_4G_txPackets.Text = "0";
            }
            catch (Exception ex)
            {
                string strCurrentMethodName = System.Reflection.MethodBase.GetCurrentMethod().Name;
                ExceptionLog.Instance.WriteLog(strCurrentMethodName, ex.Message, ex.StackTrace, true);
            }
        }
        /// <summary>
        /// Pull-style 4G counterpart of Refresh_NET_IO_Ethernet. It accepts only type "1", whereas
        /// Refresh_NET_IO treats any type other than "0" as 4G. It stores the addresses
        /// unconditionally and sets neither the flag nor the label.
        /// </summary>
        private bool Refresh_NET_IO_4G()
        {
            try
            {
                RunnerSpace.Runner.Data_NET_IO tempData = new RunnerSpace.Runner.Data_NET_IO();
                if(!runner.GetData_NET_IO(tempData))
                {
                    return false;
                }

                // 處理資料
                if (tempData.payloadData.type.Value != "1")
                {
                    return false;
                }
                m_str4GStatus_type = tempData.payloadData.type.Value;
                m_str4GStatus_state = tempData.payloadData.state.Value;

                string ipaddr = "";
                ipaddr = tempData.payloadData.ipaddr1.Value + "." + tempData.payloadData.ipaddr2.Value + "." + tempData.payloadData.ipaddr3.Value + "." + tempData.payloadData.ipaddr4.Value;
                m_str4GStatus_IpAddr = ipaddr;
                string netmask = "";
                netmask = tempData.payloadData.netmask1.Value + "." + tempData.payloadData.netmask2.Value + "." + tempData.payloadData.netmask3.Value + "." + tempData.payloadData.netmask4.Value;
                m_str4GStatus_NetMask = netmask;
                string gwaddr = "";
                gwaddr = tempData.payloadData.gwaddr1.Value + "." + tempData.payloadData.gwaddr2.Value + "." + tempData.payloadData.gwaddr3.Value + "." + tempData.payloadData.gwaddr4.Value;
                m_str4GStatus_GatewayAddr = gwaddr;
                m_str4GStatus_rxByte = tempData.payloadData.rxBytes.Value;
                m_str4GStatus_txByte = tempData.payloadData.txBytes.Value;
                m_str4GStatus_rxPackets = tempData.payloadData.rxPkts.Value;
                m_str4GStatus_txPackets = tempData.payloadData.txPkts.Value;

          
                return true;
            }
            catch (Exception ex)
            {
                string strCurrentMethodName = System.Reflection.MethodBase.GetCurrentMethod().Name;
                ExceptionLog.Instance.WriteLog(strCurrentMethodName, ex.Message, ex.StackTrace, true);
                return false;
            }
        }
        #endregion

        #region 4G Interface
        /// <summary>
        /// Clears the interface boxes on the calling thread, then reads 4GINF on a pool thread and
        /// refreshes the controls in a continuation. The continuation runs whether the query
        /// returned or threw, so the boxes are refilled from whatever the fields hold;
        /// UpdateUI_Interface uses Invoke to reach the UI thread.
        /// </summary>
        private void Get4GInterface()
        {
            try
            {
                ClearData_4GInterface();

                Task.Run(() =>
                {
                    QueryOnce_NET_4GINF();
                }).ContinueWith((antecedent) =>
                {
                    UpdateUI_Interface();
                });
            }
            catch (Exception ex)
            {
                string strCurrentMethodName = System.Reflection.MethodBase.GetCurrentMethod().Name;
                ExceptionLog.Instance.WriteLog(strCurrentMethodName, ex.Message, ex.StackTrace, true);
            }
        }
        /// <summary>
        /// Sends a 4GINF request and then tries a pull read through Refresh_NET_4GINF, up to 20
        /// times at 200 ms intervals, about 4 seconds in all. A new request goes out on every pass,
        /// so the device can receive several before one read succeeds. The loop stops at the first
        /// successful read.
        /// </summary>
        private void QueryOnce_NET_4GINF()
        {
            try
            {
                bool bSendCommand = true;
                int nRetry = 20;
                for (int i = 0; i < nRetry; i++)
                {
                    runner.Runner_GetData_NET_4GINF();

                    if (bSendCommand)
                    {
                        if (Refresh_NET_4GINF())
                        {
                            bSendCommand = false;
                            break;
                        }
                    }

                    System.Threading.Thread.Sleep(200);
                }
            }
            catch (Exception ex)
            {
                string strCurrentMethodName = System.Reflection.MethodBase.GetCurrentMethod().Name;
                ExceptionLog.Instance.WriteLog(strCurrentMethodName, ex.Message, ex.StackTrace, true);
            }
        }
        /// <summary>
        /// Blanks the nine boxes that the query fills; the FM, OP and ST boxes keep their old text
        /// until UpdateUI_Interface writes them.
        /// </summary>
        private void ClearData_4GInterface()
        {
            try
            {
                // Reset all data
                textBox_4G_IMEI.Text = "";
                textBox_4G_MANU.Text = "";
                textBox_4G_MODEL.Text = "";
                textBox_4G_REVS.Text = "";
                textBox_4G_FUNC.Text = "";
                textBox_4G_NMODE.Text = "";
                textBox_4G_SIM.Text = "";
                textBox_4G_NTYPE.Text = "";
                textBox_4G_MD.Text = "";
            }
            catch (Exception ex)
            {
                string strCurrentMethodName = System.Reflection.MethodBase.GetCurrentMethod().Name;
                ExceptionLog.Instance.WriteLog(strCurrentMethodName, ex.Message, ex.StackTrace, true);
            }
        }
        /// <summary>
        /// Pull-style read of the 4GINF data into the fields. Each list item is matched on its key
        /// text and copies its value into one field; keys outside the eight known names are
        /// skipped, and a repeated key keeps its last value. FUNC, NMODE, md, fm, op and st come
        /// from members of the data object rather than from the list. Returns false when the runner
        /// has no data or an exception is caught.
        /// </summary>
        public bool Refresh_NET_4GINF()
        {
            try
            {
                RunnerSpace.Runner.Data_NET_4GINF tempData = new RunnerSpace.Runner.Data_NET_4GINF();
                if (!runner.GetData_NET_4GINF(tempData))
                {
                    return false;
                }

                // 處理資料
                foreach (var item in tempData.payloadData.list_FourGenInfo)
                {
                    if (item.key.Value == "IMEI")
                    {
                        m_str4G_IMEI = item.val.Value;
                    }
                    else if (item.key.Value == "MANU")
                    {
                        m_str4G_MANU = item.val.Value;
                    }
                    else if (item.key.Value == "MODEL")
                    {
                        m_str4G_MODEL = item.val.Value;
                    }
                    else if (item.key.Value == "REVS")
                    {
                        m_str4G_REVS = item.val.Value;
                    }
                    else if (item.key.Value == "SIM")
                    {
                        m_str4G_SIM = item.val.Value;
                    }
                    else if (item.key.Value == "rssi")
                    {
                        m_str4G_RSSI = item.val.Value;
                    }
                    else if (item.key.Value == "NTYPE")
                    {
                        m_str4G_NTYPE = item.val.Value;
                    }
                    else if (item.key.Value == "OPER[md,fm,op,st]")
                    {
                        m_str4G_OPER = item.val.Value;
                    }

                    // Runs once per item, so after the loop m_n4G_RSSI reflects the last rssi
                    // text. An unparseable text gives 0, and an empty list leaves the previous
                    // number untouched.
                    int.TryParse(m_str4G_RSSI, out m_n4G_RSSI);
                }

                m_str4G_FUNC = tempData.FUNC;
                m_str4G_NMODE = tempData.NMODE;
                m_str4G_MD = tempData.md;
                m_str4G_FM = tempData.fm;
                m_str4G_OP = tempData.op;
                m_str4G_ST = tempData.st;

                return true;
            }
            catch (Exception ex)
            {
                string strCurrentMethodName = System.Reflection.MethodBase.GetCurrentMethod().Name;
                ExceptionLog.Instance.WriteLog(strCurrentMethodName, ex.Message, ex.StackTrace, true);
                return false;
            }
        }
        /// <summary>
        /// Copies the 4G interface fields into their boxes, showing "Unknown" for a null field, and
        /// picks the signal image. It differs from UpdateUI_NET_4GINF only in leaving
        /// label_SimStatus untouched.
        /// </summary>
        private void UpdateUI_Interface()
        {
            try
            {
                this.Invoke(new Action(() =>
                {
                    // Only null maps to "Unknown"; an empty string is shown as it is.
                    if (m_str4G_IMEI == null)
                    {
                        textBox_4G_IMEI.Text = "Unknown";
                    }
                    else
                    {
                        textBox_4G_IMEI.Text = m_str4G_IMEI;
                    }

                    if (m_str4G_MANU == null)
                    {
                        textBox_4G_MANU.Text = "Unknown";
                    }
                    else
                    {
                        textBox_4G_MANU.Text = m_str4G_MANU;
                    }

                    if (m_str4G_MODEL == null)
                    {
                        textBox_4G_MODEL.Text = "Unknown";
                    }
                    else
                    {
                        textBox_4G_MODEL.Text = m_str4G_MODEL;
                    }

                    if (m_str4G_REVS == null)
                    {
                        textBox_4G_REVS.Text = "Unknown";
                    }
                    else
                    {
                        textBox_4G_REVS.Text = m_str4G_REVS;
                    }

                    if (m_str4G_FUNC == null)
                    {
                        textBox_4G_FUNC.Text = "Unknown";
                    }
                    else
                    {
                        textBox_4G_FUNC.Text = m_str4G_FUNC;
                    }

                    if (m_str4G_NMODE == null)
                    {
                        textBox_4G_NMODE.Text = "Unknown";
                    }
                    else
                    {
                        textBox_4G_NMODE.Text = m_str4G_NMODE;
                    }

                    if (m_str4G_SIM == null)
                    {
                        textBox_4G_SIM.Text = "Unknown";
                    }
                    else
                    {
                        textBox_4G_SIM.Text = m_str4G_SIM;
                    }

                    if (m_str4G_NTYPE == null)
                    {
                        textBox_4G_NTYPE.Text = "Unknown";
                    }
                    else
                    {
                        textBox_4G_NTYPE.Text = m_str4G_NTYPE;
                    }

                    if (m_str4G_MD == null)
                    {
                        textBox_4G_MD.Text = "Unknown";
                    }
                    else
                    {
                        textBox_4G_MD.Text = m_str4G_MD;
                    }

                    if (m_str4G_FM == null)
                    {
                        textBox_4G_FM.Text = "Unknown";
                    }
                    else
                    {
                        textBox_4G_FM.Text = m_str4G_FM;
                    }

                    if (m_str4G_OP == null)
                    {
                        textBox_4G_OP.Text = "Unknown";
                    }
                    else
                    {
                        textBox_4G_OP.Text = m_str4G_OP;
                    }

                    if (m_str4G_ST == null)
                    {
                        textBox_4G_ST.Text = "Unknown";
                    }
                    else
                    {
                        textBox_4G_ST.Text = m_str4G_ST;
                    }

                    // Signal levels use strict upper bounds: 0 gives level 0, 1 to 6 level 1, 7 to
                    // 12 level 2, 13 to 18 level 3, 19 to 24 level 4, 25 to 31 level 5, and 99 or
                    // any other value level 0. For example, 15 fails 7 > 15 and 13 > 15 but passes
                    // 19 > 15, so it shows level 3. A negative value passes 7 > n and shows level
                    // 1.
                    if (m_n4G_RSSI == 0)
                    {
                        pictureBox_Rssi.Image = Properties.Resources.SingalLevel0;
                    }
                    else if (7 > m_n4G_RSSI)
                    {
                        pictureBox_Rssi.Image = Properties.Resources.SingalLevel1;
                    }
                    else if (13 > m_n4G_RSSI)
                    {
                        pictureBox_Rssi.Image = Properties.Resources.SingalLevel2;
                    }
                    else if (19 > m_n4G_RSSI)
                    {
                        pictureBox_Rssi.Image = Properties.Resources.SingalLevel3;
                    }
                    else if (25 > m_n4G_RSSI)
                    {
                        pictureBox_Rssi.Image = Properties.Resources.SingalLevel4;
                    }
                    else if (32 > m_n4G_RSSI)
                    {
                        pictureBox_Rssi.Image = Properties.Resources.SingalLevel5;
                    }
                    else if (99 == m_n4G_RSSI)
                    {
                        pictureBox_Rssi.Image = Properties.Resources.SingalLevel0;
                    }
                    else
                    {
                        pictureBox_Rssi.Image = Properties.Resources.SingalLevel0;
                    }
                }));
            }
            catch (Exception ex)
            {
                string strCurrentMethodName = System.Reflection.MethodBase.GetCurrentMethod().Name;
                ExceptionLog.Instance.WriteLog(strCurrentMethodName, ex.Message, ex.StackTrace, true);
            }
        }
        #region 4G Interface Event
        /// <summary>
        /// Sets the 4GINF flag so QueryCommand stops resending; this event carries no values, so
        /// GUI_NET_4GINF_DataRecieved is what fills the fields.
        /// </summary>
        public void GUI_NET_4GINF_GetResult_DataRecieved(object sender, RunnerSpace.Runner.Runner_NET_4GINF_GetResult_EventArgs e)
        {
            try
            {
                m_bGetDataSucceed_NET_4GINF = true;
            }
            catch (Exception ex)
            {
                string strCurrentMethodName = System.Reflection.MethodBase.GetCurrentMethod().Name;
                ExceptionLog.Instance.WriteLog(strCurrentMethodName, ex.Message, ex.StackTrace, true);
            }
        }
        /// <summary>
        /// Stores the pushed 4GINF payload, updates the controls and the SIM label, then marks
        /// 4GINF as answered. Refresh_NET_4GINF and UpdateUI_NET_4GINF catch their own errors, so
        /// the flag is set even when one of them fails.
        /// </summary>
        public void GUI_NET_4GINF_DataRecieved(object sender, RunnerSpace.Runner.Runner_NET_4GINF_EventArgs e)
        {
            try
            {
                Refresh_NET_4GINF(e.m_data);
                UpdateUI_NET_4GINF();
                m_bGetDataSucceed_NET_4GINF = true;
            }
            catch (Exception ex)
            {
                string strCurrentMethodName = System.Reflection.MethodBase.GetCurrentMethod().Name;
                ExceptionLog.Instance.WriteLog(strCurrentMethodName, ex.Message, ex.StackTrace, true);
            }
        }
        /// <summary>
        /// Push-style twin of Refresh_NET_4GINF that takes the event's data object instead of
        /// asking the runner; key matching, rssi parsing and member copies are the same.
        /// </summary>
        private bool Refresh_NET_4GINF(RunnerSpace.Runner.Data_NET_4GINF data)
        {
            try
            {
                // 處理資料

                foreach (var item in data.payloadData.list_FourGenInfo)
                {
                    if (item.key.Value == "IMEI")
                    {
                        m_str4G_IMEI = item.val.Value;
                    }
                    else if (item.key.Value == "MANU")
                    {
                        m_str4G_MANU = item.val.Value;
                    }
                    else if (item.key.Value == "MODEL")
                    {
                        m_str4G_MODEL = item.val.Value;
                    }
                    else if(item.key.Value == "REVS")
                    {
                        m_str4G_REVS = item.val.Value;
                    }
                    else if(item.key.Value == "SIM")
                    {
                        m_str4G_SIM = item.val.Value;
                    }
                    else if(item.key.Value == "rssi")
                    {
                        m_str4G_RSSI = item.val.Value;
                    }
                    else if(item.key.Value == "NTYPE")
                    {
                        m_str4G_NTYPE = item.val.Value;
                    }
                    else if(item.key.Value == "OPER[md,fm,op,st]")
                    {
                        m_str4G_OPER = item.val.Value;
                    }

                    // The same per-item parse as in the pull version: the last rssi text wins, and
                    // a failed parse yields 0.
                    int.TryParse(m_str4G_RSSI, out m_n4G_RSSI);
                }

                m_str4G_FUNC = data.FUNC;
                m_str4G_NMODE = data.NMODE;
                m_str4G_MD = data.md;
                m_str4G_FM = data.fm;
                m_str4G_OP = data.op;
                m_str4G_ST = data.st;

                return true;
            }
            catch (Exception ex)
            {
                string strCurrentMethodName = System.Reflection.MethodBase.GetCurrentMethod().Name;
                ExceptionLog.Instance.WriteLog(strCurrentMethodName, ex.Message, ex.StackTrace, true);
                return false;
            }

        }
        /// <summary>
        /// The same box and signal updates as UpdateUI_Interface, plus label_SimStatus, which shows
        /// the SIM state in color.
        /// </summary>
        private void UpdateUI_NET_4GINF()
        {
            try
            {
                this.Invoke(new Action(() =>
                {
                    if (m_str4G_IMEI == null)
                    {
                        textBox_4G_IMEI.Text = "Unknown";
                    }
                    else
                    {
                        textBox_4G_IMEI.Text = m_str4G_IMEI;
                    }

                    if (m_str4G_MANU == null)
                    {
                        textBox_4G_MANU.Text = "Unknown";
                    }
                    else
                    {
                        textBox_4G_MANU.Text = m_str4G_MANU;
                    }

                    if (m_str4G_MODEL == null)
                    {
                        textBox_4G_MODEL.Text = "Unknown";
                    }
                    else
                    {
                        textBox_4G_MODEL.Text = m_str4G_MODEL;
                    }

                    if (m_str4G_REVS == null)
                    {
                        textBox_4G_REVS.Text = "Unknown";
                    }
                    else
                    {
                        textBox_4G_REVS.Text = m_str4G_REVS;
                    }

                    if (m_str4G_FUNC == null)
                    {
                        textBox_4G_FUNC.Text = "Unknown";
                    }
                    else
                    {
                        textBox_4G_FUNC.Text = m_str4G_FUNC;
                    }

                    if (m_str4G_NMODE == null)
                    {
                        textBox_4G_NMODE.Text = "Unknown";
                    }
                    else
                    {
                        textBox_4G_NMODE.Text = m_str4G_NMODE;
                    }

                    // A null SIM value shows "Unknown" in the default text color. Otherwise the
                    // box gets the raw text, and only four exact values change the label.
                    if (m_str4G_SIM == null)
                    {
                        label_SimStatus.ForeColor = System.Drawing.SystemColors.ControlText;
                        label_SimStatus.Text = "Unknown";
                        textBox_4G_SIM.Text = "Unknown";
                    }
                    else
                    {
                        textBox_4G_SIM.Text = m_str4G_SIM;

                        // READY shows in blue; SIM PIN, SIM PUK and NOT INSERTED show red
                        // messages. Any other text, including the same words in different case,
                        // leaves label_SimStatus with its previous text and color.
                        if (m_str4G_SIM == "READY")
                        {
                            label_SimStatus.ForeColor = System.Drawing.Color.Blue;
                            label_SimStatus.Text = "Ready";
                        }
                        else if (m_str4G_SIM == "SIM PIN")
                        {
                            label_SimStatus.ForeColor = System.Drawing.Color.Red;
                            label_SimStatus.Text = "Error, SIM card requiring a PIN code";
                        }
                        else if (m_str4G_SIM == "SIM PUK")
                        {
                            label_SimStatus.ForeColor = System.Drawing.Color.Red;
                            label_SimStatus.Text = "Error, SIM card requiring a PUK code";
                        }
                        else if (m_str4G_SIM == "NOT INSERTED")
                        {
                            label_SimStatus.ForeColor = System.Drawing.Color.Red;
                            label_SimStatus.Text = "Error, SIM or SIM holder not properly inserted";
                        }
                    }

                    if (m_str4G_NTYPE == null)
                    {
                        textBox_4G_NTYPE.Text = "Unknown";
                    }
                    else
                    {
                        textBox_4G_NTYPE.Text = m_str4G_NTYPE;
                    }

                    if (m_str4G_MD == null)
                    {
                        textBox_4G_MD.Text = "Unknown";
                    }
                    else
                    {
                        textBox_4G_MD.Text = m_str4G_MD;
                    }

                    if (m_str4G_FM == null)
                    {
                        textBox_4G_FM.Text = "Unknown";
                    }
                    else
                    {
                        textBox_4G_FM.Text = m_str4G_FM;
                    }

                    if (m_str4G_OP == null)
                    {
                        textBox_4G_OP.Text = "Unknown";
                    }
                    else
                    {
                        textBox_4G_OP.Text = m_str4G_OP;
                    }

                    if (m_str4G_ST == null)
                    {
                        textBox_4G_ST.Text = "Unknown";
                    }
                    else
                    {
                        textBox_4G_ST.Text = m_str4G_ST;
                    }

                    // Same levels as UpdateUI_Interface: e.g. 25 fails every bound below 32 and so
                    // shows level 5, while 32 to 98 and 99 all fall to level 0.
                    if (m_n4G_RSSI == 0)
                    {
                        pictureBox_Rssi.Image = Properties.Resources.SingalLevel0;
                    }
                    else if (7 > m_n4G_RSSI)
                    {
                        pictureBox_Rssi.Image = Properties.Resources.SingalLevel1;
                    }
                    else if (13 > m_n4G_RSSI)
                    {
                        pictureBox_Rssi.Image = Properties.Resources.SingalLevel2;
                    }
                    else if (19 > m_n4G_RSSI)
                    {
                        pictureBox_Rssi.Image = Properties.Resources.SingalLevel3;
                    }
                    else if (25 > m_n4G_RSSI)
                    {
                        pictureBox_Rssi.Image = Properties.Resources.SingalLevel4;
                    }
                    else if (32 > m_n4G_RSSI)
                    {
                        pictureBox_Rssi.Image = Properties.Resources.SingalLevel5;
                    }
                    else if (99 == m_n4G_RSSI)
                    {
                        pictureBox_Rssi.Image = Properties.Resources.SingalLevel0;
                    }
                    else
                    {
                        pictureBox_Rssi.Image = Properties.Resources.SingalLevel0;
                    }
                }));
            }
            catch (Exception ex)
            {
                string strCurrentMethodName = System.Reflection.MethodBase.GetCurrentMethod().Name;
                ExceptionLog.Instance.WriteLog(strCurrentMethodName, ex.Message, ex.StackTrace, true);
            }
        }
        #endregion
        #endregion

        #region 4G Configuration
        /// <summary>
        /// Clears the PDP type and APN controls, reads 4GREG on a pool thread, then writes the
        /// result back in a continuation through Invoke; the continuation runs even if the query
        /// threw.
        /// </summary>
        private void Get4GConfiguration()
        {
            try
            {
                ClearData_4GConfiguration();

                Task.Run(() =>
                {
                    QueryOnce_NET_4GREG();
                }).ContinueWith((antecedent) =>
                {
                    UpdateUI_Configuration();
                });
            }
            catch (Exception ex)
            {
                string strCurrentMethodName = System.Reflection.MethodBase.GetCurrentMethod().Name;
                ExceptionLog.Instance.WriteLog(strCurrentMethodName, ex.Message, ex.StackTrace, true);
            }
        }
        /// <summary>
        /// The same pattern of 20 passes at 200 ms intervals as QueryOnce_NET_4GINF: request, pull
        /// read, and stop at the first success, about 4 seconds at most.
        /// </summary>
        private void QueryOnce_NET_4GREG()
        {
            try
            {
                bool bSendCommand = true;
                int nRetry = 20;
                for (int i = 0; i < nRetry; i++)
                {
                    runner.Runner_GetData_NET_4GREG();

                    if (bSendCommand)
                    {
                        if (Refresh_NET_4GREG())
                        {
                            bSendCommand = false;
                            break;
                        }
                    }

                    System.Threading.Thread.Sleep(200);
                }
            }
            catch (Exception ex)
            {
                string strCurrentMethodName = System.Reflection.MethodBase.GetCurrentMethod().Name;
                ExceptionLog.Instance.WriteLog(strCurrentMethodName, ex.Message, ex.StackTrace, true);
            }
        }
        /// <summary>
        /// Writes the controls directly, so it belongs on the UI thread. With the combo text
        /// cleared, ValidComboBox fails until a type is chosen or read back.
        /// </summary>
        private void ClearData_4GConfiguration()
        {
            try
            {
                // Reset all data
                comboBox_PdpType.Text = "";
                textBox_PdpType.Text = "";
                textBox_AccessName.Text = "";
            }
            catch (Exception ex)
            {
                string strCurrentMethodName = System.Reflection.MethodBase.GetCurrentMethod().Name;
                ExceptionLog.Instance.WriteLog(strCurrentMethodName, ex.Message, ex.StackTrace, true);
            }
        }
        /// <summary>
        /// Pull read of the APN settings into m_str4G_PDPType and m_str4G_AccName. It returns
        /// false, with the fields untouched, when the runner reports no data, and false as well
        /// when an exception is caught.
        /// </summary>
        public bool Refresh_NET_4GREG()
        {
            try
            {
                RunnerSpace.Runner.Data_NET_4GREG tempData = new RunnerSpace.Runner.Data_NET_4GREG();
                if (!runner.GetData_NET_4GREG(tempData))
                {
                    return false;
                }

                // 處理資料
                m_str4G_PDPType = tempData.payloadData.pdptype.Value;
                m_str4G_AccName = tempData.payloadData.accname.Value;

                return true;
            }
            catch (Exception ex)
            {
                string strCurrentMethodName = System.Reflection.MethodBase.GetCurrentMethod().Name;
                ExceptionLog.Instance.WriteLog(strCurrentMethodName, ex.Message, ex.StackTrace, true);
                return false;
            }
        }
        /// <summary>
        /// Maps the stored PDP type text to a combo selection. An empty value clears the text;
        /// otherwise the parsed number becomes SelectedIndex when it is below 3. For "1" that is
        /// index 1, "1:IPV6"; a non-number parses as 0 and selects "0:IP"; 3 or above leaves the
        /// current selection, and a value below -1 makes SelectedIndex throw, which the catch logs.
        /// The raw text also goes to textBox_PdpType.
        /// </summary>
        private void UpdateUI_Configuration()
        {
            try
            {
                this.Invoke(new Action(() =>
                {
                    if (m_str4G_PDPType == "")
                    {
                        comboBox_PdpType.Text = "";
                    }
                    else
                    {
                        int nPDPType = 0;
                        int.TryParse(m_str4G_PDPType, out nPDPType);
                        if (nPDPType < 3)
                        {
                            comboBox_PdpType.SelectedIndex = nPDPType;
                        }
                    }

                    textBox_PdpType.Text = m_str4G_PDPType;
                    textBox_AccessName.Text = m_str4G_AccName;

                }));
            }
            catch (Exception ex)
            {
                string strCurrentMethodName = System.Reflection.MethodBase.GetCurrentMethod().Name;
                ExceptionLog.Instance.WriteLog(strCurrentMethodName, ex.Message, ex.StackTrace, true);
            }
        }

        #region 4G Configuration > Event
        /// <summary>
        /// Stores the pushed 4GREG reply, shows it, then marks 4GREG as answered for QueryCommand.
        /// </summary>
        public void GUI_NET_4GREG_DataRecieved(object sender, RunnerSpace.Runner.Runner_NET_4GREG_EventArgs e)
        {
            try
            {
                Refresh_NET_4GREG(e.m_data);
                UpdateUI_NET_4GREG();
                m_bGetDataSucceed_NET_4GREG = true;
            }
            catch (Exception ex)
            {
                string strCurrentMethodName = System.Reflection.MethodBase.GetCurrentMethod().Name;
                ExceptionLog.Instance.WriteLog(strCurrentMethodName, ex.Message, ex.StackTrace, true);
            }
        }
        /// <summary>
        /// Push-style twin of Refresh_NET_4GREG that takes the event's data; it returns false only
        /// when an exception is caught.
        /// </summary>
        private bool Refresh_NET_4GREG(RunnerSpace.Runner.Data_NET_4GREG data)
        {
            try
            {

                // 處理資料
                m_str4G_PDPType = data.payloadData.pdptype.Value;
                m_str4G_AccName = data.payloadData.accname.Value;

                return true;
            }
            catch (Exception ex)
            {
                string strCurrentMethodName = System.Reflection.MethodBase.GetCurrentMethod().Name;
                ExceptionLog.Instance.WriteLog(strCurrentMethodName, ex.Message, ex.StackTrace, true);
                return false;
            }

        }
        /// <summary>
        /// The same mapping as UpdateUI_Configuration, e.g. "2" selects "2:IPV4V6" and "7" leaves
        /// the selection unchanged.
        /// </summary>
        private void UpdateUI_NET_4GREG()
        {
            try
            {
                this.Invoke(new Action(() =>
                {
                    if (m_str4G_PDPType == "")
                    {
                        comboBox_PdpType.Text = "";
                    }
                    else
                    {
                        int nPDPType = 0;
                        int.TryParse(m_str4G_PDPType, out nPDPType);
                        if (nPDPType < 3)
                        {
                            comboBox_PdpType.SelectedIndex = nPDPType;
                        }
                    }

                    textBox_PdpType.Text = m_str4G_PDPType;
                    textBox_AccessName.Text = m_str4G_AccName;

                }));
            }
            catch (Exception ex)
            {
                string strCurrentMethodName = System.Reflection.MethodBase.GetCurrentMethod().Name;
                ExceptionLog.Instance.WriteLog(strCurrentMethodName, ex.Message, ex.StackTrace, true);
            }
        }
        /// <summary>
        /// Reads the PDP type and APN from the controls, then sends them and waits for the device's
        /// answer. It runs on the UI thread, so the controls can be read directly, and the wait
        /// blocks that thread.
        /// </summary>
        private void Set4GConfiguration()
        {
            try
            {
                string str4G_PDPType = "";
                string str4G_AccName = "";
                ObtainUI_Configuration(out str4G_PDPType, out str4G_AccName);
                RunOnce_NET_4GREG(str4G_PDPType, str4G_AccName);

            }
            catch (Exception ex)
            {
                string strCurrentMethodName = System.Reflection.MethodBase.GetCurrentMethod().Name;
                ExceptionLog.Instance.WriteLog(strCurrentMethodName, ex.Message, ex.StackTrace, true);
            }
        }
        /// <summary>
        /// Sends the 4GREG set command up to 5 times. After each send it polls
        /// m_ExecuteStatus_NET_4GREG 10 times at 500 ms intervals, so one attempt waits about 5
        /// seconds and all five about 25. Succeed or Fail ends the method at once; only silence
        /// causes a resend.
        /// </summary>
        private void RunOnce_NET_4GREG(string str4G_PDPType, string str4G_AccName)
        {
            try
            {
                int nDelay_Time = 500;
                int nRetry = 5;
                for (int i = 0; i < nRetry; i++)
                {
                    // Reset before sending so that a result from an earlier attempt is not taken
                    // for this one; the ExeResult handler only writes while the field is Unknown.
                    m_ExecuteStatus_NET_4GREG = ExecuteStatus.Unknown;
                    runner.RUN_SetData_NET_4GREG(str4G_PDPType, str4G_AccName);

                    for (int j = 0; j < 10; j++)
                    {
                        if (m_ExecuteStatus_NET_4GREG == ExecuteStatus.Succeed)
                        {
                            return;
                        }
                        else if (m_ExecuteStatus_NET_4GREG == ExecuteStatus.Fail)
                        {
                            if (bShowCommandMessage)
                            {
                                MessageBox.Show("NET-4GREG Fail");
                            }
                            return;
                        }
                        System.Threading.Thread.Sleep(nDelay_Time);
                    }

                    // Lets queued window messages run once per attempt, since the Thread.Sleep
                    // calls above block the UI thread.
                    Application.DoEvents();
                }
                if (bShowCommandMessage)
                {
                    MessageBox.Show("NET-4GREG Timeout");
                }

            }
            catch (Exception ex)
            {
                string strCurrentMethodName = System.Reflection.MethodBase.GetCurrentMethod().Name;
                ExceptionLog.Instance.WriteLog(strCurrentMethodName, ex.Message, ex.StackTrace, true);
            }
        }
        /// <summary>
        /// Records the first result after each reset and ignores later ones until the next send
        /// resets the field to Unknown.
        /// </summary>
        public void GUI_NET_4GREG_ExeResult_DataRecieved(object sender, RunnerSpace.Runner.Runner_NET_4GREG_ExeResult_EventArgs e)
        {
            try
            {
                if (e.m_bExecuteSucceed == true && m_ExecuteStatus_NET_4GREG == ExecuteStatus.Unknown)
                {
                    m_ExecuteStatus_NET_4GREG = ExecuteStatus.Succeed;
                }
                else if (e.m_bExecuteSucceed == false && m_ExecuteStatus_NET_4GREG == ExecuteStatus.Unknown)
                {
                    m_ExecuteStatus_NET_4GREG = ExecuteStatus.Fail;
                }
            }
            catch (Exception ex)
            {
                string strCurrentMethodName = System.Reflection.MethodBase.GetCurrentMethod().Name;
                ExceptionLog.Instance.WriteLog(strCurrentMethodName, ex.Message, ex.StackTrace, true);
            }
        }
        /// <summary>
        /// Turns the combo position into the PDP type number as text, e.g. index 2 gives "2". With
        /// no list item selected, SelectedIndex is -1 and "-1" is returned, even when text has been
        /// typed into the combo. Both outputs are set to "" first, so callers get defined values if
        /// reading a control throws.
        /// </summary>
        private void ObtainUI_Configuration(out string str4G_PDPType, out string str4G_AccName)
        {
            str4G_PDPType = "";
            str4G_AccName = "";
            try
            {
                int nPDPType = comboBox_PdpType.SelectedIndex;
                str4G_PDPType = nPDPType.ToString();
                str4G_AccName = textBox_AccessName.Text;
            }
            catch (Exception ex)
            {
                string strCurrentMethodName = System.Reflection.MethodBase.GetCurrentMethod().Name;
                ExceptionLog.Instance.WriteLog(strCurrentMethodName, ex.Message, ex.StackTrace, true);
            }
        }
        #endregion
        #endregion

        #region Connect
        /// <summary>
        /// Switches 4G on or off with Ethernet passed as off, then shows m_strConnectStatus in
        /// label_ExeStatus; it returns true only when the device reported success.
        /// </summary>
        private bool Connect4G(bool bTurnOn_4G)
        {
            try
            {
                bool bTurnOn_Ethernet = false;
                bool bRes = RunOnce_NET_PWR(bTurnOn_4G, bTurnOn_Ethernet);
                UpdateUI_ConnectStatus();

                return bRes;
            }
            catch (Exception ex)
            {
                string strCurrentMethodName = System.Reflection.MethodBase.GetCurrentMethod().Name;
                ExceptionLog.Instance.WriteLog(strCurrentMethodName, ex.Message, ex.StackTrace, true);
                return false;
            }
        }
        /// <summary>
        /// Asks for Ethernet on and 4G off; for this pair RunOnce_NET_PWR sets the status text to
        /// "Waiting" on success or failure, and the return value is not used here.
        /// </summary>
        private void Reconnect_Ethernet()
        {
            try
            {
                bool bTurnOn_4G = false;
                bool bTurnOn_Ethernet = true;
                RunOnce_NET_PWR(bTurnOn_4G, bTurnOn_Ethernet);
                UpdateUI_ConnectStatus();
            }
            catch (Exception ex)
            {
                string strCurrentMethodName = System.Reflection.MethodBase.GetCurrentMethod().Name;
                ExceptionLog.Instance.WriteLog(strCurrentMethodName, ex.Message, ex.StackTrace, true);
            }
        }
        /// <summary>
        /// Sends NET_PWR up to 10 times and polls m_ExecuteStatus_NET_PWR 10 times at 200 ms
        /// intervals after each send, about 2 seconds per attempt and 20 in all. The first Succeed
        /// or Fail sets m_strConnectStatus from the on/off pair and returns true or false. For
        /// example, (true, false) gives "4G Connect Succeed", (false, false) gives "4G Disconnect
        /// Succeed" and (false, true) gives "Waiting". A timeout returns false and leaves
        /// m_strConnectStatus as it was.
        /// </summary>
        private bool RunOnce_NET_PWR(bool bTurnOn_4G, bool bTurnOn_Ethernet)
        {
            try
            {
                int nDelay_Time = 200;
                int nRetry = 10;
                for (int i = 0; i < nRetry; i++)
                {
                    m_ExecuteStatus_NET_PWR = ExecuteStatus.Unknown;
                    runner.RUN_SetData_NET_PWR(bTurnOn_4G, bTurnOn_Ethernet);

                    for (int j = 0; j < 10; j++)
                    {
                        if (m_ExecuteStatus_NET_PWR == ExecuteStatus.Succeed)
                        {
                            if (bTurnOn_4G)
                            {
                                m_strConnectStatus = "4G Connect Succeed";
                            }
                            else
                            {
                                // bTurnOn_4G is already false in this branch, so the test reduces
                                // to whether Ethernet is off too.
                                if (!bTurnOn_4G && !bTurnOn_Ethernet)
                                {
                                    m_strConnectStatus = "4G Disconnect Succeed";
                                }
                                else
                                {
                                    m_strConnectStatus = "Waiting";
                                }
                            }
                            return true;
                        }
                        else if (m_ExecuteStatus_NET_PWR == ExecuteStatus.Fail)
                        {
                            if (bTurnOn_4G)
                            {
                                m_strConnectStatus = "4G Connect Fail";
                            }
                            else
                            {
                                if (!bTurnOn_4G && !bTurnOn_Ethernet)
                                {
                                    m_strConnectStatus = "4G Disconnect Fail";
                                }
                                else
                                {
                                    m_strConnectStatus = "Waiting";
                                }
                            }
                            return false;

                        }
                        System.Threading.Thread.Sleep(nDelay_Time);
                    }

                    // Lets pending window messages run once per attempt while this loop blocks the
                    // UI thread.
                    Application.DoEvents();
                }
                if (bShowCommandMessage)
                {
                    MessageBox.Show("NET-PWR Timeout");
                }

                return false;
            }
            catch (Exception ex)
            {
                string strCurrentMethodName = System.Reflection.MethodBase.GetCurrentMethod().Name;
                ExceptionLog.Instance.WriteLog(strCurrentMethodName, ex.Message, ex.StackTrace, true);
                return false;
            }
        }
        /// <summary>
        /// The same first-result-wins rule as the 4GREG handler, applied to the power command.
        /// </summary>
        public void GUI_NET_PWR_ExeResult_DataRecieved(object sender, RunnerSpace.Runner.Runner_NET_PWR_ExeResult_EventArgs e)
        {
            try
            {
                if (e.m_bExecuteSucceed == true && m_ExecuteStatus_NET_PWR == ExecuteStatus.Unknown)
                {
                    m_ExecuteStatus_NET_PWR = ExecuteStatus.Succeed;
                }
                else if (e.m_bExecuteSucceed == false && m_ExecuteStatus_NET_PWR == ExecuteStatus.Unknown)
                {
                    m_ExecuteStatus_NET_PWR = ExecuteStatus.Fail;
                }
            }
            catch (Exception ex)
            {
                string strCurrentMethodName = System.Reflection.MethodBase.GetCurrentMethod().Name;
                ExceptionLog.Instance.WriteLog(strCurrentMethodName, ex.Message, ex.StackTrace, true);
            }
        }
        /// <summary>
        /// Copies m_strConnectStatus into label_ExeStatus through Invoke; a later NET_IO reply or
        /// UpdateNetworkVia call replaces it with Connected or Disconnected.
        /// </summary>
        private void UpdateUI_ConnectStatus()
        {
            try
            {
                this.Invoke(new Action(() =>
                {
                    label_ExeStatus.Text = m_strConnectStatus;

                }));
            }
            catch (Exception ex)
            {
                string strCurrentMethodName = System.Reflection.MethodBase.GetCurrentMethod().Name;
                ExceptionLog.Instance.WriteLog(strCurrentMethodName, ex.Message, ex.StackTrace, true);
            }
        }
        #endregion

        #endregion

        #region control format

        private void tabControl_Network_SelectedIndexChanged(object sender, EventArgs e)
        {

        }
        /// <summary>
        /// Marks an empty box red and returns false. The color is reset to the window color first,
        /// so a box the user has since filled loses its red on the next check. Whitespace-only text
        /// is not "" and passes.
        /// </summary>
        private bool ValidTextBox(TextBox textbox)
        {
            try
            {
                textbox.BackColor = SystemColors.Window;
                bool bRes = true;
                if (textbox.Text == "")
                {
                    textbox.BackColor = Color.Red;
                    bRes = false;
                }
                return bRes;
            }
            catch (Exception ex)
            {
                string strCurrentMethodName = System.Reflection.MethodBase.GetCurrentMethod().Name;
                ExceptionLog.Instance.WriteLog(strCurrentMethodName, ex.Message, ex.StackTrace, true);
                return false;
            }

        }
        /// <summary>
        /// The same rule applied to the combo's Text, not its SelectedIndex, so typed text passes
        /// this check.
        /// </summary>
        private bool ValidComboBox(ComboBox comboBox)
        {
            try
            {
                comboBox.BackColor = SystemColors.Window;
                bool bRes = true;
                if (comboBox.Text == "")
                {
                    comboBox.BackColor = Color.Red;
                    bRes = false;
                }
                return bRes;
            }
            catch (Exception ex)
            {
                string strCurrentMethodName = System.Reflection.MethodBase.GetCurrentMethod().Name;
                ExceptionLog.Instance.WriteLog(strCurrentMethodName, ex.Message, ex.StackTrace, true);
                return false;
            }
        }
        private bool ValidAPN()
        {
            try
            {
                bool bCheckAccessName = ValidTextBox(textBox_AccessName);
                bool bCheckPDPType = ValidComboBox(comboBox_PdpType);

                // The non-short-circuit & has both checks already evaluated, so both controls are
                // colored even when the first one fails.
                return (bCheckAccessName & bCheckPDPType);
            }
            catch (Exception ex)
            {
                string strCurrentMethodName = System.Reflection.MethodBase.GetCurrentMethod().Name;
                ExceptionLog.Instance.WriteLog(strCurrentMethodName, ex.Message, ex.StackTrace, true);
                return false;
            }
        }
        /// <summary>
        /// Connect flow on the UI thread: validate, show Waiting, disable the button, pause the
        /// main panel, write the APN settings, power 4G on, and on success wait for fresh NET_IO
        /// status; then re-enable the button and resume the panel. In the worst case the waits add
        /// up to about 25 + 20 + 20 seconds on the UI thread, so DoEvents runs first to paint the
        /// disabled button and the wait cursor.
        /// </summary>
        private void button_Connect_Click(object sender, EventArgs e)
        {
            try
            {
                if(!ValidAPN())
                {
                    return;
                }

                label_ExeStatus.Text = "Waiting";
                button_4G_Connect.Enabled = false;
                FormDataSingleton.Instance.form_Network.UseWaitCursor = true;
                System.Windows.Forms.Application.DoEvents();
                // Paired with ContinueRunning below; the set and power commands are sent while the
                // main panel is paused.
                FormDataSingleton.Instance.form_Main_DockPanel.PauseRunning();

                // The APN write comes before the power-on command, and its result does not decide
                // whether the power-on is sent.
                Set4GConfiguration();

                bool bTurnOn_4G = true;
                if(Connect4G(bTurnOn_4G))
                {
                    // Status is re-read only on success; after a failure the boxes keep their
                    // previous values.
                    GetNETStatus();
                }

                button_4G_Connect.Enabled = true;
                FormDataSingleton.Instance.form_Network.UseWaitCursor = false;
                FormDataSingleton.Instance.form_Main_DockPanel.ContinueRunning();

            }
            catch (Exception ex)
            {
                string strCurrentMethodName = System.Reflection.MethodBase.GetCurrentMethod().Name;
                ExceptionLog.Instance.WriteLog(strCurrentMethodName, ex.Message, ex.StackTrace, true);
            }
        }
        /// <summary>
        /// Disconnect flow: power 4G off, re-read both interfaces whatever the result, and refresh
        /// the via label, which also sets label_ExeStatus to Connected or Disconnected from the 4G
        /// IP.
        /// </summary>
        private void button_4G_Disconnect_Click(object sender, EventArgs e)
        {
            try
            {
                label_ExeStatus.Text = "Waiting";
                button_4G_Disconnect.Enabled = false;
                this.UseWaitCursor = true;
                Application.DoEvents();
                FormDataSingleton.Instance.form_Main_DockPanel.PauseRunning();

                bool bTurnOn_4G = false;
                Connect4G(bTurnOn_4G);
                GetNETStatus();
                UpdateNetworkVia();

                button_4G_Disconnect.Enabled = true;
                this.UseWaitCursor = false;
                FormDataSingleton.Instance.form_Main_DockPanel.ContinueRunning();
            }
            catch (Exception ex)
            {
                string strCurrentMethodName = System.Reflection.MethodBase.GetCurrentMethod().Name;
                ExceptionLog.Instance.WriteLog(strCurrentMethodName, ex.Message, ex.StackTrace, true);
            }
        }
        /// <summary>
        /// Starts the 4GINF read in the background, then sleeps one second on the UI thread before
        /// re-enabling the button. The background read can take about 4 seconds, so the boxes may
        /// fill after the button is enabled again.
        /// </summary>
        private void button_Refresh_Click(object sender, EventArgs e)
        {
            try
            {
                button_Refresh.Enabled = false;
                this.UseWaitCursor = true;
                Application.DoEvents();

                Get4GInterface();
                System.Threading.Thread.Sleep(1000);

                button_Refresh.Enabled = true;
                this.UseWaitCursor = false;
                // Setting the cursor position to itself prompts Windows to update the cursor, so
                // the wait cursor goes away without the mouse moving.
                System.Windows.Forms.Cursor.Position = System.Windows.Forms.Cursor.Position;
            }
            catch (Exception ex)
            {
                string strCurrentMethodName = System.Reflection.MethodBase.GetCurrentMethod().Name;
                ExceptionLog.Instance.WriteLog(strCurrentMethodName, ex.Message, ex.StackTrace, true);
            }
        }
        /// <summary>
        /// Sends a request for each interface and follows each one at once with a pull read, with
        /// no wait between request and read.
        /// </summary>
        private void button_Apply_Click(object sender, EventArgs e)
        {
            try
            {
                runner.Runner_GetData_NET_IO("ethernet");
                Refresh_NET_IO_Ethernet();
                runner.Runner_GetData_NET_IO("4G");
                Refresh_NET_IO_4G();

            }
            catch (Exception ex)
            {
                string strCurrentMethodName = System.Reflection.MethodBase.GetCurrentMethod().Name;
                ExceptionLog.Instance.WriteLog(strCurrentMethodName, ex.Message, ex.StackTrace, true);
            }
        }
        /// <summary>
        /// Ethernet counterpart of the 4G connect flow: pause the main panel, ask for Ethernet on
        /// and 4G off, re-read both interfaces, update the via label, then resume.
        /// </summary>
        private void button_Ethernet_Reconnect_Click(object sender, EventArgs e)
        {
            try
            {
                button_Ethernet_Reconnect.Enabled = false;
                FormDataSingleton.Instance.form_Network.UseWaitCursor = true;
                System.Windows.Forms.Application.DoEvents();
                FormDataSingleton.Instance.form_Main_DockPanel.PauseRunning();

                Reconnect_Ethernet();
                GetNETStatus();
                UpdateNetworkVia();

                button_Ethernet_Reconnect.Enabled = true;
                FormDataSingleton.Instance.form_Network.UseWaitCursor = false;
                FormDataSingleton.Instance.form_Main_DockPanel.ContinueRunning();
            }
            catch (Exception ex)
            {
                string strCurrentMethodName = System.Reflection.MethodBase.GetCurrentMethod().Name;
                ExceptionLog.Instance.WriteLog(strCurrentMethodName, ex.Message, ex.StackTrace, true);
            }
        }
        private void UpdateNetworkVia()
        {
            try
            {
                bool b4G_Connect = false;
                if (m_str4GStatus_IpAddr == "0.0.0.0")
                {
                    b4G_Connect = false;
                }
                else if (m_str4GStatus_IpAddr == null)
                {
                    b4G_Connect = false;
                }
                else
                {
                    b4G_Connect = true;
                }

                bool bEthernet_Connect = false;
                if (m_strEthernetStatus_IpAddr == "0.0.0.0")
                {
                    bEthernet_Connect = false;
                }
                else if (m_strEthernetStatus_IpAddr == null)
                {
                    bEthernet_Connect = false;
                }
                else
                {
                    bEthernet_Connect = true;
                }
                
                // The two booleans are computed before Invoke, and the labels are written on the
                // UI thread; when the caller is already on that thread, Invoke runs the delegate
                // directly.
                this.Invoke(new Action(() =>
                {

                    if (b4G_Connect)
                    {
                        label_NetworkVia.Text = "Network service via: 4G";
                    }
                    else if (!b4G_Connect & bEthernet_Connect)
                    {
                        label_NetworkVia.Text = "Network service via: Ethernet";
                    }
                    else
                    {
                        label_NetworkVia.Text = "Network service via: None";
                    }

                    if (b4G_Connect)
                    {
                        label_ExeStatus.Text = "Connected";
                    }
                    else
                    {
                        label_ExeStatus.Text = "Disconnected";
                    }

                }));
            }
            catch (Exception ex)
            {
                string strCurrentMethodName = System.Reflection.MethodBase.GetCurrentMethod().Name;
                ExceptionLog.Instance.WriteLog(strCurrentMethodName, ex.Message, ex.StackTrace, true);
            }
        }
        #endregion
    }
}
