/*
 * A docking window that reads receiver settings through the first GPS module's runner and keeps
 * its Apply button locked until those reads settle. On construction it takes module[0]'s runner
 * and attaches handlers to its data-reply and execution-result events; closing the form removes
 * the same handlers. When shown, it builds its pages and starts a background loop. Each round, the
 * loop sends a read for every item whose success flag is still false and sleeps 400 ms per read
 * sent, for up to 20 rounds. A role change stores the role, calls two setters, and runs a similar
 * loop limited to the items that role needs. Each loop ends on the UI thread by enabling Apply and
 * closing the shared loading window.
 */
using RunnerSpace;
using System;
using System.ComponentModel;
using System.Threading.Tasks;
using System.Windows.Forms;
using WeifenLuo.WinFormsUI.Docking;






namespace IXLELIN
{
    public partial class Form_BasicConfiguration : DockContent
    {
        /// <summary>
        /// Taken from the first GPS module in InitialForm and used for every read the loops send;
        /// it stays null when no module exists, so a read then throws and the surrounding catch
        /// logs it.
        /// </summary>
        private RunnerSpace.Runner runner;  //define a runner
        private bool m_bFirstRead = true;

        /// <summary>
        /// Success flags, one per read. The loops send a read only while its flag is false and
        /// decide when to stop from them; they are read from a background task, and
        /// QueryCommandbyRole clears several of them before it asks again.
        /// </summary>
        private bool m_bGetDataSucceed_CFG_ROL = false;
        private bool m_bGetDataSucceed_CFG_RTKADV = false;
        private bool m_bGetDataSucceed_CFG_RTKIO = false;
        /// <summary>
        /// Server0 and Server1 track the two RTKPOST reads, which are sent with index 0 and index
        /// 1.
        /// </summary>
        private bool m_bGetDataSucceed_CFG_RTKPOST_Server0 = false;
        private bool m_bGetDataSucceed_CFG_RTKPOST_Server1 = false;

        /// <summary>
        /// The role loop neither clears nor queries this flag; only QueryCommand sends the version
        /// read.
        /// </summary>
        private bool m_bGetDataSucceed_MON_VER = false;
        private bool m_bGetDataSucceed_MGA_INI_POS_LLH = false;
        /// <summary>
        /// Not cleared by the role loop, so once true the high-resolution read is not repeated
        /// after a role change; it is also left out of QueryCommand's finishing check.
        /// </summary>
        private bool m_bGetDataSucceed_MGA_INI_POSHR_LLH = false;
        /// <summary>
        /// While true, both query loops skip the high-resolution position read, and its 400 ms wait
        /// with it.
        /// </summary>
        private bool m_bStop_MGA_INI_POSHR_LLH = false;


        private ExecuteStatus m_ExecuteStatus_CFG_ROL;
        private ExecuteStatus m_ExecuteStatus_CFG_RTKADV;
        private ExecuteStatus m_ExecuteStatus_CFG_RTKIO;
        private ExecuteStatus m_ExecuteStatus_CFG_RTKPOST;
        private ExecuteStatus m_ExecuteStatus_CFG_PWR;
        private ExecuteStatus m_ExecuteStatus_MGA_INI_POS_LLH;
        private ExecuteStatus m_ExecuteStatus_MGA_INI_POSHR_LLH;
        private bool bShowCommandMessage = false;

        private PositioningMode m_PositioningMode;

        /// <summary>
        /// The order Rover, Base, SensorNode gives values 0, 1, 2, the same order as the role codes
        /// "0", "1", "2" that QueryCommandbyRole branches on.
        /// </summary>
        private enum Role
        {
            Rover,
            Base,
            SensorNode
        }
        private Role m_GUI_PreRole = Role.Rover;
        private Role m_GUI_Role = Role.Rover;

        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.GroupBox groupBox_Character;
        private System.Windows.Forms.RadioButton radioButton_Rover;
        private System.Windows.Forms.RadioButton radioButton_Base;
        private System.Windows.Forms.Button button_Apply_Config;
        private System.Windows.Forms.Button button_Load_ConfigFile;
        private System.Windows.Forms.Button button_Save_ConfigFile;
        private System.Windows.Forms.TabControl tabControl_Character;
        private System.Windows.Forms.TabPage tabPage_Rover;
        private System.Windows.Forms.GroupBox groupBox_Ntrip;
        private System.Windows.Forms.TextBox textBox_Ntrip_MountPoint;
        private System.Windows.Forms.TextBox textBox_Ntrip_Port;
        private System.Windows.Forms.Label label29;
        private System.Windows.Forms.TextBox textBox_Ntrip_Password;
        private System.Windows.Forms.TextBox textBox_Ntrip_Address;
        private System.Windows.Forms.Label label31;
        private System.Windows.Forms.Label label34;
        private System.Windows.Forms.TextBox textBox_Ntrip_UserName;
        private System.Windows.Forms.Label label32;
        private System.Windows.Forms.Label label33;
        private System.Windows.Forms.GroupBox groupBox_RTK_Log_Destination;
        private System.Windows.Forms.Label label30;
        private System.Windows.Forms.ComboBox comboBox_LogDest;
        private System.Windows.Forms.GroupBox groupBox_Input_Type;
        private System.Windows.Forms.Label label27;
        private System.Windows.Forms.ComboBox comboBox_InputBaseType;
        private System.Windows.Forms.GroupBox groupBox_Rover_BasePosi;
        private System.Windows.Forms.Label label49;
        private System.Windows.Forms.TextBox textBox_Rover_BasePosition_Height;
        private System.Windows.Forms.Label label51;
        private System.Windows.Forms.Label label52;
        private System.Windows.Forms.TextBox textBox_Rover_BasePosition_Lon;
        private System.Windows.Forms.Label label53;
        private System.Windows.Forms.Label label54;
        private System.Windows.Forms.ComboBox comboBox_Rover_BasePosition_Source;
        private System.Windows.Forms.TextBox textBox_Rover_BasePosition_Lat;
        private System.Windows.Forms.Label label55;
        private System.Windows.Forms.Label label56;
        private System.Windows.Forms.CheckBox checkBox_Base_SNR;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.CheckBox checkBox_Rover_SNR;
        private System.Windows.Forms.TextBox textBox_MinCNo;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.GroupBox groupBox_MovingBaseline;
        private System.Windows.Forms.Label label38;
        private System.Windows.Forms.TextBox textBox_Baseline_Deviation;
        private System.Windows.Forms.Label label39;
        private System.Windows.Forms.Label label35;
        private System.Windows.Forms.TextBox textBox_Baseline_Length;
        private System.Windows.Forms.Label label36;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.CheckBox checkBox_QZSS_Enable;
        private System.Windows.Forms.Label label22;
        private System.Windows.Forms.CheckBox checkBox_BeiDou_Enable;
        private System.Windows.Forms.Label label18;
        private System.Windows.Forms.CheckBox checkBox_Galileo_Enable;
        private System.Windows.Forms.Label label16;
        private System.Windows.Forms.CheckBox checkBox_GPS_Enable;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.GroupBox groupBox_Input_Format_Type;
        private System.Windows.Forms.TextBox textBox_Base_InputFormatType;
        private System.Windows.Forms.Label label26;
        private System.Windows.Forms.ComboBox comboBox_Base_InputFormatType;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.ComboBox comboBox_Rover_InputFormatType;
        private System.Windows.Forms.TabPage tabPage_Base;
        private System.Windows.Forms.GroupBox groupBox_Base_BasePosi;
        private System.Windows.Forms.Label label57;
        private System.Windows.Forms.TextBox textBox_Base_BasePosition_Height;
        private System.Windows.Forms.Label label58;
        private System.Windows.Forms.Label label59;
        private System.Windows.Forms.TextBox textBox_Base_BasePosition_Lon;
        private System.Windows.Forms.Label label60;
        private System.Windows.Forms.Label label61;
        private System.Windows.Forms.ComboBox comboBox_Base_BasePosition_Source;
        private System.Windows.Forms.TextBox textBox_Base_BasePosition_Lat;
        private System.Windows.Forms.Label label62;
        private System.Windows.Forms.Label label63;
        private System.Windows.Forms.TextBox textBox_Rover_InputFormatType;
        private System.Windows.Forms.GroupBox groupBox_AmbiguityResolution;
        private System.Windows.Forms.Label label28;
        private System.Windows.Forms.ComboBox comboBox_AmbiguityResolution;
        private System.Windows.Forms.GroupBox groupBox_MinElev;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.CheckBox checkBox_Enable_Datalog;
        private System.Windows.Forms.GroupBox groupBox_BaseServerSetting;
        private System.Windows.Forms.TextBox textBox_Base_Post0_MountPoint;
        private System.Windows.Forms.TextBox textBox_Base_Post0_Port;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox textBox_Base_Post0_Password;
        private System.Windows.Forms.TextBox textBox_Base_Post0_Address;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.TextBox textBox_Base_Post0_UserName;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.RichTextBox richTextBox_ConfigMessage;
        private System.Windows.Forms.ComboBox comboBox_FixMode;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.TextBox textBox_MinElev;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.CheckBox checkBox_GLONASS_Enable;
        private System.Windows.Forms.Label label15;
        private System.Windows.Forms.GroupBox groupBox3;
        private System.Windows.Forms.CheckBox checkBox_PM_NAV_VELNED;
        private System.Windows.Forms.Label label37;
        private System.Windows.Forms.CheckBox checkBox_PM_NMEA_GSA;
        private System.Windows.Forms.Label label17;
        private System.Windows.Forms.CheckBox checkBox_PM_NAV_STATUS;
        private System.Windows.Forms.Label label19;
        private System.Windows.Forms.CheckBox checkBox_PM_NAV_SOL;
        private System.Windows.Forms.Label label20;
        private System.Windows.Forms.CheckBox checkBox_PM_NMEA_GSV;
        private System.Windows.Forms.Label label21;
        private System.Windows.Forms.CheckBox checkBox_PM_NMEA_RMC;
        private System.Windows.Forms.Label label23;
        private System.Windows.Forms.Label label24;
        private System.Windows.Forms.Label label25;
        private System.Windows.Forms.CheckBox checkBox_PM_NMEA_GGA;
        private System.Windows.Forms.Label label43;
        private System.Windows.Forms.CheckBox checkBox_PM_NAV_SATB;
        private System.Windows.Forms.Label label40;
        private System.Windows.Forms.CheckBox checkBox_PM_NAV_SATR;
        private System.Windows.Forms.Label label41;
        private System.Windows.Forms.CheckBox checkBox_PM_NAV_PVT;
        private System.Windows.Forms.Label label42;
        private System.Windows.Forms.Button button_PingRoverNtrip;
        private System.Windows.Forms.GroupBox groupBox_ToolBar;
        private System.Windows.Forms.GroupBox groupBox_Content;
        private System.Windows.Forms.Button button_PingBaseNtrip;
        private System.Windows.Forms.GroupBox groupBox4;
        private System.Windows.Forms.Label label44;
        private System.Windows.Forms.ComboBox comboBox_OutputBaseType;
        private System.Windows.Forms.RadioButton radioButton_SensorNode;
        private System.Windows.Forms.CheckBox checkBox_Rover_Enable_Log_BaseGNSS_RawData;
        private System.Windows.Forms.TabPage tabPage_SensorNode;
        private System.Windows.Forms.GroupBox groupBox_SensorNode_Server1Setting;
        private System.Windows.Forms.Button button1;
        private System.Windows.Forms.TextBox textBox_Sensor_Post0_MountPoint;
        private System.Windows.Forms.TextBox textBox_Sensor_Post0_Port;
        private System.Windows.Forms.Label label45;
        private System.Windows.Forms.TextBox textBox_Sensor_Post0_Password;
        private System.Windows.Forms.TextBox textBox_Sensor_Post0_Address;
        private System.Windows.Forms.Label label46;
        private System.Windows.Forms.Label label47;
        private System.Windows.Forms.TextBox textBox_Sensor_Post0_UserName;
        private System.Windows.Forms.Label label48;
        private System.Windows.Forms.Label label50;
        private System.Windows.Forms.GroupBox groupBox_SensorNode_Server2Setting;
        private System.Windows.Forms.Button button2;
        private System.Windows.Forms.TextBox textBox_Sensor_Post1_MountPoint;
        private System.Windows.Forms.TextBox textBox_Sensor_Post1_Port;
        private System.Windows.Forms.Label label65;
        private System.Windows.Forms.TextBox textBox_Sensor_Post1_Password;
        private System.Windows.Forms.TextBox textBox_Sensor_Post1_Address;
        private System.Windows.Forms.Label label66;
        private System.Windows.Forms.Label label67;
        private System.Windows.Forms.TextBox textBox_Sensor_Post1_UserName;
        private System.Windows.Forms.Label label68;
        private System.Windows.Forms.Label label69;
        private System.Windows.Forms.GroupBox groupBox6;
        private System.Windows.Forms.CheckBox checkBox_SensorNode_Enable_Log_GNSS1_RawData;
        private System.Windows.Forms.ComboBox comboBox_SensorNode_Mode;
        private System.Windows.Forms.Label label64;
        private System.Windows.Forms.GroupBox groupBox_Option;
        private System.Windows.Forms.CheckBox checkBox_Base_Enable_Log_GNSS_RawData;
        private System.Windows.Forms.CheckBox checkBox_EnableConstraint;
        private System.Windows.Forms.Label label70;
        private System.Windows.Forms.ComboBox comboBox_Rover_LogBehavior;
        private System.Windows.Forms.GroupBox groupBox5;
        private System.Windows.Forms.Label label71;
        private System.Windows.Forms.ComboBox comboBox_Base_LogBehavior;
        private System.Windows.Forms.GroupBox groupBox7;
        private System.Windows.Forms.Label label72;
        private System.Windows.Forms.ComboBox comboBox_Sensor_LogBehavior;
        private System.Windows.Forms.GroupBox groupBox8;
        private System.Windows.Forms.CheckBox checkBox_Rover_Enable_Log_RoverGNSS_RawData;
        private System.Windows.Forms.GroupBox groupBox9;
        private System.Windows.Forms.GroupBox groupBox10;
        private System.Windows.Forms.GroupBox groupBox11;
        private System.Windows.Forms.CheckBox checkBox_SensorNode_Enable_Log_GNSS2_RawData;
        private System.Windows.Forms.CheckBox checkBox_TransmitGGA;
        private System.Windows.Forms.ComboBox comboBox_UpdateFrequency;
        private System.Windows.Forms.Label label73;

        /// <summary>
        /// InitializeComponent must run first so that the controls exist before InitialForm
        /// disables the Apply button.
        /// </summary>
        public Form_BasicConfiguration()
        {
            InitializeComponent();
            InitialForm();
        }
        /// <summary>Initials the form.</summary>
        public void InitialForm()
        {
            // Any failure while wiring the form to the runner is logged rather than thrown, so
            // construction still completes.
            try
            {

                // Apply stays disabled until one of the query loops finishes or runs out of
                // retries and re-enables it on the UI thread.
                button_Apply_Config.Enabled = false;

                // With no module, runner stays null and no handler is attached.
                if (GPSmodule.Instance.module.Count > 0)

                {
                    // Kept in a field because the background loops call it directly, without going
                    // back through GPSmodule.
                    runner = GPSmodule.Instance.module[0].runner;

                    //register event
                    GPSmodule.Instance.module[0].runner.runner_CFG_RTKADV_EventArgs += GUI_CFG_RTKADV_DataRecieved;
                    // These data-reply subscriptions, seven counting the one above, match the
                    // reads the loops send; RTKPOST has one handler for both server indexes, and
                    // FormClosing removes each of the seven.
                    GPSmodule.Instance.module[0].runner.runner_CFG_RTKIO_EventArgs += GUI_CFG_RTKIO_DataRecieved;
                    GPSmodule.Instance.module[0].runner.runner_CFG_ROL_EventArgs += GUI_CFG_ROL_DataRecieved;
                    GPSmodule.Instance.module[0].runner.runner_CFG_RTKPOST_EventArgs += GUI_CFG_RTKPOST_DataRecieved;
                    GPSmodule.Instance.module[0].runner.runner_MON_VER_EventArgs += GUI_MON_VER_DataRecieved;
                    GPSmodule.Instance.module[0].runner.runner_MGA_INI_POS_LLH_EventArgs += GUI_MGA_INI_POS_LLH_DataRecieved;
                    GPSmodule.Instance.module[0].runner.runner_MGA_INI_POSHR_LLH_EventArgs += GUI_MGA_INI_POSHR_LLH_DataRecieved;

                    //register event
                    GPSmodule.Instance.module[0].runner.runner_CFG_PWR_ExeResult_EventArgs += GUI_CFG_PWR_ExeResult_DataRecieved;
                    // Execution-result subscriptions, seven counting CFG_PWR above; CFG_PWR has a
                    // result handler but no data handler, and MON_VER has the reverse.
                    GPSmodule.Instance.module[0].runner.runner_CFG_RTKADV_ExeResult_EventArgs += GUI_CFG_RTKADV_ExeResult_DataRecieved;
                    GPSmodule.Instance.module[0].runner.runner_CFG_RTKIO_ExeResult_EventArgs += GUI_CFG_RTKIO_ExeResult_DataRecieved;
                    GPSmodule.Instance.module[0].runner.runner_CFG_ROL_ExeResult_EventArgs += GUI_CFG_ROL_ExeResult_DataRecieved;
                    GPSmodule.Instance.module[0].runner.runner_CFG_RTKPOST_ExeResult_EventArgs += GUI_CFG_RTKPOST_ExeResult_DataRecieved;
                    GPSmodule.Instance.module[0].runner.runner_MGA_INI_POS_LLH_ExeResult_EventArgs += GUI_MGA_INI_POS_LLH_ExeResult_DataRecieved;
                    GPSmodule.Instance.module[0].runner.runner_MGA_INI_POSHR_LLH_ExeResult_EventArgs += GUI_MGA_INI_POSHR_LLH_ExeResult_DataRecieved;
                }
            }
            catch (Exception ex)
            {
                // The method name taken through reflection tags the exception log entry; the catch
                // (Exception) blocks below follow the same pattern.
                string funcName = System.Reflection.MethodBase.GetCurrentMethod().Name;
                ExceptionLog.Instance.WriteLog(funcName, ex.Message, ex.StackTrace, true);
            }
        }

        private void Form_BasicConfiguration_Load(object sender, EventArgs e)
        {

        }
        /// <summary>
        /// Runs once the form is first displayed: it builds the pages and applies mode-specific
        /// enabling, then starts the query loop last, so the pages are set up before any read is
        /// sent.
        /// </summary>
        private void Form_BasicConfiguration_Shown(object sender, EventArgs e)
        {
            try
            {

                InitialAllPage();

                EnableSpecificMode();


                // Returns at once; the loop runs on a thread-pool task so that the UI thread stays
                // free to process the loop's Invoke calls and incoming events.
                RequestCommand();


            }
            catch (Exception ex)
            {
                string funcName = System.Reflection.MethodBase.GetCurrentMethod().Name;
                ExceptionLog.Instance.WriteLog(funcName, ex.Message, ex.StackTrace, true);
            }
        }

        /// <summary>
        /// Stores the role code, calls SetCFG_ROL and SetCFG_PWR on the calling thread, then
        /// rereads the role's settings on a background task. strRole is expected to be "0", "1" or
        /// "2"; any other value makes the loop end on its first round without sending a read.
        /// </summary>
        private void GetConfigurationByRole(string strRole)
        {
            try
            {
                BCValue.Instance.m_strRole = strRole;
                SetCFG_ROL();
                SetCFG_PWR();
                // Only starting the task can throw here; exceptions inside the task are caught by
                // QueryCommandbyRole itself, not by this catch.
                Task.Run(() =>
                {
                    QueryCommandbyRole(strRole);
                });
            }
            catch (Exception ex)
            {
                string funcName = System.Reflection.MethodBase.GetCurrentMethod().Name;
                ExceptionLog.Instance.WriteLog(funcName, ex.Message, ex.StackTrace, true);

            }
        }

        /// <summary>
        /// Detaches this form from the runner so that a closed form receives no further replies.
        /// </summary>
        private void Form_BasicConfiguration_FormClosing(object sender, FormClosingEventArgs e)
        {
            try

            {
                //allow open this form
                FormDataSingleton.Instance.form_Main_DockPanel.ButtonUI_Close_BasicConfiguration();


                // Removal goes through module[0] again, not the runner field, so it matches the
                // subscriptions only while the first module is still the one taken at
                // construction.
                if (GPSmodule.Instance.module.Count > 0)
                {
                    //unregister event
                    GPSmodule.Instance.module[0].runner.runner_CFG_RTKADV_EventArgs -= GUI_CFG_RTKADV_DataRecieved;
                    // The list mirrors InitialForm one for one; a handler added there but not
                    // removed here would keep the closed form referenced by the runner and would
                    // still be called.
                    GPSmodule.Instance.module[0].runner.runner_CFG_RTKIO_EventArgs -= GUI_CFG_RTKIO_DataRecieved;
                    GPSmodule.Instance.module[0].runner.runner_CFG_ROL_EventArgs -= GUI_CFG_ROL_DataRecieved;
                    GPSmodule.Instance.module[0].runner.runner_CFG_RTKPOST_EventArgs -= GUI_CFG_RTKPOST_DataRecieved;

                    GPSmodule.Instance.module[0].runner.runner_MON_VER_EventArgs -= GUI_MON_VER_DataRecieved;
                    GPSmodule.Instance.module[0].runner.runner_MGA_INI_POS_LLH_EventArgs -= GUI_MGA_INI_POS_LLH_DataRecieved;
                    GPSmodule.Instance.module[0].runner.runner_MGA_INI_POSHR_LLH_EventArgs -= GUI_MGA_INI_POSHR_LLH_DataRecieved;

                    //unregister event
                    GPSmodule.Instance.module[0].runner.runner_CFG_PWR_ExeResult_EventArgs -= GUI_CFG_PWR_ExeResult_DataRecieved;
                    GPSmodule.Instance.module[0].runner.runner_CFG_RTKADV_ExeResult_EventArgs -= GUI_CFG_RTKADV_ExeResult_DataRecieved;
                    GPSmodule.Instance.module[0].runner.runner_CFG_RTKIO_ExeResult_EventArgs -= GUI_CFG_RTKIO_ExeResult_DataRecieved;
                    GPSmodule.Instance.module[0].runner.runner_CFG_ROL_ExeResult_EventArgs -= GUI_CFG_ROL_ExeResult_DataRecieved;
                    GPSmodule.Instance.module[0].runner.runner_CFG_RTKPOST_ExeResult_EventArgs -= GUI_CFG_RTKPOST_ExeResult_DataRecieved;
                    GPSmodule.Instance.module[0].runner.runner_MGA_INI_POS_LLH_ExeResult_EventArgs -= GUI_MGA_INI_POS_LLH_ExeResult_DataRecieved;
                    GPSmodule.Instance.module[0].runner.runner_MGA_INI_POSHR_LLH_ExeResult_EventArgs -= GUI_MGA_INI_POSHR_LLH_ExeResult_DataRecieved;
                }


            }
            catch (Exception ex)
            {
                string funcName = System.Reflection.MethodBase.GetCurrentMethod().Name;
                ExceptionLog.Instance.WriteLog(funcName, ex.Message, ex.StackTrace, true);
            }
        }

        /// <summary>
        /// Closes the shared loading window on the UI thread; the loops call it from inside Invoke
        /// blocks that already run there, where Invoke runs the delegate directly.
        /// </summary>
        private void CloseLoadingForm()
        {

            try
            {

                this.Invoke(new Action(() =>
                {
                    FormDataSingleton.Instance.form_Loading_Configuration.Close();
                }));
            }

            catch (Exception ex)
            {
                string funcName = System.Reflection.MethodBase.GetCurrentMethod().Name;
                ExceptionLog.Instance.WriteLog(funcName, ex.Message, ex.StackTrace, true);
            }

        }

        /// <summary>
        /// Starts QueryCommand on the thread pool and returns; the catch only covers starting the
        /// task.
        /// </summary>
        private void RequestCommand()
        {
            try
            {
                Task.Run(() =>
                {
                    QueryCommand();
                });
            }

            catch (Exception ex)
            {
                string funcName = System.Reflection.MethodBase.GetCurrentMethod().Name;
                ExceptionLog.Instance.WriteLog(funcName, ex.Message, ex.StackTrace, true);
            }
        }
        /// <summary>
        /// Full read of every setting. Each round sends a read for every item whose flag is still
        /// false, then sleeps 400 ms per read sent, so the wait scales with what is outstanding:
        /// with all eight outstanding a round waits 3200 ms, and with two left it waits 800 ms.
        /// </summary>
        private void QueryCommand()
        {

            try
            {
                // At most 20 rounds; if nothing is ever answered, that is about 20 × 3200 ms = 64
                // s before Apply is unlocked anyway.
                int nretry = 20;



                for (int i = 0; i < nretry; i++)
                {
                    // Reset each round so that the sleep counts only the reads sent in this round.
                    int nSleepTime = 0;
                    if (m_bGetDataSucceed_CFG_ROL == false)
                    {
                        runner.RUN_CFG_ROL_Get_All_Status();
                        nSleepTime += 400;
                    }

                    if (m_bGetDataSucceed_CFG_RTKADV == false)
                    {
                        runner.RUN_CFG_RTKADV_Get_All_Status();
                        nSleepTime += 400;
                    }

                    if (m_bGetDataSucceed_CFG_RTKIO == false)
                    {
                        runner.RUN_CFG_RTKIO_Get_All_Status();
                        nSleepTime += 400;
                    }

                    if (m_bGetDataSucceed_CFG_RTKPOST_Server0 == false)
                    {
                        // The RTKPOST read is sent once per server index, 0 and 1, and each index
                        // has its own flag.
                        runner.RUN_CFG_RTKPOST_Get_All_Status(0);
                        nSleepTime += 400;
                    }

                    if (m_bGetDataSucceed_CFG_RTKPOST_Server1 == false)
                    {
                        runner.RUN_CFG_RTKPOST_Get_All_Status(1);
                        nSleepTime += 400;
                    }

                    if (m_bGetDataSucceed_MGA_INI_POS_LLH == false)
                    {
                        runner.RUN_GetData_MGA_INI_POS_LLH();
                        nSleepTime += 400;
                    }


                    // This read is also skipped while the stop flag is set, and it does not count
                    // toward finishing.
                    if (m_bGetDataSucceed_MGA_INI_POSHR_LLH == false && m_bStop_MGA_INI_POSHR_LLH == false)
                    {
                        runner.RUN_GetData_MGA_INI_POSHR_LLH();
                        nSleepTime += 400;
                    }


                    if (m_bGetDataSucceed_MON_VER == false)
                    {
                        runner.RUN_MON_VER();
                        nSleepTime += 400;
                    }

                    // The finishing check covers six flags. CFG_ROL and the high-resolution
                    // position are not in it, so the loop can end while those are still false.
                    // When the check passes, the sleep is skipped and the method returns.
                    if (m_bGetDataSucceed_CFG_RTKADV &&
                        m_bGetDataSucceed_CFG_RTKIO &&
                        m_bGetDataSucceed_CFG_RTKPOST_Server0 &&
                        m_bGetDataSucceed_CFG_RTKPOST_Server1 &&
                        m_bGetDataSucceed_MON_VER &&
                        m_bGetDataSucceed_MGA_INI_POS_LLH)
                    {
                        try
                        {
                            // UI changes go through Invoke because this code runs on a pool
                            // thread.
                            this.Invoke(new Action(() =>
                            {
                                button_Apply_Config.Enabled = true;
                                CloseLoadingForm();
                            }));
                        }
                        catch (InvalidOperationException)
                        {
                            // Invoke throws InvalidOperationException when the form's window
                            // handle no longer exists, such as after the form closed during the
                            // loop; the exception is written to the console instead of the
                            // exception log.
                            Console.WriteLine("System.InvalidOperationException");
                        }
                        return;
                    }
                    else
                    {
                        // Reached only when at least one read was sent this round, since a round
                        // that sends nothing has all six checked flags true and has already
                        // returned above.
                        System.Threading.Thread.Sleep(nSleepTime);
                    }

                }
                // After the last round the form is unlocked without every answer. This Invoke is
                // outside the InvalidOperationException catch, so a closed form here goes to the
                // general catch and the log.
                this.Invoke(new Action(() =>
                {
                    button_Apply_Config.Enabled = true;
                    CloseLoadingForm();
                }));

            }
            catch (Exception ex)
            {
                string funcName = System.Reflection.MethodBase.GetCurrentMethod().Name;
                ExceptionLog.Instance.WriteLog(funcName, ex.Message, ex.StackTrace, true);
            }

        }

        /// <summary>
        /// Rereads only the settings a role needs after a role change. It first clears six flags so
        /// those items are asked for again, then each round calls the role's helper, which sends
        /// the outstanding reads and reports 400 ms per read; a round that sends nothing ends the
        /// loop. For a rover with both reads outstanding each round waits 800 ms, at most 20 × 800
        /// ms = 16 s; base and sensor node can wait 1600 ms a round, up to 32 s.
        /// </summary>
        private void QueryCommandbyRole(string strRole)
        {
            try
            {
                int nretry = 20;

                // MON_VER and the high-resolution flag are left as they are, and CFG_ROL is
                // cleared even though no role helper reads it.
                m_bGetDataSucceed_CFG_ROL = false;
                m_bGetDataSucceed_CFG_RTKADV = false;
                m_bGetDataSucceed_CFG_RTKIO = false;
                m_bGetDataSucceed_CFG_RTKPOST_Server0 = false;
                m_bGetDataSucceed_CFG_RTKPOST_Server1 = false;
                m_bGetDataSucceed_MGA_INI_POS_LLH = false;
                for (int i = 0; i < nretry; i++)
                {
                    int nSleepTime = 0;
                    // nSleepTime stays 0 when strRole is none of the three codes, so the check
                    // below ends the loop on the first round.
                    if (strRole == "0") //is Rover
                        QueryCommandbyRover(out nSleepTime);
                    else if (strRole == "1") //is base
                        QueryCommandbyBase(out nSleepTime);
                    else if (strRole == "2") //is Sensor
                        QueryCommandbySensorNode(out nSleepTime);



                    // Zero means the helper sent no read: either every flag it checks is already
                    // true, or it threw before its first read was counted, since each helper
                    // catches its own exceptions.
                    if (nSleepTime == 0)
                    {
                        try
                        {
                            this.Invoke(new Action(() =>
                            {
                                button_Apply_Config.Enabled = true;
                                CloseLoadingForm();
                            }));
                        }
                        catch (InvalidOperationException)
                        {
                            Console.WriteLine("System.InvalidOperationException");
                        }
                        return;
                    }
                    else
                    {
                        // Gives the runner time to deliver replies before the next round checks
                        // the flags again.
                        System.Threading.Thread.Sleep(nSleepTime);
                    }

                }
                // Reached only when the retries run out; the window is unlocked even without every answer.
                this.Invoke(new Action(() =>
                {
                    button_Apply_Config.Enabled = true;
                    CloseLoadingForm();
                }));
            }
            catch (Exception ex)
            {
                string funcName = System.Reflection.MethodBase.GetCurrentMethod().Name;
                ExceptionLog.Instance.WriteLog(funcName, ex.Message, ex.StackTrace, true);
            }
        }
        /// <summary>
        /// A rover needs RTKADV and RTKIO: at most two reads, 800 ms. nSleepTime is set before the
        /// try so it is assigned even when a read throws; the caller then sees only what was added
        /// before the throw.
        /// </summary>
        private void QueryCommandbyRover(out int nSleepTime)
        {

            nSleepTime = 0;
            try
            {

                if (m_bGetDataSucceed_CFG_RTKADV == false)
                {
                    runner.RUN_CFG_RTKADV_Get_All_Status();
                    nSleepTime += 400;
                }

                if (m_bGetDataSucceed_CFG_RTKIO == false)
                {
                    runner.RUN_CFG_RTKIO_Get_All_Status();
                    nSleepTime += 400;
                }

            }
            catch (Exception ex)
            {
                string funcName = System.Reflection.MethodBase.GetCurrentMethod().Name;
                ExceptionLog.Instance.WriteLog(funcName, ex.Message, ex.StackTrace, true);
            }
        }
        /// <summary>
        /// A base needs RTKIO, server 0 of RTKPOST and both position reads, the high-resolution one
        /// only while not stopped: at most four reads, 1600 ms. No RTKADV read is sent, so that
        /// flag can stay false after a switch to base.
        /// </summary>
        private void QueryCommandbyBase(out int nSleepTime)
        {

            nSleepTime = 0;

            try
            {

                if (m_bGetDataSucceed_CFG_RTKIO == false)
                {
                    runner.RUN_CFG_RTKIO_Get_All_Status();
                    nSleepTime += 400;
                }

                if (m_bGetDataSucceed_CFG_RTKPOST_Server0 == false)
                {
                    runner.RUN_CFG_RTKPOST_Get_All_Status(0);
                    nSleepTime += 400;
                }

                if (m_bGetDataSucceed_MGA_INI_POS_LLH == false)
                {
                    runner.RUN_GetData_MGA_INI_POS_LLH();
                    nSleepTime += 400;
                }


                if (m_bGetDataSucceed_MGA_INI_POSHR_LLH == false && m_bStop_MGA_INI_POSHR_LLH == false)
                {
                    runner.RUN_GetData_MGA_INI_POSHR_LLH();
                    nSleepTime += 400;
                }

            }
            catch (Exception ex)
            {
                string funcName = System.Reflection.MethodBase.GetCurrentMethod().Name;
                ExceptionLog.Instance.WriteLog(funcName, ex.Message, ex.StackTrace, true);
            }
        }

        /// <summary>
        /// A sensor node needs RTKADV, RTKIO and both RTKPOST servers: at most four reads, 1600 ms.
        /// It sends no position read, so the position flags cleared by the caller stay false.
        /// </summary>
        private void QueryCommandbySensorNode(out int nSleepTime)
        {

            nSleepTime = 0;

            try
            {

                if (m_bGetDataSucceed_CFG_RTKADV == false)
                {
                    runner.RUN_CFG_RTKADV_Get_All_Status();
                    nSleepTime += 400;
                }

                if (m_bGetDataSucceed_CFG_RTKIO == false)
                {
                    runner.RUN_CFG_RTKIO_Get_All_Status();
                    nSleepTime += 400;
                }

                if (m_bGetDataSucceed_CFG_RTKPOST_Server0 == false)
                {
                    runner.RUN_CFG_RTKPOST_Get_All_Status(0);
                    nSleepTime += 400;
                }

                if (m_bGetDataSucceed_CFG_RTKPOST_Server1 == false)
                {
                    runner.RUN_CFG_RTKPOST_Get_All_Status(1);
                    nSleepTime += 400;
                }




            }
            catch (Exception ex)
            {
                string funcName = System.Reflection.MethodBase.GetCurrentMethod().Name;
                ExceptionLog.Instance.WriteLog(funcName, ex.Message, ex.StackTrace, true);
            }
        }


        /// <summary>
        /// Runs after every change to the box, including each appended message, so the latest line
        /// stays visible without the user scrolling.
        /// </summary>
        private void richTextBox_ConfigMessage_TextChanged(object sender, EventArgs e)
        {
            try
            {

                richTextBox_ConfigMessage.SelectionStart = richTextBox_ConfigMessage.Text.Length;
                //set the current caret position to the end
                richTextBox_ConfigMessage.ScrollToCaret();
                //scroll it automatically
            }

            catch (Exception ex)
            {
                string funcName = System.Reflection.MethodBase.GetCurrentMethod().Name;
                ExceptionLog.Instance.WriteLog(funcName, ex.Message, ex.StackTrace, true);
            }
        }

        private void GetDataAllCommand_FromRunnerToUI()
        {
        }
    }
}
