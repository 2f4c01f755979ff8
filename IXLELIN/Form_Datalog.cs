/*
 * Shows the file list and storage figures of the internal flash on the first module in
 * GPSmodule.Instance.module, and talks to it through that module's runner. Handlers for three
 * runner reply events (file list, directory info, delete result) are attached at construction and
 * detached on closing. Each handler stores the parsed reply in fields, redraws the UI through
 * Invoke, then sets a success flag that polling loops watch. On Shown, a background task repeats
 * the list and directory requests until both flags are set, then closes the loading form. Deleting
 * checked files or all files runs on the UI thread, polls for the delete replies, then refreshes
 * the directory info, clamps the page and reloads the list.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;
using WeifenLuo.WinFormsUI.Docking;

namespace IXLELIN
{
    public partial class Form_Datalog : DockContent
    {

        /// <summary>
        /// Runner of the first module, cached by InitailForm; with no module it stays null.
        /// </summary>
        RunnerSpace.Runner runner;
        /// <summary>
        /// Rows parsed from the latest list reply by Refresh_FIL_LIST; UpdateUI_FIL_LIST copies
        /// them into the bound list on the UI thread.
        /// </summary>
        List<FileInfo> m_list_FileInfo = new List<FileInfo>();
        /// <summary>
        /// Bound to the grid through m_bindingSource_FileInfo; created in Load, so list replies
        /// that arrive before Load have nowhere to go.
        /// </summary>
        BindingList<FileInfo> m_bindingList_FileInfo;
        /// <summary>
        /// One entry per page of 20 files, rebuilt by RefreshPageIndex; the navigator is bound to
        /// it only for its count and position.
        /// </summary>
        BindingList<PageInfo> m_bindingList_PageInfo;
        BindingSource m_bindingSource_FileInfo = new System.Windows.Forms.BindingSource();
        BindingSource m_bindingSource_PageInfo = new System.Windows.Forms.BindingSource();

        /// <summary>
        /// One-based page number, as text, passed to Runner_GetData_FIL_LIST; set from the
        /// navigator's position text or reset to "1".
        /// </summary>
        private string m_strPageIndex;
        /// <summary>
        /// Raw strings from a version "1" directory reply; RefreshCircularProgress and
        /// RefreshPageIndex parse them again on each redraw.
        /// </summary>
        private string m_strDirSpace;
        private string m_strFileNum;
        private string m_strDirTotal;

        /// <summary>
        /// Set true by the matching reply handler and cleared by the code that wants a fresh reply;
        /// the polling loops re-send a request only while its flag is false.
        /// </summary>
        private bool m_bGetDataSucceed_FIL_LIST = false;
        private bool m_bGetDataSucceed_FIL_DIRC = false;
        private bool m_bGetDataSucceed_FIL_DELT = false;
        /// <summary>
        /// Result of the last delete reply; RunOnce_FIL_DELT clears it after reading a success so
        /// it does not carry over to the next file.
        /// </summary>
        private bool m_ExecuteSucceed = false;

        /// <summary>
        /// Gates the failure and timeout message boxes of the delete-all path; it starts false.
        /// </summary>
        private bool bShowCommandMessage = false;

        /// <summary>
        /// Outcome of the current delete-all attempt; only a reply that finds it Unknown may change
        /// it, so the first reply after a reset decides.
        /// </summary>
        private ExecuteStatus m_ExecuteStatus_FIL_DELT = ExecuteStatus.Unknown;

        public Form_Datalog()
        {
            // Controls must exist before InitailForm runs, since the handlers it attaches touch
            // them.
            InitializeComponent();

            InitailForm();
        }

        /// <summary>
        /// Attaches the three reply handlers to the first module's runner, and only when at least
        /// one module is present.
        /// </summary>
        public void InitailForm()
        {
            try
            {
                if (GPSmodule.Instance.module.Count > 0)
                {
                    // Connect Event
                    runner = GPSmodule.Instance.module[0].runner;
                    GPSmodule.Instance.module[0].runner.runner_FIL_LIST_EventArgs += GUI_FIL_LIST_DataRecieved;
                    GPSmodule.Instance.module[0].runner.runner_FIL_DIRC_EventArgs += GUI_FIL_DIRC_DataRecieved;

                    GPSmodule.Instance.module[0].runner.runner_FIL_DELT_ExeResult_EventArgs += GUI_FIL_DELT_DataRecieved;
                }
            }
            catch (Exception err)
            {
                string strMethodName = System.Reflection.MethodBase.GetCurrentMethod().Name;
                ExceptionLog.Instance.WriteLog(strMethodName, err.Message, err.StackTrace, true);
            }
        }

        /// <summary>
        /// Runs before Shown, so the grid columns, header checkbox and binding lists are ready
        /// before Shown starts the first request.
        /// </summary>
        private void Form_Datalog_Load(object sender, EventArgs e)
        {
            try
            {
                // Order matters here: the header checkbox is placed over column 0's header cell,
                // so the columns must be created first.
                InitialDGV();
                CreateDGVColumns();
                AddCheckboxHeader();

                m_bindingList_FileInfo = new BindingList<FileInfo>();
                m_bindingList_PageInfo = new BindingList<PageInfo>();
            }
            catch (Exception err)
            {
                string strMethodName = System.Reflection.MethodBase.GetCurrentMethod().Name;
                ExceptionLog.Instance.WriteLog(strMethodName, err.Message, err.StackTrace, true);
            }
        }

        /// <summary>
        /// Starts the first load from page 1 on a worker task, so the form can paint while the
        /// polling loop sleeps.
        /// </summary>
        private void Form_Datalog_Shown(object sender, EventArgs e)
        {
            try
            {
                m_strPageIndex = "1";
                RequestCommand();

                this.AutoScrollPosition = new Point(0, 0);
            }
            catch (Exception err)
            {
                string strMethodName = System.Reflection.MethodBase.GetCurrentMethod().Name;
                ExceptionLog.Instance.WriteLog(strMethodName, err.Message, err.StackTrace, true);
            }
        }

        /// <summary>
        /// Detaches the same three handlers attached in InitailForm, so the runner no longer calls
        /// into this form after it closes.
        /// </summary>
        private void Form_Datalog_FormClosing(object sender, FormClosingEventArgs e)
        {
            try
            {
                // Tells the main dock panel that this window is closing.
                FormDataSingleton.Instance.form_Main_DockPanel.ButtonUI_Close_Datalog();

                if (GPSmodule.Instance.module.Count > 0)
                {
                    // Disonnect Event
                    runner = GPSmodule.Instance.module[0].runner;
                    GPSmodule.Instance.module[0].runner.runner_FIL_LIST_EventArgs -= GUI_FIL_LIST_DataRecieved;
                    GPSmodule.Instance.module[0].runner.runner_FIL_DIRC_EventArgs -= GUI_FIL_DIRC_DataRecieved;

                    GPSmodule.Instance.module[0].runner.runner_FIL_DELT_ExeResult_EventArgs -= GUI_FIL_DELT_DataRecieved;
                }
            }
            catch (Exception err)
            {
                string strMethodName = System.Reflection.MethodBase.GetCurrentMethod().Name;
                ExceptionLog.Instance.WriteLog(strMethodName, err.Message, err.StackTrace, true);
            }
        }

        /// <summary>
        /// Called from the QueryCommand worker thread, so the close of the loading form is
        /// marshalled to this form's UI thread.
        /// </summary>
        private void CloseLoadingForm()
        {
            try
            {
                this.Invoke(new Action(() =>
                {
                    FormDataSingleton.Instance.form_Loading_Datalog.Close();
                }));
            }
            catch (Exception err)
            {
                string strMethodName = System.Reflection.MethodBase.GetCurrentMethod().Name;
                ExceptionLog.Instance.WriteLog(strMethodName, err.Message, err.StackTrace, true);
            }
        }

        /// <summary>
        /// Runs QueryCommand on the thread pool; QueryCommand catches its own exceptions, so this
        /// catch covers only the scheduling itself.
        /// </summary>
        private void RequestCommand(int nTimeout = 0)
        {
            try
            {
                Task.Run(() =>
                {
                    QueryCommand();
                });
            }
            catch (Exception err)
            {
                string strMethodName = System.Reflection.MethodBase.GetCurrentMethod().Name;
                ExceptionLog.Instance.WriteLog(strMethodName, err.Message, err.StackTrace, true);
            }
        }

        /// <summary>
        /// Polls until both the list and directory replies have arrived, or 100 passes have gone
        /// by, and closes the loading form either way. A pass re-sends each request whose flag is
        /// still false and then sleeps 1000 ms plus 1000 ms per request sent: with both outstanding
        /// it sleeps 3000 ms, with one outstanding 2000 ms. The flags are not cleared here, so a
        /// later call only re-requests what its caller cleared; SetPageIndexFormBindingNavigator
        /// clears just the list flag.
        /// </summary>
        private void QueryCommand()
        {
            try
            {
                int timeout = 100;
                int itimeout = 0;

                for (int i = 0; i < timeout; i++)
                {
                    int sleeptime = 1000;

                    if (!m_bGetDataSucceed_FIL_LIST)
                    {
                        runner.Runner_GetData_FIL_LIST(m_strPageIndex);
                        sleeptime += 1000;
                    }

                    if (!m_bGetDataSucceed_FIL_DIRC)
                    {
                        runner.Runner_GetData_FIL_DIRC();
                        sleeptime += 1000;
                    }

                    // Checked after sending, so a pass that sends requests only ends here if the
                    // replies were handled already; usually the exit comes at the start of the
                    // next pass.
                    if (m_bGetDataSucceed_FIL_LIST && m_bGetDataSucceed_FIL_DIRC)
                    {
                        CloseLoadingForm();
                        return;
                    }

                    System.Threading.Thread.Sleep(sleeptime);
                }
                CloseLoadingForm();
            }
            catch (Exception err)
            {
                string strMethodName = System.Reflection.MethodBase.GetCurrentMethod().Name;
                ExceptionLog.Instance.WriteLog(strMethodName, err.Message, err.StackTrace, true);
            }
        }

        /// <summary>
        /// Fetches fresh directory info on the UI thread: the flag is cleared first so the earlier
        /// reply does not count, then up to 10 passes send the request and sleep 2000 ms, for about
        /// 20 seconds at most.
        /// </summary>
        private void QueryCommand_FIL_DIRC()
        {
            try
            {
                int timeout = 10;
                m_bGetDataSucceed_FIL_DIRC = false;
                for (int i = 0; i < timeout; i++)
                {
                    int sleeptime = 1000;

                    if (!m_bGetDataSucceed_FIL_DIRC)
                    {
                        runner.Runner_GetData_FIL_DIRC();
                        sleeptime += 1000;
                    }

                    if (m_bGetDataSucceed_FIL_DIRC)
                    {
                        break;
                    }

                    System.Threading.Thread.Sleep(sleeptime);
                    // Pumps UI messages after each sleep; if the reply handler runs off the UI
                    // thread, its Invoke waits for this pump, and the flag it sets is seen on the
                    // next pass.
                    Application.DoEvents();
                }
            }
            catch (Exception err)
            {
                string strMethodName = System.Reflection.MethodBase.GetCurrentMethod().Name;
                ExceptionLog.Instance.WriteLog(strMethodName, err.Message, err.StackTrace, true);
            }
        }

        /// <summary>
        /// Same loop as QueryCommand_FIL_DIRC for the list of page m_strPageIndex: clears the flag,
        /// then up to 10 passes of sending and sleeping 2000 ms with message pumping.
        /// </summary>
        private void QueryCommand_FIL_LIST()
        {
            try
            {
                int timeout = 10;
                m_bGetDataSucceed_FIL_LIST = false;
                for (int i = 0; i < timeout; i++)
                {
                    int sleeptime = 1000;
                    if (!m_bGetDataSucceed_FIL_LIST)
                    {
                        runner.Runner_GetData_FIL_LIST(m_strPageIndex);
                        sleeptime += 1000;
                    }

                    if (m_bGetDataSucceed_FIL_LIST)
                    {
                        break;
                    }

                    System.Threading.Thread.Sleep(sleeptime);
                    Application.DoEvents();
                }
            }
            catch (Exception err)
            {
                string strMethodName = System.Reflection.MethodBase.GetCurrentMethod().Name;
                ExceptionLog.Instance.WriteLog(strMethodName, err.Message, err.StackTrace, true);
            }
        }

        /// <summary>
        /// Parses the list reply, redraws the grid through Invoke, and sets the flag last, so a
        /// polling loop sees success only after the grid holds the new rows.
        /// </summary>
        public void GUI_FIL_LIST_DataRecieved(object sender, RunnerSpace.Runner.Runner_FIL_LIST_EventArgs e)
        {
            try
            {
                this.Refresh_FIL_LIST(e.m_data);
                this.UpdateUI_FIL_LIST();

                m_bGetDataSucceed_FIL_LIST = true;
            }
            catch (Exception err)
            {
                string strMethodName = System.Reflection.MethodBase.GetCurrentMethod().Name;
                ExceptionLog.Instance.WriteLog(strMethodName, err.Message, err.StackTrace, true);
            }
        }

        /// <summary>
        /// Rebuilds m_list_FileInfo from the reply and returns whether any row was added; an empty
        /// reply leaves the list empty, which then clears the grid.
        /// </summary>
        private bool Refresh_FIL_LIST(RunnerSpace.Runner.Data_FIL_LIST data)
        {
            try
            {
                m_list_FileInfo.Clear();

                if (data.payloadData.list_FileInfo.Count == 0)
                {
                    // No data
                }
                else
                {
                    var version = data.payloadData.version.Value;
                    var num = data.payloadData.num.Value;

                    foreach (var file in data.payloadData.list_FileInfo)
                    {
                        FileInfo myitem = new FileInfo();
                        myitem.FileName = (string)file.name.Value;
                        // Maps the one-letter type code to a readable name, for example "d"
                        // becomes "Directory"; any other code leaves Type null, shown as an empty
                        // cell.
                        if ((string)file.type.Value == "f")
                        {
                            myitem.Type = "File";
                        }
                        else if ((string)file.type.Value == "d")
                        {
                            myitem.Type = "Directory";
                        }
                        else if ((string)file.type.Value == "c")
                        {
                            myitem.Type = "Char device";
                        }
                        else if ((string)file.type.Value == "b")
                        {
                            myitem.Type = "Block device";
                        }
                        else if ((string)file.type.Value == "l")
                        {
                            myitem.Type = "Symbolic link";
                        }
                        // Size and date are kept as the reply's text, unparsed.
                        myitem.Size = (string)file.size.Value;
                        myitem.Date = (string)file.date.Value;

                        m_list_FileInfo.Add(myitem);
                    }
                }

                if (m_list_FileInfo.Count > 0)
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }
            catch (Exception err)
            {
                string strMethodName = System.Reflection.MethodBase.GetCurrentMethod().Name;
                ExceptionLog.Instance.WriteLog(strMethodName, err.Message, err.StackTrace, true);

                return false;
            }
        }

        /// <summary>
        /// Runs on the UI thread through Invoke. It copies the parsed rows into the bound list and
        /// rebinds the grid. The named columns come from CreateDGVColumns, whose DataPropertyName
        /// values match the FileInfo properties, so the width lookups by name find them.
        /// </summary>
        private void UpdateUI_FIL_LIST()
        {
            try
            {
                this.Invoke(new Action(() =>
                {
                    m_bindingList_FileInfo.Clear();
                    foreach (var item in m_list_FileInfo)
                    {
                        m_bindingList_FileInfo.Add(item);
                    }

                    // The checkbox column has no matching property in FileInfo, so its checks live
                    // only in the grid cells.
                    m_bindingSource_FileInfo.DataSource = m_bindingList_FileInfo;
                    dataGridView_FileInfo.DataSource = m_bindingSource_FileInfo;
                    dataGridView_FileInfo.AutoGenerateColumns = true;
                    dataGridView_FileInfo.Columns["FileName"].Width = 160;
                    dataGridView_FileInfo.Columns["Type"].Width = 80;
                    dataGridView_FileInfo.Columns["Size"].Width = 80;
                    dataGridView_FileInfo.Columns["Date"].Width = 140;
                    dataGridView_FileInfo.Show();
                    dataGridView_FileInfo.Enabled = true;
                }));
            }
            catch (Exception err)
            {
                string strMethodName = System.Reflection.MethodBase.GetCurrentMethod().Name;
                ExceptionLog.Instance.WriteLog(strMethodName, err.Message, err.StackTrace, true);
            }
        }

        /// <summary>
        /// Writes the three stored directory strings into the labels, then rebuilds the page list
        /// and the ring chart from the same strings; called only through UpdateUI_FIL_DIRC's
        /// Invoke.
        /// </summary>
        private void UpdateUI_StorageInfo()
        {
            try
            {
                label_AvailableSpace.Text = "Available Space: " + m_strDirSpace + "(Bytes)";
                label_TotalFiles.Text = "Total Files: " + m_strFileNum;
                label_TotalSpace.Text = "Total Space: " + m_strDirTotal + "(Bytes)";

                RefreshPageIndex();
                RefreshCircularProgress();
            }
            catch (Exception err)
            {
                string strMethodName = System.Reflection.MethodBase.GetCurrentMethod().Name;
                ExceptionLog.Instance.WriteLog(strMethodName, err.Message, err.StackTrace, true);
            }
        }

        /// <summary>
        /// Page count is the file count divided by 20, rounded up: 45 files give 45 / 20 = 2 with
        /// remainder 5, so 3 pages; 40 files give exactly 2. A count of 0 or unparsable text gives
        /// no pages.
        /// </summary>
        private void RefreshPageIndex()
        {
            try
            {
                int ifilenum = 0;
                int.TryParse(this.m_strFileNum, out ifilenum);
                int ipage = ifilenum / 20;
                if (ifilenum % 20 != 0)
                {
                    ipage++;
                }

                m_bindingList_PageInfo.Clear();
                for (int i = 1; i < ipage + 1; i++)
                {
                    PageInfo myitem = new PageInfo();
                    myitem.PageIndex = i.ToString();

                    m_bindingList_PageInfo.Add(myitem);
                }

                // Rebinding resets the navigator, so its count item shows the number of pages and
                // its position text the selected one.
                m_bindingSource_PageInfo.DataSource = m_bindingList_PageInfo;
                bindingNavigator_FileInfo.BindingSource = m_bindingSource_PageInfo;
            }
            catch (Exception err)
            {
                string strMethodName = System.Reflection.MethodBase.GetCurrentMethod().Name;
                ExceptionLog.Instance.WriteLog(strMethodName, err.Message, err.StackTrace, true);
            }
        }

        /// <summary>
        /// Shows 100 minus the share given by the directory's space figure over its total, as a
        /// percent. Example: 250000 and 1000000 give (1 - 0.25) * 100 = 75, so Value becomes 75 and
        /// the text "75.00". If either string is zero or not an int, the chart keeps its previous
        /// value.
        /// </summary>
        private void RefreshCircularProgress()
        {
            try
            {
                int iUsedSpace = 0;
                int.TryParse(this.m_strDirSpace, out iUsedSpace);
                int iTotalSpace = 0;
                int.TryParse(this.m_strDirTotal, out iTotalSpace);

                if (iUsedSpace > 0 && iTotalSpace > 0)
                {
                    double ipercent = (1.0 - (double)iUsedSpace / (double)iTotalSpace) * 100.0;
                    circularProgressBar_StorageInfo.Value = (int)ipercent;
                    circularProgressBar_StorageInfo.Text = (ipercent).ToString("#0.00");
                }
            }
            catch (Exception err)
            {
                string strMethodName = System.Reflection.MethodBase.GetCurrentMethod().Name;
                ExceptionLog.Instance.WriteLog(strMethodName, err.Message, err.StackTrace, true);
            }
        }

        /// <summary>
        /// Parses and redraws, then sets the flag; the flag is set even when Refresh_FIL_DIRC
        /// rejects the reply, and the labels then show the stored earlier values.
        /// </summary>
        public void GUI_FIL_DIRC_DataRecieved(object sender, RunnerSpace.Runner.Runner_FIL_DIRC_EventArgs e)
        {
            try
            {
                this.Refresh_FIL_DIRC(e.m_data);
                this.UpdateUI_FIL_DIRC();

                m_bGetDataSucceed_FIL_DIRC = true;
            }
            catch (Exception err)
            {
                string strMethodName = System.Reflection.MethodBase.GetCurrentMethod().Name;
                ExceptionLog.Instance.WriteLog(strMethodName, err.Message, err.StackTrace, true);
            }
        }

        /// <summary>
        /// Accepts only a reply whose version text is "1"; a missing version or any other version
        /// returns false and leaves the stored strings unchanged.
        /// </summary>
        private bool Refresh_FIL_DIRC(RunnerSpace.Runner.Data_FIL_DIRC data)
        {
            try
            {
                if (data.payloadData.version == null)
                {
                    return false;
                }

                if ((string)data.payloadData.version.Value == "1")
                {
                    m_strDirSpace = (string)data.payloadData.dirspace.Value;
                    m_strFileNum = (string)data.payloadData.filenum.Value;
                    m_strDirTotal = (string)data.payloadData.dirtotal.Value;

                    return true;
                }

                return false;
            }
            catch (Exception err)
            {
                string strMethodName = System.Reflection.MethodBase.GetCurrentMethod().Name;
                ExceptionLog.Instance.WriteLog(strMethodName, err.Message, err.StackTrace, true);

                return false;
            }
        }

        /// <summary>
        /// Marshals the label, page and chart update to the UI thread, since the reply may arrive
        /// on another thread.
        /// </summary>
        private void UpdateUI_FIL_DIRC()
        {
            try
            {
                this.Invoke(new Action(() =>
                {
                    UpdateUI_StorageInfo();
                }));
            }
            catch (Exception err)
            {
                string strMethodName = System.Reflection.MethodBase.GetCurrentMethod().Name;
                ExceptionLog.Instance.WriteLog(strMethodName, err.Message, err.StackTrace, true);
            }
        }

        private void DeleteSingleFile(List<string> list_DeleteName)
        {
            try
            {
                RunOnce_FIL_DELT(list_DeleteName);
            }
            catch (Exception err)
            {
                string strMethodName = System.Reflection.MethodBase.GetCurrentMethod().Name;
                ExceptionLog.Instance.WriteLog(strMethodName, err.Message, err.StackTrace, true);
            }
        }

        /// <summary>
        /// Deletes files one at a time: for each name the reply flag is cleared, the delete is
        /// sent, and the flag is polled up to 50 times 200 ms, about 10 seconds. A success reply
        /// moves on to the next name, a failure reply shows a message and moves on, and a timeout
        /// moves on silently. Runs on the UI thread without pumping messages.
        /// </summary>
        private void RunOnce_FIL_DELT(List<string> list_DeleteName)
        {
            try
            {
                foreach (string item in list_DeleteName)
                {
                    m_bGetDataSucceed_FIL_DELT = false;

                    runner.Ruuner_SetData_FIL_DELT_Single(item);

                    for (int i = 0; i < 50;i++)
                    {
                        if (m_bGetDataSucceed_FIL_DELT)
                        {
                            if (m_ExecuteSucceed)
                            {
                                m_ExecuteSucceed = false;
                                break;
                            }
                            else
                            {
                                MessageBox.Show("Delete Fail, File Name:" + item);
                                break;
                            }
                        }
                        Thread.Sleep(200);
                    }
                }
            }
            catch (Exception err)
            {
                string strMethodName = System.Reflection.MethodBase.GetCurrentMethod().Name;
                ExceptionLog.Instance.WriteLog(strMethodName, err.Message, err.StackTrace, true);
            }
        }

        /// <summary>
        /// Records each delete reply. The status is set only while it is Unknown, so within one
        /// delete-all attempt the first reply wins; the raw result and the arrival flag are
        /// overwritten on every reply for the single-file loop.
        /// </summary>
        public void GUI_FIL_DELT_DataRecieved(object sender, RunnerSpace.Runner.Runner_FIL_DELT_ExeResult_EventArgs e)
        {
            try
            {
                if (e.m_bExecuteSucceed && m_ExecuteStatus_FIL_DELT == ExecuteStatus.Unknown)
                {
                    m_ExecuteStatus_FIL_DELT = ExecuteStatus.Succeed;
                }
                else if (!e.m_bExecuteSucceed && m_ExecuteStatus_FIL_DELT == ExecuteStatus.Unknown)
                {
                    m_ExecuteStatus_FIL_DELT = ExecuteStatus.Fail;
                }
                m_ExecuteSucceed = e.m_bExecuteSucceed;
                m_bGetDataSucceed_FIL_DELT = true;
            }
            catch (Exception err)
            {
                string strMethodName = System.Reflection.MethodBase.GetCurrentMethod().Name;
                ExceptionLog.Instance.WriteLog(strMethodName, err.Message, err.StackTrace, true);
            }
        }

        private void DeleteAllFiles()
        {
            RunOnce_FIL_DELT_AllFiles();
        }

        /// <summary>
        /// Sends delete-all up to 5 times. Each attempt resets the status and polls it 10 times 500
        /// ms, so the whole run lasts at most about 25 seconds. A Succeed or Fail status ends it at
        /// once.
        /// </summary>
        private void RunOnce_FIL_DELT_AllFiles()
        {
            const int sleepinterval = 500;
            for (int i = 0; i < 5; i++)
            {
                m_ExecuteStatus_FIL_DELT = ExecuteStatus.Unknown;
                runner.Ruuner_SetData_FIL_DELT_All();

                for (int j = 0; j < 10; j++) // 10*500ms = 5sec timeout
                {
                    if (m_ExecuteStatus_FIL_DELT == ExecuteStatus.Succeed)
                    {
                        // Succeed
                        return;
                    }
                    else if (m_ExecuteStatus_FIL_DELT == ExecuteStatus.Fail)
                    {
                        // Fail
                        if (bShowCommandMessage)
                        {
                            MessageBox.Show("FIL-DELT All Files Fail");
                        }
                        return;
                    }
                    System.Threading.Thread.Sleep(sleepinterval);
                }

                // Retry
                Application.DoEvents();
            }

            if (bShowCommandMessage)
            {
                // Timeout
                MessageBox.Show("FIL-DELT All Files Timeout");
            }
        }

        /// <summary>
        /// The grid shows only the listed files: no blank new-row line, no row headers, and fixed
        /// row heights.
        /// </summary>
        private void InitialDGV()
        {
            try
            {
                dataGridView_FileInfo.AllowUserToAddRows = false;
                dataGridView_FileInfo.RowHeadersVisible = false;
                dataGridView_FileInfo.AutoSizeRowsMode = DataGridViewAutoSizeRowsMode.None;
                dataGridView_FileInfo.AllowUserToResizeRows = false;
            }
            catch (Exception err)
            {
                string strMethodName = System.Reflection.MethodBase.GetCurrentMethod().Name;
                ExceptionLog.Instance.WriteLog(strMethodName, err.Message, err.StackTrace, true);
            }
        }

        /// <summary>
        /// Places a 15-pixel checkbox over the header cell of column 0 (row -1 is the header row),
        /// shifted right by a quarter of the cell width and down by a sixth of its height: a
        /// 30-wide cell moves it 7 pixels right, and a 24-high header 4 down. It is found again
        /// later by its name.
        /// </summary>
        private void AddCheckboxHeader()
        {
            try
            {
                int colHeader = 0;
                int rowHeader = -1;
                Rectangle rect = dataGridView_FileInfo.GetCellDisplayRectangle(colHeader, rowHeader, true);
                rect.X = rect.Location.X + (rect.Width / 4);
                rect.Y = rect.Location.Y + (rect.Height / 6);
                CheckBox checkboxHeader = new CheckBox();
                checkboxHeader.Name = "checkboxHeader";
                checkboxHeader.Size = new System.Drawing.Size(15, 15);
                checkboxHeader.Location = rect.Location;
                checkboxHeader.CheckedChanged += new EventHandler(this.checkboxHeader_CheckedChanged);
                dataGridView_FileInfo.Controls.Add(checkboxHeader);
            }
            catch (Exception err)
            {
                string strMethodName = System.Reflection.MethodBase.GetCurrentMethod().Name;
                ExceptionLog.Instance.WriteLog(strMethodName, err.Message, err.StackTrace, true);
            }
        }

        /// <summary>
        /// Adds the unbound checkbox column first, so index 0 is the selection column everywhere
        /// else, followed by four read-only text columns whose names match the FileInfo properties.
        /// </summary>
        private void CreateDGVColumns()
        {
            try
            {
                // Checkbox Column
                DataGridViewCheckBoxColumn chkboxColumn = new DataGridViewCheckBoxColumn();
                chkboxColumn.HeaderText = "";
                chkboxColumn.Name = "SelectBox";
                chkboxColumn.DataPropertyName = "SelectBox";
                chkboxColumn.Width = 30;
                chkboxColumn.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
                chkboxColumn.TrueValue = true;
                chkboxColumn.FalseValue = false;

                // TextBox Column
                DataGridViewTextBoxColumn colFileName = new DataGridViewTextBoxColumn();
                colFileName.HeaderText = "File Name";
                colFileName.Name = "FileName";
                colFileName.DataPropertyName = "FileName";
                colFileName.ReadOnly = true;

                DataGridViewTextBoxColumn colType = new DataGridViewTextBoxColumn();
                colType.HeaderText = "Type";
                colType.Name = "Type";
                colType.DataPropertyName = "Type";
                colType.ReadOnly = true;

                DataGridViewTextBoxColumn colSize = new DataGridViewTextBoxColumn();
                colSize.HeaderText = "Size";
                colSize.Name = "Size";
                colSize.DataPropertyName = "Size";
                colSize.ReadOnly = true;

                DataGridViewTextBoxColumn colDate = new DataGridViewTextBoxColumn();
                colDate.HeaderText = "Date";
                colDate.Name = "Date";
                colDate.DataPropertyName = "Date";
                colDate.ReadOnly = true;

                DataGridViewButtonColumn colDelete = new DataGridViewButtonColumn();
                colDelete.HeaderText = "Delete";
                colDelete.Text = "Delete";
                colDelete.Name = "Delete";
                colDelete.DataPropertyName = "Delete";
                colDelete.UseColumnTextForButtonValue = true;

                this.dataGridView_FileInfo.Columns.AddRange(new DataGridViewColumn[]
                {
                        chkboxColumn, colFileName, colType, colSize, colDate
                });
            }
            catch (Exception err)
            {
                string strMethodName = System.Reflection.MethodBase.GetCurrentMethod().Name;
                ExceptionLog.Instance.WriteLog(strMethodName, err.Message, err.StackTrace, true);
            }
        }

        private void dataGridView_FileInfo_CellClick(object sender, DataGridViewCellEventArgs e)
        {
        }

        /// <summary>
        /// The navigator's own move handler is attached when MoveNextItem and the other move items
        /// are assigned, which happens before this handler is attached, so the position text
        /// already shows the new page here.
        /// </summary>
        private void bindingNavigatorMoveNextItem_Click(object sender, EventArgs e)
        {
            try
            {
                SetPageIndexFormBindingNavigator();
            }
            catch (Exception err)
            {
                string strMethodName = System.Reflection.MethodBase.GetCurrentMethod().Name;
                ExceptionLog.Instance.WriteLog(strMethodName, err.Message, err.StackTrace, true);
            }
        }

        private void bindingNavigatorMovePreviousItem_Click(object sender, EventArgs e)
        {
            try
            {
                SetPageIndexFormBindingNavigator();
            }
            catch (Exception err)
            {
                string strMethodName = System.Reflection.MethodBase.GetCurrentMethod().Name;
                ExceptionLog.Instance.WriteLog(strMethodName, err.Message, err.StackTrace, true);
            }
        }


        private void bindingNavigatorMoveFirstItem_Click(object sender, EventArgs e)
        {
            try
            {
                SetPageIndexFormBindingNavigator();
            }
            catch (Exception err)
            {
                string strMethodName = System.Reflection.MethodBase.GetCurrentMethod().Name;
                ExceptionLog.Instance.WriteLog(strMethodName, err.Message, err.StackTrace, true);
            }
        }

        private void bindingNavigatorMoveLastItem_Click(object sender, EventArgs e)
        {
            try
            {
                SetPageIndexFormBindingNavigator();
            }
            catch (Exception err)
            {
                string strMethodName = System.Reflection.MethodBase.GetCurrentMethod().Name;
                ExceptionLog.Instance.WriteLog(strMethodName, err.Message, err.StackTrace, true);
            }
        }


        /// <summary>
        /// Takes the page number from the navigator's position text and clears only the list flag,
        /// so the background query re-requests this page and not the directory info.
        /// </summary>
        private void SetPageIndexFormBindingNavigator()
        {
            try
            {
                m_strPageIndex = this.bindingNavigatorPositionItem.Text;
                m_bGetDataSucceed_FIL_LIST = false;
                RequestCommand();
            }
            catch (Exception err)
            {
                string strMethodName = System.Reflection.MethodBase.GetCurrentMethod().Name;
                ExceptionLog.Instance.WriteLog(strMethodName, err.Message, err.StackTrace, true);
            }
        }

        /// <summary>
        /// Runs the whole delete-all on the UI thread. The button is disabled and the wait cursor
        /// shown, and DoEvents lets that repaint before the blocking work. The main panel's
        /// PauseRunning and ContinueRunning bracket the device work.
        /// </summary>
        private void button_DeleteAllFiles_Click(object sender, EventArgs e)
        {
            try
            {
                button_DeleteAllFiles.Enabled = false;
                this.UseWaitCursor = true;
                Application.DoEvents();

                FormDataSingleton.Instance.form_Main_DockPanel.PauseRunning();
                this.DeleteAllFiles();

                //Refresh File List
                m_strPageIndex = "1";
                RefreshFileList();

                button_DeleteAllFiles.Enabled = true;
                this.UseWaitCursor = false;
                FormDataSingleton.Instance.form_Main_DockPanel.ContinueRunning();
            }
            catch (Exception err)
            {
                string strMethodName = System.Reflection.MethodBase.GetCurrentMethod().Name;
                ExceptionLog.Instance.WriteLog(strMethodName, err.Message, err.StackTrace, true);
            }
        }

        /// <summary>
        /// Copies the header checkbox state into column 0 of every row, then commits the edit so
        /// the grid shows the new values.
        /// </summary>
        private void checkboxHeader_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                for (int i = 0; i < dataGridView_FileInfo.RowCount; i++)
                {
                    dataGridView_FileInfo[0, i].Value = ((CheckBox)dataGridView_FileInfo.Controls.Find("checkboxHeader", true)[0]).Checked;
                }
                dataGridView_FileInfo.EndEdit();
            }
            catch (Exception err)
            {
                string strMethodName = System.Reflection.MethodBase.GetCurrentMethod().Name;
                ExceptionLog.Instance.WriteLog(strMethodName, err.Message, err.StackTrace, true);
            }
        }

        /// <summary>
        /// Adds the FileName of each row whose column 0 holds true to the caller's list; a row
        /// never clicked has a null value and counts as unchecked, and a null name is skipped.
        /// </summary>
        private void GetCheckedFileList(List<string> list_DeleteName)
        {
            try
            {
                int page = 0;
                int.TryParse(bindingNavigatorPositionItem.Text, out page);
                int selectedCount = 0;

                for (int i = 0; i < dataGridView_FileInfo.RowCount; i++)
                {
                    bool bIschecked = false;
                    if (i >= 0)
                    {
                        DataGridViewCheckBoxCell cell = dataGridView_FileInfo[0, i] as DataGridViewCheckBoxCell;
                        if (cell.Value != null)
                        {
                            bIschecked = (bool)cell.Value;
                        }
                        else if (cell.Value == null)
                        {
                            bIschecked = false;
                        }
                    }

                    if (bIschecked)
                    {
                        selectedCount++;
                        DataGridViewTextBoxCell txbCell = (DataGridViewTextBoxCell)dataGridView_FileInfo.Rows[i].Cells["FileName"];
                        string strFileName = string.Empty;
                        if (txbCell.Value != null)
                        {
                            strFileName = (string)txbCell.Value;
                            list_DeleteName.Add(strFileName);
                        }
                    }
                }
            }
            catch (Exception err)
            {
                string strMethodName = System.Reflection.MethodBase.GetCurrentMethod().Name;
                ExceptionLog.Instance.WriteLog(strMethodName, err.Message, err.StackTrace, true);
            }
        }

        /// <summary>
        /// Refreshes after a delete: the page number is read before the directory query, because
        /// that query rebuilds the page list and resets the navigator. The page is then clamped to
        /// the new count, and its text is read back as the page to list. The header checkbox is
        /// cleared since the rows are replaced, and a message confirms the delete.
        /// </summary>
        private void RefreshFileList()
        {
            try
            {
                string strPageIndex = bindingNavigatorPositionItem.Text;
                int iPageIndex = 0;
                int.TryParse(bindingNavigatorPositionItem.Text, out iPageIndex);

                QueryCommand_FIL_DIRC();

                string strCountPage = m_bindingSource_PageInfo.Count.ToString();
                int iCountPage = m_bindingSource_PageInfo.Count;

                // Clamps the page to the new page count. Example: page 3 of 45 files, 10 deleted,
                // 35 files left means 2 pages, so page 2 is requested. The navigator's position is
                // set (the rebuilt page list starts at page 1), so its text and buttons follow.
                if (iPageIndex <= iCountPage)
                {
                    m_bindingSource_PageInfo.Position = iPageIndex - 1;
                }
                else
                {
                    m_bindingSource_PageInfo.Position = iCountPage - 1;
                }

                m_strPageIndex = bindingNavigatorPositionItem.Text;

                QueryCommand_FIL_LIST();

                ((CheckBox)dataGridView_FileInfo.Controls.Find("checkboxHeader", true)[0]).Checked = false;
                MessageBox.Show("Deleted", "Warning", MessageBoxButtons.OK, MessageBoxIcon.None, MessageBoxDefaultButton.Button1, MessageBoxOptions.ServiceNotification);
            }
            catch (Exception err)
            {
                string strMethodName = System.Reflection.MethodBase.GetCurrentMethod().Name;
                ExceptionLog.Instance.WriteLog(strMethodName, err.Message, err.StackTrace, true);
            }
        }

        /// <summary>
        /// Deletes the checked rows of the current page on the UI thread with the device paused,
        /// then refreshes only if at least one name was collected; the refresh runs even if some
        /// deletes reported failure.
        /// </summary>
        private void toolStripButton_Delete_Click(object sender, EventArgs e)
        {
            try
            {
                toolStripButton_Delete.Enabled = false;
                this.UseWaitCursor = true;
                Application.DoEvents();

                FormDataSingleton.Instance.form_Main_DockPanel.PauseRunning();

                List<string> list_DeleteName = new List<string>();
                this.GetCheckedFileList(list_DeleteName);
                this.DeleteSingleFile(list_DeleteName);

                if (list_DeleteName.Count > 0)
                {
                    RefreshFileList();
                }

                toolStripButton_Delete.Enabled = true;
                this.UseWaitCursor = false;
                FormDataSingleton.Instance.form_Main_DockPanel.ContinueRunning();
            }
            catch (Exception err)
            {
                string strMethodName = System.Reflection.MethodBase.GetCurrentMethod().Name;
                ExceptionLog.Instance.WriteLog(strMethodName, err.Message, err.StackTrace, true);
            }
        }

        private void dataGridView_FileInfo_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {

        }

        /// <summary>
        /// Toggles the checkbox in code, with a null value counting as unchecked so the first click
        /// checks it, then commits the edit at once so the new value is readable by
        /// GetCheckedFileList.
        /// </summary>
        private void dataGridView_FileInfo_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                if (e.ColumnIndex == 0) //checkbox column
                {
                    //Get the checkbox column
                    DataGridViewCheckBoxCell Chkbox = (DataGridViewCheckBoxCell)dataGridView_FileInfo.Rows[e.RowIndex].Cells[0];

                    //Change the value of checkbox
                    if (object.Equals(Chkbox.Value, Chkbox.TrueValue))
                    {
                        dataGridView_FileInfo.Rows[e.RowIndex].Cells[0].Value = Chkbox.FalseValue;
                    }
                    else
                    {
                        dataGridView_FileInfo.Rows[e.RowIndex].Cells[0].Value = Chkbox.TrueValue;
                    }

                    dataGridView_FileInfo.EndEdit();
                }
            }
            catch (Exception err)
            {
                string strMethodName = System.Reflection.MethodBase.GetCurrentMethod().Name;
                ExceptionLog.Instance.WriteLog(strMethodName, err.Message, err.StackTrace, true);
            }
        }

        /// <summary>
        /// After confirmation, collects the checked files with their sizes and opens the upload
        /// dialog modally for them.
        /// </summary>
        private void toolStripButton_DownloadFile_Click(object sender, EventArgs e)
        {
            try
            {
                if (MessageBox.Show("Use file upload will pause all function of device. Do you want to continue?", "Confirmation", MessageBoxButtons.YesNo) == DialogResult.Yes)
                {
                    Dictionary<string, string> dict_FileList = new Dictionary<string, string>();
                    GetSelectedItemFormDatagridview(dict_FileList);

                    // Drops the first three characters of the port name and parses the rest; if
                    // that part is not an integer, iport stays 0.
                    string portnum = GPSmodule.Instance.module[0].m_strPort.Substring(3);
                    int iport = 0;
                    int.TryParse(portnum, out iport);

                    FormDataSingleton.Instance.form_FileUpload = new Form_FileUpload(iport ,dict_FileList);
                    FormDataSingleton.Instance.form_FileUpload.ShowDialog(this);
                }
            }
            catch (Exception err)
            {
                string strMethodName = System.Reflection.MethodBase.GetCurrentMethod().Name;
                ExceptionLog.Instance.WriteLog(strMethodName, err.Message, err.StackTrace, true);
            }
        }

        /// <summary>
        /// Same row scan as GetCheckedFileList, but it maps each checked name to its size text.
        /// Dictionary.Add throws on a repeated name; the catch logs it and keeps the entries added
        /// so far.
        /// </summary>
        private void GetSelectedItemFormDatagridview(Dictionary<string,string> FileList)
        {
            try
            {
                for (int i = 0; i < dataGridView_FileInfo.RowCount; i++)
                {
                    bool bIschecked = false;
                    if (i >= 0)
                    {
                        DataGridViewCheckBoxCell cell = dataGridView_FileInfo.Rows[i].Cells[0] as DataGridViewCheckBoxCell;
                        if (cell.Value != null)
                        {
                            bIschecked = (bool)cell.Value;
                        }
                        else if (cell.Value == null)
                        {
                            bIschecked = false;
                        }
                    }

                    if (bIschecked)
                    {
                        DataGridViewTextBoxCell txbCell_FileName = (DataGridViewTextBoxCell)dataGridView_FileInfo.Rows[i].Cells["FileName"];
                        String FileName = string.Empty;
                        if (txbCell_FileName.Value != null)
                        {
                            FileName = (string)txbCell_FileName.Value;
                        }

                        DataGridViewTextBoxCell txbCell_Size = (DataGridViewTextBoxCell)dataGridView_FileInfo.Rows[i].Cells["Size"];
                        String size = string.Empty;
                        if (txbCell_Size.Value != null)
                        {
                            size = (string)txbCell_Size.Value;
                        }

                        FileList.Add(FileName, size);
                    }
                }
            }
            catch (Exception err)
            {
                string strMethodName = System.Reflection.MethodBase.GetCurrentMethod().Name;
                ExceptionLog.Instance.WriteLog(strMethodName, err.Message, err.StackTrace, true);
            }
        }

        /// <summary>
        /// Inside this class this nested type is the one FileInfo names, not System.IO.FileInfo.
        /// Its property names must match the column DataPropertyName values and the width lookups
        /// in UpdateUI_FIL_LIST.
        /// </summary>
        public class FileInfo
        {
            public string FileName { get; set; }
            public string Type { get; set; }
            public string Size { get; set; }
            public string Date { get; set; }            
        }

        /// <summary>
        /// One entry per page; only the count and the one-based position shown by the navigator are
        /// used.
        /// </summary>
        public class PageInfo
        {
            public string PageIndex { get; set; }
        }

        /// <summary>
        /// Unknown is set before each delete-all attempt and means no reply yet;
        /// GUI_FIL_DELT_DataRecieved replaces it with the first reply's outcome.
        /// </summary>
        public enum ExecuteStatus
        {
            Unknown = 0,
            Fail = 1,
            Succeed = 2,
        }
    }
}
