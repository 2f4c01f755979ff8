/*
 * Moves the basic-configuration settings between the form's controls and the shared
 * BCValue.Instance string fields. The initialisers fill the combo boxes with fixed item lists, and
 * the order of those items is the index-to-code mapping used later. UpdateUI_ methods copy
 * BCValue.Instance strings into control states, and ObtainUI_ methods read the controls back into
 * those strings as codes. SetDataAllCommand_FromUIToRunner picks a sequence of validation and
 * SetCFG_/SetMGA_ calls from the checked role radio button. The combo boxes need their items
 * before any UpdateUI_ method sets SelectedIndex, because an index past the item count throws.
 * Every method except UpdateUI_MinCNo catches its own exception and logs it to
 * ExceptionLog.Instance under its method name.
 */
using KermitProtocol;
using System;
using System.Reflection;
using System.Windows.Forms;
using WeifenLuo.WinFormsUI.Docking;

namespace IXLELIN
{
    public partial class Form_BasicConfiguration : DockContent
    {
        #region Obtain UI Data
        /// <summary>
        /// Update Data From UI to BCValue.cs
        /// </summary>
        private void SetDataAllCommand_FromUIToRunner()
        {
            // If any validation or SetCFG_ call throws, the whole method ends in the catch below,
            // so the remaining Set calls for that role are skipped and only a log entry is
            // written.
            try
            {
                // Rover role: both validators are called and stored before the combined test, so
                // each runs even when the other fails. The four Set calls run only if both pass,
                // in the order ROL, RTKADV, RTKIO, PWR.
                if (radioButton_Rover.Checked == true)
                {
                    bool bValid_ROVER_RTKADV = ValidUI_CFG_RTKADV();
                    bool bValid_ROVER_RTKIO = ValidUI_CFG_RTKIO();
                    
                    if (bValid_ROVER_RTKADV && bValid_ROVER_RTKIO)
                    { 
                        SetCFG_ROL();
                        SetCFG_RTKADV();
                        SetCFG_RTKIO();
                        SetCFG_PWR();
                    }
                }

                // Base role uses its own pair of validators and sends RTKPOST and the initial LLH
                // position instead of RTKADV, with SetCFG_PWR again last. The role tests are
                // separate ifs rather than else-if, so every checked role button runs its own
                // sequence.
                if (radioButton_Base.Checked == true)
                { 
                    bool bValid_Service = ValidUI_MGA_INI_POS_LLH();
                    bool bValid_Post = ValidUI_CFG_RTKPOST();
                    if (bValid_Service && bValid_Post)
                    { 
                        SetCFG_ROL();
                        SetCFG_RTKIO();
                        SetCFG_RTKPOST();

                        SetMGA_INI_POS_LLH();
                        
                        SetCFG_PWR();

                    }
                }

                // Sensor node role has a single validator and calls the _SensorNode variant of the
                // RTKPOST setter, with RTKADV included as in the rover sequence.
                if (radioButton_SensorNode.Checked == true)
                {
                    bool bValid_ROVER_RTKPOST = ValidUI_CFG_RTKPOST_SensorNode();
                    if (bValid_ROVER_RTKPOST)
                    { 
                        SetCFG_ROL();
                        SetCFG_RTKADV();
                        SetCFG_RTKIO();
                        SetCFG_RTKPOST_SensorNode();
                        SetCFG_PWR();
                    }

                   
                }



            }
            catch (Exception ex)
            {
                // GetCurrentMethod().Name names the method whose catch handled the exception,
                // while ex.StackTrace records where it was actually thrown; both go to the log.
                string strMethodName = MethodBase.GetCurrentMethod().Name;
                ExceptionLog.Instance.WriteLog(strMethodName, ex.Message, ex.StackTrace, true);
            }
        }



        #endregion
    }

    /// <summary>
    /// Update Command UI
    /// </summary>
    public partial class Form_BasicConfiguration : DockContent
    {
        #region Initial All Page

        /// <summary>
        /// Initial All Page
        /// </summary>
        private void InitialAllPage()
        {
            // Each page initialiser below catches and logs its own exceptions, so a failure on one
            // page does not stop the next page from being filled. This outer catch only sees what
            // escapes them.
            try
            {
                DGNSS_PageInitial();
                NAVX5_PageInitial();
                RTKIO_PageInitial();
            }
            catch (Exception ex)
            {
                string strMethodName = MethodBase.GetCurrentMethod().Name;
                ExceptionLog.Instance.WriteLog(strMethodName, ex.Message, ex.StackTrace, true);
            }
        }

        /// <summary>
        /// Fills the base-position source combos and the output-type combo, and is reached through
        /// RTKIO_PageInitial. Unlike the other initialisers, it appends items without clearing
        /// first, so each extra call adds another copy of the entries.
        /// </summary>
        private void InitialUI_BasePosition_Source()
        {
            try
            {
                // Base index 0 is LLH and index 1 is Survey In; UpdateUI_BasePosition_Source
                // depends on this order when it maps "00" and "05".
                comboBox_Base_BasePosition_Source.Items.Add("LLH");
                comboBox_Base_BasePosition_Source.Items.Add("Survey In");

                comboBox_Rover_BasePosition_Source.Items.Add("LLH");
                comboBox_Rover_BasePosition_Source.Items.Add("RTCM");

                // The order matches ObtainUI_OutputBaseType and UpdateUI_OutputBaseType: index 0
                // LoRa pairs with code "1", and index 1 NTRIP Caster pairs with code "6".
                comboBox_OutputBaseType.Items.Add("LoRa");
                comboBox_OutputBaseType.Items.Add("NTRIP Caster");

                // Preselecting LoRa gives the output-type combo a selection even when no stored
                // code later matches. This assignment is valid only because the two items were
                // just added.
                comboBox_OutputBaseType.SelectedIndex = 0;
            }
            catch (Exception ex)
            {
                string strMethodName = MethodBase.GetCurrentMethod().Name;
                ExceptionLog.Instance.WriteLog(strMethodName, ex.Message, ex.StackTrace, true);
            }
        }

        /// <summary>
        /// Initial UI About DGNSS
        /// </summary>
        private void DGNSS_PageInitial()
        {
            try
            {
                // A fresh BasicConfiguartion_InterfaceValue instance is created here only to read
                // its AmbiguityResolution list.
                BasicConfiguartion_InterfaceValue basicConfiguartion_InterfaceValue = new BasicConfiguartion_InterfaceValue();

                ///Ambiguity Resolution
                comboBox_AmbiguityResolution.Items.Clear();
                // Entries are added in list order, so list positions 0 and 1 become the combo
                // indexes that the DgnssMode methods map to codes "6" and "7". The list needs at
                // least two entries for code "7" to be shown.
                int iAmbiguityResolutionCount = basicConfiguartion_InterfaceValue.AmbiguityResolution.Count;
                for (int i = 0; i < iAmbiguityResolutionCount; i++)
                {
                    comboBox_AmbiguityResolution.Items.Add(basicConfiguartion_InterfaceValue.AmbiguityResolution[i]);
                }

                /////FixMode
                comboBox_FixMode.Items.Clear();
                // Item order is the FixMode code mapping: index 0 kinematic = "6", index 1 moving
                // baseline = "8", index 2 kinematic + moving baseline = "13". UpdateUI_FixMode and
                // ObtainUI_FixMode both use this mapping.
                comboBox_FixMode.Items.Add("kinematic");
                comboBox_FixMode.Items.Add("moving baseline");
                comboBox_FixMode.Items.Add("kinematic + moving baseline");


                //// Update UI Type Combobox
                comboBox_Rover_InputFormatType.Items.Clear();
                // The combo index is stored directly as the format code, so rtcm3.2, ubx and mtk
                // correspond to "0", "1" and "2". Reordering these entries changes what is saved.
                comboBox_Rover_InputFormatType.Items.Add("rtcm3.2");
                comboBox_Rover_InputFormatType.Items.Add("ubx");
                comboBox_Rover_InputFormatType.Items.Add("mtk");

                // The base combo repeats the rover list so UpdateUI_InputFormatType can use a
                // parsed index the same way for both. ObtainUI_InputFormatType always stores "0"
                // for the base, which selects rtcm3.2 here.
                comboBox_Base_InputFormatType.Items.Clear();
                comboBox_Base_InputFormatType.Items.Add("rtcm3.2");
                comboBox_Base_InputFormatType.Items.Add("ubx");
                comboBox_Base_InputFormatType.Items.Add("mtk");

                //// Update UI Sensor Node Mode
                comboBox_SensorNode_Mode.Items.Clear();
                // When the role is sensor node, index 0 (GNSS1) pairs with FixMode code "4" and
                // index 1 (GNSS1 & GNSS2) pairs with code "8".
                comboBox_SensorNode_Mode.Items.Add("GNSS1");
                comboBox_SensorNode_Mode.Items.Add("GNSS1 & GNSS2");
            }
            catch (Exception ex)
            {
                string strMethodName = MethodBase.GetCurrentMethod().Name;
                ExceptionLog.Instance.WriteLog(strMethodName, ex.Message, ex.StackTrace, true);
            }
        }

        /// <summary>
        /// NAVX5 page setup consists only of the Enable_MinCNo_Text call; its own try/catch keeps a
        /// failure there from reaching InitialAllPage.
        /// </summary>
        private void NAVX5_PageInitial()
        {
            try
            {
                Enable_MinCNo_Text();
            }
            catch (Exception ex)
            {
                string strMethodName = MethodBase.GetCurrentMethod().Name;
                ExceptionLog.Instance.WriteLog(strMethodName, ex.Message, ex.StackTrace, true);
            }
        }

        private void RTKIO_PageInitial()
        {
            try
            {
                // Runs first so the base-position and output-type combos are filled together with
                // the rest of the RTK I/O page.
                InitialUI_BasePosition_Source();

                #region comboBox_InputBaseType

                // Index 0 LoRa maps to input code "1" and index 1 NTRIP Client maps to "7",
                // matching ObtainUI_InputBaseType and UpdateUI_InputBaseType.
                comboBox_InputBaseType.Items.Clear();
                comboBox_InputBaseType.Items.Add("LoRa");
                comboBox_InputBaseType.Items.Add("NTRIP Client");
                #endregion

                #region comboBox_LogDest

                // There are three entries, so UpdateUI_LogPath uses any stored destination value
                // below 3 directly as the index: "0" Off, "1" SD card, "2" Internal flash.
                comboBox_LogDest.Items.Clear();
                comboBox_LogDest.Items.Add("Off");
                comboBox_LogDest.Items.Add("SD card");
                comboBox_LogDest.Items.Add("Internal flash");

                #endregion

                #region comboBox_Rover_LogBehavior
                // The rover, base and sensor log-behavior combos hold the same two entries in the
                // same order, because UpdateUI_LogPath writes one shared index into all three.
                comboBox_Rover_LogBehavior.Items.Clear();
                comboBox_Rover_LogBehavior.Items.Add("Stop when full");
                comboBox_Rover_LogBehavior.Items.Add("Recursive (FIFO)");
                #endregion

                #region comboBox_Base_LogBehavior
                comboBox_Base_LogBehavior.Items.Clear();
                comboBox_Base_LogBehavior.Items.Add("Stop when full");
                comboBox_Base_LogBehavior.Items.Add("Recursive (FIFO)");
                #endregion

                #region comboBox_Sensor_LogBehavior
                comboBox_Sensor_LogBehavior.Items.Clear();
                comboBox_Sensor_LogBehavior.Items.Add("Stop when full");
                comboBox_Sensor_LogBehavior.Items.Add("Recursive (FIFO)");
                #endregion
            }
            catch (Exception ex)
            {
                string strMethodName = MethodBase.GetCurrentMethod().Name;
                ExceptionLog.Instance.WriteLog(strMethodName, ex.Message, ex.StackTrace, true);
            }
        }

        #endregion

        #region Update UI

        /// <summary>
        /// Maps the stored ambiguity-resolution code to the combo: "6" selects index 0 and "7"
        /// selects index 1. Any other value, including an empty string, leaves the current
        /// selection untouched.
        /// </summary>
        private void UpdateUI_DgnssMode()
        {
            try
            {
                if (BCValue.Instance.m_strDgnssMode == "6")
                {
                    comboBox_AmbiguityResolution.SelectedIndex = 0;
                }
                else if (BCValue.Instance.m_strDgnssMode == "7")
                {
                    comboBox_AmbiguityResolution.SelectedIndex = 1;
                }

            }
            catch (Exception ex)
            {
                string strMethodName = MethodBase.GetCurrentMethod().Name;
                ExceptionLog.Instance.WriteLog(strMethodName, ex.Message, ex.StackTrace, true);
            }
        }

        private void UpdateUI_GnssSystemChannel()
        {
            try
            {
                // Each constellation flag is handled on its own: "1" checks the box, "0" unchecks
                // it, and any other string leaves it as it was. An unset field therefore does not
                // clear the user's choice.
                if (BCValue.Instance.m_strGPS_Enable == "1")
                {
                    checkBox_GPS_Enable.Checked = true;
                }
                else if (BCValue.Instance.m_strGPS_Enable == "0")
                {
                    checkBox_GPS_Enable.Checked = false;
                }

                if (BCValue.Instance.m_strGalileo_Enable == "1")
                {
                    checkBox_Galileo_Enable.Checked = true;
                }
                else if (BCValue.Instance.m_strGalileo_Enable == "0")
                {
                    checkBox_Galileo_Enable.Checked = false;
                }

                if (BCValue.Instance.m_strBeiDou_Enable == "1")
                {
                    checkBox_BeiDou_Enable.Checked = true;
                }
                else if (BCValue.Instance.m_strBeiDou_Enable == "0")
                {
                    checkBox_BeiDou_Enable.Checked = false;
                }

                if (BCValue.Instance.m_strQZSS_Enable == "1")
                {
                    checkBox_QZSS_Enable.Checked = true;
                }
                else if (BCValue.Instance.m_strQZSS_Enable == "0")
                {
                    checkBox_QZSS_Enable.Checked = false;
                }

                if (BCValue.Instance.m_strGLONASS_Enable == "1")
                {
                    checkBox_GLONASS_Enable.Checked = true;
                }
                else if (BCValue.Instance.m_strGLONASS_Enable == "0")
                {
                    checkBox_GLONASS_Enable.Checked = false;
                }

            }
            catch (Exception ex)
            {
                string strMethodName = MethodBase.GetCurrentMethod().Name;
                ExceptionLog.Instance.WriteLog(strMethodName, ex.Message, ex.StackTrace, true);
            }
        }

        /// <summary>
        /// Recovers both the rover fix-mode combo and the sensor-node mode combo from the single
        /// m_strFixMode code. ObtainUI_FixMode writes into that one field for either role.
        /// </summary>
        private void UpdateUI_FixMode()
        {
            try
            {
                // An empty code returns before the resets below, so both combos keep their current
                // selections.
                if (BCValue.Instance.m_strFixMode == "")
                {
                    return;
                }
                int iResult = 0;
                // A non-numeric string makes TryParse fail and leaves iResult at 0. Zero matches
                // no case below, so both combos end at their index 0 defaults.
                int.TryParse(BCValue.Instance.m_strFixMode, out iResult);

                // Both combos are reset to index 0 first, so a code that belongs to only one role
                // still leaves the other combo with a valid selection. For example, "13" gives fix
                // mode index 2 and sensor mode index 0.
                comboBox_FixMode.SelectedIndex = 0;
                comboBox_SensorNode_Mode.SelectedIndex = 0; 

                if (iResult == 6)
                {
                    comboBox_FixMode.SelectedIndex = 0;
                }

                // Code 8 appears in both mappings, so it selects moving baseline here and GNSS1 &
                // GNSS2 in the sensor-node check below.
                if (iResult == 8)
                {
                    comboBox_FixMode.SelectedIndex = 1;
                }

                if (iResult == 13)
                { 
                    comboBox_FixMode.SelectedIndex = 2;
                }

                //// Sensor Node
                if (iResult == 4)
                {
                    // Code 4 only repeats the reset value, because index 0 was already selected
                    // above; it leaves fix mode at index 0 as well.
                    comboBox_SensorNode_Mode.SelectedIndex = 0;
                }

                if (iResult == 8)
                { 
                    comboBox_SensorNode_Mode.SelectedIndex = 1;
                }

            }
            catch (Exception ex)
            {
                string strMethodName = MethodBase.GetCurrentMethod().Name;
                ExceptionLog.Instance.WriteLog(strMethodName, ex.Message, ex.StackTrace, true);
            }
        }

        /// <summary>
        /// Copies m_strMinElev into the text box unchanged, with no parsing or range check.
        /// </summary>
        private void UpdateUI_MinElev()
        {
            try
            {
                textBox_MinElev.Text = BCValue.Instance.m_strMinElev;
            }
            catch (Exception ex)
            {
                string strMethodName = MethodBase.GetCurrentMethod().Name;
                ExceptionLog.Instance.WriteLog(strMethodName, ex.Message, ex.StackTrace, true);
            }
        }

        /// <summary>
        /// Unlike the other UpdateUI_ methods, this one has no try/catch, so any exception here
        /// goes to the caller instead of ExceptionLog.
        /// </summary>
        private void UpdateUI_MinCNo()
        {
            textBox_MinCNo.Text = BCValue.Instance.m_strMinCNo;
        }

        /// <summary>
        /// Uses the stored update code directly as the combo index, mirroring
        /// ObtainUI_UpdateFrequency, which writes indexes 0 to 3 as "0" to "3". An empty code
        /// returns early and keeps the current selection.
        /// </summary>
        private void UpdateUI_UpdateFrequency()
        {
            try
            {
                if (BCValue.Instance.m_strUpdate == "")
                {
                    return;
                }
                int iResult = 0;
                // A value that fails to parse gives 0 and selects the first entry. A number past
                // the combo's item count makes the SelectedIndex assignment throw; the catch logs
                // it and the selection stays unchanged.
                int.TryParse(BCValue.Instance.m_strUpdate, out iResult);

                comboBox_UpdateFrequency.SelectedIndex = iResult;
            }
            catch (Exception ex)
            {
                string strMethodName = MethodBase.GetCurrentMethod().Name;
                ExceptionLog.Instance.WriteLog(strMethodName, ex.Message, ex.StackTrace, true);
            }
        }

        /// <summary>
        /// Both the rover code and the base code must be non-empty; if either is empty, nothing is
        /// updated, including the two fixed text boxes at the end.
        /// </summary>
        private void UpdateUI_InputFormatType()
        {
            try
            {
                if (BCValue.Instance.m_strRoverInputFormat == "")
                {
                    return;
                }
                if (BCValue.Instance.m_strBaseInputFormat == "")
                {
                    return;
                }
                int iResult = 0;
                int.TryParse(BCValue.Instance.m_strRoverInputFormat, out iResult);

                // The parsed code is the index, so "1" selects ubx as listed in DGNSS_PageInitial,
                // and a failed parse selects rtcm3.2 at index 0.
                comboBox_Rover_InputFormatType.SelectedIndex = iResult;

                int iResult2 = 0;
                int.TryParse(BCValue.Instance.m_strBaseInputFormat, out iResult2);
                comboBox_Base_InputFormatType.SelectedIndex = iResult2;

                // The format text boxes are always set to RTCM3.2, whatever codes were stored, but
                // only after both index assignments above succeed. If either assignment throws,
                // these lines are skipped.
                textBox_Rover_InputFormatType.Text = "RTCM3.2";
                textBox_Base_InputFormatType.Text = "RTCM3.2";
            }
            catch (Exception ex)
            {
                string strMethodName = MethodBase.GetCurrentMethod().Name;
                ExceptionLog.Instance.WriteLog(strMethodName, ex.Message, ex.StackTrace, true);
            }
        }

        /// <summary>
        /// The rover and base SNR flags are mapped separately; only "0" and "1" change a check box,
        /// and any other value keeps it as it is.
        /// </summary>
        private void UpdateUI_SnrMask()
        {
            try
            {
                if (BCValue.Instance.m_strRoverSnrMask == "0")
                {
                    checkBox_Rover_SNR.Checked = false;
                }
                if (BCValue.Instance.m_strRoverSnrMask == "1")
                {
                    checkBox_Rover_SNR.Checked = true;
                }

                if (BCValue.Instance.m_strBaseSnrMask == "0")
                {
                    checkBox_Base_SNR.Checked = false;
                }
                if (BCValue.Instance.m_strBaseSnrMask == "1")
                {
                    checkBox_Base_SNR.Checked = true;
                }
            }
            catch (Exception ex)
            {
                string strMethodName = MethodBase.GetCurrentMethod().Name;
                ExceptionLog.Instance.WriteLog(strMethodName, ex.Message, ex.StackTrace, true);
            }
        }

        /// <summary>
        /// "1" checks the constraint box and "0" unchecks it. The two tests are independent ifs,
        /// but because the values differ, at most one can match.
        /// </summary>
        private void UpdateUI_EnableMovingBaseConstraint()
        {
            try
            {
                if (BCValue.Instance.m_strMovingBaseContraintEnable == "0")
                {
                    checkBox_EnableConstraint.Checked = false;
                }
                if (BCValue.Instance.m_strMovingBaseContraintEnable == "1")
                {
                    checkBox_EnableConstraint.Checked = true;
                }
            }
            catch (Exception ex)
            {
                string strMethodName = MethodBase.GetCurrentMethod().Name;
                ExceptionLog.Instance.WriteLog(strMethodName, ex.Message, ex.StackTrace, true);
            }
        }

        /// <summary>
        /// Same pattern as the SNR flags: only "0" or "1" in m_strSendGGAEnable changes the GGA
        /// check box.
        /// </summary>
        private void UpdateUI_CheckTransmitGGA()
        {
            try
            {
                if (BCValue.Instance.m_strSendGGAEnable == "0")
                {
                    checkBox_TransmitGGA.Checked = false;
                }
                if (BCValue.Instance.m_strSendGGAEnable == "1")
                {
                    checkBox_TransmitGGA.Checked = true;
                }
            }
            catch (Exception ex)
            {
                string strMethodName = MethodBase.GetCurrentMethod().Name;
                ExceptionLog.Instance.WriteLog(strMethodName, ex.Message, ex.StackTrace, true);
            }
        }

        /// <summary>
        /// Shows the stored baseline length and deviation as raw text; ObtainUI_Baseline writes
        /// these same two boxes back into the same fields.
        /// </summary>
        private void UpdateUI_Baseline()
        {
            try
            {
                textBox_Baseline_Length.Text = BCValue.Instance.m_strBaseline;
                textBox_Baseline_Deviation.Text = BCValue.Instance.m_strBaseSig;
            }
            catch (Exception ex)
            {
                string strMethodName = MethodBase.GetCurrentMethod().Name;
                ExceptionLog.Instance.WriteLog(strMethodName, ex.Message, ex.StackTrace, true);
            }
        }

        /// <summary>
        /// Position option "00" selects LLH and "05" selects Survey In in the base combo. The
        /// two-character codes must match exactly, so "0" or "5" change nothing.
        /// </summary>
        private void UpdateUI_BasePosition_Source()
        {
            try
            {
                if (BCValue.Instance.m_strPosopt == "00")
                {
                    comboBox_Base_BasePosition_Source.SelectedIndex = 0;
                }
                else if (BCValue.Instance.m_strPosopt == "05")
                {
                    comboBox_Base_BasePosition_Source.SelectedIndex = 1;
                }
            }
            catch (Exception ex)
            {
                string strMethodName = MethodBase.GetCurrentMethod().Name;
                ExceptionLog.Instance.WriteLog(strMethodName, ex.Message, ex.StackTrace, true);
            }
        }

        /// <summary>
        /// Update UI Periodic Message
        /// </summary>
        private void UpdateUI_PeriodicMessage()
        {
            try
            {
                // Every periodic-message check box follows the same rule: "1" checks it, "0"
                // unchecks it, and any other value leaves it unchanged. Each message type is set
                // independently of the others.
                if (BCValue.Instance.m_strPM_NMEA_GGA == "1")
                {
                    checkBox_PM_NMEA_GGA.Checked = true;
                }
                else if (BCValue.Instance.m_strPM_NMEA_GGA == "0")
                {
                    checkBox_PM_NMEA_GGA.Checked = false;
                }

                if (BCValue.Instance.m_strPM_NMEA_RMC == "1")
                {
                    checkBox_PM_NMEA_RMC.Checked = true;
                }
                else if (BCValue.Instance.m_strPM_NMEA_RMC == "0")
                {
                    checkBox_PM_NMEA_RMC.Checked = false;
                }

                if (BCValue.Instance.m_strPM_NMEA_GSA == "1")
                {
                    checkBox_PM_NMEA_GSA.Checked = true;
                }
                else if (BCValue.Instance.m_strPM_NMEA_GSA == "0")
                {
                    checkBox_PM_NMEA_GSA.Checked = false;
                }

                if (BCValue.Instance.m_strPM_NMEA_GSV == "1")
                {
                    checkBox_PM_NMEA_GSV.Checked = true;
                }
                else if (BCValue.Instance.m_strPM_NMEA_GSV == "0")
                {
                    checkBox_PM_NMEA_GSV.Checked = false;
                }

                if (BCValue.Instance.m_strPM_NAV_SOL == "1")
                {
                    checkBox_PM_NAV_SOL.Checked = true;
                }
                else if (BCValue.Instance.m_strPM_NAV_SOL == "0")
                {
                    checkBox_PM_NAV_SOL.Checked = false;
                }

                if (BCValue.Instance.m_strPM_NAV_STATUS == "1")
                {
                    checkBox_PM_NAV_STATUS.Checked = true;
                }
                else if (BCValue.Instance.m_strPM_NAV_STATUS == "0")
                {
                    checkBox_PM_NAV_STATUS.Checked = false;
                }

                if (BCValue.Instance.m_strPM_NAV_VELNED == "1")
                {
                    checkBox_PM_NAV_VELNED.Checked = true;
                }
                else if (BCValue.Instance.m_strPM_NAV_VELNED == "0")
                {
                    checkBox_PM_NAV_VELNED.Checked = false;
                }

                if (BCValue.Instance.m_strPM_NAV_PVT == "1")
                {
                    checkBox_PM_NAV_PVT.Checked = true;
                }
                else if (BCValue.Instance.m_strPM_NAV_PVT == "0")
                {
                    checkBox_PM_NAV_PVT.Checked = false;
                }

                if (BCValue.Instance.m_strPM_NAV_SATR == "1")
                {
                    checkBox_PM_NAV_SATR.Checked = true;
                }
                else if (BCValue.Instance.m_strPM_NAV_SATR == "0")
                {
                    checkBox_PM_NAV_SATR.Checked = false;
                }

                if (BCValue.Instance.m_strPM_NAV_SATB == "1")
                {
                    checkBox_PM_NAV_SATB.Checked = true;
                }
                else if (BCValue.Instance.m_strPM_NAV_SATB == "0")
                {
                    checkBox_PM_NAV_SATB.Checked = false;
                }

            }
            catch (Exception ex)
            {
                string strMethodName = MethodBase.GetCurrentMethod().Name;
                ExceptionLog.Instance.WriteLog(strMethodName, ex.Message, ex.StackTrace, true);
            }
        }

        /// <summary>
        /// Update UI About Input Base Type
        /// </summary>
        private void UpdateUI_InputBaseType()
        {
            try
            {
                // Reverse of ObtainUI_InputBaseType: code "1" selects LoRa and "7" selects NTRIP
                // Client; any other code keeps the current choice.
                if (BCValue.Instance.m_strInputBaseType == "1")
                {
                    comboBox_InputBaseType.SelectedIndex = 0;
                }
                else if (BCValue.Instance.m_strInputBaseType == "7")
                {
                    comboBox_InputBaseType.SelectedIndex = 1;
                }
            }
            catch (Exception ex)
            {
                string strMethodName = MethodBase.GetCurrentMethod().Name;
                ExceptionLog.Instance.WriteLog(strMethodName, ex.Message, ex.StackTrace, true);
            }
        }

        /// <summary>
        /// Update UI About Output Base Type
        /// </summary>
        private void UpdateUI_OutputBaseType()
        {
            try
            {
                // Reverse of ObtainUI_OutputBaseType: code "1" selects LoRa and "6" selects NTRIP
                // Caster. Because InitialUI_BasePosition_Source preselects LoRa, any other code
                // leaves LoRa shown unless the user has changed it.
                if (BCValue.Instance.m_strOutputBaseType == "1")
                {
                    comboBox_OutputBaseType.SelectedIndex = 0;
                }
                else if (BCValue.Instance.m_strOutputBaseType == "6")
                {
                    comboBox_OutputBaseType.SelectedIndex = 1;
                }
            }
            catch (Exception ex)
            {
                string strMethodName = MethodBase.GetCurrentMethod().Name;
                ExceptionLog.Instance.WriteLog(strMethodName, ex.Message, ex.StackTrace, true);
            }
        }

        /// <summary>
        /// Sets the raw-data log check boxes, the log destination and the log behavior from stored
        /// codes. The steps run in order inside one try, so an exception in an early step skips all
        /// later ones.
        /// </summary>
        private void UpdateUI_LogPath()
        {
            try
            {
                #region GNSS_RawData

                // The Raw1 log flag is shown in three places (base, rover's own GNSS, sensor
                // GNSS1). Any value other than "0", including an empty string, checks all three.
                if (BCValue.Instance.m_strRaw1log == "0")
                {
                    checkBox_Base_Enable_Log_GNSS_RawData.Checked = false;
                    checkBox_Rover_Enable_Log_RoverGNSS_RawData.Checked = false;
                    checkBox_SensorNode_Enable_Log_GNSS1_RawData.Checked = false;
                }
                else
                { 
                    checkBox_Base_Enable_Log_GNSS_RawData.Checked = true;
                    checkBox_Rover_Enable_Log_RoverGNSS_RawData.Checked = true;
                    checkBox_SensorNode_Enable_Log_GNSS1_RawData.Checked = true;
                }

                // The Raw2 log flag drives the rover's base-GNSS box and the sensor-node GNSS2
                // box; again, only "0" unchecks them.
                if (BCValue.Instance.m_strRaw2log == "0")
                {
                    checkBox_Rover_Enable_Log_BaseGNSS_RawData.Checked = false;
                    checkBox_SensorNode_Enable_Log_GNSS2_RawData.Checked = false;                    
                }
                else
                { 
                    checkBox_Rover_Enable_Log_BaseGNSS_RawData.Checked = true;
                    checkBox_SensorNode_Enable_Log_GNSS2_RawData.Checked = true;                    
                }
                #endregion

                #region LogDest
                // Convert.ToInt32 throws on non-numeric text such as "x", which jumps to the catch
                // and also skips the log-behavior step. A null field converts to 0.
                int iStorageComboIndex = Convert.ToInt32(BCValue.Instance.m_strSollog);

                // Values 0 to 2 are used directly as the destination index; larger values such as
                // 5 fall back to index 0, Off.
                if (iStorageComboIndex < 3)
                {
                    comboBox_LogDest.SelectedIndex = iStorageComboIndex;
                }
                else
                {
                    comboBox_LogDest.SelectedIndex = 0;
                }
                #endregion

                #region Log Behavior
                // One stored behavior code feeds all three role combos: 0 selects Stop when full
                // and 1 selects Recursive (FIFO). Any larger value falls back to 0, and
                // non-numeric text throws into the catch as with the destination step.
                int iLogBehavior = Convert.ToInt32(BCValue.Instance.m_strLogFunc);
                if (iLogBehavior < 2)
                {
                    comboBox_Base_LogBehavior.SelectedIndex = iLogBehavior;
                    comboBox_Rover_LogBehavior.SelectedIndex = iLogBehavior;
                    comboBox_Sensor_LogBehavior.SelectedIndex = iLogBehavior;
                }
                else
                {
                    comboBox_Base_LogBehavior.SelectedIndex = 0;
                    comboBox_Rover_LogBehavior.SelectedIndex = 0;
                    comboBox_Sensor_LogBehavior.SelectedIndex = 0;
                }
                #endregion

            }
            catch (Exception ex)
            {
                string strMethodName = MethodBase.GetCurrentMethod().Name;
                ExceptionLog.Instance.WriteLog(strMethodName, ex.Message, ex.StackTrace, true);
            }
        }

        /// <summary>
        /// Copies the five NTRIP client fields into their text boxes exactly as stored, the
        /// password included, with no checks.
        /// </summary>
        private void UpdateUI_Ntrip()
        {
            try
            {
                textBox_Ntrip_Address.Text = BCValue.Instance.m_strNtrip_Address;
                textBox_Ntrip_Port.Text = BCValue.Instance.m_strNtrip_Port;
                textBox_Ntrip_MountPoint.Text = BCValue.Instance.m_strNtrip_MountPoint;
                textBox_Ntrip_UserName.Text = BCValue.Instance.m_strNtrip_UserName;
                textBox_Ntrip_Password.Text = BCValue.Instance.m_strNtrip_Password;

            }
            catch (Exception ex)
            {
                string strMethodName = MethodBase.GetCurrentMethod().Name;
                ExceptionLog.Instance.WriteLog(strMethodName, ex.Message, ex.StackTrace, true);
            }
        }

        /// <summary>
        /// Fills the post NTRIP settings on two pages. Post 0 fields go to both the base boxes and
        /// the sensor-node post 0 boxes, so both pages show the same stored values; post 1 appears
        /// only on the sensor-node page.
        /// </summary>
        private void UpdateUI_PostNtrip()
        {
            try
            {
                //// Base 1
                textBox_Base_Post0_Address.Text = BCValue.Instance.m_strPostNtrip0_Address;
                textBox_Base_Post0_Port.Text = BCValue.Instance.m_strPostNtrip0_Port;
                textBox_Base_Post0_MountPoint.Text = BCValue.Instance.m_strPostNtrip0_MountPoint;
                textBox_Base_Post0_UserName.Text = BCValue.Instance.m_strPostNtrip0_UserName;
                textBox_Base_Post0_Password.Text = BCValue.Instance.m_strPostNtrip0_Password;

                //// Sensor Node Mode
                //// Post 0
                textBox_Sensor_Post0_Address.Text = BCValue.Instance.m_strPostNtrip0_Address;
                textBox_Sensor_Post0_Port.Text = BCValue.Instance.m_strPostNtrip0_Port;
                textBox_Sensor_Post0_MountPoint.Text = BCValue.Instance.m_strPostNtrip0_MountPoint;
                textBox_Sensor_Post0_UserName.Text = BCValue.Instance.m_strPostNtrip0_UserName;
                textBox_Sensor_Post0_Password.Text = BCValue.Instance.m_strPostNtrip0_Password;
                //// Post 1
                textBox_Sensor_Post1_Address.Text = BCValue.Instance.m_strPostNtrip1_Address;
                textBox_Sensor_Post1_Port.Text = BCValue.Instance.m_strPostNtrip1_Port;
                textBox_Sensor_Post1_MountPoint.Text = BCValue.Instance.m_strPostNtrip1_MountPoint;
                textBox_Sensor_Post1_UserName.Text = BCValue.Instance.m_strPostNtrip1_UserName;
                textBox_Sensor_Post1_Password.Text = BCValue.Instance.m_strPostNtrip1_Password;

            }
            catch (Exception ex)
            {
                string strMethodName = MethodBase.GetCurrentMethod().Name;
                ExceptionLog.Instance.WriteLog(strMethodName, ex.Message, ex.StackTrace, true);
            }
        }

        /// <summary>
        /// Role code "0" checks Rover, "1" checks Base and "2" checks Sensor node; other values
        /// leave every role button as it is. This method only sets the matching button to true and
        /// does not set any button to false itself.
        /// </summary>
        private void UpdateUI_Role()
        {
            try
            {
                if (BCValue.Instance.m_strRole == "0")
                {
                    radioButton_Rover.Checked = true;
                }
                else if (BCValue.Instance.m_strRole == "1")
                {
                    radioButton_Base.Checked = true;
                }
                else if (BCValue.Instance.m_strRole == "2")
                {
                    radioButton_SensorNode.Checked = true;
                }

            }
            catch (Exception ex)
            {
                string strMethodName = MethodBase.GetCurrentMethod().Name;
                ExceptionLog.Instance.WriteLog(strMethodName, ex.Message, ex.StackTrace, true);
            }
        }

        /// <summary>
        /// Shows the stored base latitude, longitude and height as text, without formatting or
        /// validation.
        /// </summary>
        private void Update_BasePosition()
        {
            try
            {
                textBox_Base_BasePosition_Lat.Text = BCValue.Instance.m_BasePositionLat;
                textBox_Base_BasePosition_Lon.Text = BCValue.Instance.m_BasePositionLon;
                textBox_Base_BasePosition_Height.Text = BCValue.Instance.m_BasePositionHeight;
            }
            catch (Exception ex)
            {
                string strMethodName = MethodBase.GetCurrentMethod().Name;
                ExceptionLog.Instance.WriteLog(strMethodName, ex.Message, ex.StackTrace, true);
            }
        }

        #endregion

        #region Update Data From UI to BCValue.Instance

        /// <summary>
        /// Update BCValue.Instance From UI
        /// </summary>
        private void ObtainUI_UpdateFrequency()
        {
            try
            {
                // Indexes 0 to 3 are written as "0" to "3"; a selection of -1 or an index above 3
                // leaves the previous m_strUpdate unchanged.
                if (comboBox_UpdateFrequency.SelectedIndex == 0)
                {
                    BCValue.Instance.m_strUpdate = "0";
                }
                else if (comboBox_UpdateFrequency.SelectedIndex == 1)
                {
                    BCValue.Instance.m_strUpdate = "1";
                }
                else if (comboBox_UpdateFrequency.SelectedIndex == 2)
                {
                    BCValue.Instance.m_strUpdate = "2";
                }
                else if (comboBox_UpdateFrequency.SelectedIndex == 3)
                {
                    BCValue.Instance.m_strUpdate = "3";
                }
            }
            catch (Exception ex)
            {
                string strMethodName = MethodBase.GetCurrentMethod().Name;
                ExceptionLog.Instance.WriteLog(strMethodName, ex.Message, ex.StackTrace, true);
            }
        }

        /// <summary>
        /// Index 0 stores "6" and index 1 stores "7", the codes UpdateUI_DgnssMode reads back; with
        /// no selection, the stored code is kept.
        /// </summary>
        private void ObtainUI_DgnssMode()
        {
            try
            {
                if (comboBox_AmbiguityResolution.SelectedIndex == 0)
                {
                    BCValue.Instance.m_strDgnssMode = "6";
                }
                if (comboBox_AmbiguityResolution.SelectedIndex == 1)
                {
                    BCValue.Instance.m_strDgnssMode = "7";
                }
            }
            catch (Exception ex)
            {
                string strMethodName = MethodBase.GetCurrentMethod().Name;
                ExceptionLog.Instance.WriteLog(strMethodName, ex.Message, ex.StackTrace, true);
            }
        }



        /// <summary>
        /// Stores the text exactly as typed, with no numeric check here.
        /// </summary>
        private void ObtainUI_MinCNo()
        {
            try
            {
                BCValue.Instance.m_strMinCNo = textBox_MinCNo.Text;
            }
            catch (Exception ex)
            {
                string strMethodName = MethodBase.GetCurrentMethod().Name;
                ExceptionLog.Instance.WriteLog(strMethodName, ex.Message, ex.StackTrace, true);
            }
        }

        private void ObtainUI_InputFormatType()
        {
            try
            {
                // The rover index is written as the code itself, "0" to "2"; with no selection,
                // the old code is kept.
                if (comboBox_Rover_InputFormatType.SelectedIndex == 0)
                {
                    BCValue.Instance.m_strRoverInputFormat = "0";
                }
                else if (comboBox_Rover_InputFormatType.SelectedIndex == 1)
                {
                    BCValue.Instance.m_strRoverInputFormat = "1";
                }
                else if (comboBox_Rover_InputFormatType.SelectedIndex == 2)
                {
                    BCValue.Instance.m_strRoverInputFormat = "2";
                }

                //// Base Mode do not use the UI INPUT 
                BCValue.Instance.m_strBaseInputFormat = "0";
            }
            catch (Exception ex)
            {
                string strMethodName = MethodBase.GetCurrentMethod().Name;
                ExceptionLog.Instance.WriteLog(strMethodName, ex.Message, ex.StackTrace, true);
            }
        }

        /// <summary>
        /// Writes "1" for a checked box and "0" otherwise. Unlike the UpdateUI_ side, which ignores
        /// unknown values, both flags always receive a value here.
        /// </summary>
        private void ObtainUI_SnrMask()
        {
            try
            {
                if (checkBox_Rover_SNR.Checked == true)
                {
                    BCValue.Instance.m_strRoverSnrMask = "1";
                }
                else
                { 
                    BCValue.Instance.m_strRoverSnrMask = "0";
                }

                if (checkBox_Base_SNR.Checked == true)
                {
                    BCValue.Instance.m_strBaseSnrMask = "1";
                }
                else
                { 
                    BCValue.Instance.m_strBaseSnrMask = "0";
                }

            }
            catch (Exception ex)
            {
                string strMethodName = MethodBase.GetCurrentMethod().Name;
                ExceptionLog.Instance.WriteLog(strMethodName, ex.Message, ex.StackTrace, true);
            }
        }

        /// <summary>
        /// Always writes either "1" or "0", so the stored constraint flag is overwritten on every
        /// call.
        /// </summary>
        private void ObtainUI_EnableMovingBaseConstraint()
        {
            try
            {
                if (checkBox_EnableConstraint.Checked == true)
                {
                    BCValue.Instance.m_strMovingBaseContraintEnable = "1";
                }
                else
                {
                    BCValue.Instance.m_strMovingBaseContraintEnable = "0";
                }

            }
            catch (Exception ex)
            {
                string strMethodName = MethodBase.GetCurrentMethod().Name;
                ExceptionLog.Instance.WriteLog(strMethodName, ex.Message, ex.StackTrace, true);
            }
        }

        /// <summary>
        /// Writes "1" or "0" from the GGA check box; these are the only two values
        /// UpdateUI_CheckTransmitGGA acts on.
        /// </summary>
        private void ObtainUI_TransmitGGA()
        {
            try
            {
                if (checkBox_TransmitGGA.Checked == true)
                {
                    BCValue.Instance.m_strSendGGAEnable = "1";
                }
                else
                {
                    BCValue.Instance.m_strSendGGAEnable = "0";
                }

            }
            catch (Exception ex)
            {
                string strMethodName = MethodBase.GetCurrentMethod().Name;
                ExceptionLog.Instance.WriteLog(strMethodName, ex.Message, ex.StackTrace, true);
            }
        }

        /// <summary>
        /// Copies the baseline length and deviation as raw text, with no parsing here.
        /// </summary>
        private void ObtainUI_Baseline()
        {
            try
            {
                BCValue.Instance.m_strBaseline = textBox_Baseline_Length.Text;
                BCValue.Instance.m_strBaseSig = textBox_Baseline_Deviation.Text;
            }
            catch (Exception ex)
            {
                string strMethodName = MethodBase.GetCurrentMethod().Name;
                ExceptionLog.Instance.WriteLog(strMethodName, ex.Message, ex.StackTrace, true);
            }
        }

        /// <summary>
        /// Writes m_strFixMode from whichever combo matches m_GUI_Role, not from the radio buttons.
        /// For any other role, such as Base, the stored code is left unchanged.
        /// </summary>
        private void ObtainUI_FixMode()
        {
            try
            {
                // Rover mapping: index 0 stores "6", index 1 stores "8" and index 2 stores "13";
                // UpdateUI_FixMode turns these same codes back into indexes.
                if (m_GUI_Role == Role.Rover)
                {
                    if (comboBox_FixMode.SelectedIndex == 0)
                    {
                        BCValue.Instance.m_strFixMode = "6";
                    }
                    else if (comboBox_FixMode.SelectedIndex == 1)
                    {
                        BCValue.Instance.m_strFixMode = "8";
                    }
                    else if (comboBox_FixMode.SelectedIndex == 2)
                    {
                        BCValue.Instance.m_strFixMode = "13";
                    }
                }
                else if (m_GUI_Role == Role.SensorNode)
                {
                    // Sensor-node mapping: index 0 stores "4" and index 1 stores "8". Code "8" is
                    // shared with the rover's moving baseline, so when UpdateUI_FixMode reads it
                    // back, it selects index 1 in both combos.
                    if (comboBox_SensorNode_Mode.SelectedIndex == 0)
                    {
                        BCValue.Instance.m_strFixMode = "4"; 
                    }
                    else if (comboBox_SensorNode_Mode.SelectedIndex == 1)
                    {
                        BCValue.Instance.m_strFixMode = "8";
                    }
                }


            }
            catch (Exception ex)
            {
                string strMethodName = MethodBase.GetCurrentMethod().Name;
                ExceptionLog.Instance.WriteLog(strMethodName, ex.Message, ex.StackTrace, true);
            }
        }

        /// <summary>
        /// Stores the minimum elevation text exactly as typed.
        /// </summary>
        private void ObtainUI_MinElev()
        {
            try
            {
                BCValue.Instance.m_strMinElev = textBox_MinElev.Text;
            }
            catch (Exception ex)
            {
                string strMethodName = MethodBase.GetCurrentMethod().Name;
                ExceptionLog.Instance.WriteLog(strMethodName, ex.Message, ex.StackTrace, true);
            }
        }

        /// <summary>
        /// Input Base Type (SerialIO + RTKIO)
        /// LoRa = 1
        /// NTRIP_Client = 7
        /// </summary>
        private void ObtainUI_InputBaseType()
        {
            try
            {
                // Only indexes 0 and 1 change the stored code; with no selection, the previous
                // code is kept.
                if (comboBox_InputBaseType.SelectedIndex == 0)
                {
                    BCValue.Instance.m_strInputBaseType = "1";
                }
                else if (comboBox_InputBaseType.SelectedIndex == 1)
                {
                    BCValue.Instance.m_strInputBaseType = "7";
                }
            }
            catch (Exception ex)
            {
                string strMethodName = MethodBase.GetCurrentMethod().Name;
                ExceptionLog.Instance.WriteLog(strMethodName, ex.Message, ex.StackTrace, true);
            }
        }

        /// <summary>
        /// Output Base Type (SerialIO + RTKIO)
        /// LoRa = 1
        /// NTRIP_Server = 6
        /// </summary>
        private void ObtainUI_OutputBaseType()
        {
            try
            {
                // LoRa at index 0 gives "1" and NTRIP Caster at index 1 gives "6", the codes
                // UpdateUI_OutputBaseType maps back; any other index keeps the previous code.
                if (comboBox_OutputBaseType.SelectedIndex == 0)
                {
                    BCValue.Instance.m_strOutputBaseType = "1";
                }
                else if (comboBox_OutputBaseType.SelectedIndex == 1)
                {
                    BCValue.Instance.m_strOutputBaseType = "6";
                }

            }
            catch (Exception ex)
            {
                string strMethodName = MethodBase.GetCurrentMethod().Name;
                ExceptionLog.Instance.WriteLog(strMethodName, ex.Message, ex.StackTrace, true);
            }
        }




        #endregion

    }

}
