/*
 * Shows a dockable status panel for the first GPS module: byte counts and rates for up to three
 * input and four output streams, plus version, chip ID and model details. The constructor builds a
 * role-prefixed name table and subscribes to the runner's MON_IO and CFG_ROL events. When the form
 * is first shown, it adds a MON_IO query to the runner and starts a background task that resends
 * CFG_ROL once a second until a reply arrives. Each reply handler copies the payload into string
 * fields, pushes those fields onto the controls through Invoke, and then sets a per-message
 * success flag that the retry loops poll. Closing the form removes the commands, clears a static
 * run flag and unsubscribes the handlers.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;
using WeifenLuo.WinFormsUI.Docking;


namespace IXLELIN
{
    public partial class Form_MonitorStatus : DockContent
    {
        #region ==================== 類別變數 ====================

        /// <summary>
        /// Runner of the first module, captured in InitialForm. It stays null when no module exists
        /// at construction, yet FormClosing, RequestEachCommand and the QueryCommand path call it
        /// directly.
        /// </summary>
        RunnerSpace.Runner runner;

        List<GnssSelection> m_list_GnssSelection = new List<GnssSelection>();
        /// <summary>
        /// Holds a system name with supported, default and enabled flags, the same three columns as
        /// the checkbox grid in the GNSS Selection group.
        /// </summary>
        public struct GnssSelection
        {
            public string GnssName; public bool bSupport; public bool bDefault; public bool bEnabled;
        }

        /// <summary>
        /// Last MON_IO values per input slot, kept as strings so that status words such as Closed
        /// or Waiting can stand in for numbers. Refresh_MON_IO nulls all of them before each parse,
        /// and a null physical name makes UpdateUI_MON_IO show the slot as None with zero counters.
        /// </summary>
        string m_strInput1_PhysicalName;
        string m_strInput1_rxByte;
        string m_strInput1_rxBps;

        string m_strInput2_PhysicalName;
        string m_strInput2_rxByte;
        string m_strInput2_rxBps;

        string m_strInput3_PhysicalName;
        string m_strInput3_rxByte;
        string m_strInput3_rxBps;

        /// <summary>
        /// Output slots follow the same rules as the input slots, but there are four of them and
        /// they hold transmit rather than receive figures.
        /// </summary>
        string m_strOutput1_PhysicalName;
        string m_strOutput1_txByte;
        string m_strOutput1_txBps;

        string m_strOutput2_PhysicalName;
        string m_strOutput2_txByte;
        string m_strOutput2_txBps;

        string m_strOutput3_PhysicalName;
        string m_strOutput3_txByte;
        string m_strOutput3_txBps;

        string m_strOutput4_PhysicalName;
        string m_strOutput4_txByte;
        string m_strOutput4_txBps;

        /// <summary>
        /// Version and identity text copied from MON_VER, MON_SYSVER, SEC_UNIQID and MODEL_GET
        /// replies, then written to the Device Info controls.
        /// </summary>
        string m_strHwVersion;
        string m_strSwVersion;
        /// <summary>
        /// Built by appending lines rather than by assignment; see Refresh_MON_SYSVER for how
        /// repeated replies add up.
        /// </summary>
        string m_strFwVersion;
        string m_strGNSS1Version;
        string m_strGNSS2Version;
        string m_strUniqueChipID;
        string m_strModel;

        /// <summary>
        /// Handshake between reply handlers and retry loops. Each flag is set by its handler on the
        /// thread that raises the runner event, and its loop stops resending once it reads true.
        /// </summary>
        bool m_bGetDataSucceed_MON_IO = false;
        bool m_bGetDataSucceed_MON_VER = false;
        bool m_bGetDataSucceed_MON_SYSVER = false;
        bool m_bGetDataSucceed_SEC_UNIQID = false;
        /// <summary>
        /// Reset to false in RequestEachCommand before the CFG_ROL retry task starts, so an earlier
        /// success does not end the new task before it sends anything.
        /// </summary>
        bool m_bGetDataSucceed_CFG_ROL = false;
        bool m_bGetDataSucceed_MODEL_GET = false;
        
        /// <summary>
        /// Raises Elapsed every 100 ms on a thread-pool thread; OnTimedEvent does nothing, so the
        /// timer has no visible effect.
        /// </summary>
        System.Timers.Timer aTimer;

        #endregion ==================== 類別變數 ====================


        #region ==================== 類別 實體化 ====================

        /// <summary>
        /// 類別預設建構式 實體化
        /// </summary>
        public Form_MonitorStatus()
        {
            // Must run first. The handlers subscribed in InitialForm write to these controls, and
            // a reply arriving before they exist would hit null fields.
            InitializeComponent();
            // Once this returns, replies can arrive on another thread at any time, because the
            // runner events are already subscribed.
            InitialForm();
            SetTimer();
        }

        /// <summary>
        /// Set the Timer interval & start timer.
        /// 
        /// w.r.t C# 5.0 version
        /// </summary>
        private void SetTimer()
        {
            // Create a timer with a 100 millisecond interval.
            aTimer = new System.Timers.Timer(100);

            // Hook up the Elapsed event for the timer.  
            this.aTimer.Elapsed += OnTimedEvent;
            // AutoReset true makes the timer fire repeatedly instead of once.
            aTimer.AutoReset = true;
            // Setting Enabled starts the countdown; the first Elapsed comes about 100 ms later.
            aTimer.Enabled = true;
        }

        /// <summary>
        /// End timer
        /// 
        /// w.r.t C# 5.0 version
        /// </summary>
        private void EndTimer()
        {
            // Detaches the handler and then stops the timer; with AutoReset false and Enabled
            // false it stays idle until re-enabled.
            this.aTimer.Elapsed -= OnTimedEvent;
            aTimer.AutoReset = false;
            aTimer.Enabled = false;
        }

        /// <summary>
        /// Inherits Timer only to fullfill the framework.
        /// 
        /// w.r.t C# 5.0 version
        /// </summary>
        private void OnTimedEvent(Object source, System.Timers.ElapsedEventArgs e)
        {

        }

        /// <summary>
        /// 初始化 Form_MonitorStatus
        /// </summary>
        public void InitialForm()
        {
            // Any exception is logged and the remaining setup is skipped. This includes a
            // duplicate key thrown when the name table is built a second time on the same
            // instance.
            try
            {
                // The name table is filled before the events are subscribed, so the first MON_IO
                // reply can already translate physical names.
                InitialPhysicalToGuiName();

                // bRunTask is static, so setting it here re-arms QueryCommand for every instance,
                // even after another instance cleared it while closing.
                bRunTask = true;
                // Subscribe to the Runner's MON_IO and CFG_ROL events
                if (GPSmodule.Instance.module.Count > 0)
                {
                    // Only module index 0 is monitored. With no module, the runner field stays
                    // null and no handler is attached.
                    runner = GPSmodule.Instance.module[0].runner;
                    // These += subscriptions are undone with -= in FormClosing. Calling
                    // InitialForm twice would attach each handler twice and process every reply
                    // twice.
                    GPSmodule.Instance.module[0].runner.runner_MON_IO_EventArgs += new EventHandler<RunnerSpace.Runner.Runner_MON_IO_EventArgs>(GUI_MON_IO_DataRecieved);
                    GPSmodule.Instance.module[0].runner.runner_CFG_ROL_EventArgs += new EventHandler<RunnerSpace.Runner.Runner_CFG_ROL_EventArgs>(GUI_CFG_ROL_DataRecieved);
                }
            }
            catch (Exception er)
            {
                string strFunctionName = System.Reflection.MethodBase.GetCurrentMethod().Name;
                ExceptionLog.Instance.WriteLog(strFunctionName, er.Message, er.StackTrace, true);
            }
        }

        /// <summary>
        /// Requests start only once the form is visible, so the window handle exists by the time
        /// reply handlers call Invoke on it.
        /// </summary>
        private void Form_MonitorStatus_Shown(object sender, EventArgs e)
        {
            try
            {
                RequestEachCommand();
            }
            catch (Exception er)
            {
                string strFunctionName = System.Reflection.MethodBase.GetCurrentMethod().Name;
                ExceptionLog.Instance.WriteLog(strFunctionName, er.Message, er.StackTrace, true);
            }
        }

        #endregion ==================== 類別 實體化 ====================

        /// <summary>
        /// Static run flag shared by all instances of the form. QueryCommand loops while it is true
        /// and FormClosing clears it.
        /// </summary>
        private static bool bRunTask = true;
        /// <summary>
        /// Tasks started by RequestEachCommand. Each one ends by itself after at most ten
        /// one-second tries.
        /// </summary>
        public List<Task> m_list_Task = new List<Task>();

        #region ==================== 類別 解構式 ====================

        /// <summary>
        /// Teardown order: tell the main dock panel this panel is closing, withdraw this form's
        /// commands from the runner, stop the polling loop, then unsubscribe so later replies no
        /// longer reach this form's controls.
        /// </summary>
        private void Form_MonitorStatus_FormClosing(object sender, FormClosingEventArgs e)
        {
            try
            {
                FormDataSingleton.Instance.form_Main_DockPanel.ButtonUI_Close_MonitorStatus();
                // Withdraws the MON_IO and CFG_ROL commands from the shared runner so it stops
                // producing replies for this panel.
                runner.RemoveCmd_MON_IO();
                runner.RemoveCmd_CFG_ROL();
                // Ends the QueryCommand loop after its current sleep, which can last up to five
                // seconds. The QueryCmd_ retry loops do not read this flag and finish their own
                // ten tries.
                bRunTask = false;

                if (GPSmodule.Instance.module.Count > 0)
                {
                    // Removing by method group works because delegates compare equal when target
                    // and method match, so this detaches exactly what InitialForm attached.
                    GPSmodule.Instance.module[0].runner.runner_MON_IO_EventArgs -= GUI_MON_IO_DataRecieved;
                    GPSmodule.Instance.module[0].runner.runner_CFG_ROL_EventArgs -= GUI_CFG_ROL_DataRecieved;
                }

            }
            catch (Exception er)
            {
                string strFunctionName = System.Reflection.MethodBase.GetCurrentMethod().Name;
                ExceptionLog.Instance.WriteLog(strFunctionName, er.Message, er.StackTrace, true);
            }
        }

        /// <summary>
        /// Closes the shared loading form on this form's UI thread. Invoke blocks the calling
        /// thread until the close has run.
        /// </summary>
        private void CloseLoadingForm()
        {
            try
            {
                this.Invoke((Action)(() =>
                {
                    FormDataSingleton.Instance.form_Loading_MonitorStatus.Close();
                }));
            }
            catch (Exception er)
            {
                string strFunctionName = System.Reflection.MethodBase.GetCurrentMethod().Name;
                ExceptionLog.Instance.WriteLog(strFunctionName, er.Message, er.StackTrace, true);
            }
        }

        /// <summary>
        /// Requests the role first only when none is stored yet, then runs QueryCommand on a
        /// thread-pool thread so its long sleeps never block the caller.
        /// </summary>
        private void RequestCommand()
        {
            try
            {
                // A null role means no CFG_ROL reply has been stored. PhysicalNameMapping needs
                // the role to choose the name prefix.
                if (BCValue.Instance.m_strRole == null)
                {
                    runner.RUN_CFG_ROL_Get_All_Status();
                }                

                Task.Run(() =>
                {
                    QueryCommand();
                });                
            }
            catch (Exception er)
            {
                string strFunctionName = System.Reflection.MethodBase.GetCurrentMethod().Name;
                ExceptionLog.Instance.WriteLog(strFunctionName, er.Message, er.StackTrace, true);
            }
        }

        /// <summary>
        /// Polling loop. On every pass it resends each query whose reply has not yet arrived, then
        /// sleeps longer the more requests it just sent.
        /// </summary>
        private void QueryCommand()
        {
            try
            {
                int nCount = 0;
         
                bool bLoadingReady = false;
                // MON_IO is added once before the loop, not resent on each pass.
                runner.AddCmd_Query_MON_IO();
                while (bRunTask)
                {
                    // Base wait of one second, plus one second for each request sent in this pass.
                    // With all four queries outstanding the pass sleeps 1000 + 4 × 1000 = 5000 ms;
                    // once all have answered it sleeps 1000 ms.
                    int nWaitTime = 1000;

                    if(!m_bGetDataSucceed_CFG_ROL)
                    {
                        runner.RUN_CFG_ROL_Get_All_Status();
                        nWaitTime += 1000;
                    }
                    
                    if(!m_bGetDataSucceed_MON_VER)
                    {
                        runner.RUN_MON_VER();
                        nWaitTime += 1000;
                    }                    

                    if(!m_bGetDataSucceed_MON_SYSVER)
                    {
                        runner.RUN_MON_SYSVER();
                        nWaitTime += 1000;
                    }                    

                    if(!m_bGetDataSucceed_SEC_UNIQID)
                    {
                        runner.RUN_SEC_UNIQID();
                        nWaitTime += 1000;
                    }


                    // Becomes true once MON_IO, MON_VER, MON_SYSVER, SEC_UNIQID and CFG_ROL have
                    // all answered. MODEL_GET is not part of this check.
                    if (!bLoadingReady)
                    {
                        if (m_bGetDataSucceed_MON_IO &&                       
                        m_bGetDataSucceed_MON_VER &&
                        m_bGetDataSucceed_MON_SYSVER &&
                        m_bGetDataSucceed_SEC_UNIQID &&
                        m_bGetDataSucceed_CFG_ROL)
                        {
                            bLoadingReady = true;
                        }
                    }                                        

                    Thread.Sleep(nWaitTime);
                    // After more than 60 passes, which is at least 61 seconds, loading counts as
                    // ready even if some replies never came. The loop itself keeps running until
                    // bRunTask is cleared.
                    nCount++;
                    if(nCount > 60)
                    {
                        bLoadingReady = true;
                    }
                }
            }
            catch (Exception er)
            {
                string strFunctionName = System.Reflection.MethodBase.GetCurrentMethod().Name;
                ExceptionLog.Instance.WriteLog(strFunctionName, er.Message, er.StackTrace, true);
            }
        }

        /// <summary>
        /// Adds the MON_IO query and starts the CFG_ROL retry task. The flag is reset first so the
        /// task sends at least one request instead of returning at once on an earlier success.
        /// </summary>
        private void RequestEachCommand()
        {
            try
            {                
                runner.AddCmd_Query_MON_IO();                
                m_bGetDataSucceed_CFG_ROL = false;
                m_list_Task.Add (Task.Run(() =>
                {
                    QueryCmd_CFG_ROL();
                }));
            }
            catch (Exception er)
            {
                string strFunctionName = System.Reflection.MethodBase.GetCurrentMethod().Name;
                ExceptionLog.Instance.WriteLog(strFunctionName, er.Message, er.StackTrace, true);
            }
        }

        /// <summary>
        /// Resends CFG_ROL up to ten times, one second apart, and stops when
        /// GUI_CFG_ROL_DataRecieved sets the flag. The flag is checked before each send. For
        /// example, if a reply lands during the third sleep, the fourth check returns and no fourth
        /// request goes out. With no reply at all, it returns silently after about ten seconds.
        /// </summary>
        private void QueryCmd_CFG_ROL()
        {            
            int nThreshold = 10;
            for (int i = 0; i < nThreshold; i++)
            {
                if(m_bGetDataSucceed_CFG_ROL)
                {
                    return;
                }
                else
                {
                    int nWaitTime = 1000;
                    // The module list is read again on every pass instead of using the stored
                    // runner, so a pass with no module only sleeps.
                    if (GPSmodule.Instance.module.Count > 0)
                    {
                        GPSmodule.Instance.module[0].runner.RUN_CFG_ROL();
                    }

                    Thread.Sleep(nWaitTime);
                }                
            }            
        }

        /// <summary>
        /// Same ten-try, one-second retry loop as QueryCmd_CFG_ROL, here for SEC_UNIQID. It ends as
        /// soon as GUI_SEC_UNIQID_DataRecieved sets its flag.
        /// </summary>
        private void QueryCmd_SEC_UNIQID()
        {
            int nThreshold = 10;
            for (int i = 0; i < nThreshold; i++)
            {
                if (m_bGetDataSucceed_SEC_UNIQID)
                {
                    return;
                }
                else
                {
                    int nWaitTime = 1000;
                    if (GPSmodule.Instance.module.Count > 0)
                    {
                        GPSmodule.Instance.module[0].runner.RUN_SEC_UNIQID();
                    }

                    Thread.Sleep(nWaitTime);
                }

            }
        }

        /// <summary>
        /// Same ten-try retry loop, for MON_SYSVER. It ends once GUI_MON_SYSVER_DataRecieved sets
        /// its flag.
        /// </summary>
        private void QueryCmd_MON_SYSVER()
        {
            int nThreshold = 10;
            for (int i = 0; i < nThreshold; i++)
            {
                if (m_bGetDataSucceed_MON_SYSVER)
                {
                    return;
                }
                else
                {
                    int nWaitTime = 1000;
                    if (GPSmodule.Instance.module.Count > 0)
                    {
                        GPSmodule.Instance.module[0].runner.RUN_MON_SYSVER();
                    }

                    Thread.Sleep(nWaitTime);
                }
            }
        }

        /// <summary>
        /// Same ten-try retry loop, for MON_VER. It ends once GUI_MON_VER_DataRecieved sets its
        /// flag.
        /// </summary>
        private void QueryCmd_MON_VER()
        {
            int nThreshold = 10;
            for (int i = 0; i < nThreshold; i++)
            {
                if (m_bGetDataSucceed_MON_VER)
                {
                    return;
                }
                else
                {
                    int nWaitTime = 1000;
                    if (GPSmodule.Instance.module.Count > 0)
                    {
                        GPSmodule.Instance.module[0].runner.RUN_MON_VER();
                    }

                    Thread.Sleep(nWaitTime);
                }

            }
        }

        /// <summary>
        /// Same ten-try retry loop, for MODEL_GET. It ends once GUI_MODEL_GET_DataRecieved sets its
        /// flag.
        /// </summary>
        private void QueryCmd_MODEL_GET()
        {
            int nThreshold = 10;
            for (int i = 0; i < nThreshold; i++)
            {
                if (m_bGetDataSucceed_MODEL_GET)
                {
                    return;
                }
                else
                {
                    int nWaitTime = 1000;
                    if (GPSmodule.Instance.module.Count > 0)
                    {
                        GPSmodule.Instance.module[0].runner.RUN_MODEL_GET();
                    }

                    Thread.Sleep(nWaitTime);
                }

            }
        }

        #endregion ==================== 類別 解構式 ====================


        #region ==================== CFG_ROL 函數 ====================

        /// <summary>
        /// Store the role once a MsgID.CFG_ROL response is received
        /// </summary>
        public void GUI_CFG_ROL_DataRecieved(object sender, RunnerSpace.Runner.Runner_CFG_ROL_EventArgs e)
        {
            try
            {
                Refresh_CFG_ROL(e.m_data);
                // Set after Refresh_CFG_ROL returns, whatever its return value, so any reply that
                // reaches this point stops the retry loop.
                m_bGetDataSucceed_CFG_ROL = true;
            }
            catch (Exception er)
            {
                string strFunctionName = System.Reflection.MethodBase.GetCurrentMethod().Name;
                ExceptionLog.Instance.WriteLog(strFunctionName, er.Message, er.StackTrace, true);
            }
        }

        /// <summary>
        /// Refresh data from MsgID.CFG_ROL.
        /// </summary>
        private bool Refresh_CFG_ROL(RunnerSpace.Runner.Data_CFG_ROL data)
        {
            try
            {
                // The role goes into the shared BCValue singleton rather than into this form, so
                // the next MON_IO display uses it. PhysicalNameMapping recognises "0", "1" and
                // "2".
                BCValue.Instance.m_strRole = data.payloadData.role.Value;                
                return true;
            }
            catch (Exception er)
            {
                string strFunctionName = System.Reflection.MethodBase.GetCurrentMethod().Name;
                ExceptionLog.Instance.WriteLog(strFunctionName, er.Message, er.StackTrace, true);
                return false;
            }
        }

        #endregion  ==================== CFG_ROL 函數 ====================

        #region ==================== MODEL_GET 函數 ====================
        public void GUI_MODEL_GET_DataRecieved(object sender, RunnerSpace.Runner.Runner_MODEL_GET_EventArgs e)
        {
            try
            {
                // Parse first, then display, then flag. A polling loop that sees the flag can rely
                // on the text box already holding the model.
                Refresh_MODEL_GET(e.m_data);
                UpdateUI_MODEL_GET();
                m_bGetDataSucceed_MODEL_GET = true;
            }
            catch (Exception er)
            {
                string strFunctionName = System.Reflection.MethodBase.GetCurrentMethod().Name;
                ExceptionLog.Instance.WriteLog(strFunctionName, er.Message, er.StackTrace, true);
            }
        }

        private bool Refresh_MODEL_GET(RunnerSpace.Runner.Data_MODEL_GET data)
        {
            try
            {
                // Throws if the payload lacks a model value; the catch logs it, returns false, and
                // leaves the previous model string in place.
                m_strModel = data.payloadData.model.Value;
                return true;
            }
            catch (Exception er)
            {
                string strFunctionName = System.Reflection.MethodBase.GetCurrentMethod().Name;
                ExceptionLog.Instance.WriteLog(strFunctionName, er.Message, er.StackTrace, true);
                return false;
            }
        }

        private void UpdateUI_MODEL_GET()
        {
            try
            {
                // Runs the assignment on the UI thread, because the reply arrives on the runner's
                // thread and WinForms controls may only be changed by the thread that owns them.
                this.Invoke((Action)(() =>
                {
                    textBox_Model.Text = m_strModel;
                }));
            }
            catch (Exception er)
            {
                string strFunctionName = System.Reflection.MethodBase.GetCurrentMethod().Name;
                ExceptionLog.Instance.WriteLog(strFunctionName, er.Message, er.StackTrace, true);
            }
        }

        #endregion  ==================== MODEL_GET 函數 ====================

        #region ==================== MON_VER 函數 ====================

        /// <summary>
        /// Update UI once a MsgID.MON_VER response is received
        /// </summary>
        public void GUI_MON_VER_DataRecieved(object sender, RunnerSpace.Runner.Runner_MON_VER_EventArgs e)
        {
            try
            {
                // Same order as the other handlers: store the fields, push them to the controls
                // through Invoke, then mark MON_VER as received.
                Refresh_MON_VER(e.m_data);
                UpdateUI_MON_VER();
                m_bGetDataSucceed_MON_VER = true;
            }
            catch (Exception er)
            {
                string strFunctionName = System.Reflection.MethodBase.GetCurrentMethod().Name;
                ExceptionLog.Instance.WriteLog(strFunctionName, er.Message, er.StackTrace, true);
            }
        }

        /// <summary>
        /// Refresh data from MsgID.MON_VER.
        /// </summary>
        private bool Refresh_MON_VER(RunnerSpace.Runner.Data_MON_VER data)
        {
            try
            {
                // Software and hardware versions are taken as given. The GNSS module versions come
                // out of the extension strings below.
                m_strSwVersion = data.payloadData.swVersion.Value;
                m_strHwVersion = data.payloadData.hwVersion.Value;                

                // Both GNSS versions default to None, so a reply without the tagged extensions
                // replaces any older text instead of keeping it.
                m_strGNSS1Version = "None";
                m_strGNSS2Version = "None";
                foreach (string stdStr in data.payloadData.list_extension)
                {                    
                    // Each tag is searched for separately in every extension string, and the value
                    // is everything after the six-character tag to the end of that string. For
                    // example, "x GNSS1:ABC" gives ABC. If one string carries both tags, GNSS1
                    // also takes the GNSS2 part. When several strings carry the same tag, the last
                    // one wins.
                    int nIndex = stdStr.IndexOf("GNSS1:");
                    if (nIndex >= 0)
                    {
                        string strGNSS1 = stdStr.Substring(nIndex + 6);
                        m_strGNSS1Version = strGNSS1;
                    }
                    int nIndex2 = stdStr.IndexOf("GNSS2:");
                    if (nIndex2 >= 0)
                    {
                        string strGNSS2 = stdStr.Substring(nIndex2 + 6);
                        m_strGNSS2Version = strGNSS2;
                    }
                }
                                
                return true;
            }
            catch (Exception er)
            {
                string strFunctionName = System.Reflection.MethodBase.GetCurrentMethod().Name;
                ExceptionLog.Instance.WriteLog(strFunctionName, er.Message, er.StackTrace, true);
                return false;
            }
        }

        private void UpdateUI_MON_VER()
        {
            try
            {
                this.Invoke((Action)(() =>
                {
                    // All four boxes are set in one Invoke, so the Device Info group never shows a
                    // mix of old and new versions.
                    textBox_SW.Text = m_strSwVersion;
                    textBox_HW.Text = m_strHwVersion;

                    textBox_GNSS1_FW.Text = m_strGNSS1Version;
                    textBox_GNSS2_FW.Text = m_strGNSS2Version;
                }));
            }
            catch (Exception er)
            {
                string strFunctionName = System.Reflection.MethodBase.GetCurrentMethod().Name;
                ExceptionLog.Instance.WriteLog(strFunctionName, er.Message, er.StackTrace, true);
            }
        }

        #endregion  ==================== MON_VER 函數 ====================


        #region ==================== MON_SYSVER 函數 ====================

        /// <summary>
        /// Update UI once a MsgID.MON_SYSVER response is received
        /// </summary>
        public void GUI_MON_SYSVER_DataRecieved(object sender, RunnerSpace.Runner.Runner_MON_SYSVER_EventArgs e)
        {
            // This handler has no try/catch, unlike the others. An exception here goes back to the
            // code that raised the runner event, and the flag stays false.
            Refresh_MON_SYSVER(e.m_data);
            UpdateUI_MON_SYSVER();
            m_bGetDataSucceed_MON_SYSVER = true;
        }

        /// <summary>
        /// Refresh data from MsgID.MON_SYSVER.
        /// </summary>
        private bool Refresh_MON_SYSVER(RunnerSpace.Runner.Data_MON_SYSVER data)
        {
            // The field is not cleared before the loop, so every reply appends its lines after the
            // text already held. Concatenating onto the initial null acts as an empty string, so
            // the first reply starts without a leading gap.
            foreach (string stdStr in data.payloadData.list_extension)
            {
                m_strFwVersion = m_strFwVersion + stdStr + Environment.NewLine;
            }
            return true;
        }

        private void UpdateUI_MON_SYSVER()
        {
            try
            {
                // Replaces the whole text box with the accumulated multi-line firmware text.
                this.Invoke((Action)(() =>
                {                    
                    textBox_FW.Text = m_strFwVersion;
                }));
            }
            catch (System.InvalidOperationException)
            {
                // Invoke throws InvalidOperationException when the form has no window handle. That
                // case is written to the console, and any other exception type propagates.
                Console.WriteLine("System.InvalidOperationException");
            }
        }
                
        #endregion  ==================== MON_SYSVER 函數 ====================

        #region ==================== MON_IO 函數 ====================

        /// <summary>
        /// Update UI once a MsgID.MON_IO response is received
        /// </summary>
        public void GUI_MON_IO_DataRecieved(object sender, RunnerSpace.Runner.Runner_MON_IO_EventArgs e)
        {
            try
            {
                // Parse first and then display, so UpdateUI_MON_IO reads a complete set of slot
                // fields built from this reply.
                Refresh_MON_IO(e.m_data);
                UpdateUI_MON_IO();
                m_bGetDataSucceed_MON_IO = true;
            }
            catch (Exception er)
            {
                string strFunctionName = System.Reflection.MethodBase.GetCurrentMethod().Name;
                ExceptionLog.Instance.WriteLog(strFunctionName, er.Message, er.StackTrace, true);
            }
        }

        /// <summary>
        /// Refresh data from MsgID.MON_IO.
        /// </summary>
        private bool Refresh_MON_IO(RunnerSpace.Runner.Data_MON_IO data)
        {
            try
            {
                // Every slot is nulled first, so a stream that is missing from this reply shows
                // None instead of old counters.
                m_strInput1_rxByte = null;
                m_strInput1_rxBps = null;
                m_strInput1_PhysicalName = null;

                m_strInput2_rxByte = null;
                m_strInput2_rxBps = null;
                m_strInput2_PhysicalName = null;


                m_strInput3_rxByte = null;
                m_strInput3_rxBps = null;
                m_strInput3_PhysicalName = null;


                m_strOutput1_txByte = null;
                m_strOutput1_txBps = null;
                m_strOutput1_PhysicalName = null;

                m_strOutput2_txByte = null;
                m_strOutput2_txBps = null;
                m_strOutput2_PhysicalName = null;


                m_strOutput3_txByte = null;
                m_strOutput3_txBps = null;
                m_strOutput3_PhysicalName = null;

                m_strOutput4_txByte = null;
                m_strOutput4_txBps = null;
                m_strOutput4_PhysicalName = null;

                // Separate counters fill the slots in reply order: the first input entry goes to
                // Input1, the second to Input2, and so on. A fourth input or fifth output entry
                // matches no branch and is dropped.
                int nInputCounter = 0;
                int nOutputCounter = 0;
                for (int i = 0; i < data.payloadData.list_MonIoData.Count; i++)
                {
                    // strname is split on spaces. The first word picks input or output, and the
                    // second word is the physical name; for example, "output NETWORK-1" gives
                    // direction output and name NETWORK-1. A one-word name makes strArray[1]
                    // throw, and the catch logs it and returns false with only the earlier slots
                    // filled.
                    string[] strArray = data.payloadData.list_MonIoData[i].strname.Value.Split(' ');
                    if (strArray[0] == "input")
                    {
                        if (nInputCounter == 0)
                        {
                            m_strInput1_PhysicalName = strArray[1];
                            // A network stream reports a status code. "0" shows Closed in both
                            // boxes, "1" shows Waiting, and any other value shows the byte and
                            // rate counters. Non-network streams always show the counters.
                            if (strArray[1].IndexOf("NETWORK") != -1)
                            {
                                if (data.payloadData.list_MonIoData[i].net_status.Value == "0")
                                {
                                    m_strInput1_rxByte = "Closed";
                                    m_strInput1_rxBps = "Closed";
                                }
                                else if (data.payloadData.list_MonIoData[i].net_status.Value == "1")
                                {
                                    m_strInput1_rxByte = "Waiting";
                                    m_strInput1_rxBps = "Waiting";
                                }
                                else
                                {
                                    m_strInput1_rxByte = data.payloadData.list_MonIoData[i].rxBytes.Value;
                                    m_strInput1_rxBps = data.payloadData.list_MonIoData[i].rxBps.Value;
                                }
                            }
                            else
                            {
                                m_strInput1_rxByte = data.payloadData.list_MonIoData[i].rxBytes.Value;
                                m_strInput1_rxBps = data.payloadData.list_MonIoData[i].rxBps.Value;
                            }

                            nInputCounter++;
                        }
                        else if (nInputCounter == 1)
                        {
                            // Second input entry; same status handling as Input1.
                            m_strInput2_PhysicalName = strArray[1];
                            if (strArray[1].IndexOf("NETWORK") != -1)
                            {
                                if (data.payloadData.list_MonIoData[i].net_status.Value == "0")
                                {
                                    m_strInput2_rxByte = "Closed";
                                    m_strInput2_rxBps = "Closed";
                                }
                                else if (data.payloadData.list_MonIoData[i].net_status.Value == "1")
                                {
                                    m_strInput2_rxByte = "Waiting";
                                    m_strInput2_rxBps = "Waiting";
                                }
                                else
                                {
                                    m_strInput2_rxByte = data.payloadData.list_MonIoData[i].rxBytes.Value;
                                    m_strInput2_rxBps = data.payloadData.list_MonIoData[i].rxBps.Value;
                                }
                            }
                            else
                            {
                                m_strInput2_rxByte = data.payloadData.list_MonIoData[i].rxBytes.Value;
                                m_strInput2_rxBps = data.payloadData.list_MonIoData[i].rxBps.Value;
                            }

                            nInputCounter++;
                        }
                        else if (nInputCounter == 2)
                        {
                            // Third input entry; same status handling as Input1. Any input entries
                            // after this one are ignored.
                            m_strInput3_PhysicalName = strArray[1];
                            if (strArray[1].IndexOf("NETWORK") != -1)
                            {
                                if (data.payloadData.list_MonIoData[i].net_status.Value == "0")
                                {
                                    m_strInput3_rxByte = "Closed";
                                    m_strInput3_rxBps = "Closed";
                                }
                                else if (data.payloadData.list_MonIoData[i].net_status.Value == "1")
                                {
                                    m_strInput3_rxByte = "Waiting";
                                    m_strInput3_rxBps = "Waiting";
                                }
                                else
                                {
                                    m_strInput3_rxByte = data.payloadData.list_MonIoData[i].rxBytes.Value;
                                    m_strInput3_rxBps = data.payloadData.list_MonIoData[i].rxBps.Value;
                                }
                            }
                            else
                            {
                                m_strInput3_rxByte = data.payloadData.list_MonIoData[i].rxBytes.Value;
                                m_strInput3_rxBps = data.payloadData.list_MonIoData[i].rxBps.Value;
                            }

                            nInputCounter++;
                        }

                    }
                    else if (strArray[0] == "output")
                    {
                        // Output entries read txBytes and txBps instead of the rx fields;
                        // otherwise they follow the input logic, including the Closed and Waiting
                        // status words.
                        if (nOutputCounter == 0)
                        {
                            m_strOutput1_PhysicalName = strArray[1];
                            if (strArray[1].IndexOf("NETWORK") != -1)
                            {
                                if (data.payloadData.list_MonIoData[i].net_status.Value == "0")
                                {
                                    m_strOutput1_txByte = "Closed";
                                    m_strOutput1_txBps = "Closed";
                                }
                                else if (data.payloadData.list_MonIoData[i].net_status.Value == "1")
                                {
                                    m_strOutput1_txByte = "Waiting";
                                    m_strOutput1_txBps = "Waiting";
                                }
                                else
                                {
                                    m_strOutput1_txByte = data.payloadData.list_MonIoData[i].txBytes.Value;
                                    m_strOutput1_txBps = data.payloadData.list_MonIoData[i].txBps.Value;
                                }
                            }
                            else
                            {
                                m_strOutput1_txByte = data.payloadData.list_MonIoData[i].txBytes.Value;
                                m_strOutput1_txBps = data.payloadData.list_MonIoData[i].txBps.Value;
                            }


                            nOutputCounter++;
                        }
                        else if (nOutputCounter == 1)
                        {
                            // Second output entry; same handling as Output1.
                            m_strOutput2_PhysicalName = strArray[1];
                            if (strArray[1].IndexOf("NETWORK") != -1)
                            {
                                if (data.payloadData.list_MonIoData[i].net_status.Value == "0")
                                {
                                    m_strOutput2_txByte = "Closed";
                                    m_strOutput2_txBps = "Closed";
                                }
                                else if (data.payloadData.list_MonIoData[i].net_status.Value == "1")
                                {
                                    m_strOutput2_txByte = "Waiting";
                                    m_strOutput2_txBps = "Waiting";
                                }
                                else
                                {
                                    m_strOutput2_txByte = data.payloadData.list_MonIoData[i].txBytes.Value;
                                    m_strOutput2_txBps = data.payloadData.list_MonIoData[i].txBps.Value;
                                }
                            }
                            else
                            {
                                m_strOutput2_txByte = data.payloadData.list_MonIoData[i].txBytes.Value;
                                m_strOutput2_txBps = data.payloadData.list_MonIoData[i].txBps.Value;
                            }



                            nOutputCounter++;
                        }
                        else if (nOutputCounter == 2)
                        {
                            // Third output entry; same handling as Output1.
                            m_strOutput3_PhysicalName = strArray[1];
                            if (strArray[1].IndexOf("NETWORK") != -1)
                            {
                                if (data.payloadData.list_MonIoData[i].net_status.Value == "0")
                                {
                                    m_strOutput3_txByte = "Closed";
                                    m_strOutput3_txBps = "Closed";
                                }
                                else if (data.payloadData.list_MonIoData[i].net_status.Value == "1")
                                {
                                    m_strOutput3_txByte = "Waiting";
                                    m_strOutput3_txBps = "Waiting";
                                }
                                else
                                {
                                    m_strOutput3_txByte = data.payloadData.list_MonIoData[i].txBytes.Value;
                                    m_strOutput3_txBps = data.payloadData.list_MonIoData[i].txBps.Value;
                                }
                            }
                            else
                            {
                                m_strOutput3_txByte = data.payloadData.list_MonIoData[i].txBytes.Value;
                                m_strOutput3_txBps = data.payloadData.list_MonIoData[i].txBps.Value;
                            }


                            nOutputCounter++;
                        }
                        else if (nOutputCounter == 3)
                        {
                            // Fourth and last output slot. Any later output entries are ignored.
                            m_strOutput4_PhysicalName = strArray[1];
                            if (strArray[1].IndexOf("NETWORK") != -1)
                            {
                                if (data.payloadData.list_MonIoData[i].net_status.Value == "0")
                                {
                                    m_strOutput4_txByte = "Closed";
                                    m_strOutput4_txBps = "Closed";
                                }
                                else if (data.payloadData.list_MonIoData[i].net_status.Value == "1")
                                {
                                    m_strOutput4_txByte = "Waiting";
                                    m_strOutput4_txBps = "Waiting";
                                }
                                else
                                {
                                    m_strOutput4_txByte = data.payloadData.list_MonIoData[i].txBytes.Value;
                                    m_strOutput4_txBps = data.payloadData.list_MonIoData[i].txBps.Value;
                                }
                            }
                            else
                            {
                                m_strOutput4_txByte = data.payloadData.list_MonIoData[i].txBytes.Value;
                                m_strOutput4_txBps = data.payloadData.list_MonIoData[i].txBps.Value;
                            }


                            nOutputCounter++;
                        }
                    }                    
                }

                return true;
            }
            catch (Exception er)
            {
                string strFunctionName = System.Reflection.MethodBase.GetCurrentMethod().Name;
                ExceptionLog.Instance.WriteLog(strFunctionName, er.Message, er.StackTrace, true);
                return false;
            }
        }

        /// <summary>
        /// Writes all seven slots in one pass on the UI thread. A null physical name shows None
        /// with zero counters; otherwise the name is translated through PhysicalNameMapping for the
        /// current role.
        /// </summary>
        private void UpdateUI_MON_IO()
        {
            try
            {
                this.Invoke((Action)(() =>
                {
                    // Shared out variable, reassigned for each slot before it is used.
                    string strGuiMapPhysicalName;

                    if (m_strInput1_PhysicalName == null)
                    {
                        label_Input1_PhysicalName.Text = "None";
                        textBox_Input1_RxBytes.Text = "0";
                        textBox_Input1_rxBps.Text = "0";
                    }
                    else
                    {
                        // The role is read at display time, so labels change on the next MON_IO
                        // reply after a CFG_ROL reply updates BCValue.
                        PhysicalNameMapping(BCValue.Instance.m_strRole, m_strInput1_PhysicalName, out strGuiMapPhysicalName);
                        label_Input1_PhysicalName.Text = strGuiMapPhysicalName;
                        textBox_Input1_RxBytes.Text = m_strInput1_rxByte;
                        textBox_Input1_rxBps.Text = m_strInput1_rxBps;
                    }

                    if (m_strInput2_PhysicalName == null)
                    {
                        label_Input2_PhysicalName.Text = "None";
                        textBox_Input2_RxBytes.Text = "0";
                        textBox_Input2_rxBps.Text = "0";
                    }
                    else
                    {
                        PhysicalNameMapping(BCValue.Instance.m_strRole, m_strInput2_PhysicalName, out strGuiMapPhysicalName);
                        label_Input2_PhysicalName.Text = strGuiMapPhysicalName;
                        textBox_Input2_RxBytes.Text = m_strInput2_rxByte;
                        textBox_Input2_rxBps.Text = m_strInput2_rxBps;
                    }

                    if (m_strInput3_PhysicalName == null)
                    {
                        label_Input3_PhysicalName.Text = "None";
                        textBox_Input3_RxBytes.Text = "0";
                        textBox_Input3_rxBps.Text = "0";
                    }
                    else
                    {
                        PhysicalNameMapping(BCValue.Instance.m_strRole, m_strInput3_PhysicalName, out strGuiMapPhysicalName);
                        label_Input3_PhysicalName.Text = strGuiMapPhysicalName;
                        textBox_Input3_RxBytes.Text = m_strInput3_rxByte;
                        textBox_Input3_rxBps.Text = m_strInput3_rxBps;
                    }
                    
                    if(m_strOutput1_PhysicalName == null)
                    {
                        label_Output1_PhysicalName.Text = "None";
                        textBox_Output1_TxBytes.Text = "0";
                        textBox_Output1_txBps.Text = "0";
                    }
                    else
                    {
                        PhysicalNameMapping(BCValue.Instance.m_strRole, m_strOutput1_PhysicalName, out strGuiMapPhysicalName);
                        label_Output1_PhysicalName.Text = strGuiMapPhysicalName;
                        textBox_Output1_TxBytes.Text = m_strOutput1_txByte;
                        textBox_Output1_txBps.Text = m_strOutput1_txBps;
                    }
                    
                    if(m_strOutput2_PhysicalName == null)
                    {
                        label_Output2_PhysicalName.Text = "None";
                        textBox_Output2_TxBytes.Text = "0";
                        textBox_Output2_txBps.Text = "0";
                    }
                    else
                    {
                        PhysicalNameMapping(BCValue.Instance.m_strRole, m_strOutput2_PhysicalName, out strGuiMapPhysicalName);
                        label_Output2_PhysicalName.Text = strGuiMapPhysicalName;
                        textBox_Output2_TxBytes.Text = m_strOutput2_txByte;
                        textBox_Output2_txBps.Text = m_strOutput2_txBps;
                    }
                    
                    if (m_strOutput3_PhysicalName == null)
                    {
                        label_Output3_PhysicalName.Text = "None";
                        textBox_Output3_TxBytes.Text = "0";
                        textBox_Output3_txBps.Text = "0";
                    }
                    else
                    {
                        PhysicalNameMapping(BCValue.Instance.m_strRole, m_strOutput3_PhysicalName, out strGuiMapPhysicalName);
                        label_Output3_PhysicalName.Text = strGuiMapPhysicalName;
                        textBox_Output3_TxBytes.Text = m_strOutput3_txByte;
                        textBox_Output3_txBps.Text = m_strOutput3_txBps;
                    }
                    
                    if (m_strOutput4_PhysicalName == null)
                    {
                        label_Output4_PhysicalName.Text = "None";
                        textBox_Output4_TxBytes.Text = "0";
                        textBox_Output4_txBps.Text = "0";
                    }
                    else
                    {
                        PhysicalNameMapping(BCValue.Instance.m_strRole, m_strOutput4_PhysicalName, out strGuiMapPhysicalName);
                        label_Output4_PhysicalName.Text = strGuiMapPhysicalName;
                        textBox_Output4_TxBytes.Text = m_strOutput4_txByte;
                        textBox_Output4_txBps.Text = m_strOutput4_txBps;
                    }                    
                }));
            }
            catch (Exception er)
            {
                string strFunctionName = System.Reflection.MethodBase.GetCurrentMethod().Name;
                ExceptionLog.Instance.WriteLog(strFunctionName, er.Message, er.StackTrace, true);
            }
        }
                

        /// <summary>
        /// Keys are a role prefix followed by a physical name, for example Base:NETWORK-1. Values
        /// are the labels shown in the stream groups.
        /// </summary>
        private Dictionary<string, string> m_dic_PhysicalToGuiName = new Dictionary<string, string>();
        /// <summary>
        /// Dictionary.Add throws on a duplicate key, so this must run only once per instance. A
        /// second call fails at the first key, and the exception is logged by the catch below.
        /// </summary>
        private void InitialPhysicalToGuiName()
        {            
            try
            {
                // These prefixes must match the ones PhysicalNameMapping builds for roles "0", "1"
                // and "2", including the trailing colon.
                string strRover = "Rover:";
                string strBase  = "Base:";
                string strSensor = "Sensor:";
                
                string strKey = strRover + "GNSS-1";
                m_dic_PhysicalToGuiName.Add(strKey, "GNSS1");

                strKey = strRover + "GNSS-2";
                m_dic_PhysicalToGuiName.Add(strKey, "GNSS2");

                // SUB-G and SERIAL-5 both map to the label SERIAL. The mapping is many-to-one, so
                // a label cannot be turned back into a physical name.
                strKey = strRover + "SUB-G";
                m_dic_PhysicalToGuiName.Add(strKey, "SERIAL");

                strKey = strRover + "SERIAL-5";
                m_dic_PhysicalToGuiName.Add(strKey, "SERIAL");

                strKey = strRover + "File-Sol";
                m_dic_PhysicalToGuiName.Add(strKey, "Solution Result");

                // Under the Rover prefix the two raw files are labelled as rover and base data.
                // The Sensor prefix labels the same physical names by GNSS receiver instead.
                strKey = strRover + "File-Raw1";
                m_dic_PhysicalToGuiName.Add(strKey, "Rover Raw Data");

                strKey = strRover + "File-Raw2";
                m_dic_PhysicalToGuiName.Add(strKey, "Base Raw Data");



                strKey = strBase + "GNSS-1";
                m_dic_PhysicalToGuiName.Add(strKey, "GNSS1");

                strKey = strBase + "GNSS-2";
                m_dic_PhysicalToGuiName.Add(strKey, "GNSS2");

                strKey = strBase + "SUB-G";
                m_dic_PhysicalToGuiName.Add(strKey, "SERIAL");

                strKey = strBase + "SERIAL-5";
                m_dic_PhysicalToGuiName.Add(strKey, "SERIAL");
                
                strKey = strBase + "File-Raw1";
                m_dic_PhysicalToGuiName.Add(strKey, "Raw Data");

                // Only the Base and Sensor prefixes have NETWORK entries. A NETWORK stream under
                // the Rover role therefore shows its raw physical name.
                strKey = strBase + "NETWORK-1";
                m_dic_PhysicalToGuiName.Add(strKey, "NETWORK");



                strKey = strSensor + "GNSS-1";
                m_dic_PhysicalToGuiName.Add(strKey, "GNSS1");

                strKey = strSensor + "GNSS-2";
                m_dic_PhysicalToGuiName.Add(strKey, "GNSS2");

                strKey = strSensor + "NETWORK-1";
                m_dic_PhysicalToGuiName.Add(strKey, "NETWORK (GNSS1)");

                strKey = strSensor + "NETWORK-2";
                m_dic_PhysicalToGuiName.Add(strKey, "NETWORK (GNSS2)");

                strKey = strSensor + "File-Raw1";
                m_dic_PhysicalToGuiName.Add(strKey, "GNSS1 Raw Data");

                strKey = strSensor + "File-Raw2";
                m_dic_PhysicalToGuiName.Add(strKey, "GNSS2 Raw Data");
            }
            catch (Exception er)
            {
                string strFunctionName = System.Reflection.MethodBase.GetCurrentMethod().Name;
                ExceptionLog.Instance.WriteLog(strFunctionName, er.Message, er.StackTrace, true);
            }
        }

        /// <summary>
        /// Translates a physical stream name into its display label for a role. It falls back to
        /// the raw name whenever there is no entry, and returns an empty label only if an exception
        /// is caught.
        /// </summary>
        private void PhysicalNameMapping(string strRole, string strPhysicalName, out string strGuiName)
        {
            strGuiName = "";
            try
            {   
                string strKey = "";
                // Role codes: "0" uses the Rover prefix, "1" Base and "2" Sensor. Any other value,
                // null included, builds a key with no prefix, which matches no entry.
                if (strRole == "0")
                {
                    strKey = "Rover:" + strPhysicalName;
                }
                else if (strRole == "1")
                {
                    strKey = "Base:" + strPhysicalName;
                }
                else if (strRole == "2")
                {
                    strKey = "Sensor:" + strPhysicalName;
                }
                
                // TryGetValue sets the out value to null when the key is missing, which triggers
                // the fallback. For example, role "1" with NETWORK-1 gives NETWORK, while role "2"
                // with SERIAL-5 finds nothing and shows SERIAL-5.
                m_dic_PhysicalToGuiName.TryGetValue(strKey, out strGuiName);
                if (strGuiName == null)
                {
                    strGuiName = strPhysicalName;
                }
            }
            catch (Exception er)
            {
                string strFunctionName = System.Reflection.MethodBase.GetCurrentMethod().Name;
                ExceptionLog.Instance.WriteLog(strFunctionName, er.Message, er.StackTrace, true);
            }
        }

        #endregion  ==================== MON_IO 函數 ====================


        #region ==================== SEC_UNIQID 函數 ====================

        /// <summary>
        /// Update UI once a MsgID.SEC_UNIQID response is received
        /// </summary>
        public void GUI_SEC_UNIQID_DataRecieved(object sender, RunnerSpace.Runner.Runner_SEC_UNIQID_EventArgs e)
        {
            try
            {
                // Same parse, display, then flag order as the other handlers; the flag stops
                // QueryCmd_SEC_UNIQID.
                Refresh_SEC_UNIQID(e.m_data);
                UpdateUI_SEC_UNIQID();
                m_bGetDataSucceed_SEC_UNIQID = true;
            }
            catch (Exception er)
            {
                string strFunctionName = System.Reflection.MethodBase.GetCurrentMethod().Name;
                ExceptionLog.Instance.WriteLog(strFunctionName, er.Message, er.StackTrace, true);
            }
        }

        /// <summary>
        /// Refresh data from MsgID.SEC_UNIQID.
        /// </summary>
        private bool Refresh_SEC_UNIQID(RunnerSpace.Runner.Data_SEC_UNIQID data)
        {
            try
            {
                // Throws if the payload lacks an ID value; the catch logs it and keeps the
                // previous ID string.
                m_strUniqueChipID = data.payloadData.uniqueId.Value;
                return true;
            }
            catch (Exception er)
            {
                string strFunctionName = System.Reflection.MethodBase.GetCurrentMethod().Name;
                ExceptionLog.Instance.WriteLog(strFunctionName, er.Message, er.StackTrace, true);
                return false;
            }
        }

        private void UpdateUI_SEC_UNIQID()
        {
            try
            {
                this.Invoke((Action)(() =>
                {
                    // Runs on the UI thread through Invoke, for the same cross-thread reason as
                    // the other UpdateUI methods.
                    textBox_ID.Text = m_strUniqueChipID;
                }));
            }
            catch (Exception er)
            {
                string strFunctionName = System.Reflection.MethodBase.GetCurrentMethod().Name;
                ExceptionLog.Instance.WriteLog(strFunctionName, er.Message, er.StackTrace, true);
            }
        }

        #endregion  ==================== SEC_UNIQID 函數 ====================

        /// <summary>
        /// Empty handlers wired to Activated and Deactivate in the designer. Deleting them also
        /// requires removing those designer subscriptions, or the form will not compile.
        /// </summary>
        private void Form_MonitorStatus_Activated(object sender, EventArgs e)
        {

        }

        private void Form_MonitorStatus_Deactivate(object sender, EventArgs e)
        {

        }
    }
}
