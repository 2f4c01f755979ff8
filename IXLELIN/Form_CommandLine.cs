/*
 * A dockable command-line window that sends typed commands to the runner of the first entry in
 * GPSmodule.Instance.module and shows what that runner reports back. Runner events only append
 * text to a shared buffer under m_OutputLock. A 500 ms timer empties that buffer and passes the
 * text to the UI thread with Invoke, where it is drawn in blue. AutoHookModule polls the module
 * list to attach handlers when a first module appears and detach them when the list empties. The
 * Activated and Deactivate handlers set a static pause flag that the timer checks, and closing the
 * form stops the polling loop and the timer and unsubscribes.
 */
using RunnerSpace;
using System;
using System.Threading;
using System.Windows.Forms;

namespace IXLELIN
{

    public class Form_CommandLine : WeifenLuo.WinFormsUI.Docking.DockContent
    {
        /// <summary>
        /// Runner that the handlers were attached to, kept so they can still be removed from the
        /// same object after the module list has emptied.
        /// </summary>
        Runner runner;
        /// <summary>
        /// Output waiting to be shown. Runner event handlers append to it and the timer empties it,
        /// both under m_OutputLock.
        /// </summary>
        public string m_strOutputString = "";
        private readonly object m_OutputLock = new object();
        /// <summary>
        /// Only the last submitted command is kept, and the Up key puts it back in the input box.
        /// </summary>
        public string m_PreCommandContext;
        /// <summary>
        /// Static, so it is shared by every instance of this form. While true it keeps
        /// AutoHookModule looping and lets the timer show output; FormClosing clears it and
        /// InitialForm sets it again.
        /// </summary>
        private static bool bRunTask = true;
        /// <summary>
        /// Starts true, so nothing is drawn until the pause is cleared. Activated clears it and
        /// Deactivate sets it again.
        /// </summary>
        private static bool bPauseTask = true;
        /// <summary>
        /// True while the command-line handler is attached to a runner; AutoHookModule uses it to
        /// choose between detaching and attaching.
        /// </summary>
        private bool m_bAreadyConnect;
        /// <summary>
        /// Set by "debug on" and cleared by "debug off". Each path that attaches or detaches the
        /// command-line handler also adds or removes the free-data handler when this is set.
        /// </summary>
        private bool m_bFreeData;
        /// <summary>
        /// System.Timers.Timer raises Elapsed on a thread-pool thread, not the UI thread, which is
        /// why UpdateUI_CommandLineDisplay uses Invoke.
        /// </summary>
        System.Timers.Timer aTimer;
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.RichTextBox richTextBox_CommandDisplay;
        private System.Windows.Forms.TextBox textBox_CommandInput;
        private System.Windows.Forms.Button button_CommandExecute;
        private System.Windows.Forms.GroupBox groupBox_Input;
        private System.Windows.Forms.GroupBox groupBox_Output;
        public Form_CommandLine()
        {
            InitializeComponent();
            InitialForm();
            // The timer starts only after InitializeComponent has built the controls, because each
            // tick may write to richTextBox_CommandDisplay.
            SetTimer();
        }
        private void SetTimer()
        {
            // 500 ms interval, with AutoReset so it repeats: the display is refreshed at most
            // twice a second.
            aTimer = new System.Timers.Timer(500);
            // Hook up the Elapsed event for the timer. 
            aTimer.Elapsed += OnTimedEvent;
            aTimer.AutoReset = true;
            aTimer.Enabled = true;
        }
        private void EndTimer()
        {
            aTimer.Elapsed -= OnTimedEvent;
            aTimer.AutoReset = false;
            aTimer.Enabled = false;
        }
        private void OnTimedEvent(Object source, System.Timers.ElapsedEventArgs e)
        {
            UpdateUI_CommandLineDisplay();
        }
        /// <summary>
        /// If a module exists, attaches the command-line handler to the first module's runner and
        /// records that runner and the connected state. This lets AutoHookModule start from the
        /// correct state. Exceptions are logged, not rethrown.
        /// </summary>
        public void InitialForm()
        {
            try
            {
                m_PreCommandContext = "";
                if (GPSmodule.Instance.module.Count > 0)
                {
                    runner = GPSmodule.Instance.module[0].runner;
                    GPSmodule.Instance.module[0].runner.runner_CommandLine_EventArgs += new EventHandler<RunnerSpace.Runner.Runner_CommandLine_EventArgs>(GUI_CommandLine_DataRecieved);
                    m_bAreadyConnect = true;
                }
                // Set again here because a previously closed instance may have cleared the shared
                // static flag.
                bRunTask = true;
            }
            catch (Exception ex)
            {
                string tmpFunName = System.Reflection.MethodBase.GetCurrentMethod().Name;
                ExceptionLog.Instance.WriteLog(tmpFunName, ex.Message, ex.StackTrace, true);
            }
        }

        /// <summary>
        /// Reaches module[0] directly. ExecuteAndDisplayCommand checks that the list is not empty
        /// before calling this.
        /// </summary>
        public void DebugOn()
        {
            GPSmodule.Instance.module[0].runner.runner_FreeData_EventArgs += new EventHandler<RunnerSpace.Runner.Runner_FreeData_EventArgs>(GUI_FreeData_DataRecieved);
        }
        public void DebugOff()
        {
            // A newly created delegate still removes the earlier one, because delegates compare
            // equal when they wrap the same method on the same target.
            GPSmodule.Instance.module[0].runner.runner_FreeData_EventArgs -= new EventHandler<RunnerSpace.Runner.Runner_FreeData_EventArgs>(GUI_FreeData_DataRecieved);
        }

        /// <summary>
        /// Blocks its caller in a loop that checks the module list every 100 ms until bRunTask is
        /// false. Only module index 0 is ever tracked.
        /// </summary>
        public void AutoHookModule()
        {
            while (bRunTask)
            {
                if (m_bAreadyConnect)
                {
                    if (GPSmodule.Instance.module.Count < 1)
                    {
                        // The list is empty, so module[0] cannot be reached; the saved runner is
                        // used to detach instead.
                        runner.runner_CommandLine_EventArgs -= new EventHandler<Runner.Runner_CommandLine_EventArgs>(GUI_CommandLine_DataRecieved);
                        if (m_bFreeData)
                        {
                            runner.runner_FreeData_EventArgs -= new EventHandler<Runner.Runner_FreeData_EventArgs>(GUI_FreeData_DataRecieved);
                        }
                        m_bAreadyConnect = false;
                    }
                }
                else
                {
                    if (GPSmodule.Instance.module.Count > 0)
                    {
                        // A module has appeared: save its runner and attach. The free-data handler
                        // is attached too if debug was on, so debug output carries over to the new
                        // runner.
                        runner = GPSmodule.Instance.module[0].runner;
                        GPSmodule.Instance.module[0].runner.runner_CommandLine_EventArgs += new EventHandler<Runner.Runner_CommandLine_EventArgs>(GUI_CommandLine_DataRecieved);
                        if (m_bFreeData)
                        {
                            GPSmodule.Instance.module[0].runner.runner_FreeData_EventArgs += new EventHandler<Runner.Runner_FreeData_EventArgs>(GUI_FreeData_DataRecieved);
                        }
                        m_bAreadyConnect = true;
                    }
                }
                Thread.Sleep(100);
            }
        }

        /// <summary>
        /// Clears the loop flag, tells the main dock panel, and stops the timer before
        /// unsubscribing. The command-line handler is removed from the current module[0]'s runner,
        /// and the free-data handler from the saved runner.
        /// </summary>
        private void Form_CommandLine_FormClosing(object sender, FormClosingEventArgs e)
        {
            try
            {
                bRunTask = false;//close Task
                FormDataSingleton.Instance.form_Main_DockPanel.ButtonUI_Close_CommandLine();
                EndTimer();
                if (GPSmodule.Instance.module.Count > 0)
                {
                    GPSmodule.Instance.module[0].runner.runner_CommandLine_EventArgs -= new EventHandler<RunnerSpace.Runner.Runner_CommandLine_EventArgs>(GUI_CommandLine_DataRecieved);
                    if (m_bFreeData)
                    {
                        runner.runner_FreeData_EventArgs -= new EventHandler<Runner.Runner_FreeData_EventArgs>(GUI_FreeData_DataRecieved);
                    }
                }
            }
            catch (Exception ex)
            {
                string tmpFunName = System.Reflection.MethodBase.GetCurrentMethod().Name;
                ExceptionLog.Instance.WriteLog(tmpFunName, ex.Message, ex.StackTrace, true);
            }
        }

        /// <summary>
        /// Echoes the command with a "&gt;&gt;" prefix, stores it for recall and clears the input
        /// before any checks. Because of that order, even a rejected command is echoed and can be
        /// recalled.
        /// </summary>
        private void ExecuteAndDisplayCommand()
        {
            try
            {
                string commandText = textBox_CommandInput.Text;
                richTextBox_CommandDisplay.AppendText(">>" + commandText + Environment.NewLine);
                m_PreCommandContext = textBox_CommandInput.Text;
                textBox_CommandInput.Text = "";
                bool bInputReturn;
                if (GPSmodule.Instance.module.Count == 0)
                {
                    // With the caret at the end, setting SelectionColor colours the text appended
                    // next. It is set back to WindowText afterwards so later text uses the default
                    // colour.
                    richTextBox_CommandDisplay.SelectionColor = System.Drawing.Color.Red;
                    richTextBox_CommandDisplay.AppendText("No Connection Available!!" + Environment.NewLine);
                    richTextBox_CommandDisplay.SelectionColor = System.Drawing.SystemColors.WindowText;
                    return;
                }
                // These are exact, case-sensitive matches handled locally and never sent to the
                // runner. For example, "Debug on" goes to CommandLineExecute as an ordinary
                // command.
                if (commandText == "debug on")
                {
                    m_bFreeData = true;
                    DebugOn();
                    return;
                }
                if (commandText == "debug off")
                {
                    m_bFreeData = false;
                    DebugOff();
                    return;
                }
                // The runner reports through bInputReturn whether it accepted the input; false
                // produces a red error line. Any reply comes back later through
                // GUI_CommandLine_DataRecieved, not from this call.
                GPSmodule.Instance.module[0].runner.CommandLineExecute(commandText, out bInputReturn);
                if (!bInputReturn)
                {
                    richTextBox_CommandDisplay.SelectionColor = System.Drawing.Color.Red;
                    richTextBox_CommandDisplay.AppendText("Command Input Error" + Environment.NewLine);
                    richTextBox_CommandDisplay.SelectionColor = System.Drawing.SystemColors.WindowText;
                }
            }
            catch (Exception ex)
            {
                string tmpFunName = System.Reflection.MethodBase.GetCurrentMethod().Name;
                ExceptionLog.Instance.WriteLog(tmpFunName, ex.Message, ex.StackTrace, true);
            }
        }

        public void GUI_FreeData_DataRecieved(object sender, Runner.Runner_FreeData_EventArgs e)
        {
            try
            {
                // Checked again here, so free data is dropped once "debug off" has cleared the
                // flag.
                if (m_bFreeData)
                {
                    Refresh_CommandLine(e.m_strFreeData);
                }
            }
            catch (Exception ex)
            {
                string tmpFunName = System.Reflection.MethodBase.GetCurrentMethod().Name;
                ExceptionLog.Instance.WriteLog(tmpFunName, ex.Message, ex.StackTrace, true);
            }
        }

        public void GUI_CommandLine_DataRecieved(object sender, RunnerSpace.Runner.Runner_CommandLine_EventArgs e)
        {
            try
            {
                Refresh_CommandLine(e.m_strHexString);
            }
            catch (Exception ex)
            {
                string tmpFunName = System.Reflection.MethodBase.GetCurrentMethod().Name;
                ExceptionLog.Instance.WriteLog(tmpFunName, ex.Message, ex.StackTrace, true);
            }
        }

        /// <summary>
        /// Called on whichever thread raises the runner event. Under the lock it adds the text and
        /// a newline to the pending buffer. Nothing touches the controls here; the timer draws the
        /// buffered text.
        /// </summary>
        public void Refresh_CommandLine(string strOutputHexString)
        {
            try
            {
                lock (m_OutputLock)
                {
                    m_strOutputString = m_strOutputString + strOutputHexString + Environment.NewLine;
                }
            }
            catch (Exception ex)
            {
                string tmpFunName = System.Reflection.MethodBase.GetCurrentMethod().Name;
                ExceptionLog.Instance.WriteLog(tmpFunName, ex.Message, ex.StackTrace, true);
            }
        }

        /// <summary>
        /// Runs on the timer's thread. Output is drawn only while running and not paused. It
        /// returns early if the window handle does not exist yet or the form is disposing, because
        /// Invoke needs a live handle.
        /// </summary>
        public void UpdateUI_CommandLineDisplay()
        {
            try
            {
                if (bRunTask && !bPauseTask)
                {
                    if (!this.IsHandleCreated)
                    {
                        return;
                    }
                    if (this.Disposing)
                    {
                        return;
                    }
                    if (m_strOutputString == "")
                    {
                        return;
                    }
                    string strShow;
                    // Takes the buffer and empties it in one locked step, so text appended by
                    // handlers during the Invoke goes into the next batch instead of being lost.
                    lock (m_OutputLock)
                    {
                        strShow = m_strOutputString;
                        m_strOutputString = "";
                    }
                    // Invoke waits until the UI thread has appended the batch in blue and restored
                    // the default colour.
                    Invoke((Action)(() =>
                    {
                        richTextBox_CommandDisplay.SelectionColor = System.Drawing.Color.Blue;
                        richTextBox_CommandDisplay.AppendText(strShow);
                        richTextBox_CommandDisplay.SelectionColor = System.Drawing.SystemColors.WindowText;
                    }));
                }
                else
                {
                    System.Threading.Thread.Sleep(1000);
                    bPauseTask = false;
                }
            }
            catch (Exception ex)
            {
                string tmpFunName = System.Reflection.MethodBase.GetCurrentMethod().Name;
                ExceptionLog.Instance.WriteLog(tmpFunName, ex.Message, ex.StackTrace, true);
            }
        }

        private void button_CommandExecute_Click(object sender, EventArgs e)
        {
            try
            {
                ExecuteAndDisplayCommand();
            }
            catch (Exception ex)
            {
                string tmpFunName = System.Reflection.MethodBase.GetCurrentMethod().Name;
                ExceptionLog.Instance.WriteLog(tmpFunName, ex.Message, ex.StackTrace, true);
            }
        }
        /// <summary>
        /// Fires after each append and moves the caret to the end, then scrolls to it so the newest
        /// output stays visible.
        /// </summary>
        private void richTextBox_CommandDisplay_TextChanged(object sender, EventArgs e)
        {
            try
            {
                //自動捲動到最下面  
                richTextBox_CommandDisplay.SelectionStart = richTextBox_CommandDisplay.Text.Length;
                richTextBox_CommandDisplay.ScrollToCaret();
            }
            catch (Exception ex)
            {
                string tmpFunName = System.Reflection.MethodBase.GetCurrentMethod().Name;
                ExceptionLog.Instance.WriteLog(tmpFunName, ex.Message, ex.StackTrace, true);
            }
        }

        /// <summary>
        /// Enter submits the current input. Up replaces the input with the last submitted command.
        /// </summary>
        private void textBox_CommandInput_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Return)
                {
                    ExecuteAndDisplayCommand();
                }
                if (e.KeyCode == Keys.Up)
                {
                    textBox_CommandInput.Text = m_PreCommandContext;
                }
            }
            catch (Exception ex)
            {
                string tmpFunName = System.Reflection.MethodBase.GetCurrentMethod().Name;
                ExceptionLog.Instance.WriteLog(tmpFunName, ex.Message, ex.StackTrace, true);
            }
        }

        /// <summary>
        /// Activating the window clears the shared pause flag so the timer resumes drawing output.
        /// </summary>
        private void Form_CommandLine_Activated(object sender, EventArgs e)
        {
            try
            {
                bPauseTask = false;//active 啟動
            }
            catch (Exception ex)
            {
                string tmpFunName = System.Reflection.MethodBase.GetCurrentMethod().Name;
                ExceptionLog.Instance.WriteLog(tmpFunName, ex.Message, ex.StackTrace, true);
            }
        }

        /// <summary>
        /// Deactivating sets the pause flag, so buffered output waits until the window is active
        /// again.
        /// </summary>
        private void Form_CommandLine_Deactivate(object sender, EventArgs e)
        {
            try
            {
                bPauseTask = true;//deactive 暫停
            }
            catch (Exception ex)
            {
                string tmpFunName = System.Reflection.MethodBase.GetCurrentMethod().Name;
                ExceptionLog.Instance.WriteLog(tmpFunName, ex.Message, ex.StackTrace, true);
            }
        }

        /// <summary>
        /// Disposes the designer's component container when present, then the base docking content.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout: the input group is docked at the bottom with the Execute button on its
        /// right, and the output group fills the rest. Key, click, activation and closing events
        /// are wired to the handlers above.
        /// </summary>
        private void InitializeComponent()
        {
            this.richTextBox_CommandDisplay = new System.Windows.Forms.RichTextBox();
            this.textBox_CommandInput = new System.Windows.Forms.TextBox();
            this.button_CommandExecute = new System.Windows.Forms.Button();
            this.groupBox_Input = new System.Windows.Forms.GroupBox();
            this.groupBox_Output = new System.Windows.Forms.GroupBox();
            this.groupBox_Input.SuspendLayout();
            this.groupBox_Output.SuspendLayout();
            this.SuspendLayout();
            // 
            // richTextBox_CommandDisplay
            // 
            this.richTextBox_CommandDisplay.Dock = System.Windows.Forms.DockStyle.Fill;
            this.richTextBox_CommandDisplay.Location = new System.Drawing.Point(3, 18);
            this.richTextBox_CommandDisplay.Name = "richTextBox_CommandDisplay";
            this.richTextBox_CommandDisplay.Size = new System.Drawing.Size(597, 361);
            this.richTextBox_CommandDisplay.TabIndex = 2;
            this.richTextBox_CommandDisplay.Text = "";
            this.richTextBox_CommandDisplay.TextChanged += new System.EventHandler(this.richTextBox_CommandDisplay_TextChanged);
            // 
            // textBox_CommandInput
            // 
            this.textBox_CommandInput.Dock = System.Windows.Forms.DockStyle.Fill;
            this.textBox_CommandInput.Location = new System.Drawing.Point(3, 18);
            this.textBox_CommandInput.Margin = new System.Windows.Forms.Padding(0);
            this.textBox_CommandInput.Name = "textBox_CommandInput";
            this.textBox_CommandInput.Size = new System.Drawing.Size(522, 22);
            this.textBox_CommandInput.TabIndex = 1;
            this.textBox_CommandInput.KeyDown += new System.Windows.Forms.KeyEventHandler(this.textBox_CommandInput_KeyDown);
            // 
            // button_CommandExecute
            // 
            this.button_CommandExecute.Dock = System.Windows.Forms.DockStyle.Right;
            this.button_CommandExecute.Location = new System.Drawing.Point(525, 18);
            this.button_CommandExecute.Name = "button_CommandExecute";
            this.button_CommandExecute.Size = new System.Drawing.Size(75, 22);
            this.button_CommandExecute.TabIndex = 0;
            this.button_CommandExecute.Text = "Execute";
            this.button_CommandExecute.UseVisualStyleBackColor = true;
            this.button_CommandExecute.Click += new System.EventHandler(this.button_CommandExecute_Click);
            // 
            // groupBox_Input
            // 
            this.groupBox_Input.Controls.Add(this.textBox_CommandInput);
            this.groupBox_Input.Controls.Add(this.button_CommandExecute);
            this.groupBox_Input.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.groupBox_Input.Location = new System.Drawing.Point(0, 382);
            this.groupBox_Input.Name = "groupBox_Input";
            this.groupBox_Input.Size = new System.Drawing.Size(603, 43);
            this.groupBox_Input.TabIndex = 3;
            this.groupBox_Input.TabStop = false;
            this.groupBox_Input.Text = "Input";
            // 
            // groupBox_Output
            // 
            this.groupBox_Output.Controls.Add(this.richTextBox_CommandDisplay);
            this.groupBox_Output.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBox_Output.Location = new System.Drawing.Point(0, 0);
            this.groupBox_Output.Name = "groupBox_Output";
            this.groupBox_Output.Size = new System.Drawing.Size(603, 382);
            this.groupBox_Output.TabIndex = 4;
            this.groupBox_Output.TabStop = false;
            this.groupBox_Output.Text = "Output";
            // 
            // Form_CommandLine
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(603, 425);
            this.Controls.Add(this.groupBox_Output);
            this.Controls.Add(this.groupBox_Input);
            this.Name = "Form_CommandLine";
            this.Text = "Command Line";
            this.Activated += new System.EventHandler(this.Form_CommandLine_Activated);
            this.Deactivate += new System.EventHandler(this.Form_CommandLine_Deactivate);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.Form_CommandLine_FormClosing);
            this.groupBox_Input.ResumeLayout(false);
            this.groupBox_Input.PerformLayout();
            this.groupBox_Output.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
