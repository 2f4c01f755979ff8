/*
 * Connects a GUI to a receiver module through one KernelCore instance and one shared DataStructure
 * singleton. Each kernel event is caught by a Runner handler, which reads the decoded values from
 * the singleton rather than from the event arguments, wraps them and raises a Runner event for the
 * GUI. Requests leave by two routes. AddCmd methods place command objects in a keyed
 * ConcurrentDictionary that RunCmd_All runs as one macro. RUN_ and Runner_GetData methods write
 * payload fields and call the kernel at once. Several reply handlers latch private status fields
 * that the blocking RUN_Set_ and RUN_Get_ methods poll with Thread.Sleep, and Connect, Disconnect
 * and ScanComPortAvailable register and remove the whole handler set.
 */
using System;
using System.Collections.Generic;
using KernalSpace;
using DataHandlerSpace;
using System.Collections.Concurrent;

namespace RunnerSpace
{
    public partial class Runner
    {
        // 查詢狀態
        public enum QueryStatus
        {
            /// <summary>
            /// A query starts as Waiting and is set to Received only by the matching reply handler.
            /// The polling loops below reset it to Waiting before each send.
            /// </summary>
            Waiting,
            Received,
        }

        // 修改狀態
        public enum ExecuteStatus
        {
            /// <summary>
            /// Unknown is the starting state. Each ExeResult handler moves it to Fail or Succeed
            /// only from Unknown, so the first reply wins until the caller resets it.
            /// </summary>
            Unknown,
            Fail,
            Succeed,
        }
        // ======== Runner Private Members ==========
        private KernelCore kernelcore = new KernelCore();
        // 聲明
        private ConcurrentDictionary<string, ICommand> Commands = new ConcurrentDictionary<string, ICommand>();

        /// <summary>
        /// Execute and query flags written by the kernel event handlers and read by the polling
        /// loops further down.
        /// </summary>
        private bool bShowCommandMessage;
        /// <summary>
        /// Both kinds of status field start at their enum's first member, Unknown or Waiting, so a
        /// reply can be latched even before any polling method runs. This one is latched by the
        /// CFG_RTKADV result handler and polled by RUN_Set_PeriodicMessage.
        /// </summary>
        private ExecuteStatus m_ExecuteStatus_CFG_RTKADV;
        /// <summary>
        /// Latched by Runner_CFG_PWR_ExeResult_DataRecieved and polled by RUN_Set_ActiveRTK, which
        /// resets it to Unknown once before its retry loop.
        /// </summary>
        private ExecuteStatus m_ExecuteStatus_CFG_PWR;
        /// <summary>
        /// Written only from Unknown by the CFG_CFGSVR result handler, so the first result after
        /// the field was last Unknown decides its value.
        /// </summary>
        private ExecuteStatus m_ExecuteStatus_CFG_CFGSVR;
        /// <summary>
        /// Moved from Waiting to Received by the CFG_RTKADV data handler. RUN_Get_PeriodicMessage
        /// sets it back to Waiting before each query it sends.
        /// </summary>
        private QueryStatus m_QueryStatus_CFG_RTKADV;
        /// <summary>
        /// Every CFG_RTKPOST data reply moves both server flags to Received if they are Waiting,
        /// whichever server index the reply carries. RUN_Get_CFG_RTKPOST resets only the flag for
        /// the index it asks about.
        /// </summary>
        private QueryStatus m_QueryStatus_CFG_RTKPOST_Server1;
        private QueryStatus m_QueryStatus_CFG_RTKPOST_Server2;
        /// <summary>
        /// Polled by RUN_Get_BasePosition. Either base reply type ends that wait, because the two
        /// data handlers share this one field.
        /// </summary>
        private QueryStatus m_QueryStatus_NAV_BAS;
        /// <summary>
        /// Moved to Received by the CFG_CFGSVR data handler when it is Waiting. Nothing in this
        /// class sets it back to Waiting.
        /// </summary>
        private QueryStatus m_QueryStatus_CFG_CFGSVR;


        /// <summary>
        /// 等待進入自動偵測程序
        /// </summary>
        public void Debug( List<byte> byte_Data )
        {
            // The bytes go into the kernel's receive path as if they had come from the port. The
            // Runner forwards the resulting events only while its handlers are registered through
            // Connect or Runner_Register.
            kernelcore.Debug_Kernel_ReceiveData_FromCommunicator(byte_Data);
        }

        /// <summary>
        /// 要求 Runner 執行所有的指令
        /// </summary>
        public void RunCmd_All()
        {
            // The macro works on the same dictionary the AddCmd and RemoveCmd methods change, so a
            // command that reports disposal is removed from this Runner's queue.
            MacroCommand macro = new MacroCommand(this.Commands);
            // A new macro is built on each call over the live dictionary. Commands that other
            // threads add or remove between calls are seen by the next call, not by one that is
            // already running.
            macro.Execute();
        }


        /// <summary>
        /// 在 GUI 端負責呼叫的事件轉遞者，將 NMEA 資料往上送 GUI 端
        /// </summary>
        public class Parser_Runner_NMEA_Message_Data_EventArgs : EventArgs
        {
            /// <summary>
            /// Holds the newest NMEA sentence taken from the shared list, or an empty string when
            /// none was queued.
            /// </summary>
            public string m_strNMEA;
            public Parser_Runner_NMEA_Message_Data_EventArgs( string strNMEA)
            {
                this.m_strNMEA = strNMEA;
            }
        }
        // 事件
        public event EventHandler<Parser_Runner_NMEA_Message_Data_EventArgs> Get_Runner_NMEA_Message_Data_EventArgs;

        /// <summary>
        /// 事件Handler處理常式，負責接收 TCP Client資料，將ASCII 類型封包傳送到 GUI 端
        /// </summary>
        public void Runner_AsciiDataRecieved( object sender, KernelCore.Parser_Ascii_EventArgs e )
        {
            string strNMEA;
            // The handler ignores the event arguments and reads the shared NMEA list instead.
            GetNMEA(out strNMEA);

            // Copy 執行緒防護
            EventHandler<Parser_Runner_NMEA_Message_Data_EventArgs> copy = Get_Runner_NMEA_Message_Data_EventArgs;
            // The null test covers the case of no GUI subscriber. Subscribers run synchronously on
            // the thread that raised the kernel event, so GUI code must move to its own thread
            // before it touches controls. This applies to every Runner event in this class.
            if (copy != null)
            {
                // The event is raised even when the list was empty. Subscribers then receive an
                // empty string for that notification.
                copy(this, new Parser_Runner_NMEA_Message_Data_EventArgs(strNMEA));
            }
        }
        /// <summary>
        /// Returns the last collected sentence and clears the shared list. Because the method is
        /// public, an outside call empties the list that Runner_AsciiDataRecieved reads, and the
        /// next event then forwards an empty string.
        /// </summary>
        public void GetNMEA( out string strNMEA )
        {
            // list_StrNMEA refers to the shared list itself. Clearing through the full path below
            // therefore clears this same list.
            List<string> list_StrNMEA = DataHandlerSpace.DataStructure.Instance.listenData.NMEA_Data;
            // This default is what callers receive when the list holds no sentence.
            strNMEA = "";

            // Only the newest sentence is forwarded. Older ones collected since the last event are
            // dropped when the list is cleared below.
            if ((list_StrNMEA.Count > 0) && (list_StrNMEA != null))
            {
                // Example: with three sentences queued, Count - 1 = 2 selects the third, which is
                // the newest.
                strNMEA = list_StrNMEA[list_StrNMEA.Count - 1];
            }

            // log 過後將資料清除
            DataHandlerSpace.DataStructure.Instance.listenData.NMEA_Data.Clear();

        }







        /// <summary>
        /// 在 GUI 端負責呼叫的事件轉遞者，將 Binary 資料往上送 GUI 端
        /// </summary>
        public class Parser_Runner_Binary_Content_Data_EventArgs : EventArgs
        {
            /// <summary>
            /// Uppercase hex text of the received packet, two characters per byte, built by
            /// GetBinaryContent.
            /// </summary>
            public string m_strBinary;
            public Parser_Runner_Binary_Content_Data_EventArgs(string strBinary)
            {
                this.m_strBinary = strBinary;
            }
        }
        // 事件
        public event EventHandler<Parser_Runner_Binary_Content_Data_EventArgs> Get_Runner_Binary_Content_Data_EventArgs;

        /// <summary>
        /// 事件Handler處理常式，負責接收 TCP Client資料，將UBX類型封包傳送到 GUI 端
        /// </summary>
        public void Runner_BinaryDataRecieved( object sender, KernelCore.Parser_Binary_EventArgs e )
        {
            // Filled through the out parameter of GetBinaryContent.
            string strBINARY;
            // The bytes come from the event arguments, unlike the NMEA path, which reads shared
            // state.
            this.GetBinaryContent(e.m_byte_Data, out strBINARY);

            // Copy 執行緒防護
            EventHandler<Parser_Runner_Binary_Content_Data_EventArgs> copy = Get_Runner_Binary_Content_Data_EventArgs;
            if (copy != null)
            {
                // Each event carries a new string. Subscribers never share one text buffer.
                copy(this, new Parser_Runner_Binary_Content_Data_EventArgs(strBINARY));
            }
        }

        /// <summary>
        /// A null byte_Data throws on the Length read before any output is assigned. An empty array
        /// leaves strBINARY as "".
        /// </summary>
        public void GetBinaryContent( byte[] byte_Data, out string strBINARY )
        {
            // Assigned first because an out parameter must be set before the method returns,
            // including when the loop does no work.
            strBINARY = "";
            // Builds uppercase hex with no separator between bytes. For example, bytes 0x0A and
            // 0xFF become "0AFF", and an empty array gives "".
            for ( int i = 0; i <= byte_Data.Length; i++ )
            {
                // The loop counter reaches Length on its last step. This test skips that step, so
                // exactly Length bytes are converted.
                if (i < byte_Data.Length)
                {
                    // Format "x2" gives two lowercase digits with a leading zero, and ToUpper then
                    // raises them. For example, byte 0x0a becomes "0a" and then "0A", and byte 0x7
                    // becomes "07".
                    strBINARY = strBINARY + byte_Data[i].ToString("x2").ToUpper() + "";
                }
            }
        }

        /// <summary>
        /// 在 GUI 端負責呼叫的事件轉遞者，將 FreeData 資料往上送 GUI 端
        /// </summary>
        public class Runner_FreeData_EventArgs : EventArgs
        {
            /// <summary>
            /// Text read from DataStructure.m_strFreeData at the moment the kernel event is
            /// handled.
            /// </summary>
            public string m_strFreeData;
            public Runner_FreeData_EventArgs(string strFreeData)
            {
                this.m_strFreeData = strFreeData;
            }
        }

        /// <summary>
        /// Raised once for each kernel free-data event, on the thread that raised that event.
        /// </summary>
        public event EventHandler<Runner_FreeData_EventArgs> runner_FreeData_EventArgs;
        /// <summary>
        /// The kernel event arguments e are not read. Only the singleton's current free-data text
        /// is forwarded.
        /// </summary>
        public void Runner_FreeData_DataRecieved(object sender, KernelCore.Kernel_FreeData_EventArgs e)
        {
            string strFreeData;
            // The payload is read from the shared singleton at raise time, so a newer arrival can
            // replace it before this handler runs.
            strFreeData = DataHandlerSpace.DataStructure.Instance.m_strFreeData;

            // Copy 執行緒防護
            EventHandler<Runner_FreeData_EventArgs> copy = this.runner_FreeData_EventArgs;
            if (copy != null)
            {
                copy(this, new Runner_FreeData_EventArgs(strFreeData));
            }
        }

        /// <summary>
        /// 在 GUI 端負責呼叫的事件轉遞者，將 FreeBinaryData 資料往上送 GUI 端
        /// </summary>
        public class Runner_FreeBinaryData_EventArgs : EventArgs
        {
            /// <summary>
            /// Holds the same array the singleton holds. A subscriber that changes its bytes also
            /// changes the stored data that later readers see.
            /// </summary>
            public byte[] m_byteFreeBinaryData;
            public Runner_FreeBinaryData_EventArgs(byte[] byteFreeBinaryData)
            {
                this.m_byteFreeBinaryData = byteFreeBinaryData;
            }
        }

        /// <summary>
        /// Raised once for each kernel free-binary event, carrying the array reference described
        /// above.
        /// </summary>
        public event EventHandler<Runner_FreeBinaryData_EventArgs> runner_FreeBinaryData_EventArgs;
        /// <summary>
        /// The kernel event arguments e are not read here either. The source is
        /// DataStructure.m_byteFreeBinaryData.
        /// </summary>
        public void Runner_FreeBinaryData_DataRecieved(object sender, KernelCore.Kernel_FreeBinaryData_EventArgs e)
        {
            byte[] byteFreeBinaryData;
            // The event passes the array reference held by the shared structure, not a copy made
            // here.
            byteFreeBinaryData = DataHandlerSpace.DataStructure.Instance.m_byteFreeBinaryData;

            // Copy 執行緒防護
            EventHandler<Runner_FreeBinaryData_EventArgs> copy = this.runner_FreeBinaryData_EventArgs;
            if (copy != null)
            {
                copy(this, new Runner_FreeBinaryData_EventArgs(byteFreeBinaryData));
            }
        }


        /// <summary>
        /// 在 GUI 端負責呼叫的事件轉遞者，將 NMEA GGA資料往上送 GUI 端
        /// </summary>
        public class Runner_NMEA_GGA_EventArgs : EventArgs
        {
            /// <summary>
            /// Latitude and longitude are passed exactly as the parser stored them in listenData.
            /// No unit or sign conversion happens in this class.
            /// </summary>
            public double m_dLatitude;
            public double m_dLongitude;
            /// <summary>
            /// Height is forwarded unchanged from GGA_dHeight.
            /// </summary>
            public double m_dHeight;
            /// <summary>
            /// The GGA quality value as stored, passed through without mapping to text.
            /// </summary>
            public int m_nQuality;
            public Runner_NMEA_GGA_EventArgs(double dLatitude, double dLongitude, double dHeight, int nQuality)
            {
                this.m_dLatitude = dLatitude;
                this.m_dLongitude = dLongitude;
                this.m_dHeight = dHeight;
                this.m_nQuality = nQuality;
            }
        }

        /// <summary>
        /// Raised for each GGA notification while the stream handlers are registered, including in
        /// periodic-only mode.
        /// </summary>
        public event EventHandler<Runner_NMEA_GGA_EventArgs> runner_NMEA_GGA_EventArgs;
        public void Runner_NMEA_GGA_DataRecieved(object sender, KernelCore.Kernel_NMEA_GGA_EventArgs e)
        {
            // The event arguments are ignored. The values come from the last GGA fields stored in
            // the shared listen data.
            double dLongitude = DataHandlerSpace.DataStructure.Instance.listenData.GGA_dLongitude;
            double dLatitude = DataHandlerSpace.DataStructure.Instance.listenData.GGA_dLatitude;
            double dHeight = DataHandlerSpace.DataStructure.Instance.listenData.GGA_dHeight;
            // Each value is copied into a local double or int. The event arguments therefore keep
            // the numbers as they were at this moment, even if the shared fields change later.
            int nQuality = DataHandlerSpace.DataStructure.Instance.listenData.GGA_nQuality;

            // Copy 執行緒防護
            EventHandler<Runner_NMEA_GGA_EventArgs> copy = this.runner_NMEA_GGA_EventArgs;
            if (copy != null)
            {
                // The constructor takes latitude first, although the reads above start with
                // longitude.
                copy(this, new Runner_NMEA_GGA_EventArgs(dLatitude, dLongitude, dHeight, nQuality));
            }
        }

        /// <summary>
        /// Subscribed so the kernel has a target. Nothing is forwarded for RMC, GSA, GSV or other
        /// NMEA types.
        /// </summary>
        public void Runner_NMEA_RMC_DataRecieved(object sender, KernelCore.Kernel_NMEA_RMC_EventArgs e)
        {
        }

        /// <summary>
        /// 事件，ASCII Protocol = NMEA，Type = GSA
        /// </summary>
        public void Runner_NMEA_GSA_DataRecieved(object sender, KernelCore.Kernel_NMEA_GSA_EventArgs e)
        {
        }

        /// <summary>
        /// 事件，ASCII Protocol = NMEA，Type = GSV
        /// </summary>
        public void Runner_NMEA_GSV_DataRecieved(object sender, KernelCore.Kernel_NMEA_GSV_EventArgs e)
        {
        }

        /// <summary>
        /// 事件，ASCII Protocol = NMEA，Type = GPTXT ...
        /// </summary>
        public void Runner_NMEA_Others_DataRecieved(object sender, KernelCore.Kernel_NMEA_Others_EventArgs e)
        {
        }

        /// <summary>
        /// 在 GUI 端負責呼叫的事件轉遞者，將 CommandLine 資料往上送 GUI 端
        /// </summary>
        public class Runner_CommandLine_EventArgs : EventArgs
        {
            /// <summary>
            /// The field carries the CommandOutput text read from the shared command structure.
            /// </summary>
            public string m_strHexString;
            public Runner_CommandLine_EventArgs(string strHexString)
            {
                this.m_strHexString = strHexString;
            }
        }

        /// <summary>
        /// Raised when the kernel reports a command-line reply. It is registered only in full mode,
        /// not in periodic-only mode.
        /// </summary>
        public event EventHandler<Runner_CommandLine_EventArgs> runner_CommandLine_EventArgs;
        public void Runner_CommandLine_DataRecieved(object sender, KernelCore.Kernel_CommandLine_EventArgs e)
        {
            // The command-line reply is the CommandOutput string, which is the same value
            // CommandLineDisplay returns.
            string strCommand = DataHandlerSpace.DataStructure.Instance.commandDataStructure.CommandOutput;

            // Copy 執行緒防護
            EventHandler<Runner_CommandLine_EventArgs> copy = this.runner_CommandLine_EventArgs;
            // Subscribers get the same text that CommandLineDisplay would return at this moment.
            if (copy != null)
            {
                copy(this, new Runner_CommandLine_EventArgs(strCommand));
            }
        }

        /// <summary>
        /// NAV_BAS, BaseData
        /// </summary>
        public class Runner_NAV_BAS_EventArgs : EventArgs
        {
            /// <summary>
            /// Wraps a reference to the shared NAV_BAS payload rather than a copy.
            /// </summary>
            public Data_NAV_BAS m_data;
            public Runner_NAV_BAS_EventArgs(Data_NAV_BAS data)
            {
                this.m_data = data;
            }
        }

        /// <summary>
        /// Raised after m_QueryStatus_NAV_BAS has been latched, so a subscriber that checks the
        /// polling state sees Received.
        /// </summary>
        public event EventHandler<Runner_NAV_BAS_EventArgs> runner_NAV_BAS_EventArgs;
        /// <summary>
        /// Builds a new wrapper, latches the NAV_BAS query flag and then raises the event. The flag
        /// is set before subscribers run.
        /// </summary>
        public void Runner_NAV_BAS_DataRecieved(object sender, KernelCore.Kernel_NAV_BAS_EventArgs e)
        {
            // A fresh wrapper is created for each event, but its payloadData points to the same
            // shared payload every time.
            Data_NAV_BAS data = new Data_NAV_BAS();
            // The payload object is shared. Subscribers see later updates to it unless they copy
            // the fields they need.
            data.payloadData = DataHandlerSpace.DataStructure.Instance.Payload_Command.Payload_NAV_BAS;

            // 更新查詢狀態
            if (this.m_QueryStatus_NAV_BAS == QueryStatus.Waiting)
            {
                // Because the flag is set here and not in a subscriber, RUN_Get_BasePosition can
                // stop polling even when the GUI has no NAV_BAS handler attached.
                m_QueryStatus_NAV_BAS = QueryStatus.Received;
            }


            // Copy 執行緒防護
            EventHandler<Runner_NAV_BAS_EventArgs> copy = this.runner_NAV_BAS_EventArgs;
            if (copy != null)
            {
                copy(this, new Runner_NAV_BAS_EventArgs(data));
            }
        }

        /// <summary>
        /// Carries the NAV_BASHR payload wrapper built by Runner_NAV_BASHR_DataRecieved.
        /// </summary>
        public class Runner_NAV_BASHR_EventArgs : EventArgs
        {
            public Data_NAV_BASHR m_data;
            public Runner_NAV_BASHR_EventArgs(Data_NAV_BASHR data)
            {
                this.m_data = data;
            }
        }

        /// <summary>
        /// Raised for NAV_BASHR replies. It is part of the stream set registered in both modes.
        /// </summary>
        public event EventHandler<Runner_NAV_BASHR_EventArgs> runner_NAV_BASHR_EventArgs;
        /// <summary>
        /// Follows the NAV_BAS handler step for step. No separate BASHR flag exists, so this reply
        /// latches the same NAV_BAS query field.
        /// </summary>
        public void Runner_NAV_BASHR_DataRecieved(object sender, KernelCore.Kernel_NAV_BASHR_EventArgs e)
        {
            Data_NAV_BASHR data = new Data_NAV_BASHR();
            data.payloadData = DataHandlerSpace.DataStructure.Instance.Payload_Command.Payload_NAV_BASHR;

            // 更新查詢狀態
            if (this.m_QueryStatus_NAV_BAS == QueryStatus.Waiting)
            {
                m_QueryStatus_NAV_BAS = QueryStatus.Received;
            }


            // Copy 執行緒防護
            EventHandler<Runner_NAV_BASHR_EventArgs> copy = this.runner_NAV_BASHR_EventArgs;
            if (copy != null)
            {
                copy(this, new Runner_NAV_BASHR_EventArgs(data));
            }
        }

        /// <summary>
        /// 事件，ASCII Protocol = PVT as ID 7
        /// </summary>
        public class Runner_NAV_PVT_EventArgs : EventArgs
        {
            /// <summary>
            /// Reference to the shared NAV_PVT payload, so its values change as later PVT messages
            /// are parsed.
            /// </summary>
            public Data_NAV_PVT m_data;
            public Runner_NAV_PVT_EventArgs(Data_NAV_PVT data)
            {
                this.m_data = data;
            }
        }

        /// <summary>
        /// Raised for each PVT message. No Runner status field is tied to it.
        /// </summary>
        public event EventHandler<Runner_NAV_PVT_EventArgs> runner_NAV_PVT_EventArgs;
        /// <summary>
        /// Only wraps and forwards. PVT replies end no polling wait.
        /// </summary>
        public void Runner_NAV_PVT_DataRecieved(object sender, KernelCore.Kernel_NAV_PVT_EventArgs e)
        {
            Data_NAV_PVT data = new Data_NAV_PVT();
            data.payloadData = DataHandlerSpace.DataStructure.Instance.Payload_Command.Payload_NAV_PVT;

            // Copy 執行緒防護
            EventHandler<Runner_NAV_PVT_EventArgs> copy = this.runner_NAV_PVT_EventArgs;
            if (copy != null)
            {
                copy(this, new Runner_NAV_PVT_EventArgs(data));
            }
        }

        /// <summary>
        /// 事件，ASCII Protocol = PVT as ID 73
        /// </summary>
        public class Runner_NAV_PVTHR_EventArgs : EventArgs
        {
            /// <summary>
            /// Reference to the shared NAV_PVTHR payload.
            /// </summary>
            public Data_NAV_PVTHR m_data;
            public Runner_NAV_PVTHR_EventArgs(Data_NAV_PVTHR data)
            {
                this.m_data = data;
            }
        }

        /// <summary>
        /// Raised for NAV_PVTHR messages. It is part of the stream set registered in both modes.
        /// </summary>
        public event EventHandler<Runner_NAV_PVTHR_EventArgs> runner_NAV_PVTHR_EventArgs;
        /// <summary>
        /// Same pattern as the NAV_PVT handler, applied to the NAV_PVTHR payload.
        /// </summary>
        public void Runner_NAV_PVTHR_DataRecieved(object sender, KernelCore.Kernel_NAV_PVTHR_EventArgs e)
        {
            Data_NAV_PVTHR data = new Data_NAV_PVTHR();
            data.payloadData = DataHandlerSpace.DataStructure.Instance.Payload_Command.Payload_NAV_PVTHR;

            // Copy 執行緒防護
            EventHandler<Runner_NAV_PVTHR_EventArgs> copy = this.runner_NAV_PVTHR_EventArgs;
            if (copy != null)
            {
                copy(this, new Runner_NAV_PVTHR_EventArgs(data));
            }
        }

        /// <summary>
        /// 事件，DATAGPS = CN, Rover
        /// </summary>
        public class Runner_NAV_SATR_EventArgs : EventArgs
        {
            /// <summary>
            /// Reference to the shared NAV_SATR payload. GetData_NAV_SAT exposes the same object.
            /// </summary>
            public Data_NAV_SATR m_data;
            public Runner_NAV_SATR_EventArgs(Data_NAV_SATR data)
            {
                this.m_data = data;
            }
        }

        public event EventHandler<Runner_NAV_SATR_EventArgs> runner_NAV_SATR_EventArgs;
        /// <summary>
        /// Wraps the SATR payload and forwards it. No status flag is involved.
        /// </summary>
        public void Runner_NAV_SATR_DataRecieved(object sender, KernelCore.Kernel_NAV_SATR_EventArgs e)
        {
            Data_NAV_SATR data = new Data_NAV_SATR();
            data.payloadData = DataHandlerSpace.DataStructure.Instance.Payload_Command.Payload_NAV_SATR;

            // Copy 執行緒防護
            EventHandler<Runner_NAV_SATR_EventArgs> copy = this.runner_NAV_SATR_EventArgs;
            if (copy != null)
            {
                copy(this, new Runner_NAV_SATR_EventArgs(data));
            }
        }

        /// <summary>
        /// 事件，DATAGPS = CN, Base
        /// </summary>
        public class Runner_NAV_SATB_EventArgs : EventArgs
        {
            /// <summary>
            /// Reference to the shared NAV_SATB payload. GetData_NAV_SAT2 exposes the same object.
            /// </summary>
            public Data_NAV_SATB m_data;
            public Runner_NAV_SATB_EventArgs(Data_NAV_SATB data)
            {
                this.m_data = data;
            }
        }

        public event EventHandler<Runner_NAV_SATB_EventArgs> runner_NAV_SATB_EventArgs;
        /// <summary>
        /// Wraps the SATB payload and forwards it. No status flag is involved.
        /// </summary>
        public void Runner_NAV_SATB_DataRecieved(object sender, KernelCore.Kernel_NAV_SATB_EventArgs e)
        {
            Data_NAV_SATB data = new Data_NAV_SATB();
            data.payloadData = DataHandlerSpace.DataStructure.Instance.Payload_Command.Payload_NAV_SATB;

            // Copy 執行緒防護
            EventHandler<Runner_NAV_SATB_EventArgs> copy = this.runner_NAV_SATB_EventArgs;
            if (copy != null)
            {
                copy(this, new Runner_NAV_SATB_EventArgs(data));
            }
        }

        /// <summary>
        /// 事件，ASCII Protocol = UBX，Type = MON-IO
        /// </summary>
        public class Runner_MON_IO_EventArgs : EventArgs
        {
            /// <summary>
            /// Subscribers usually read this through the Data_MON_IO properties, which pick entries
            /// by the list count.
            /// </summary>
            public Data_MON_IO m_data;
            public Runner_MON_IO_EventArgs(Data_MON_IO data)
            {
                this.m_data = data;
            }
        }

        /// <summary>
        /// Registered only in full mode, so periodic-only registration never raises it.
        /// </summary>
        public event EventHandler<Runner_MON_IO_EventArgs> runner_MON_IO_EventArgs;
        /// <summary>
        /// The wrapper's properties read list_MonIoData when they are accessed. The values shown
        /// can therefore differ from those present when this event fired.
        /// </summary>
        public void Runner_MON_IO_DataRecieved(object sender, KernelCore.Kernel_MON_IO_EventArgs e)
        {
            Data_MON_IO data = new Data_MON_IO();
            data.payloadData = DataHandlerSpace.DataStructure.Instance.Payload_Command.Payload_MON_IO;

            // Copy 執行緒防護
            EventHandler<Runner_MON_IO_EventArgs> copy = this.runner_MON_IO_EventArgs;
            if (copy != null)
            {
                copy(this, new Runner_MON_IO_EventArgs(data));
            }
        }

        /// <summary>
        /// 事件，ASCII Protocol = UBX，Type = MON-VER
        /// </summary>
        public class Runner_MON_VER_EventArgs : EventArgs
        {
            /// <summary>
            /// Reference to the shared MON_VER payload.
            /// </summary>
            public Data_MON_VER m_data;
            public Runner_MON_VER_EventArgs(Data_MON_VER data)
            {
                this.m_data = data;
            }
        }

        public event EventHandler<Runner_MON_VER_EventArgs> runner_MON_VER_EventArgs;
        /// <summary>
        /// Forwards without clearing bDataRefresh. GetData_MON_VER is the method that consumes that
        /// flag, so a poller still sees this reply as new.
        /// </summary>
        public void Runner_MON_VER_DataRecieved(object sender, KernelCore.Kernel_MON_VER_EventArgs e)
        {
            Data_MON_VER data = new Data_MON_VER();
            data.payloadData = DataHandlerSpace.DataStructure.Instance.Payload_Command.Payload_MON_VER;

            // Copy 執行緒防護
            EventHandler<Runner_MON_VER_EventArgs> copy = this.runner_MON_VER_EventArgs;
            if (copy != null)
            {
                copy(this, new Runner_MON_VER_EventArgs(data));
            }
        }


        /// <summary>
        /// 事件，ASCII Protocol = UBX，Type = MON-SYSVER
        /// </summary>
        public class Runner_MON_SYSVER_EventArgs : EventArgs
        {
            /// <summary>
            /// Reference to the shared MON_SYSVER payload.
            /// </summary>
            public Data_MON_SYSVER m_data;
            public Runner_MON_SYSVER_EventArgs(Data_MON_SYSVER data)
            {
                this.m_data = data;
            }
        }

        public event EventHandler<Runner_MON_SYSVER_EventArgs> runner_MON_SYSVER_EventArgs;
        /// <summary>
        /// As with MON_VER, the refresh flag is left for GetData_MON_SYSVER to clear.
        /// </summary>
        public void Runner_MON_SYSVER_DataRecieved(object sender, KernelCore.Kernel_MON_SYSVER_EventArgs e)
        {
            Data_MON_SYSVER data = new Data_MON_SYSVER();
            data.payloadData = DataHandlerSpace.DataStructure.Instance.Payload_Command.Payload_MON_SYSVER;

            // Copy 執行緒防護
            EventHandler<Runner_MON_SYSVER_EventArgs> copy = this.runner_MON_SYSVER_EventArgs;
            if (copy != null)
            {
                copy(this, new Runner_MON_SYSVER_EventArgs(data));
            }
        }

        /// <summary>
        /// 事件，ASCII Protocol = UBX，Type = NET-IO
        /// </summary>
        public class Runner_NET_IO_EventArgs : EventArgs
        {
            /// <summary>
            /// Reference to the shared NET_IO payload that Runner_GetData_NET_IO prepares before
            /// each request.
            /// </summary>
            public Data_NET_IO m_data;
            public Runner_NET_IO_EventArgs(Data_NET_IO data)
            {
                this.m_data = data;
            }
        }

        public event EventHandler<Runner_NET_IO_EventArgs> runner_NET_IO_EventArgs;
        /// <summary>
        /// This handler leaves bDataRefresh alone. GetData_NET_IO clears it on both of its paths.
        /// </summary>
        public void Runner_NET_IO_DataRecieved(object sender, KernelCore.Kernel_NET_IO_EventArgs e)
        {
            Data_NET_IO data = new Data_NET_IO();
            data.payloadData = DataHandlerSpace.DataStructure.Instance.Payload_Command.Payload_NET_IO;

            // Copy 執行緒防護
            EventHandler<Runner_NET_IO_EventArgs> copy = this.runner_NET_IO_EventArgs;
            if (copy != null)
            {
                copy(this, new Runner_NET_IO_EventArgs(data));
            }
        }

        /// <summary>
        /// 事件，ASCII Protocol = UBX，Type = NET-4GINF
        /// </summary>
        public class Runner_NET_4GINF_EventArgs : EventArgs
        {
            /// <summary>
            /// Reference to the shared NET_4GINF payload. Data_NET_4GINF turns its key and value
            /// list into text.
            /// </summary>
            public Data_NET_4GINF m_data;
            public Runner_NET_4GINF_EventArgs(Data_NET_4GINF data)
            {
                this.m_data = data;
            }
        }

        public event EventHandler<Runner_NET_4GINF_EventArgs> runner_NET_4GINF_EventArgs;
        /// <summary>
        /// The text decoding in Data_NET_4GINF runs only when a subscriber reads its properties,
        /// not here.
        /// </summary>
        public void Runner_NET_4GINF_DataRecieved(object sender, KernelCore.Kernel_NET_4GINF_EventArgs e)
        {
            Data_NET_4GINF data = new Data_NET_4GINF();
            data.payloadData = DataHandlerSpace.DataStructure.Instance.Payload_Command.Payload_NET_4GINF;

            // Copy 執行緒防護
            EventHandler<Runner_NET_4GINF_EventArgs> copy = this.runner_NET_4GINF_EventArgs;
            if (copy != null)
            {
                copy(this, new Runner_NET_4GINF_EventArgs(data));
            }
        }

        /// <summary>
        /// 事件，ASCII Protocol = UBX，Type = NET-4GREG
        /// </summary>
        public class Runner_NET_4GREG_EventArgs : EventArgs
        {
            /// <summary>
            /// Reference to the shared NET_4GREG payload.
            /// </summary>
            public Data_NET_4GREG m_data;
            public Runner_NET_4GREG_EventArgs(Data_NET_4GREG data)
            {
                this.m_data = data;
            }
        }

        public event EventHandler<Runner_NET_4GREG_EventArgs> runner_NET_4GREG_EventArgs;
        /// <summary>
        /// Forwards the 4GREG data reply. The set result arrives through a separate ExeResult
        /// event.
        /// </summary>
        public void Runner_NET_4GREG_DataRecieved(object sender, KernelCore.Kernel_NET_4GREG_EventArgs e)
        {
            Data_NET_4GREG data = new Data_NET_4GREG();
            data.payloadData = DataHandlerSpace.DataStructure.Instance.Payload_Command.Payload_NET_4GREG;

            // Copy 執行緒防護
            EventHandler<Runner_NET_4GREG_EventArgs> copy = this.runner_NET_4GREG_EventArgs;
            if (copy != null)
            {
                copy(this, new Runner_NET_4GREG_EventArgs(data));
            }
        }


        /// <summary>
        /// 事件，ASCII Protocol = UBX，Type = NET-4GINF
        /// </summary>
        public class Runner_NET_4GINF_GetResult_EventArgs : EventArgs
        {
            /// <summary>
            /// Copied from the payload's ExecuteSucceed when the event is raised.
            /// </summary>
            public bool m_bExecuteSucceed;
            public Runner_NET_4GINF_GetResult_EventArgs(bool bExecuteSucceed)
            {
                this.m_bExecuteSucceed = bExecuteSucceed;
            }
        }

        /// <summary>
        /// Raised for the 4GINF result event, which is separate from the data event above.
        /// </summary>
        public event EventHandler<Runner_NET_4GINF_GetResult_EventArgs> runner_NET_4GINF_GetResult_EventArgs;
        /// <summary>
        /// Reads the same NET_4GINF payload object that the data handler wraps, so both events
        /// report one shared structure.
        /// </summary>
        public void Runner_NET_4GINF_GetResult_DataRecieved(object sender, KernelCore.Kernel_NET_4GINF_GetResult_EventArgs e)
        {
            // Only the ExecuteSucceed flag of the shared 4GINF payload is forwarded, not the data.
            bool bExecuteSucceed = DataHandlerSpace.DataStructure.Instance.Payload_Command.Payload_NET_4GINF.ExecuteSucceed;

            // Copy 執行緒防護
            EventHandler<Runner_NET_4GINF_GetResult_EventArgs> copy = this.runner_NET_4GINF_GetResult_EventArgs;
            if (copy != null)
            {
                copy(this, new Runner_NET_4GINF_GetResult_EventArgs(bExecuteSucceed));
            }
        }

        /// <summary>
        /// 事件，ASCII Protocol = UBX，Type = NET-4GREG
        /// </summary>
        public class Runner_NET_4GREG_ExeResult_EventArgs : EventArgs
        {
            /// <summary>
            /// Copied from the NET_4GREG payload's ExecuteSucceed at raise time.
            /// </summary>
            public bool m_bExecuteSucceed;
            public Runner_NET_4GREG_ExeResult_EventArgs(bool bExecuteSucceed)
            {
                this.m_bExecuteSucceed = bExecuteSucceed;
            }
        }

        public event EventHandler<Runner_NET_4GREG_ExeResult_EventArgs> runner_NET_4GREG_ExeResult_EventArgs;
        /// <summary>
        /// RUN_SetData_NET_4GREG sets this flag to false before sending. The handler forwards
        /// whatever value is present when the kernel event fires.
        /// </summary>
        public void Runner_NET_4GREG_ExeResult_DataRecieved(object sender, KernelCore.Kernel_NET_4GREG_ExeResult_EventArgs e)
        {
            bool bExecuteSucceed = DataHandlerSpace.DataStructure.Instance.Payload_Command.Payload_NET_4GREG.ExecuteSucceed;

            // Copy 執行緒防護
            EventHandler<Runner_NET_4GREG_ExeResult_EventArgs> copy = this.runner_NET_4GREG_ExeResult_EventArgs;
            if (copy != null)
            {
                copy(this, new Runner_NET_4GREG_ExeResult_EventArgs(bExecuteSucceed));
            }
        }

        /// <summary>
        /// 事件，ASCII Protocol = UBX，Type = NET-PWR
        /// </summary>
        public class Runner_NET_PWR_ExeResult_EventArgs : EventArgs
        {
            /// <summary>
            /// Copied from the NET_PWR payload's ExecuteSucceed at raise time.
            /// </summary>
            public bool m_bExecuteSucceed;
            public Runner_NET_PWR_ExeResult_EventArgs(bool bExecuteSucceed)
            {
                this.m_bExecuteSucceed = bExecuteSucceed;
            }
        }

        public event EventHandler<Runner_NET_PWR_ExeResult_EventArgs> runner_NET_PWR_ExeResult_EventArgs;
        /// <summary>
        /// Unlike the CFG_PWR result, the NET_PWR result updates no Runner status field, so only
        /// subscribers learn the outcome.
        /// </summary>
        public void Runner_NET_PWR_ExeResult_DataRecieved(object sender, KernelCore.Kernel_NET_PWR_ExeResult_EventArgs e)
        {
            bool bExecuteSucceed = DataHandlerSpace.DataStructure.Instance.Payload_Command.Payload_NET_PWR.ExecuteSucceed;

            // Copy 執行緒防護
            EventHandler<Runner_NET_PWR_ExeResult_EventArgs> copy = this.runner_NET_PWR_ExeResult_EventArgs;
            if (copy != null)
            {
                copy(this, new Runner_NET_PWR_ExeResult_EventArgs(bExecuteSucceed));
            }
        }




        /// <summary>
        /// 事件，ASCII Protocol = UBX，Type = UIO-GETSET
        /// </summary>
        public class Runner_UIO_GETSET_EventArgs : EventArgs
        {
            /// <summary>
            /// Reference to the shared UIO_GETSET payload.
            /// </summary>
            public Data_UIO_GETSET m_data;
            public Runner_UIO_GETSET_EventArgs(Data_UIO_GETSET data)
            {
                this.m_data = data;
            }
        }

        public event EventHandler<Runner_UIO_GETSET_EventArgs> runner_UIO_GETSET_EventArgs;
        /// <summary>
        /// GetData_UIO_GETSET reads the ExecuteSucceed flag of this same payload for callers that
        /// poll instead of subscribing.
        /// </summary>
        public void Runner_UIO_GETSET_DataRecieved(object sender, KernelCore.Kernel_UIO_GETSET_EventArgs e)
        {
            Data_UIO_GETSET data = new Data_UIO_GETSET();
            data.payloadData = DataHandlerSpace.DataStructure.Instance.Payload_Command.Payload_UIO_GETSET;

            // Copy 執行緒防護
            EventHandler<Runner_UIO_GETSET_EventArgs> copy = this.runner_UIO_GETSET_EventArgs;
            if (copy != null)
            {
                copy(this, new Runner_UIO_GETSET_EventArgs(data));
            }
        }

        /// <summary>
        /// 事件，ASCII Protocol = UBX，Type = LORA-GETSET
        /// </summary>
        public class Runner_LORA_GETSET_EventArgs : EventArgs
        {
            /// <summary>
            /// Reference to the shared LORA_GETSET payload.
            /// </summary>
            public Data_LORA_GETSET m_data;
            public Runner_LORA_GETSET_EventArgs(Data_LORA_GETSET data)
            {
                this.m_data = data;
            }
        }

        public event EventHandler<Runner_LORA_GETSET_EventArgs> runner_LORA_GETSET_EventArgs;
        /// <summary>
        /// GetData_LORA_GETSET gives pollers the same payload's ExecuteSucceed flag.
        /// </summary>
        public void Runner_LORA_GETSET_DataRecieved(object sender, KernelCore.Kernel_LORA_GETSET_EventArgs e)
        {
            Data_LORA_GETSET data = new Data_LORA_GETSET();
            data.payloadData = DataHandlerSpace.DataStructure.Instance.Payload_Command.Payload_LORA_GETSET;

            // Copy 執行緒防護
            EventHandler<Runner_LORA_GETSET_EventArgs> copy = this.runner_LORA_GETSET_EventArgs;
            if (copy != null)
            {
                copy(this, new Runner_LORA_GETSET_EventArgs(data));
            }
        }

        /// <summary>
        /// 事件，ASCII Protocol = UBX，Type = MODEL-GET
        /// </summary>
        public class Runner_MODEL_GET_EventArgs : EventArgs
        {
            /// <summary>
            /// Reference to the shared MODEL_GET payload.
            /// </summary>
            public Data_MODEL_GET m_data;
            public Runner_MODEL_GET_EventArgs(Data_MODEL_GET data)
            {
                this.m_data = data;
            }
        }

        public event EventHandler<Runner_MODEL_GET_EventArgs> runner_MODEL_GET_EventArgs;
        /// <summary>
        /// RUN_MODEL_GET sends the request. This handler forwards whatever payload the kernel
        /// stored for it.
        /// </summary>
        public void Runner_MODEL_GET_DataRecieved(object sender, KernelCore.Kernel_MODEL_GET_EventArgs e)
        {
            Data_MODEL_GET data = new Data_MODEL_GET();
            data.payloadData = DataHandlerSpace.DataStructure.Instance.Payload_Command.Payload_MODEL_GET;

            // Copy 執行緒防護
            EventHandler<Runner_MODEL_GET_EventArgs> copy = this.runner_MODEL_GET_EventArgs;
            if (copy != null)
            {
                copy(this, new Runner_MODEL_GET_EventArgs(data));
            }
        }

        /// <summary>
        /// 事件，SEC_UNIQID
        /// </summary>
        public class Runner_SEC_UNIQID_EventArgs : EventArgs
        {
            /// <summary>
            /// Reference to the shared SEC_UNIQID payload.
            /// </summary>
            public Data_SEC_UNIQID m_data;
            public Runner_SEC_UNIQID_EventArgs(Data_SEC_UNIQID data)
            {
                this.m_data = data;
            }
        }

        public event EventHandler<Runner_SEC_UNIQID_EventArgs> runner_SEC_UNIQID_EventArgs;
        /// <summary>
        /// GetData_SEC_UNIQID is the polling alternative, and it clears bDataRefresh. This event
        /// path does not.
        /// </summary>
        public void Runner_SEC_UNIQID_DataRecieved(object sender, KernelCore.Kernel_SEC_UNIQID_EventArgs e)
        {
            Data_SEC_UNIQID data = new Data_SEC_UNIQID();
            data.payloadData = DataHandlerSpace.DataStructure.Instance.Payload_Command.Payload_SEC_UNIQID;

            // Copy 執行緒防護
            EventHandler<Runner_SEC_UNIQID_EventArgs> copy = this.runner_SEC_UNIQID_EventArgs;
            if (copy != null)
            {
                copy(this, new Runner_SEC_UNIQID_EventArgs(data));
            }
        }


        /// <summary>
        /// 事件，CFG_RTKADV
        /// </summary>
        public class Runner_CFG_RTKADV_EventArgs : EventArgs
        {
            /// <summary>
            /// Reference to the shared CFG_RTKADV payload. The RTK and periodic setters write into
            /// this same object.
            /// </summary>
            public Data_CFG_RTKADV m_data;
            public Runner_CFG_RTKADV_EventArgs(Data_CFG_RTKADV data)
            {
                this.m_data = data;
            }
        }

        public event EventHandler<Runner_CFG_RTKADV_EventArgs> runner_CFG_RTKADV_EventArgs;
        /// <summary>
        /// Latches the RTKADV query flag before raising, so RUN_Get_PeriodicMessage sees Received
        /// even while a subscriber is still running.
        /// </summary>
        public void Runner_CFG_RTKADV_DataRecieved(object sender, KernelCore.Kernel_CFG_RTKADV_EventArgs e)
        {
            Data_CFG_RTKADV data = new Data_CFG_RTKADV();
            data.payloadData = DataHandlerSpace.DataStructure.Instance.Payload_Command.Payload_CFG_RTKADV;

            // 更新查詢狀態
            if (this.m_QueryStatus_CFG_RTKADV == QueryStatus.Waiting)
            {
                m_QueryStatus_CFG_RTKADV = QueryStatus.Received;
            }

            // Copy 執行緒防護
            EventHandler<Runner_CFG_RTKADV_EventArgs> copy = this.runner_CFG_RTKADV_EventArgs;
            if (copy != null)
            {
                copy(this, new Runner_CFG_RTKADV_EventArgs(data));
            }
        }

        /// <summary>
        /// 事件，CFG_RTKIO
        /// </summary>
        public class Runner_CFG_RTKIO_EventArgs : EventArgs
        {
            /// <summary>
            /// Reference to the shared CFG_RTKIO payload.
            /// </summary>
            public Data_CFG_RTKIO m_data;
            public Runner_CFG_RTKIO_EventArgs(Data_CFG_RTKIO data)
            {
                this.m_data = data;
            }
        }

        public event EventHandler<Runner_CFG_RTKIO_EventArgs> runner_CFG_RTKIO_EventArgs;
        /// <summary>
        /// No query flag exists for RTKIO, so this handler only wraps and forwards.
        /// </summary>
        public void Runner_CFG_RTKIO_DataRecieved(object sender, KernelCore.Kernel_CFG_RTKIO_EventArgs e)
        {
            Data_CFG_RTKIO data = new Data_CFG_RTKIO();
            data.payloadData = DataHandlerSpace.DataStructure.Instance.Payload_Command.Payload_CFG_RTKIO;

            // Copy 執行緒防護
            EventHandler<Runner_CFG_RTKIO_EventArgs> copy = this.runner_CFG_RTKIO_EventArgs;
            if (copy != null)
            {
                copy(this, new Runner_CFG_RTKIO_EventArgs(data));
            }
        }

        /// <summary>
        /// 事件，CFG_ROL
        /// </summary>
        public class Runner_CFG_ROL_EventArgs : EventArgs
        {
            /// <summary>
            /// Reference to the shared CFG_ROL payload.
            /// </summary>
            public Data_CFG_ROL m_data;
            public Runner_CFG_ROL_EventArgs(Data_CFG_ROL data)
            {
                this.m_data = data;
            }
        }

        public event EventHandler<Runner_CFG_ROL_EventArgs> runner_CFG_ROL_EventArgs;
        /// <summary>
        /// Wraps and forwards only. ROL replies end no polling wait.
        /// </summary>
        public void Runner_CFG_ROL_DataRecieved(object sender, KernelCore.Kernel_CFG_ROL_EventArgs e)
        {
            Data_CFG_ROL data = new Data_CFG_ROL();
            data.payloadData = DataHandlerSpace.DataStructure.Instance.Payload_Command.Payload_CFG_ROL;

            // Copy 執行緒防護
            EventHandler<Runner_CFG_ROL_EventArgs> copy = this.runner_CFG_ROL_EventArgs;
            if (copy != null)
            {
                copy(this, new Runner_CFG_ROL_EventArgs(data));
            }
        }

        /// <summary>
        /// 事件，CFG_RTKPOST
        /// </summary>
        public class Runner_CFG_RTKPOST_EventArgs : EventArgs
        {
            /// <summary>
            /// Reference to the shared CFG_RTKPOST payload. Its index field tells the subscriber
            /// which server the values describe.
            /// </summary>
            public Data_CFG_RTKPOST m_data;
            public Runner_CFG_RTKPOST_EventArgs(Data_CFG_RTKPOST data)
            {
                this.m_data = data;
            }
        }

        public event EventHandler<Runner_CFG_RTKPOST_EventArgs> runner_CFG_RTKPOST_EventArgs;
        /// <summary>
        /// The handler does not read which server the reply is for. Every flag still Waiting is
        /// moved to Received on any RTKPOST reply.
        /// </summary>
        public void Runner_CFG_RTKPOST_DataRecieved(object sender, KernelCore.Kernel_CFG_RTKPOST_EventArgs e)
        {
            Data_CFG_RTKPOST data = new Data_CFG_RTKPOST();
            data.payloadData = DataHandlerSpace.DataStructure.Instance.Payload_Command.Payload_CFG_RTKPOST;

            // 更新查詢狀態
            if (this.m_QueryStatus_CFG_RTKPOST_Server1 == QueryStatus.Waiting)
            {
                m_QueryStatus_CFG_RTKPOST_Server1 = QueryStatus.Received;
            }
            // Example: a query for index 1 leaves Server1 at Received from an earlier query and
            // sets Server2 to Waiting. The reply then moves Server2 to Received and leaves Server1
            // unchanged.
            if (this.m_QueryStatus_CFG_RTKPOST_Server2 == QueryStatus.Waiting)
            {
                m_QueryStatus_CFG_RTKPOST_Server2 = QueryStatus.Received;
            }

            // Copy 執行緒防護
            EventHandler<Runner_CFG_RTKPOST_EventArgs> copy = this.runner_CFG_RTKPOST_EventArgs;
            if (copy != null)
            {
                copy(this, new Runner_CFG_RTKPOST_EventArgs(data));
            }
        }

        /// <summary>
        /// 事件，CFG_CFGSVR
        /// </summary>
        public class Runner_CFG_CFGSVR_EventArgs : EventArgs
        {
            /// <summary>
            /// Reference to the shared CFG_CFGSVR payload.
            /// </summary>
            public Data_CFG_CFGSVR m_data;
            public Runner_CFG_CFGSVR_EventArgs(Data_CFG_CFGSVR data)
            {
                this.m_data = data;
            }
        }

        public event EventHandler<Runner_CFG_CFGSVR_EventArgs> runner_CFG_CFGSVR_EventArgs;
        /// <summary>
        /// Latches the CFGSVR query flag from Waiting and then forwards the payload.
        /// </summary>
        public void Runner_CFG_CFGSVR_DataRecieved(object sender, KernelCore.Kernel_CFG_CFGSVR_EventArgs e)
        {
            Data_CFG_CFGSVR data = new Data_CFG_CFGSVR();
            data.payloadData = DataHandlerSpace.DataStructure.Instance.Payload_Command.Payload_CFG_CFGSVR;

            // 更新查詢狀態
            if (this.m_QueryStatus_CFG_CFGSVR == QueryStatus.Waiting)
            {
                m_QueryStatus_CFG_CFGSVR = QueryStatus.Received;
            }

            // Copy 執行緒防護
            EventHandler<Runner_CFG_CFGSVR_EventArgs> copy = this.runner_CFG_CFGSVR_EventArgs;
            if (copy != null)
            {
                copy(this, new Runner_CFG_CFGSVR_EventArgs(data));
            }
        }





        /// <summary>
        /// Carries only the success flag of the shared CFG_PWR payload, not its state.
        /// </summary>
        public class Runner_CFG_PWR_ExeResult_EventArgs : EventArgs
        {
            public bool m_bExecuteSucceed;
            public Runner_CFG_PWR_ExeResult_EventArgs(bool bExecuteSucceed)
            {
                this.m_bExecuteSucceed = bExecuteSucceed;
            }
        }
        // 事件
        public event EventHandler<Runner_CFG_PWR_ExeResult_EventArgs> runner_CFG_PWR_ExeResult_EventArgs;

        /// <summary>
        /// Records the first CFG_PWR result after the status was last Unknown. Every result is
        /// still forwarded, including those that no longer change the status.
        /// </summary>
        public void Runner_CFG_PWR_ExeResult_DataRecieved(object sender, KernelCore.Kernel_CFG_PWR_ExeResult_EventArgs e)
        {
            bool bExecuteSucceed = DataHandlerSpace.DataStructure.Instance.Payload_Command.Payload_CFG_PWR.ExecuteSucceed;

            // 更新指令接收狀態
            if ((bExecuteSucceed == true) && (m_ExecuteStatus_CFG_PWR == ExecuteStatus.Unknown))
            {
                // Example: after a reset to Unknown, a true reply gives Succeed. A false reply
                // that follows leaves Succeed in place, yet it is still raised to subscribers
                // below.
                m_ExecuteStatus_CFG_PWR = ExecuteStatus.Succeed;
            }
            else if ((bExecuteSucceed == false) && (m_ExecuteStatus_CFG_PWR == ExecuteStatus.Unknown))
            {
                m_ExecuteStatus_CFG_PWR = ExecuteStatus.Fail;
            }

            // Copy 執行緒防護
            EventHandler<Runner_CFG_PWR_ExeResult_EventArgs> copy = this.runner_CFG_PWR_ExeResult_EventArgs;
            if (copy != null)
            {
                copy(this, new Runner_CFG_PWR_ExeResult_EventArgs(bExecuteSucceed));
            }
        }



        /// <summary>
        /// Carries only the success flag of the shared CFG_RTKADV payload.
        /// </summary>
        public class Runner_CFG_RTKADV_ExeResult_EventArgs : EventArgs
        {
            public bool m_bExecuteSucceed;
            public Runner_CFG_RTKADV_ExeResult_EventArgs(bool bExecuteSucceed)
            {
                this.m_bExecuteSucceed = bExecuteSucceed;
            }
        }
        // 事件
        public event EventHandler<Runner_CFG_RTKADV_ExeResult_EventArgs> runner_CFG_RTKADV_ExeResult_EventArgs;

        /// <summary>
        /// Any CFG_RTKADV result event latches this status. A reply to either the RTK setter or the
        /// periodic setter can therefore end RUN_Set_PeriodicMessage's wait.
        /// </summary>
        public void Runner_CFG_RTKADV_ExeResult_DataRecieved(object sender, KernelCore.Kernel_CFG_RTKADV_ExeResult_EventArgs e)
        {
            bool bExecuteSucceed = DataHandlerSpace.DataStructure.Instance.Payload_Command.Payload_CFG_RTKADV.ExecuteSucceed;

            // 更新指令接收狀態
            if ((bExecuteSucceed == true) && (m_ExecuteStatus_CFG_RTKADV == ExecuteStatus.Unknown))
            {
                // Reached only from Unknown. A later true result while the status is already Fail
                // changes nothing.
                m_ExecuteStatus_CFG_RTKADV = ExecuteStatus.Succeed;
            }
            else if ((bExecuteSucceed == false) && (m_ExecuteStatus_CFG_RTKADV == ExecuteStatus.Unknown))
            {
                m_ExecuteStatus_CFG_RTKADV = ExecuteStatus.Fail;
            }


            // Copy 執行緒防護
            EventHandler<Runner_CFG_RTKADV_ExeResult_EventArgs> copy = this.runner_CFG_RTKADV_ExeResult_EventArgs;
            if (copy != null)
            {
                copy(this, new Runner_CFG_RTKADV_ExeResult_EventArgs(bExecuteSucceed));
            }
        }


        /// <summary>
        /// Carries only the success flag of the shared CFG_RTKIO payload.
        /// </summary>
        public class Runner_CFG_RTKIO_ExeResult_EventArgs : EventArgs
        {
            public bool m_bExecuteSucceed;
            public Runner_CFG_RTKIO_ExeResult_EventArgs(bool bExecuteSucceed)
            {
                this.m_bExecuteSucceed = bExecuteSucceed;
            }
        }
        // 事件
        public event EventHandler<Runner_CFG_RTKIO_ExeResult_EventArgs> runner_CFG_RTKIO_ExeResult_EventArgs;

        public void Runner_CFG_RTKIO_ExeResult_DataRecieved(object sender, KernelCore.Kernel_CFG_RTKIO_ExeResult_EventArgs e)
        {
            // CFG_RTKIO results update no local status and are only forwarded.
            bool bExecuteSucceed = DataHandlerSpace.DataStructure.Instance.Payload_Command.Payload_CFG_RTKIO.ExecuteSucceed;

            // Copy 執行緒防護
            EventHandler<Runner_CFG_RTKIO_ExeResult_EventArgs> copy = this.runner_CFG_RTKIO_ExeResult_EventArgs;
            if (copy != null)
            {
                copy(this, new Runner_CFG_RTKIO_ExeResult_EventArgs(bExecuteSucceed));
            }
        }

        /// <summary>
        /// Carries only the success flag of the shared CFG_ROL payload.
        /// </summary>
        public class Runner_CFG_ROL_ExeResult_EventArgs : EventArgs
        {
            public bool m_bExecuteSucceed;
            public Runner_CFG_ROL_ExeResult_EventArgs(bool bExecuteSucceed)
            {
                this.m_bExecuteSucceed = bExecuteSucceed;
            }
        }
        // 事件
        public event EventHandler<Runner_CFG_ROL_ExeResult_EventArgs> runner_CFG_ROL_ExeResult_EventArgs;

        /// <summary>
        /// Wraps and forwards only. No ROL status field exists in this class.
        /// </summary>
        public void Runner_CFG_ROL_ExeResult_DataRecieved(object sender, KernelCore.Kernel_CFG_ROL_ExeResult_EventArgs e)
        {
            bool bExecuteSucceed = DataHandlerSpace.DataStructure.Instance.Payload_Command.Payload_CFG_ROL.ExecuteSucceed;

            // Copy 執行緒防護
            EventHandler<Runner_CFG_ROL_ExeResult_EventArgs> copy = this.runner_CFG_ROL_ExeResult_EventArgs;
            if (copy != null)
            {
                copy(this, new Runner_CFG_ROL_ExeResult_EventArgs(bExecuteSucceed));
            }
        }

        /// <summary>
        /// Carries the CFG_DFT success flag that follows RUN_CFG_DFT.
        /// </summary>
        public class Runner_CFG_DFT_ExeResult_EventArgs : EventArgs
        {
            public bool m_bExecuteSucceed;
            public Runner_CFG_DFT_ExeResult_EventArgs(bool bExecuteSucceed)
            {
                this.m_bExecuteSucceed = bExecuteSucceed;
            }
        }
        // 事件
        public event EventHandler<Runner_CFG_DFT_ExeResult_EventArgs> runner_CFG_DFT_ExeResult_EventArgs;

        /// <summary>
        /// No Runner status exists for CFG_DFT, so subscribers are the only consumers of this
        /// result.
        /// </summary>
        public void Runner_CFG_DFT_ExeResult_DataRecieved(object sender, KernelCore.Kernel_CFG_DFT_ExeResult_EventArgs e)
        {
            bool bExecuteSucceed = DataHandlerSpace.DataStructure.Instance.Payload_Command.Payload_CFG_DFT.ExecuteSucceed;

            // Copy 執行緒防護
            EventHandler<Runner_CFG_DFT_ExeResult_EventArgs> copy = this.runner_CFG_DFT_ExeResult_EventArgs;
            if (copy != null)
            {
                copy(this, new Runner_CFG_DFT_ExeResult_EventArgs(bExecuteSucceed));
            }
        }


        /// <summary>
        /// Carries only the success flag of the shared CFG_RTKPOST payload.
        /// </summary>
        public class Runner_CFG_RTKPOST_ExeResult_EventArgs : EventArgs
        {
            public bool m_bExecuteSucceed;
            public Runner_CFG_RTKPOST_ExeResult_EventArgs(bool bExecuteSucceed)
            {
                this.m_bExecuteSucceed = bExecuteSucceed;
            }
        }
        // 事件
        public event EventHandler<Runner_CFG_RTKPOST_ExeResult_EventArgs> runner_CFG_RTKPOST_ExeResult_EventArgs;

        /// <summary>
        /// RUN_Get_CFG_RTKPOST watches the data-reply flags, not this result, so the result reaches
        /// subscribers only.
        /// </summary>
        public void Runner_CFG_RTKPOST_ExeResult_DataRecieved(object sender, KernelCore.Kernel_CFG_RTKPOST_ExeResult_EventArgs e)
        {
            bool bExecuteSucceed = DataHandlerSpace.DataStructure.Instance.Payload_Command.Payload_CFG_RTKPOST.ExecuteSucceed;

            // Copy 執行緒防護
            EventHandler<Runner_CFG_RTKPOST_ExeResult_EventArgs> copy = this.runner_CFG_RTKPOST_ExeResult_EventArgs;
            if (copy != null)
            {
                copy(this, new Runner_CFG_RTKPOST_ExeResult_EventArgs(bExecuteSucceed));
            }
        }

        /// <summary>
        /// Carries only the success flag of the shared CFG_CFGSVR payload.
        /// </summary>
        public class Runner_CFG_CFGSVR_ExeResult_EventArgs : EventArgs
        {
            public bool m_bExecuteSucceed;
            public Runner_CFG_CFGSVR_ExeResult_EventArgs(bool bExecuteSucceed)
            {
                this.m_bExecuteSucceed = bExecuteSucceed;
            }
        }
        // 事件
        public event EventHandler<Runner_CFG_CFGSVR_ExeResult_EventArgs> runner_CFG_CFGSVR_ExeResult_EventArgs;

        /// <summary>
        /// Latches m_ExecuteStatus_CFG_CFGSVR from Unknown, in the same way as the PWR and RTKADV
        /// result handlers.
        /// </summary>
        public void Runner_CFG_CFGSVR_ExeResult_DataRecieved(object sender, KernelCore.Kernel_CFG_CFGSVR_ExeResult_EventArgs e)
        {
            bool bExecuteSucceed = DataHandlerSpace.DataStructure.Instance.Payload_Command.Payload_CFG_CFGSVR.ExecuteSucceed;

            // 更新指令接收狀態
            if ((bExecuteSucceed == true) && (m_ExecuteStatus_CFG_CFGSVR == ExecuteStatus.Unknown))
            {
                m_ExecuteStatus_CFG_CFGSVR = ExecuteStatus.Succeed;
            }
            else if ((bExecuteSucceed == false) && (m_ExecuteStatus_CFG_CFGSVR == ExecuteStatus.Unknown))
            {
                m_ExecuteStatus_CFG_CFGSVR = ExecuteStatus.Fail;
            }

            // Copy 執行緒防護
            EventHandler<Runner_CFG_CFGSVR_ExeResult_EventArgs> copy = this.runner_CFG_CFGSVR_ExeResult_EventArgs;
            if (copy != null)
            {
                copy(this, new Runner_CFG_CFGSVR_ExeResult_EventArgs(bExecuteSucceed));
            }
        }



        /// <summary>
        /// 事件，MGA_INI_POS_LLH
        /// </summary>
        public class Runner_MGA_INI_POS_LLH_EventArgs : EventArgs
        {
            /// <summary>
            /// Reference to the shared MGA_INI_POS_LLH payload.
            /// </summary>
            public Data_MGA_INI_POS_LLH m_data;
            public Runner_MGA_INI_POS_LLH_EventArgs(Data_MGA_INI_POS_LLH data)
            {
                this.m_data = data;
            }
        }

        public event EventHandler<Runner_MGA_INI_POS_LLH_EventArgs> runner_MGA_INI_POS_LLH_EventArgs;
        /// <summary>
        /// Forwards the data reply. The set result comes through Runner_MGA_ACK_DataRecieved
        /// instead.
        /// </summary>
        public void Runner_MGA_INI_POS_LLH_DataRecieved(object sender, KernelCore.Kernel_MGA_INI_POS_LLH_EventArgs e)
        {
            Data_MGA_INI_POS_LLH data = new Data_MGA_INI_POS_LLH();
            data.payloadData = DataHandlerSpace.DataStructure.Instance.Payload_Command.Payload_MGA_INI_POS_LLH;

            // Copy 執行緒防護
            EventHandler<Runner_MGA_INI_POS_LLH_EventArgs> copy = this.runner_MGA_INI_POS_LLH_EventArgs;
            if (copy != null)
            {
                copy(this, new Runner_MGA_INI_POS_LLH_EventArgs(data));
            }
        }


        /// <summary>
        /// Raised from Runner_MGA_ACK_DataRecieved when the ack matches the first message id and
        /// payload-start pair. No kernel event maps to it directly.
        /// </summary>
        public class Runner_MGA_INI_POS_LLH_ExeResult_EventArgs : EventArgs
        {
            public bool m_bExecuteSucceed;
            public Runner_MGA_INI_POS_LLH_ExeResult_EventArgs(bool bExecuteSucceed)
            {
                this.m_bExecuteSucceed = bExecuteSucceed;
            }
        }
        // 事件
        public event EventHandler<Runner_MGA_INI_POS_LLH_ExeResult_EventArgs> runner_MGA_INI_POS_LLH_ExeResult_EventArgs;




        /// <summary>
        /// 事件，MGA_INI_POSHR_LLH
        /// </summary>
        public class Runner_MGA_INI_POSHR_LLH_EventArgs : EventArgs
        {
            public Data_MGA_INI_POSHR_LLH m_data;
            public Runner_MGA_INI_POSHR_LLH_EventArgs(Data_MGA_INI_POSHR_LLH data)
            {
                this.m_data = data;
            }
        }

        public event EventHandler<Runner_MGA_INI_POSHR_LLH_EventArgs> runner_MGA_INI_POSHR_LLH_EventArgs;
        /// <summary>
        /// Forwards the POSHR data reply. Its set result is also routed through the MGA_ACK
        /// handler.
        /// </summary>
        public void Runner_MGA_INI_POSHR_LLH_DataRecieved(object sender, KernelCore.Kernel_MGA_INI_POSHR_LLH_EventArgs e)
        {
            Data_MGA_INI_POSHR_LLH data = new Data_MGA_INI_POSHR_LLH();
            data.payloadData = DataHandlerSpace.DataStructure.Instance.Payload_Command.Payload_MGA_INI_POSHR_LLH;

            // Copy 執行緒防護
            EventHandler<Runner_MGA_INI_POSHR_LLH_EventArgs> copy = this.runner_MGA_INI_POSHR_LLH_EventArgs;
            if (copy != null)
            {
                copy(this, new Runner_MGA_INI_POSHR_LLH_EventArgs(data));
            }
        }


        /// <summary>
        /// Raised from the MGA_ACK handler when the ack matches the second message id and
        /// payload-start pair.
        /// </summary>
        public class Runner_MGA_INI_POSHR_LLH_ExeResult_EventArgs : EventArgs
        {
            public bool m_bExecuteSucceed;
            public Runner_MGA_INI_POSHR_LLH_ExeResult_EventArgs(bool bExecuteSucceed)
            {
                this.m_bExecuteSucceed = bExecuteSucceed;
            }
        }
        // 事件
        public event EventHandler<Runner_MGA_INI_POSHR_LLH_ExeResult_EventArgs> runner_MGA_INI_POSHR_LLH_ExeResult_EventArgs;





        /// <summary>
        /// 事件，MGA_ACK
        /// </summary>
        public void Runner_MGA_ACK_DataRecieved(object sender, KernelCore.Kernel_MGA_ACK_EventArgs e)
        {
            // Any ack type other than "0" or "1" is reported as a failure.
            bool bExecuteSucceed = false;

            // 更新指令接收狀態
            if ((DataHandlerSpace.DataStructure.Instance.Payload_Command.Payload_MGA_ACK.type.Value == "0"))
            {
                // Type "0" matches the default of false. It is kept explicit so the mapping of
                // both type values is visible.
                bExecuteSucceed = false;
            }
            else if ((DataHandlerSpace.DataStructure.Instance.Payload_Command.Payload_MGA_ACK.type.Value == "1"))
            {
                // This value is final for the first message pair. For the second pair it is
                // replaced by the infoCode test below.
                bExecuteSucceed = true;
            }

            // msgId and msgPayloadStart are compared as exact strings, so routing depends on the
            // parser's text format, including letter case and leading zeros.
            string CommandMsgID = DataHandlerSpace.DataStructure.Instance.Payload_Command.Payload_MGA_ACK.msgId.Value;
            // The ack echoes the start of the payload it answers. Matching on it tells apart two
            // requests that share msgId "40".
            string CommandPayloadStart = DataHandlerSpace.DataStructure.Instance.Payload_Command.Payload_MGA_ACK.msgPayloadStart.Value;

            // The acknowledgement is routed by message id and the start of the echoed payload.
            // Acks matching neither pair raise no event.
            if ((CommandMsgID == "40") && (CommandPayloadStart == "010056BC"))
            {
                // Copy 執行緒防護
                EventHandler<Runner_MGA_INI_POS_LLH_ExeResult_EventArgs> copy = this.runner_MGA_INI_POS_LLH_ExeResult_EventArgs;
                if (copy != null)
                {
                    copy(this, new Runner_MGA_INI_POS_LLH_ExeResult_EventArgs(bExecuteSucceed));
                }
            }
            else if ((CommandMsgID == "40") && (CommandPayloadStart == "F100469C"))
            {
                // For this message the info code decides the outcome and overrides the result
                // taken from the ack type.
                if (DataHandlerSpace.DataStructure.Instance.Payload_Command.Payload_MGA_ACK.infoCode.Value == "0")
                {
                    // Example: type "1" with infoCode "3" ends as false, and type "0" with
                    // infoCode "0" ends as true, because infoCode replaces the type result for
                    // this message.
                    bExecuteSucceed = true;
                }
                else
                {
                    bExecuteSucceed = false;
                }


                // Copy 執行緒防護
                EventHandler<Runner_MGA_INI_POSHR_LLH_ExeResult_EventArgs> copy = this.runner_MGA_INI_POSHR_LLH_ExeResult_EventArgs;
                if (copy != null)
                {
                    copy(this, new Runner_MGA_INI_POSHR_LLH_ExeResult_EventArgs(bExecuteSucceed));
                }
            }
        }














        /// <summary>
        /// 事件，FIL_LIST
        /// </summary>
        public class Runner_FIL_LIST_EventArgs : EventArgs
        {
            /// <summary>
            /// Reference to the FIL_LIST payload instance that is current when the event fires.
            /// </summary>
            public Data_FIL_LIST m_data;
            public Runner_FIL_LIST_EventArgs(Data_FIL_LIST data)
            {
                this.m_data = data;
            }
        }

        public event EventHandler<Runner_FIL_LIST_EventArgs> runner_FIL_LIST_EventArgs;
        /// <summary>
        /// AddCmd_Query_FIL_LIST and AddCmd_Run_FIL_LIST replace the payload object before queuing.
        /// The reference read here is whichever instance the singleton holds at this moment.
        /// </summary>
        public void Runner_FIL_LIST_DataRecieved(object sender, KernelCore.Kernel_FIL_LIST_EventArgs e)
        {
            Data_FIL_LIST data = new Data_FIL_LIST();
            data.payloadData = DataHandlerSpace.DataStructure.Instance.Payload_Command.Payload_FIL_LIST;

            // Copy 執行緒防護
            EventHandler<Runner_FIL_LIST_EventArgs> copy = this.runner_FIL_LIST_EventArgs;
            if (copy != null)
            {
                copy(this, new Runner_FIL_LIST_EventArgs(data));
            }
        }

        /// <summary>
        /// 事件，FIL_DIRC
        /// </summary>
        public class Runner_FIL_DIRC_EventArgs : EventArgs
        {
            public Data_FIL_DIRC m_data;
            public Runner_FIL_DIRC_EventArgs(Data_FIL_DIRC data)
            {
                this.m_data = data;
            }
        }

        public event EventHandler<Runner_FIL_DIRC_EventArgs> runner_FIL_DIRC_EventArgs;
        /// <summary>
        /// Forwards the FIL_DIRC reply. GetData_FIL_DIRC offers the flag-clearing polling path.
        /// </summary>
        public void Runner_FIL_DIRC_DataRecieved(object sender, KernelCore.Kernel_FIL_DIRC_EventArgs e)
        {
            Data_FIL_DIRC data = new Data_FIL_DIRC();
            data.payloadData = DataHandlerSpace.DataStructure.Instance.Payload_Command.Payload_FIL_DIRC;

            // Copy 執行緒防護
            EventHandler<Runner_FIL_DIRC_EventArgs> copy = this.runner_FIL_DIRC_EventArgs;
            if (copy != null)
            {
                copy(this, new Runner_FIL_DIRC_EventArgs(data));
            }
        }

        /// <summary>
        /// 事件，FIL_DELT
        /// </summary>
        public class Runner_FIL_DELT_ExeResult_EventArgs : EventArgs
        {
            /// <summary>
            /// Taken from the kernel event's own m_bExecuteSucceed, not from the shared payload.
            /// </summary>
            public bool m_bExecuteSucceed;
            public Runner_FIL_DELT_ExeResult_EventArgs(bool bExecuteSucceed)
            {
                this.m_bExecuteSucceed = bExecuteSucceed;
            }
        }

        public event EventHandler<Runner_FIL_DELT_ExeResult_EventArgs> runner_FIL_DELT_ExeResult_EventArgs;
        /// <summary>
        /// Registered only in full mode. It is the only ExeResult handler here that reads its
        /// result from e.
        /// </summary>
        public void Runner_FIL_DELT_ExeResult_DataRecieved(object sender, KernelCore.Kernel_FIL_DELT_ExeResult_EventArgs e)
        {
            // Copy 執行緒防護
            EventHandler<Runner_FIL_DELT_ExeResult_EventArgs> copy = this.runner_FIL_DELT_ExeResult_EventArgs;
            if (copy != null)
            {
                // This handler uses the flag carried in the kernel event, while the other
                // ExeResult handlers read the shared payload.
                copy(this, new Runner_FIL_DELT_ExeResult_EventArgs(e.m_bExecuteSucceed));
            }
        }

        /// <summary>
        /// 加入 Query_NAV_POSLLH
        /// </summary>
        public void AddCmd_Query_NAV_POSLLH()
        {
            // A new command object is made on every call. When the key is already present, TryAdd
            // discards it and the queued one stays.
            Query_NAV_POSLLH cmd = new Query_NAV_POSLLH(this.kernelcore);
            // TryAdd keeps an entry that is already queued under the same key. A second add is
            // silently dropped until RemoveCmd_NAV_POSLLH is called.
            this.Commands.TryAdd("NAV_POSLLH", cmd);
        }

        /// <summary>
        /// 加入 Query_NAV_SOL
        /// </summary>
        public void AddCmd_Query_NAV_SOL()
        {
            // Queued under "NAV_SOL". RemoveCmd_NAV_SOL must use the same key to take it out.
            Query_NAV_SOL cmd = new Query_NAV_SOL(this.kernelcore);
            this.Commands.TryAdd("NAV_SOL", cmd);
        }

        /// <summary>
        /// 加入 Query_NAV_STATUS
        /// </summary>
        public void AddCmd_Query_NAV_STATUS()
        {
            Query_NAV_STATUS cmd = new Query_NAV_STATUS(this.kernelcore);
            // Keys are the only identity in the queue, so the key string here must match the one
            // in RemoveCmd_NAV_STATUS.
            this.Commands.TryAdd("NAV_STATUS", cmd);
        }

        /// <summary>
        /// 加入 Query_NAV_VELNED
        /// </summary>
        public void AddCmd_Query_NAV_VELNED()
        {
            Query_NAV_VELNED cmd = new Query_NAV_VELNED(this.kernelcore);
            this.Commands.TryAdd("NAV_VELNED", cmd);
        }


        /// <summary>
        /// 加入 Query_NAV_PVT
        /// </summary>
        public void AddCmd_Query_NAV_PVT()
        {
            Query_NAV_PVT cmd = new Query_NAV_PVT(this.kernelcore);
            this.Commands.TryAdd("NAV_PVT", cmd);
        }

        /// <summary>
        /// 加入 Query_NAV_SAT
        /// </summary>
        public void AddCmd_Query_NAV_SAT()
        {
            Query_NAV_SAT cmd = new Query_NAV_SAT(this.kernelcore);
            this.Commands.TryAdd("NAV_SAT", cmd);
        }

        /// <summary>
        /// 加入 Query_NAV_SAT2
        /// </summary>
        public void AddCmd_Query_NAV_SAT2()
        {
            Query_NAV_SAT2 cmd = new Query_NAV_SAT2(this.kernelcore);
            this.Commands.TryAdd("NAV_SAT2", cmd);
        }

        /// <summary>
        /// 加入 Query_NAV_TCK
        /// </summary>
        public void AddCmd_Query_NAV_TCK()
        {
            Query_NAV_TCK cmd = new Query_NAV_TCK(this.kernelcore);
            this.Commands.TryAdd("NAV_TCK", cmd);
        }

        /// <summary>
        /// 加入 Query_NAV_BAS
        /// </summary>
        public void AddCmd_Query_NAV_BAS()
        {
            // This queues the request. The blocking RUN_Get_BasePosition sends NAV_BAS directly
            // through Runner_GetData_NAV_BAS instead.
            Query_NAV_BAS cmd = new Query_NAV_BAS(this.kernelcore);
            this.Commands.TryAdd("NAV_BAS", cmd);
        }


        /// <summary>
        /// 加入 NAV_BASHR
        /// </summary>
        public void AddCmd_Query_NAV_BASHR()
        {
            // A separate key from NAV_BAS, so both requests can be queued at the same time.
            Query_NAV_BASHR cmd = new Query_NAV_BASHR(this.kernelcore);
            this.Commands.TryAdd("NAV_BASHR", cmd);
        }






        /// <summary>
        /// 加入 CFG_RTKADV
        /// </summary>
        public void AddCmd_Query_CFG_RTKADV()
        {
            Query_CFG_RTKADV cmd = new Query_CFG_RTKADV(this.kernelcore);
            // The Query and Run variants share the key "CFG_RTKADV", so whichever is added first
            // blocks the other.
            this.Commands.TryAdd("CFG_RTKADV", cmd);
        }

        /// <summary>
        /// 加入 CFG_RTKADV
        /// </summary>
        public void AddCmd_Run_CFG_RTKADV(
            string strRoverInputFormat,
            string strBaseInputFormat,
            string strRoverSnrMask,
            string strBaseSnrMask,
            string strFixMode,
            string strBaseline,
            string strBaseSig,
            string strMinElev,
            string strMinCNo,
            string strDgnssMode)
        {
            Run_CFG_RTKADV cmd = new Run_CFG_RTKADV(
                                                this.kernelcore,
                                                strRoverInputFormat,
                                                strBaseInputFormat,
                                                strRoverSnrMask,
                                                strBaseSnrMask,
                                                strFixMode,
                                                strBaseline,
                                                strBaseSig,
                                                strMinElev,
                                                strMinCNo,
                                                strDgnssMode);
            // The Run_CFG_RTKADV constructor has already written its values into the shared
            // payload, even if TryAdd drops this command because the key exists.
            this.Commands.TryAdd("CFG_RTKADV", cmd);
        }

        /// <summary>
        /// Takes the same ten arguments in the same order as AddCmd_Run_CFG_RTKADV. Only the
        /// command class and the dictionary key differ.
        /// </summary>
        public void AddCmd_Run_CFG_RTKADV_RTKOnly(
            string strRoverInputFormat,
            string strBaseInputFormat,
            string strRoverSnrMask,
            string strBaseSnrMask,
            string strFixMode,
            string strBaseline,
            string strBaseSig,
            string strMinElev,
            string strMinCNo,
            string strDgnssMode)
        {
            Run_CFG_RTKADV_RTKOnly cmd = new Run_CFG_RTKADV_RTKOnly(
                                                this.kernelcore,
                                                strRoverInputFormat,
                                                strBaseInputFormat,
                                                strRoverSnrMask,
                                                strBaseSnrMask,
                                                strFixMode,
                                                strBaseline,
                                                strBaseSig,
                                                strMinElev,
                                                strMinCNo,
                                                strDgnssMode);
            // This uses its own key, so it can be queued alongside a "CFG_RTKADV" entry. Both
            // write the same shared RTKADV payload.
            this.Commands.TryAdd("CFG_RTKADV_RTKOnly", cmd);
        }

        /// <summary>
        /// Queues the periodic-message form. Unlike RUN_SetData_CFG_RTKADV_PeriodicMessage, it
        /// takes no NMEA_PMB or NAV_PVTHR value.
        /// </summary>
        public void AddCmd_Run_CFG_RTKADV_PeriodicMessage(
            string strPM_NMEA_GGA,
            string strPM_NMEA_RMC,
            string strPM_NMEA_GSA,
            string strPM_NMEA_GSV,
            string strPM_NAV_SOL,
            string strPM_NAV_STATUS,
            string strPM_NAV_VELNED,
            string strPM_NAV_PVT,
            string strPM_NAV_SATR,
            string strPM_NAV_SATB,
            string strAutocycle)
        {
            Run_CFG_RTKADV_PeriodicMessage cmd = new Run_CFG_RTKADV_PeriodicMessage(
                                                this.kernelcore,
                                                strPM_NMEA_GGA,
                                                strPM_NMEA_RMC,
                                                strPM_NMEA_GSA,
                                                strPM_NMEA_GSV,
                                                strPM_NAV_SOL,
                                                strPM_NAV_STATUS,
                                                strPM_NAV_VELNED,
                                                strPM_NAV_PVT,
                                                strPM_NAV_SATR,
                                                strPM_NAV_SATB,
                                                strAutocycle);
            // Its own key, so it can sit in the queue beside a "CFG_RTKADV" or
            // "CFG_RTKADV_RTKOnly" entry.
            this.Commands.TryAdd("CFG_RTKADV_PeriodicMessage", cmd);
        }


        /// <summary>
        /// 加入 CFG_RTKIO
        /// </summary>
        public void AddCmd_Query_CFG_RTKIO()
        {
            // Shares the "CFG_RTKIO" key with AddCmd_Run_CFG_RTKIO, so a pending query blocks a
            // set and the reverse.
            Query_CFG_RTKIO cmd = new Query_CFG_RTKIO(this.kernelcore);
            this.Commands.TryAdd("CFG_RTKIO", cmd);
        }

        /// <summary>
        /// 加入 CFG_RTKIO
        /// </summary>
        public void AddCmd_Run_CFG_RTKIO(
            string strInputBaseType,
            string strLogPath,
            string strPosopt,
            string strNtrip_Address,
            string strNtrip_Port,
            string strNtrip_MountPoint,
            string strNtrip_UserName,
            string strNtrip_Password)
        {
            Run_CFG_RTKIO cmd = new Run_CFG_RTKIO(
                                                this.kernelcore,
                                                strInputBaseType,
                                                strLogPath,
                                                strPosopt,
                                                strNtrip_Address,
                                                strNtrip_Port,
                                                strNtrip_MountPoint,
                                                strNtrip_UserName,
                                                strNtrip_Password);
            // Shares the "CFG_RTKIO" key with AddCmd_Query_CFG_RTKIO.
            this.Commands.TryAdd("CFG_RTKIO", cmd);
        }

        /// <summary>
        /// 加入 CFG_ROL
        /// </summary>
        public void AddCmd_Query_CFG_ROL()
        {
            // Shares "CFG_ROL" with the Run variant below. Only one of the two can be queued at a
            // time.
            Query_CFG_ROL cmd = new Query_CFG_ROL(this.kernelcore);
            this.Commands.TryAdd("CFG_ROL", cmd);
        }

        /// <summary>
        /// 加入 CFG_ROL
        /// </summary>
        public void AddCmd_Run_CFG_ROL(
            string strRole)
        {
            // The role string is passed to Run_CFG_ROL unchecked. The direct RUN_SetData_CFG_ROL
            // also sets version to "1".
            Run_CFG_ROL cmd = new Run_CFG_ROL(
                                                this.kernelcore,
                                                strRole);
            // Shares the "CFG_ROL" key with AddCmd_Query_CFG_ROL.
            this.Commands.TryAdd("CFG_ROL", cmd);
        }

        /// <summary>
        /// 加入 CFG_RTKPOST
        /// </summary>
        public void AddCmd_Query_CFG_RTKPOST()
        {
            // Shares "CFG_RTKPOST" with the Run variant. The direct RUN_Get_CFG_RTKPOST chooses a
            // server index, and this query takes none.
            Query_CFG_RTKPOST cmd = new Query_CFG_RTKPOST(this.kernelcore);
            this.Commands.TryAdd("CFG_RTKPOST", cmd);
        }

        /// <summary>
        /// 加入 CFG_RTKPOST
        /// </summary>
        public void AddCmd_Run_CFG_RTKPOST(
            string strPostNtrip_Address,
            string strPostNtrip_Port,
            string strPostNtrip_MountPoint,
            string strPostNtrip_UserName,
            string strPostNtrip_Password)
        {
            Run_CFG_RTKPOST cmd = new Run_CFG_RTKPOST(
                                                this.kernelcore,
                                                strPostNtrip_Address,
                                                strPostNtrip_Port,
                                                strPostNtrip_MountPoint,
                                                strPostNtrip_UserName,
                                                strPostNtrip_Password);
            // Shares the "CFG_RTKPOST" key with AddCmd_Query_CFG_RTKPOST.
            this.Commands.TryAdd("CFG_RTKPOST", cmd);
        }

        /// <summary>
        /// 同一個 Command 不可以 Query / Run 兩次
        /// </summary>
        public bool RUN_CFG_ROL()
        {
            // 指令
            int nPayloadLength = 0;

            // 執行指令
            kernelcore.KERNEL_CFG_ROL(nPayloadLength);

            // Sends an empty CFG_ROL request immediately and bypasses the command queue.
            return true;
        }


        /// <summary>
        /// 加入 MON_GNSS
        /// </summary>
        public void AddCmd_Query_MON_GNSS()
        {
            // Replies are read with GetData_MON_GNSS, which checks no refresh flag.
            Query_MON_GNSS cmd = new Query_MON_GNSS(this.kernelcore);
            this.Commands.TryAdd("MON_GNSS", cmd);
        }

        /// <summary>
        /// 加入 MON_IO
        /// </summary>
        public void AddCmd_Query_MON_IO()
        {
            Query_MON_IO cmd = new Query_MON_IO(this.kernelcore);
            this.Commands.TryAdd("MON_IO", cmd);
        }

        /// <summary>
        /// 加入 MON_VER
        /// </summary>
        public void AddCmd_Query_MON_VER()
        {
            Query_MON_VER cmd = new Query_MON_VER(this.kernelcore);
            this.Commands.TryAdd("MON_VER", cmd);
        }


        /// <summary>
        /// 加入 FIL_XMT
        /// </summary>
        public void AddCmd_Run_FIL_XMT(
            string strFlag,
            string strFileName)
        {
            // Flag and file name go to RUN_FIL_XMT as given. The result is read later through
            // GetData_FIL_XMT.
            RUN_FIL_XMT cmd = new RUN_FIL_XMT(
                                                this.kernelcore,
                                                strFlag,
                                                strFileName);
            // Queued under "FIL_XMT". RemoveCmd_FIL_XMT takes it out.
            this.Commands.TryAdd("FIL_XMT", cmd);
        }



        /// <summary>
        /// 加入 FIL_LIST
        /// </summary>
        public void AddCmd_Query_FIL_LIST()
        {
            Query_FIL_LIST cmd = new Query_FIL_LIST(this.kernelcore);
            // Replaces the FIL_LIST payload with a fresh instance before queuing, so results from
            // an earlier listing are not carried over.
            DataHandlerSpace.DataStructure.Instance.Payload_Command.Payload_FIL_LIST = new DataHandlerSpace.DataStructure.Command_Payload.FIL_LIST_Payload();
            // The payload above is replaced even when TryAdd then drops this command because
            // "FIL_LIST" is already queued.
            this.Commands.TryAdd("FIL_LIST", cmd);
        }


        /// <summary>
        /// 加入 FIL_LIST
        /// </summary>
        public void AddCmd_Run_FIL_LIST(
            string strPageIndex)
        {
            // Reset before the page index is worked out, so entries from the previous page are
            // gone before this page is requested.
            DataHandlerSpace.DataStructure.Instance.Payload_Command.Payload_FIL_LIST = new DataHandlerSpace.DataStructure.Command_Payload.FIL_LIST_Payload();

            int indexValue = 0;
            // A failed parse leaves 0, which then becomes -1.
            int.TryParse(strPageIndex, out indexValue);
            // The UI page number starts at 1 and the module index starts at 0. For example, "1" is
            // sent as "00" and "17" as "10".
            indexValue--;
            // Lowercase hex with at least two digits. This differs from Runner_GetData_FIL_LIST,
            // which uses eight uppercase digits.
            string strIndex = indexValue.ToString("x2");

            // Example: page "3" becomes 2 and is sent as "02". An empty page string parses to 0,
            // becomes -1 and formats as "ffffffff".
            RUN_FIL_LIST cmd = new RUN_FIL_LIST(
                                                this.kernelcore,
                                                strIndex);
            // Shares the "FIL_LIST" key with AddCmd_Query_FIL_LIST.
            this.Commands.TryAdd("FIL_LIST", cmd);
        }


        /// <summary>
        /// 加入 FIL_DIRC
        /// </summary>
        public void AddCmd_Query_FIL_DIRC()
        {
            // Queued under "FIL_DIRC". The reply is read with GetData_FIL_DIRC or the FIL_DIRC
            // event.
            Query_FIL_DIRC cmd = new Query_FIL_DIRC(this.kernelcore);
            this.Commands.TryAdd("FIL_DIRC", cmd);
        }





        /// <summary>
        /// 加入 FIL_DELT
        /// </summary>
        public void AddCmd_Run_FIL_DELT(string strFileName)
        {
            RUN_FIL_DELT cmd = new RUN_FIL_DELT(
                                                this.kernelcore,
                                                strFileName);
            // The single-file delete and the delete-all variant share the "FIL_DELT" key, so only
            // one of them can be queued at a time.
            this.Commands.TryAdd("FIL_DELT", cmd);
        }


        /// <summary>
        /// 加入 FIL_DELT 刪除所有
        /// </summary>
        public void AddCmd_Run_FIL_DELT()
        {
            RUN_FIL_DELT cmd = new RUN_FIL_DELT(
                                                this.kernelcore);
            // The constructor without a file name sets the count to "0", which is the delete-all
            // form.
            this.Commands.TryAdd("FIL_DELT", cmd);
        }


        /// <summary>
        /// 加入 NET_IO
        /// </summary>
        public void AddCmd_Query_NET_IO(string strDevice)
        {
            // The device string is stored in the command. GetData_NET_IO later reads the reply
            // from the shared payload.
            Query_NET_IO cmd = new Query_NET_IO(this.kernelcore, strDevice);
            this.Commands.TryAdd("NET_IO", cmd);
        }




        /// <summary>
        /// 加入 NET_4GINF
        /// </summary>
        public void AddCmd_Query_NET_4GINF()
        {
            Query_NET_4GINF cmd = new Query_NET_4GINF( this.kernelcore );
            Commands.TryAdd("NET_4GINF", cmd);
        }

        /// <summary>
        /// 加入 NET_4GREG
        /// </summary>
        public void AddCmd_Query_NET_4GREG()
        {
            Query_NET_4GREG cmd = new Query_NET_4GREG( this.kernelcore );
            Commands.TryAdd("NET_4GREG", cmd);
        }
        /// <summary>
        /// 加入 NET_4GREG
        /// </summary>
        public void AddCmd_Run_NET_4GREG(
            string str4G_PDPType,
            string str4G_AccName)
        {
            // Shares "NET_4GREG" with AddCmd_Query_NET_4GREG, so a pending query blocks this set
            // request until it is removed.
            Run_NET_4GREG cmd = new Run_NET_4GREG(
                                                kernelcore,
                                                str4G_PDPType,
                                                str4G_AccName);
            Commands.TryAdd("NET_4GREG", cmd);
        }



        /// <summary>
        /// 加入 NET_PWR
        /// </summary>
        public void AddCmd_Run_NET_PWR(
            bool bTurnOn_4G,
            bool bTurnOn_Ethernet)
        {
            // Both flags are passed to Run_NET_PWR unchanged. RUN_SetData_NET_PWR shows how the
            // direct path combines them into one state value.
            Run_NET_PWR cmd = new Run_NET_PWR(
                                                this.kernelcore,
                                                bTurnOn_4G,
                                                bTurnOn_Ethernet);
            Commands.TryAdd("NET_PWR", cmd);
        }

        /// <summary>
        /// 加入 SEC_UNIQID
        /// </summary>
        public void AddCmd_Query_SEC_UNIQID()
        {
            // Queued under "SEC_UNIQID". GetData_SEC_UNIQID consumes the refresh flag of the
            // reply.
            Query_SEC_UNIQID cmd = new Query_SEC_UNIQID(this.kernelcore);
            this.Commands.TryAdd("SEC_UNIQID", cmd);
        }


        /// <summary>
        /// 加入 MGA_INI_POS_LLH
        /// </summary>
        public void AddCmd_Query_MGA_INI_POS_LLH()
        {
            Query_MGA_INI_POS_LLH cmd = new Query_MGA_INI_POS_LLH(this.kernelcore);
            this.Commands.TryAdd("MGA_INI_POS_LLH", cmd);
        }

        /// <summary>
        /// 加入 MGA_INI_POS_LLH
        /// </summary>
        public void AddCmd_Run_MGA_INI_POS_LLH(
            string BasePositionLat,
            string BasePositionLon,
            string BasePositionHeight)
        {
            Run_MGA_INI_POS_LLH cmd = new Run_MGA_INI_POS_LLH(
                                                            this.kernelcore,
                                                            BasePositionLat,
                                                            BasePositionLon,
                                                            BasePositionHeight);
            // Shares "MGA_INI_POS_LLH" with the query variant above.
            this.Commands.TryAdd("MGA_INI_POS_LLH", cmd);
        }

        /// <summary>
        /// 移除指令
        /// </summary>
        public void RemoveCmd_CFG_RTKADV()
        {
            ICommand cmd;
            // Removing a missing key is a no-op, so these RemoveCmd methods are safe to call
            // repeatedly.
            this.Commands.TryRemove("CFG_RTKADV", out cmd);
        }

        /// <summary>
        /// 移除指令
        /// </summary>
        public void RemoveCmd_CFG_RTKADV_RTKOnly()
        {
            // Removing by the RTKOnly key leaves any "CFG_RTKADV" or periodic-message entry in the
            // queue.
            ICommand cmd;
            this.Commands.TryRemove("CFG_RTKADV_RTKOnly", out cmd);
        }

        /// <summary>
        /// 移除指令
        /// </summary>
        public void RemoveCmd_CFG_RTKADV_PeriodicMessage()
        {
            // Removes only the periodic-message entry. The other two RTKADV keys stay.
            ICommand cmd;
            this.Commands.TryRemove("CFG_RTKADV_PeriodicMessage", out cmd);
        }

        /// <summary>
        /// 移除指令
        /// </summary>
        public void RemoveCmd_CFG_RTKIO()
        {
            ICommand cmd;
            // Removes whichever of the RTKIO query or set command holds the shared key.
            this.Commands.TryRemove("CFG_RTKIO", out cmd);
        }

        /// <summary>
        /// 移除指令
        /// </summary>
        public void RemoveCmd_CFG_ROL()
        {
            ICommand cmd;
            // Removes whichever of the ROL query or set command holds the shared key.
            this.Commands.TryRemove("CFG_ROL", out cmd);
        }

        /// <summary>
        /// 移除指令
        /// </summary>
        public void RemoveCmd_CFG_RTKPOST()
        {
            ICommand cmd;
            this.Commands.TryRemove("CFG_RTKPOST", out cmd);
        }

        /// <summary>
        /// 移除指令
        /// </summary>
        public void RemoveCmd_NAV_POSLLH()
        {
            ICommand cmd;
            // Clears the key, so a later AddCmd_Query_NAV_POSLLH can queue a new command.
            this.Commands.TryRemove("NAV_POSLLH", out cmd);
        }


        /// <summary>
        /// 移除指令
        /// </summary>
        public void RemoveCmd_NAV_SOL()
        {
            ICommand cmd;
            this.Commands.TryRemove("NAV_SOL", out cmd);
        }

        /// <summary>
        /// 移除指令
        /// </summary>
        public void RemoveCmd_NAV_STATUS()
        {
            ICommand cmd;
            this.Commands.TryRemove("NAV_STATUS", out cmd);
        }

        /// <summary>
        /// 移除指令
        /// </summary>
        public void RemoveCmd_NAV_VELNED()
        {
            ICommand cmd;
            this.Commands.TryRemove("NAV_VELNED", out cmd);
        }

        /// <summary>
        /// 移除指令
        /// </summary>
        public void RemoveCmd_NAV_PVT()
        {
            ICommand cmd;
            this.Commands.TryRemove("NAV_PVT", out cmd);
        }

        /// <summary>
        /// 移除指令
        /// </summary>
        public void RemoveCmd_NAV_SAT()
        {
            ICommand cmd;
            this.Commands.TryRemove("NAV_SAT", out cmd);
        }

        /// <summary>
        /// 移除指令
        /// </summary>
        public void RemoveCmd_NAV_SAT2()
        {
            ICommand cmd;
            this.Commands.TryRemove("NAV_SAT2", out cmd);
        }

        /// <summary>
        /// 移除指令
        /// </summary>
        public void RemoveCmd_NAV_TCK()
        {
            ICommand cmd;
            this.Commands.TryRemove("NAV_TCK", out cmd);
        }

        /// <summary>
        /// 移除指令
        /// </summary>
        public void RemoveCmd_NAV_BAS()
        {
            ICommand cmd;
            // NAV_BASHR is separate. Removing NAV_BAS leaves a queued "NAV_BASHR" entry in place.
            this.Commands.TryRemove("NAV_BAS", out cmd);
        }

        /// <summary>
        /// 移除指令
        /// </summary>
        public void RemoveCmd_NAV_BASHR()
        {
            ICommand cmd;
            // Removes only the "NAV_BASHR" entry.
            this.Commands.TryRemove("NAV_BASHR", out cmd);
        }

        /// <summary>
        /// 移除指令
        /// </summary>
        public void RemoveCmd_MON_GNSS()
        {
            ICommand cmd;
            this.Commands.TryRemove("MON_GNSS", out cmd);
        }

        /// <summary>
        /// 移除指令
        /// </summary>
        public void RemoveCmd_MON_IO()
        {
            ICommand cmd;
            this.Commands.TryRemove("MON_IO", out cmd);
        }

        /// <summary>
        /// 移除指令
        /// </summary>
        public void RemoveCmd_MON_VER()
        {
            ICommand cmd;
            // The MON_VER payload and its refresh flag are not touched. Only the queue entry goes.
            this.Commands.TryRemove("MON_VER", out cmd);
        }

        /// <summary>
        /// 移除指令
        /// </summary>
        public void RemoveCmd_FIL_XMT()
        {
            ICommand cmd;
            this.Commands.TryRemove("FIL_XMT", out cmd);
        }

        /// <summary>
        /// 移除指令
        /// </summary>
        public void RemoveCmd_FIL_LIST()
        {
            ICommand cmd;
            this.Commands.TryRemove("FIL_LIST", out cmd);
        }

        /// <summary>
        /// 移除指令
        /// </summary>
        public void RemoveCmd_FIL_DIRC()
        {
            ICommand cmd;
            this.Commands.TryRemove("FIL_DIRC", out cmd);
        }

        /// <summary>
        /// 移除指令
        /// </summary>
        public void RemoveCmd_FIL_DELT()
        {
            ICommand cmd;
            // Removes either the single-file delete or the delete-all command, since both use
            // "FIL_DELT".
            this.Commands.TryRemove("FIL_DELT", out cmd);
        }

        /// <summary>
        /// 移除指令
        /// </summary>
        public void RemoveCmd_NET_IO()
        {
            ICommand cmd;
            this.Commands.TryRemove("NET_IO", out cmd);
        }

        /// <summary>
        /// 移除指令
        /// </summary>
        public void RemoveCmd_NET_4GINF()
        {
            ICommand cmd;
            this.Commands.TryRemove("NET_4GINF", out cmd);
        }

        /// <summary>
        /// Removes whichever of the 4GREG query or set command holds the key.
        /// </summary>
        public void RemoveCmd_NET_4GREG()
        {
            ICommand cmd;
            this.Commands.TryRemove("NET_4GREG", out cmd);
        }

        /// <summary>
        /// Removes the queued NET_PWR command. The direct RUN_SetData_NET_PWR does not use the
        /// queue.
        /// </summary>
        public void RemoveCmd_NET_PWR()
        {
            ICommand cmd;
            this.Commands.TryRemove("NET_PWR", out cmd);
        }

        /// <summary>
        /// Removes the queued SEC_UNIQID request.
        /// </summary>
        public void RemoveCmd_SEC_UNIQID()
        {
            ICommand cmd;
            this.Commands.TryRemove("SEC_UNIQID", out cmd);
        }

        /// <summary>
        /// Removes whichever of the MGA_INI_POS_LLH query or set command holds the key.
        /// </summary>
        public void RemoveCmd_MGA_INI_POS_LLH()
        {
            ICommand cmd;
            this.Commands.TryRemove("MGA_INI_POS_LLH", out cmd);
        }

        /// <summary>
        /// 取得解析到的指令的 Info 結構，主要給 Viewer 端，一次讀取整個結構的值並清除旗標
        /// </summary>
        public bool GetData_CFG_RTKADV( Data_CFG_RTKADV data)
        {
            // The name is set even when the method returns false, but payloadData is assigned only
            // when fresh data exists.
            data.CommandName = "CFG_RTKADV";
            // Example: after one reply, two calls in a row return true and then false, because the
            // first call clears bDataRefresh.
            if (DataHandlerSpace.DataStructure.Instance.Payload_Command.Payload_CFG_RTKADV.bDataRefresh == true)
            {
                // The caller receives the shared payload object, not a snapshot.
                data.payloadData = DataHandlerSpace.DataStructure.Instance.Payload_Command.Payload_CFG_RTKADV;
                // 清除旗標
                DataHandlerSpace.DataStructure.Instance.Payload_Command.Payload_CFG_RTKADV.bDataRefresh = false;
                return true;
            }
            else
            {
                // On false, data.payloadData keeps whatever the caller had already stored there.
                return false;
            }
        }


        /// <summary>
        /// 取得解析到的指令的 Info 結構，主要給 Viewer 端，一次讀取整個結構的值並清除旗標
        /// </summary>
        public bool GetData_CFG_RTKIO(Data_CFG_RTKIO data)
        {
            data.CommandName = "CFG_RTKIO";
            // Same consume-once rule as GetData_CFG_RTKADV: a true result clears the flag, so the
            // next call returns false until another reply.
            if (DataHandlerSpace.DataStructure.Instance.Payload_Command.Payload_CFG_RTKIO.bDataRefresh == true)
            {
                data.payloadData = DataHandlerSpace.DataStructure.Instance.Payload_Command.Payload_CFG_RTKIO;
                // 清除旗標
                DataHandlerSpace.DataStructure.Instance.Payload_Command.Payload_CFG_RTKIO.bDataRefresh = false;
                return true;
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// 取得解析到的指令的 Info 結構，主要給 Viewer 端，一次讀取整個結構的值並清除旗標
        /// </summary>
        public bool GetData_CFG_ROL(Data_CFG_ROL data)
        {
            data.CommandName = "CFG_ROL";
            // Consume-once read of the ROL reply, with the same shape as the other flag-checking
            // GetData methods.
            if (DataHandlerSpace.DataStructure.Instance.Payload_Command.Payload_CFG_ROL.bDataRefresh == true)
            {
                data.payloadData = DataHandlerSpace.DataStructure.Instance.Payload_Command.Payload_CFG_ROL;
                // 清除旗標
                DataHandlerSpace.DataStructure.Instance.Payload_Command.Payload_CFG_ROL.bDataRefresh = false;
                return true;
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// 取得解析到的指令的 Info 結構，主要給 Viewer 端，一次讀取整個結構的值並清除旗標
        /// </summary>
        public bool GetData_CFG_RTKPOST(Data_CFG_RTKPOST data)
        {
            data.CommandName = "CFG_RTKPOST";
            // The RTKPOST payload is shared by both servers, so a true result shows the latest
            // reply, whichever index it was for.
            if (DataHandlerSpace.DataStructure.Instance.Payload_Command.Payload_CFG_RTKPOST.bDataRefresh == true)
            {
                data.payloadData = DataHandlerSpace.DataStructure.Instance.Payload_Command.Payload_CFG_RTKPOST;
                // 清除旗標
                DataHandlerSpace.DataStructure.Instance.Payload_Command.Payload_CFG_RTKPOST.bDataRefresh = false;
                return true;
            }
            else
            {
                return false;
            }
        }

        public void GetData_CFG_RTKADV(out bool bExecuteSucceed)
        {
            // Returns the flag left by the last reply. The Run constructors clear it to false
            // before each send.
            bExecuteSucceed = DataHandlerSpace.DataStructure.Instance.Payload_Command.Payload_CFG_RTKADV.ExecuteSucceed;
        }

        /// <summary>
        /// Reads the flag without clearing it, so repeated calls report the same value until
        /// something writes it again.
        /// </summary>
        public void GetData_CFG_RTKIO(out bool bExecuteSucceed)
        {
            bExecuteSucceed = DataHandlerSpace.DataStructure.Instance.Payload_Command.Payload_CFG_RTKIO.ExecuteSucceed;
        }

        /// <summary>
        /// Non-consuming read of the ROL success flag.
        /// </summary>
        public void GetData_CFG_ROL(out bool bExecuteSucceed)
        {
            bExecuteSucceed = DataHandlerSpace.DataStructure.Instance.Payload_Command.Payload_CFG_ROL.ExecuteSucceed;
        }

        /// <summary>
        /// Non-consuming read of the RTKPOST success flag.
        /// </summary>
        public void GetData_CFG_RTKPOST(out bool bExecuteSucceed)
        {
            bExecuteSucceed = DataHandlerSpace.DataStructure.Instance.Payload_Command.Payload_CFG_RTKPOST.ExecuteSucceed;
        }

        /// <summary>
        /// Non-consuming read of the UIO_GETSET success flag. RUN_SetData_UIO_GETSET does not clear
        /// it before sending.
        /// </summary>
        public void GetData_UIO_GETSET(out bool bExecuteSucceed)
        {
            bExecuteSucceed = DataHandlerSpace.DataStructure.Instance.Payload_Command.Payload_UIO_GETSET.ExecuteSucceed;
        }

        /// <summary>
        /// Non-consuming read of the LORA_GETSET success flag.
        /// </summary>
        public void GetData_LORA_GETSET(out bool bExecuteSucceed)
        {
            bExecuteSucceed = DataHandlerSpace.DataStructure.Instance.Payload_Command.Payload_LORA_GETSET.ExecuteSucceed;
        }

        /// <summary>
        /// Non-consuming read of the MODEL_GET success flag.
        /// </summary>
        public void GetData_MODEL_GET(out bool bExecuteSucceed)
        {
            bExecuteSucceed = DataHandlerSpace.DataStructure.Instance.Payload_Command.Payload_MODEL_GET.ExecuteSucceed;
        }

        public void GetData_NAV_POSLLH(Data_NAV_POSLLH data)
        {
            data.CommandName = "NAV_POSLLH";
            // No refresh flag is checked, so this may return data from an earlier message.
            data.payloadData = DataHandlerSpace.DataStructure.Instance.Payload_Command.Payload_NAV_POSLLH;
        }

        /// <summary>
        /// Like GetData_NAV_POSLLH, this hands out the shared payload without a freshness check.
        /// </summary>
        public void GetData_NAV_SOL(Data_NAV_SOL data)
        {
            data.CommandName = "NAV_SOL";
            data.payloadData = DataHandlerSpace.DataStructure.Instance.Payload_Command.Payload_NAV_SOL;
        }

        /// <summary>
        /// No refresh flag is checked, so the payload may be from an earlier message.
        /// </summary>
        public void GetData_NAV_STATUS(Data_NAV_STATUS data)
        {
            data.CommandName = "NAV_STATUS";
            data.payloadData = DataHandlerSpace.DataStructure.Instance.Payload_Command.Payload_NAV_STATUS;
        }

        /// <summary>
        /// No refresh flag is checked, so the payload may be from an earlier message.
        /// </summary>
        public void GetData_NAV_VELNED(Data_NAV_VELNED data)
        {
            data.CommandName = "NAV_VELNED";
            data.payloadData = DataHandlerSpace.DataStructure.Instance.Payload_Command.Payload_NAV_VELNED;
        }

        /// <summary>
        /// Returns the same shared object that Runner_NAV_PVT_DataRecieved wraps.
        /// </summary>
        public void GetData_NAV_PVT(Data_NAV_PVT data)
        {
            data.CommandName = "NAV_PVT";
            data.payloadData = DataHandlerSpace.DataStructure.Instance.Payload_Command.Payload_NAV_PVT;
        }
        public void GetData_NAV_SAT(Data_NAV_SATR data)
        {
            data.CommandName = "NAV_SAT";
            // The method named NAV_SAT returns the SATR payload. NAV_SAT2 returns the SATB
            // payload.
            data.payloadData = DataHandlerSpace.DataStructure.Instance.Payload_Command.Payload_NAV_SATR;
        }

        /// <summary>
        /// NAV_SAT2 is filled from the SATB payload, the object that the NAV_SATB event also
        /// carries.
        /// </summary>
        public void GetData_NAV_SAT2(Data_NAV_SATB data)
        {
            data.CommandName = "NAV_SAT2";
            data.payloadData = DataHandlerSpace.DataStructure.Instance.Payload_Command.Payload_NAV_SATB;
        }

        /// <summary>
        /// No refresh flag is checked, so the payload may be from an earlier message.
        /// </summary>
        public void GetData_NAV_TCK(Data_NAV_TCK data)
        {
            data.CommandName = "NAV_TCK";
            data.payloadData = DataHandlerSpace.DataStructure.Instance.Payload_Command.Payload_NAV_TCK;
        }

        /// <summary>
        /// RUN_Get_BasePosition watches the query status and this method consumes bDataRefresh, so
        /// each tracks NAV_BAS replies on its own.
        /// </summary>
        public bool GetData_NAV_BAS(Data_NAV_BAS data)
        {
            data.CommandName = "NAV_BAS";
            if (DataHandlerSpace.DataStructure.Instance.Payload_Command.Payload_NAV_BAS.bDataRefresh == true)
            {
                data.payloadData = DataHandlerSpace.DataStructure.Instance.Payload_Command.Payload_NAV_BAS;
                // 清除旗標
                DataHandlerSpace.DataStructure.Instance.Payload_Command.Payload_NAV_BAS.bDataRefresh = false;
                return true;
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// Returns the shared MON_GNSS payload with no freshness check.
        /// </summary>
        public void GetData_MON_GNSS(Data_MON_GNSS data)
        {
            data.CommandName = "MON_GNSS";
            data.payloadData = DataHandlerSpace.DataStructure.Instance.Payload_Command.Payload_MON_GNSS;
        }

        /// <summary>
        /// The result can be wrapped in Data_MON_IO, whose properties interpret the entry list.
        /// </summary>
        public void GetData_MON_IO(Data_MON_IO data)
        {
            data.CommandName = "MON_IO";
            data.payloadData = DataHandlerSpace.DataStructure.Instance.Payload_Command.Payload_MON_IO;
        }
        /// <summary>
        /// Consume-once read. The MON_VER event handler leaves the flag set for this method to
        /// clear.
        /// </summary>
        public bool GetData_MON_VER(Data_MON_VER data)
        {
            data.CommandName = "MON_VER";
            if (DataHandlerSpace.DataStructure.Instance.Payload_Command.Payload_MON_VER.bDataRefresh == true)
            {
                data.payloadData = DataHandlerSpace.DataStructure.Instance.Payload_Command.Payload_MON_VER;
                // 清除旗標
                DataHandlerSpace.DataStructure.Instance.Payload_Command.Payload_MON_VER.bDataRefresh = false;
                return true;
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// 取得解析到的指令的 Info 結構，主要給 Viewer 端，一次讀取整個結構的值並清除旗標
        /// </summary>
        public bool GetData_MON_SYSVER(Data_MON_SYSVER data)
        {
            // Consume-once read. The MON_SYSVER event handler leaves the flag set for this method
            // to clear.
            data.CommandName = "MON_SYSVER";
            if (DataHandlerSpace.DataStructure.Instance.Payload_Command.Payload_MON_SYSVER.bDataRefresh == true)
            {
                data.payloadData = DataHandlerSpace.DataStructure.Instance.Payload_Command.Payload_MON_SYSVER;
                // 清除旗標
                DataHandlerSpace.DataStructure.Instance.Payload_Command.Payload_MON_SYSVER.bDataRefresh = false;
                return true;
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// Non-consuming read of the FIL_XMT success flag.
        /// </summary>
        public void GetData_FIL_XMT(out bool bExecuteSucceed)
        {
            bExecuteSucceed = DataHandlerSpace.DataStructure.Instance.Payload_Command.Payload_FIL_XMT.ExecuteSucceed;
        }

        /// <summary>
        /// 取得解析到的指令的 Info 結構，主要給 Viewer 端，一次讀取整個結構的值並清除旗標
        /// </summary>
        public bool GetData_FIL_LIST(Data_FIL_LIST data)
        {
            data.CommandName = "FIL_LIST";
            // The FIL_LIST payload instance is replaced by the AddCmd methods, so this checks the
            // flag on whichever instance is current.
            if (DataHandlerSpace.DataStructure.Instance.Payload_Command.Payload_FIL_LIST.bDataRefresh == true)
            {
                data.payloadData = DataHandlerSpace.DataStructure.Instance.Payload_Command.Payload_FIL_LIST;
                // 清除旗標
                DataHandlerSpace.DataStructure.Instance.Payload_Command.Payload_FIL_LIST.bDataRefresh = false;
                return true;
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// 取得解析到的指令的 Info 結構，主要給 Viewer 端，一次讀取整個結構的值並清除旗標
        /// </summary>
        public bool GetData_FIL_DIRC(Data_FIL_DIRC data)
        {
            data.CommandName = "FIL_DIRC";
            // Consume-once read of the directory reply.
            if (DataHandlerSpace.DataStructure.Instance.Payload_Command.Payload_FIL_DIRC.bDataRefresh == true)
            {
                data.payloadData = DataHandlerSpace.DataStructure.Instance.Payload_Command.Payload_FIL_DIRC;
                // 清除旗標
                DataHandlerSpace.DataStructure.Instance.Payload_Command.Payload_FIL_DIRC.bDataRefresh = false;
                return true;
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// Reads the payload flag that the Ruuner_SetData_FIL_DELT methods set to false before they
        /// send.
        /// </summary>
        public void GetData_FIL_DELT(out bool bExecuteSucceed)
        {
            bExecuteSucceed = DataHandlerSpace.DataStructure.Instance.Payload_Command.Payload_FIL_DELT.ExecuteSucceed;
        }

        /// <summary>
        /// 取得解析到的指令的 Info 結構，主要給 Viewer 端，一次讀取整個結構的值並清除旗標
        /// </summary>
        public bool GetData_NET_IO(Data_NET_IO data)
        {
            data.CommandName = "NET_IO";
            if (DataHandlerSpace.DataStructure.Instance.Payload_Command.Payload_NET_IO.bDataRefresh == true)
            {
                data.payloadData = DataHandlerSpace.DataStructure.Instance.Payload_Command.Payload_NET_IO;
                // 清除旗標
                DataHandlerSpace.DataStructure.Instance.Payload_Command.Payload_NET_IO.bDataRefresh = false;
                return true;
            }
            else
            {
                // The refresh flag is also cleared on this path.
                DataHandlerSpace.DataStructure.Instance.Payload_Command.Payload_NET_IO.bDataRefresh = false;
                return false;
            }
        }

        /// <summary>
        /// 取得解析到的指令的 Info 結構，主要給 Viewer 端，一次讀取整個結構的值並清除旗標
        /// </summary>
        public bool GetData_NET_4GINF(Data_NET_4GINF data)
        {
            // Consume-once read. The 4GINF result event reports this payload's ExecuteSucceed
            // separately.
            data.CommandName = "NET_4GINF";
            if (DataHandlerSpace.DataStructure.Instance.Payload_Command.Payload_NET_4GINF.bDataRefresh == true)
            {
                data.payloadData = DataHandlerSpace.DataStructure.Instance.Payload_Command.Payload_NET_4GINF;
                // 清除旗標
                DataHandlerSpace.DataStructure.Instance.Payload_Command.Payload_NET_4GINF.bDataRefresh = false;
                return true;
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// The overload is chosen by parameter. This form consumes the refresh flag, and the
        /// out-bool form below reads only ExecuteSucceed.
        /// </summary>
        public bool GetData_NET_4GREG(Data_NET_4GREG data)
        {
            data.CommandName = "NET_4GREG";
            if (DataHandlerSpace.DataStructure.Instance.Payload_Command.Payload_NET_4GREG.bDataRefresh == true)
            {
                data.payloadData = DataHandlerSpace.DataStructure.Instance.Payload_Command.Payload_NET_4GREG;
                // 清除旗標
                DataHandlerSpace.DataStructure.Instance.Payload_Command.Payload_NET_4GREG.bDataRefresh = false;
                return true;
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// Reads the flag that RUN_SetData_NET_4GREG cleared before its last send.
        /// </summary>
        public void GetData_NET_4GREG(out bool bExecuteSucceed)
        {
            bExecuteSucceed = DataHandlerSpace.DataStructure.Instance.Payload_Command.Payload_NET_4GREG.ExecuteSucceed;
        }

        /// <summary>
        /// Reads the flag that RUN_SetData_NET_PWR cleared before its last send.
        /// </summary>
        public void GetData_NET_PWR(out bool bExecuteSucceed)
        {
            bExecuteSucceed = DataHandlerSpace.DataStructure.Instance.Payload_Command.Payload_NET_PWR.ExecuteSucceed;
        }


        /// <summary>
        /// 取得解析到的指令的 Info 結構，主要給 Viewer 端，一次讀取整個結構的值並清除旗標
        /// </summary>
        public bool GetData_SEC_UNIQID(Data_SEC_UNIQID data)
        {
            data.CommandName = "SEC_UNIQID";
            // Consume-once read of the unique-id reply.
            if (DataHandlerSpace.DataStructure.Instance.Payload_Command.Payload_SEC_UNIQID.bDataRefresh == true)
            {
                data.payloadData = DataHandlerSpace.DataStructure.Instance.Payload_Command.Payload_SEC_UNIQID;
                // 清除旗標
                DataHandlerSpace.DataStructure.Instance.Payload_Command.Payload_SEC_UNIQID.bDataRefresh = false;
                return true;
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// 取得解析到的指令的 Info 結構，主要給 Viewer 端，一次讀取整個結構的值並清除旗標
        /// </summary>
        public bool GetData_MGA_INI_POS_LLH(Data_MGA_INI_POS_LLH data)
        {
            data.CommandName = "MGA_INI_POS_LLH";
            // Consume-once read of the position reply. Set results come through the MGA_ACK
            // handler instead.
            if (DataHandlerSpace.DataStructure.Instance.Payload_Command.Payload_MGA_INI_POS_LLH.bDataRefresh == true)
            {
                data.payloadData = DataHandlerSpace.DataStructure.Instance.Payload_Command.Payload_MGA_INI_POS_LLH;
                // 清除旗標
                DataHandlerSpace.DataStructure.Instance.Payload_Command.Payload_MGA_INI_POS_LLH.bDataRefresh = false;
                return true;
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// Non-consuming read of the payload flag. The ack path reports its own result through
        /// events.
        /// </summary>
        public void GetData_MGA_INI_POS_LLH(out bool bExecuteSucceed)
        {
            bExecuteSucceed = DataHandlerSpace.DataStructure.Instance.Payload_Command.Payload_MGA_INI_POS_LLH.ExecuteSucceed;
        }

        /// <summary>
        /// 讓 Runner 執行輸入的終端機指令
        /// strCommand     相當於該終端機指令字串的 16 進位表現方式，準備好往下送
        /// bInputFormatOK 代表輸入的終端機字串是否符合規定，以便於繼續往下執行
        /// </summary>
        public void CommandLineExecute(string strCommand, out bool bInputFormatOK)
        {
            // The input is read from the shared structure by RunCommandLine, so it must be stored
            // before the call.
            DataHandlerSpace.DataStructure.Instance.commandDataStructure.CommandInput = strCommand;   // 傳入 Hex Input
            // Defaulted in case the kernel call throws before assigning it.
            bInputFormatOK = false;
            kernelcore.RunCommandLine(out bInputFormatOK);
        }

        /// <summary>
        /// 讓 Runner 回傳終端機指令，必須配合 CommandLineExecute 一起使用
        /// </summary>
        public string CommandLineDisplay()
        {
            // Valid only after a reply has arrived for the command last passed to
            // CommandLineExecute.
            return DataHandlerSpace.DataStructure.Instance.commandDataStructure.CommandOutput;  // 取得執行結果
        }


        /// <summary>
        /// 讓 Runner 掃描可用的 Port
        /// 配合 Report 顯示，務必要進入程序前先將 Port 關閉
        /// </summary>
        public void ScanComPortAvailable(out List<String> list_strAllPorts, out List<bool> list_bPortAvailable, string strNowPort)
        {
            // 自動偵測系統中有多少個可用的 COM-Port
            kernelcore.ScanComPort();

            // 回傳值
            list_strAllPorts = new List<string>();
            // Both lists grow in step, so entry i of list_bPortAvailable describes entry i of
            // list_strAllPorts.
            list_bPortAvailable = new List<bool>();

            // 逐一嘗試每個 COM-Port 是否可用
            foreach (string port in DataStructure.Instance.moduleInfo.list_strAllPorts)
            {
                // The port currently in use is never probed and is always listed as unavailable.
                bool bAvailable = false;
                // 開啟 COM-Port，不打開才會發現是否被其他應用程式占用中
                if (port != strNowPort)
                {
                    // Connect also registers every event handler. Disconnect below unregisters
                    // them, so each probe is balanced.
                    this.Connect(port);
                    // bConnected is the state the kernel recorded after trying this port. Connect
                    // returns the same value.
                    bAvailable = DataStructure.Instance.moduleInfo.bConnected;
                }

                list_strAllPorts.Add(port);
                // Disconnect follows every port, including strNowPort, which was never opened
                // here. Scanning therefore also unregisters the handlers of the current
                // connection.
                list_bPortAvailable.Add(bAvailable);

                // 關閉 COM-Port
                this.Disconnect();
            }
        }


        /// <summary>
        /// 只在 GUI 端呼叫一遍。用於連線後註冊欄位
        /// </summary>
        public void Runner_Register(Boolean bPeriodicMessageOnly)
        {
            // Each call adds a fresh set of handlers. A second call without Runner_Unregister
            // would make every event fire twice.
            kernelcore.kernel_FreeData_EventArgs += new EventHandler<KernelCore.Kernel_FreeData_EventArgs>(this.Runner_FreeData_DataRecieved);
            kernelcore.kernel_FreeBinaryData_EventArgs += new EventHandler<KernelCore.Kernel_FreeBinaryData_EventArgs>(this.Runner_FreeBinaryData_DataRecieved);
            // The ASCII event feeds Runner_AsciiDataRecieved, which reads and clears the shared
            // NMEA list.
            kernelcore.Get_Ascii_EventArgs += new EventHandler<KernelCore.Parser_Ascii_EventArgs>(this.Runner_AsciiDataRecieved);
            // The binary event is the only stream path that takes its data from the event
            // arguments.
            kernelcore.Get_Binary_EventArgs += new EventHandler<KernelCore.Parser_Binary_EventArgs>(this.Runner_BinaryDataRecieved);
            kernelcore.kernel_NMEA_GGA_EventArgs += new EventHandler<KernelCore.Kernel_NMEA_GGA_EventArgs>(this.Runner_NMEA_GGA_DataRecieved);
            kernelcore.kernel_NMEA_RMC_EventArgs += new EventHandler<KernelCore.Kernel_NMEA_RMC_EventArgs>(this.Runner_NMEA_RMC_DataRecieved);
            kernelcore.kernel_NMEA_GSA_EventArgs += new EventHandler<KernelCore.Kernel_NMEA_GSA_EventArgs>(this.Runner_NMEA_GSA_DataRecieved);
            kernelcore.kernel_NMEA_GSV_EventArgs += new EventHandler<KernelCore.Kernel_NMEA_GSV_EventArgs>(this.Runner_NMEA_GSV_DataRecieved);
            kernelcore.kernel_NMEA_Others_EventArgs += new EventHandler<KernelCore.Kernel_NMEA_Others_EventArgs>(this.Runner_NMEA_Others_DataRecieved);
            // NAV_BAS and NAV_BASHR are in the set registered in both modes, so
            // RUN_Get_BasePosition can finish in periodic-only mode too.
            kernelcore.kernel_NAV_BAS_EventArgs += new EventHandler<KernelCore.Kernel_NAV_BAS_EventArgs>(this.Runner_NAV_BAS_DataRecieved);
            kernelcore.kernel_NAV_BASHR_EventArgs += new EventHandler<KernelCore.Kernel_NAV_BASHR_EventArgs>(this.Runner_NAV_BASHR_DataRecieved);
            kernelcore.kernel_NAV_PVT_EventArgs += new EventHandler<KernelCore.Kernel_NAV_PVT_EventArgs>(this.Runner_NAV_PVT_DataRecieved);
            kernelcore.kernel_NAV_PVTHR_EventArgs += new EventHandler<KernelCore.Kernel_NAV_PVTHR_EventArgs>(this.Runner_NAV_PVTHR_DataRecieved);
            kernelcore.kernel_NAV_SATR_EventArgs += new EventHandler<KernelCore.Kernel_NAV_SATR_EventArgs>(this.Runner_NAV_SATR_DataRecieved);
            kernelcore.kernel_NAV_SATB_EventArgs += new EventHandler<KernelCore.Kernel_NAV_SATB_EventArgs>(this.Runner_NAV_SATB_DataRecieved);

            // In periodic-only mode only the stream handlers are attached. Runner_Unregister must
            // be called with the same flag so the sets match.
            if (bPeriodicMessageOnly == true)
            {
                return;
            }

            // Everything from here on answers a request rather than a periodic stream: monitor,
            // file, network, I/O, config, ack and command-line events.
            kernelcore.kernel_MON_IO_EventArgs += new EventHandler<KernelCore.Kernel_MON_IO_EventArgs>(this.Runner_MON_IO_DataRecieved);
            kernelcore.kernel_MON_VER_EventArgs += new EventHandler<KernelCore.Kernel_MON_VER_EventArgs>(this.Runner_MON_VER_DataRecieved);
            kernelcore.kernel_MON_SYSVER_EventArgs += new EventHandler<KernelCore.Kernel_MON_SYSVER_EventArgs>(this.Runner_MON_SYSVER_DataRecieved);
            kernelcore.kernel_SEC_UNIQID_EventArgs += new EventHandler<KernelCore.Kernel_SEC_UNIQID_EventArgs>(this.Runner_SEC_UNIQID_DataRecieved);
            kernelcore.kernel_FIL_LIST_EventArgs += new EventHandler<KernelCore.Kernel_FIL_LIST_EventArgs>(this.Runner_FIL_LIST_DataRecieved);
            kernelcore.kernel_FIL_DIRC_EventArgs += new EventHandler<KernelCore.Kernel_FIL_DIRC_EventArgs>(this.Runner_FIL_DIRC_DataRecieved);
            // The delete result is registered in full mode only, with the other file events.
            kernelcore.kernel_FIL_DELT_ExeResult_EventArgs += new EventHandler<KernelCore.Kernel_FIL_DELT_ExeResult_EventArgs>(this.Runner_FIL_DELT_ExeResult_DataRecieved);

            // Network data and result handlers. None of them latches a Runner status field.
            kernelcore.kernel_NET_IO_EventArgs += new EventHandler<KernelCore.Kernel_NET_IO_EventArgs>(this.Runner_NET_IO_DataRecieved);
            kernelcore.kernel_NET_4GINF_EventArgs += new EventHandler<KernelCore.Kernel_NET_4GINF_EventArgs>(this.Runner_NET_4GINF_DataRecieved);
            kernelcore.kernel_NET_4GREG_EventArgs += new EventHandler<KernelCore.Kernel_NET_4GREG_EventArgs>(this.Runner_NET_4GREG_DataRecieved);
            kernelcore.kernel_NET_4GINF_GetResult_EventArgs += new EventHandler<KernelCore.Kernel_NET_4GINF_GetResult_EventArgs>(this.Runner_NET_4GINF_GetResult_DataRecieved);
            kernelcore.kernel_NET_4GREG_ExeResult_EventArgs += new EventHandler<KernelCore.Kernel_NET_4GREG_ExeResult_EventArgs>(this.Runner_NET_4GREG_ExeResult_DataRecieved);
            kernelcore.kernel_NET_PWR_ExeResult_EventArgs += new EventHandler<KernelCore.Kernel_NET_PWR_ExeResult_EventArgs>(this.Runner_NET_PWR_ExeResult_DataRecieved);

            // UIO, LORA and MODEL replies are forwarded only. Their flags are read through the
            // GetData methods.
            kernelcore.kernel_UIO_GETSET_EventArgs += new EventHandler<KernelCore.Kernel_UIO_GETSET_EventArgs>(this.Runner_UIO_GETSET_DataRecieved);
            kernelcore.kernel_LORA_GETSET_EventArgs += new EventHandler<KernelCore.Kernel_LORA_GETSET_EventArgs>(this.Runner_LORA_GETSET_DataRecieved);
            kernelcore.kernel_MODEL_GET_EventArgs += new EventHandler<KernelCore.Kernel_MODEL_GET_EventArgs>(this.Runner_MODEL_GET_DataRecieved);


            // These data handlers latch the query flags that the RUN_Get polling methods wait on.
            // Without them attached, those methods run until they time out.
            kernelcore.kernel_CFG_RTKADV_EventArgs += new EventHandler<KernelCore.Kernel_CFG_RTKADV_EventArgs>(this.Runner_CFG_RTKADV_DataRecieved);
            kernelcore.kernel_CFG_RTKIO_EventArgs += new EventHandler<KernelCore.Kernel_CFG_RTKIO_EventArgs>(this.Runner_CFG_RTKIO_DataRecieved);
            kernelcore.kernel_CFG_ROL_EventArgs += new EventHandler<KernelCore.Kernel_CFG_ROL_EventArgs>(this.Runner_CFG_ROL_DataRecieved);
            kernelcore.kernel_CFG_RTKPOST_EventArgs += new EventHandler<KernelCore.Kernel_CFG_RTKPOST_EventArgs>(this.Runner_CFG_RTKPOST_DataRecieved);
            kernelcore.kernel_CFG_CFGSVR_EventArgs += new EventHandler<KernelCore.Kernel_CFG_CFGSVR_EventArgs>(this.Runner_CFG_CFGSVR_DataRecieved);

            // Result handlers that latch the execute status polled by RUN_Set_ActiveRTK and
            // RUN_Set_PeriodicMessage.
            kernelcore.kernel_CFG_PWR_ExeResult_EventArgs += new EventHandler<KernelCore.Kernel_CFG_PWR_ExeResult_EventArgs>(this.Runner_CFG_PWR_ExeResult_DataRecieved);
            kernelcore.kernel_CFG_RTKADV_ExeResult_EventArgs += new EventHandler<KernelCore.Kernel_CFG_RTKADV_ExeResult_EventArgs>(this.Runner_CFG_RTKADV_ExeResult_DataRecieved);
            kernelcore.kernel_CFG_RTKIO_ExeResult_EventArgs += new EventHandler<KernelCore.Kernel_CFG_RTKIO_ExeResult_EventArgs>(this.Runner_CFG_RTKIO_ExeResult_DataRecieved);
            kernelcore.kernel_CFG_ROL_ExeResult_EventArgs += new EventHandler<KernelCore.Kernel_CFG_ROL_ExeResult_EventArgs>(this.Runner_CFG_ROL_ExeResult_DataRecieved);
            kernelcore.kernel_CFG_DFT_ExeResult_EventArgs += new EventHandler<KernelCore.Kernel_CFG_DFT_ExeResult_EventArgs>(this.Runner_CFG_DFT_ExeResult_DataRecieved);
            kernelcore.kernel_CFG_RTKPOST_ExeResult_EventArgs += new EventHandler<KernelCore.Kernel_CFG_RTKPOST_ExeResult_EventArgs>(this.Runner_CFG_RTKPOST_ExeResult_DataRecieved);
            kernelcore.kernel_CFG_CFGSVR_ExeResult_EventArgs += new EventHandler<KernelCore.Kernel_CFG_CFGSVR_ExeResult_EventArgs>(this.Runner_CFG_CFGSVR_ExeResult_DataRecieved);


            // Data handlers for the two position messages. Their set results come from the ack
            // handler below.
            kernelcore.kernel_MGA_INI_POS_LLH_EventArgs += new EventHandler<KernelCore.Kernel_MGA_INI_POS_LLH_EventArgs>(this.Runner_MGA_INI_POS_LLH_DataRecieved);
            kernelcore.kernel_MGA_INI_POSHR_LLH_EventArgs += new EventHandler<KernelCore.Kernel_MGA_INI_POSHR_LLH_EventArgs>(this.Runner_MGA_INI_POSHR_LLH_DataRecieved);

            // The MGA_ACK handler is the only source of the two MGA ExeResult events.
            kernelcore.kernel_MGA_ACK_EventArgs += new EventHandler<KernelCore.Kernel_MGA_ACK_EventArgs>(this.Runner_MGA_ACK_DataRecieved);

            // The command-line reply handler, which CommandLineExecute depends on for results that
            // are pushed to subscribers.
            kernelcore.kernel_CommandLine_EventArgs += new EventHandler<KernelCore.Kernel_CommandLine_EventArgs>(this.Runner_CommandLine_DataRecieved);
        }

        /// <summary>
        /// 只在 GUI 端呼叫一遍。用於連線後取消蓋章欄位，避免重複。
        /// </summary>
        public void Runner_Unregister(Boolean bPeriodicMessageOnly)
        {
            // Buffered receive data is discarded before detaching, so stale bytes are not parsed
            // on the next connection.
            kernelcore.Kernel_ReceiveData_Clear();
            // Removing a newly created delegate works because delegates compare equal by target
            // and method.
            kernelcore.kernel_FreeData_EventArgs -= new EventHandler<KernelCore.Kernel_FreeData_EventArgs>(this.Runner_FreeData_DataRecieved);
            // For a standard event, removing a handler that was never added does nothing. Calling
            // Unregister before any Register therefore leaves the events unchanged.
            kernelcore.kernel_FreeBinaryData_EventArgs -= new EventHandler<KernelCore.Kernel_FreeBinaryData_EventArgs>(this.Runner_FreeBinaryData_DataRecieved);
            kernelcore.Get_Ascii_EventArgs -= new EventHandler<KernelCore.Parser_Ascii_EventArgs>(this.Runner_AsciiDataRecieved);
            kernelcore.Get_Binary_EventArgs -= new EventHandler<KernelCore.Parser_Binary_EventArgs>(Runner_BinaryDataRecieved);
            kernelcore.kernel_NMEA_GGA_EventArgs -= new EventHandler<KernelCore.Kernel_NMEA_GGA_EventArgs>(this.Runner_NMEA_GGA_DataRecieved);
            kernelcore.kernel_NMEA_RMC_EventArgs -= new EventHandler<KernelCore.Kernel_NMEA_RMC_EventArgs>(this.Runner_NMEA_RMC_DataRecieved);
            kernelcore.kernel_NMEA_GSA_EventArgs -= new EventHandler<KernelCore.Kernel_NMEA_GSA_EventArgs>(this.Runner_NMEA_GSA_DataRecieved);
            kernelcore.kernel_NMEA_GSV_EventArgs -= new EventHandler<KernelCore.Kernel_NMEA_GSV_EventArgs>(this.Runner_NMEA_GSV_DataRecieved);
            kernelcore.kernel_NMEA_Others_EventArgs -= new EventHandler<KernelCore.Kernel_NMEA_Others_EventArgs>(this.Runner_NMEA_Others_DataRecieved);
            kernelcore.kernel_NAV_BAS_EventArgs -= new EventHandler<KernelCore.Kernel_NAV_BAS_EventArgs>(this.Runner_NAV_BAS_DataRecieved);
            kernelcore.kernel_NAV_BASHR_EventArgs -= new EventHandler<KernelCore.Kernel_NAV_BASHR_EventArgs>(this.Runner_NAV_BASHR_DataRecieved);
            kernelcore.kernel_NAV_PVT_EventArgs -= new EventHandler<KernelCore.Kernel_NAV_PVT_EventArgs>(this.Runner_NAV_PVT_DataRecieved);
            kernelcore.kernel_NAV_PVTHR_EventArgs -= new EventHandler<KernelCore.Kernel_NAV_PVTHR_EventArgs>(this.Runner_NAV_PVTHR_DataRecieved);
            kernelcore.kernel_NAV_SATR_EventArgs -= new EventHandler<KernelCore.Kernel_NAV_SATR_EventArgs>(this.Runner_NAV_SATR_DataRecieved);
            kernelcore.kernel_NAV_SATB_EventArgs -= new EventHandler<KernelCore.Kernel_NAV_SATB_EventArgs>(this.Runner_NAV_SATB_DataRecieved);

            if (bPeriodicMessageOnly == true)
            {
                return;
            }

            // The reply-event removals mirror Runner_Register's list. Their order differs, which
            // has no effect on -=.
            kernelcore.kernel_MON_IO_EventArgs -= new EventHandler<KernelCore.Kernel_MON_IO_EventArgs>(this.Runner_MON_IO_DataRecieved);
            kernelcore.kernel_MON_VER_EventArgs -= new EventHandler<KernelCore.Kernel_MON_VER_EventArgs>(this.Runner_MON_VER_DataRecieved);
            kernelcore.kernel_MON_SYSVER_EventArgs -= new EventHandler<KernelCore.Kernel_MON_SYSVER_EventArgs>(this.Runner_MON_SYSVER_DataRecieved);
            kernelcore.kernel_SEC_UNIQID_EventArgs -= new EventHandler<KernelCore.Kernel_SEC_UNIQID_EventArgs>(this.Runner_SEC_UNIQID_DataRecieved);
            kernelcore.kernel_FIL_LIST_EventArgs -= new EventHandler<KernelCore.Kernel_FIL_LIST_EventArgs>(this.Runner_FIL_LIST_DataRecieved);
            kernelcore.kernel_FIL_DIRC_EventArgs -= new EventHandler<KernelCore.Kernel_FIL_DIRC_EventArgs>(this.Runner_FIL_DIRC_DataRecieved);
            kernelcore.kernel_FIL_DELT_ExeResult_EventArgs -= new EventHandler<KernelCore.Kernel_FIL_DELT_ExeResult_EventArgs>(this.Runner_FIL_DELT_ExeResult_DataRecieved);

            // UIO, LORA and MODEL appear earlier here than in Runner_Register. Each removal is
            // independent.
            kernelcore.kernel_UIO_GETSET_EventArgs -= new EventHandler<KernelCore.Kernel_UIO_GETSET_EventArgs>(this.Runner_UIO_GETSET_DataRecieved);
            kernelcore.kernel_LORA_GETSET_EventArgs -= new EventHandler<KernelCore.Kernel_LORA_GETSET_EventArgs>(this.Runner_LORA_GETSET_DataRecieved);
            kernelcore.kernel_MODEL_GET_EventArgs -= new EventHandler<KernelCore.Kernel_MODEL_GET_EventArgs>(this.Runner_MODEL_GET_DataRecieved);

            kernelcore.kernel_NET_IO_EventArgs -= new EventHandler<KernelCore.Kernel_NET_IO_EventArgs>(this.Runner_NET_IO_DataRecieved);
            kernelcore.kernel_NET_4GINF_EventArgs -= new EventHandler<KernelCore.Kernel_NET_4GINF_EventArgs>(this.Runner_NET_4GINF_DataRecieved);
            kernelcore.kernel_NET_4GREG_EventArgs -= new EventHandler<KernelCore.Kernel_NET_4GREG_EventArgs>(this.Runner_NET_4GREG_DataRecieved);
            kernelcore.kernel_NET_4GINF_GetResult_EventArgs -= new EventHandler<KernelCore.Kernel_NET_4GINF_GetResult_EventArgs>(this.Runner_NET_4GINF_GetResult_DataRecieved);
            kernelcore.kernel_NET_4GREG_ExeResult_EventArgs -= new EventHandler<KernelCore.Kernel_NET_4GREG_ExeResult_EventArgs>(this.Runner_NET_4GREG_ExeResult_DataRecieved);
            kernelcore.kernel_NET_PWR_ExeResult_EventArgs -= new EventHandler<KernelCore.Kernel_NET_PWR_ExeResult_EventArgs>(this.Runner_NET_PWR_ExeResult_DataRecieved);

            // Removing these data handlers means the query flags stop changing, so any RUN_Get
            // loop still running can only time out.
            kernelcore.kernel_CFG_RTKADV_EventArgs -= new EventHandler<KernelCore.Kernel_CFG_RTKADV_EventArgs>(this.Runner_CFG_RTKADV_DataRecieved);
            kernelcore.kernel_CFG_RTKIO_EventArgs -= new EventHandler<KernelCore.Kernel_CFG_RTKIO_EventArgs>(this.Runner_CFG_RTKIO_DataRecieved);
            kernelcore.kernel_CFG_ROL_EventArgs -= new EventHandler<KernelCore.Kernel_CFG_ROL_EventArgs>(this.Runner_CFG_ROL_DataRecieved);
            kernelcore.kernel_CFG_RTKPOST_EventArgs -= new EventHandler<KernelCore.Kernel_CFG_RTKPOST_EventArgs>(this.Runner_CFG_RTKPOST_DataRecieved);
            kernelcore.kernel_CFG_CFGSVR_EventArgs -= new EventHandler<KernelCore.Kernel_CFG_CFGSVR_EventArgs>(this.Runner_CFG_CFGSVR_DataRecieved);

            kernelcore.kernel_CFG_PWR_ExeResult_EventArgs -= new EventHandler<KernelCore.Kernel_CFG_PWR_ExeResult_EventArgs>(this.Runner_CFG_PWR_ExeResult_DataRecieved);
            kernelcore.kernel_CFG_RTKADV_ExeResult_EventArgs -= new EventHandler<KernelCore.Kernel_CFG_RTKADV_ExeResult_EventArgs>(this.Runner_CFG_RTKADV_ExeResult_DataRecieved);
            kernelcore.kernel_CFG_RTKIO_ExeResult_EventArgs -= new EventHandler<KernelCore.Kernel_CFG_RTKIO_ExeResult_EventArgs>(this.Runner_CFG_RTKIO_ExeResult_DataRecieved);
            kernelcore.kernel_CFG_ROL_ExeResult_EventArgs -= new EventHandler<KernelCore.Kernel_CFG_ROL_ExeResult_EventArgs>(this.Runner_CFG_ROL_ExeResult_DataRecieved);
            kernelcore.kernel_CFG_DFT_ExeResult_EventArgs -= new EventHandler<KernelCore.Kernel_CFG_DFT_ExeResult_EventArgs>(this.Runner_CFG_DFT_ExeResult_DataRecieved);
            kernelcore.kernel_CFG_RTKPOST_ExeResult_EventArgs -= new EventHandler<KernelCore.Kernel_CFG_RTKPOST_ExeResult_EventArgs>(this.Runner_CFG_RTKPOST_ExeResult_DataRecieved);
            kernelcore.kernel_CFG_CFGSVR_ExeResult_EventArgs -= new EventHandler<KernelCore.Kernel_CFG_CFGSVR_ExeResult_EventArgs>(this.Runner_CFG_CFGSVR_ExeResult_DataRecieved);

            kernelcore.kernel_MGA_INI_POS_LLH_EventArgs -= new EventHandler<KernelCore.Kernel_MGA_INI_POS_LLH_EventArgs>(this.Runner_MGA_INI_POS_LLH_DataRecieved);
            kernelcore.kernel_MGA_INI_POSHR_LLH_EventArgs -= new EventHandler<KernelCore.Kernel_MGA_INI_POSHR_LLH_EventArgs>(this.Runner_MGA_INI_POSHR_LLH_DataRecieved);

            kernelcore.kernel_MGA_ACK_EventArgs -= new EventHandler<KernelCore.Kernel_MGA_ACK_EventArgs>(this.Runner_MGA_ACK_DataRecieved);
            // The last removal matches the last handler Runner_Register adds.
            kernelcore.kernel_CommandLine_EventArgs -= new EventHandler<KernelCore.Kernel_CommandLine_EventArgs>(this.Runner_CommandLine_DataRecieved);
        }


        /// <summary>
        /// 連線使用者所輸入的 Com Port
        /// </summary>
        public bool Connect(String strComPortName)
        {
            // The name is stored before the empty check, so even an empty name replaces the
            // previously recorded port.
            DataHandlerSpace.DataStructure.Instance.moduleInfo.strComPortName = strComPortName; // 欲連線的 COM 端號名稱

            // Port Name 要 OK 才進行 connect 的動作，不 OK 則跳過
            if (strComPortName != "")
            {
                // The kernel call takes no argument, so the port name must already be in
                // moduleInfo, as written above.
                kernelcore.Connect();
                // Handlers are registered whether or not the kernel managed to open the port.
                // Disconnect removes them in either case.
                Boolean bPeriodicMessageOnly = false;
                // Every successful Connect registers all handlers, so it must be paired with
                // Disconnect.
                this.Runner_Register(bPeriodicMessageOnly);
            }
            else
            {
                // An empty name records "not connected" without calling the kernel or registering
                // handlers.
                DataHandlerSpace.DataStructure.Instance.moduleInfo.bConnected = false;
            }

            // Reports the state the kernel recorded, not the result of this call.
            return DataHandlerSpace.DataStructure.Instance.moduleInfo.bConnected;
        }

        /// <summary>
        /// 端掉使用者所輸入的 Com Port
        /// </summary>
        public bool Disconnect()
        {
            // Uses the full set, matching the registration that Connect performs.
            Boolean bPeriodicMessageOnly = false;
            // Handlers are detached before the port closes, so no late event reaches the UI.
            this.Runner_Unregister(bPeriodicMessageOnly);
            // The kernel is closed after the handlers are detached.
            kernelcore.Disconnect();

            return DataHandlerSpace.DataStructure.Instance.moduleInfo.bConnected;   // 檢查連線狀態
        }



        /// <summary>
        /// 取得 Module ID
        /// </summary>
        public string GetModuleID()
        {
            // Returns the stored module id string as it is. Nothing is sent to the module.
            return DataHandlerSpace.DataStructure.Instance.moduleInfo.MoudleID;
        }


        /// <summary>
        /// 讓 Module 進入 Power On 狀態
        /// </summary>
        public bool RUN_CFG_PWR_PowerOn()
        {
            // 定義想詢問的參數
            string strState = "52554E20";   // PowerOn
            // 指令

            DataHandlerSpace.DataStructure.Instance.Payload_Command.Payload_CFG_PWR.version.Value = "1"; int nPayloadLength = 8;
            // The version field is set on the same line as nPayloadLength above.
            DataHandlerSpace.DataStructure.Instance.Payload_Command.Payload_CFG_PWR.state.Value = strState;

            // 執行指令
            kernelcore.KERNEL_CFG_PWR(nPayloadLength);
            // 宣告指令解析完成
            DataHandlerSpace.DataStructure.Instance.commandDataStructure.bParserFinished = true;
            // Returns true once the frame is handed to the kernel. The module's answer comes later
            // through Runner_CFG_PWR_ExeResult_DataRecieved.
            return true;
        }

        /// <summary>
        /// 讓 Module 進入 Power Off 狀態
        /// </summary>
        public bool RUN_CFG_PWR_PowerOff()
        {
            // 定義想詢問的參數
            string strState = "53544F50";   // Off
            // This path does not set the version field and relies on a value written earlier, such
            // as by the power-on path.
            DataHandlerSpace.DataStructure.Instance.Payload_Command.Payload_CFG_PWR.state.Value = strState;

            // 指令
            int nPayloadLength = 8;

            // 執行指令
            kernelcore.KERNEL_CFG_PWR(nPayloadLength);
            // 宣告指令解析完成
            DataHandlerSpace.DataStructure.Instance.commandDataStructure.bParserFinished = true;
            // Returns true after sending. The result event reports the module's answer.
            return true;
        }

        /// <summary>
        /// 讓 Module 執行恢復預設參數功能
        /// </summary>
        public bool RUN_CFG_DFT(string strType)
        {
            // Version is set on every call, so this path does not rely on earlier writes for it.
            DataHandlerSpace.DataStructure.Instance.Payload_Command.Payload_CFG_DFT.version.Value = "1";

            // An unrecognised type string leaves the previous type value in place.
            if (strType == "Rover")
            {
                DataHandlerSpace.DataStructure.Instance.Payload_Command.Payload_CFG_DFT.type.Value = "0";
            }
            else if (strType == "Sensor")
            {
                DataHandlerSpace.DataStructure.Instance.Payload_Command.Payload_CFG_DFT.type.Value = "2";
            }
            else if (strType == "ALVOZO")
            {
                // Only the three listed names change type. The magic value below is written for
                // every name.
                DataHandlerSpace.DataStructure.Instance.Payload_Command.Payload_CFG_DFT.type.Value = "254";
            }

            // 驗證用密碼
            DataHandlerSpace.DataStructure.Instance.Payload_Command.Payload_CFG_DFT.magic.Value = "48879";

            // 指令
            int nPayloadLength = 4;       
                                              
            // 執行指令
            kernelcore.KERNEL_CFG_DFT(nPayloadLength);
            // 宣告指令解析完成
            DataHandlerSpace.DataStructure.Instance.commandDataStructure.bParserFinished = true;

            // Returns true whether or not strType matched one of the three names.
            return true;
        }

        /// <summary>
        /// 將要查詢的東西下達給 Module，注意：不讀取值
        /// </summary>
        public bool RUN_CFG_PWR_Get_All_Status(Data_CFG_PWR data)
        {
            // 指令
            int nPayloadLength = 0;

            // 執行指令
            kernelcore.KERNEL_CFG_PWR(nPayloadLength);

            // 宣告指令解析完成
            DataHandlerSpace.DataStructure.Instance.commandDataStructure.bParserFinished = true;

            // 回傳值
            data.CommandName = System.Reflection.MethodBase.GetCurrentMethod().Name;
            // Filled as soon as the request is sent, so the caller sees the payload as it stood
            // before the reply.
            data.payloadData = DataHandlerSpace.DataStructure.Instance.Payload_Command.Payload_CFG_PWR;

            // data.CommandName is the reflected method name, "RUN_CFG_PWR_Get_All_Status". Because
            // payloadData is the shared payload, data.bRunning read later reflects the state held
            // at that later time.
            return true;
        }

        /// <summary>
        /// 將要查詢的東西下達給 Module，注意：不讀取值
        /// </summary>
        public bool RUN_CFG_RTKADV_Get_All_Status()
        {
            // 指令
            int nPayloadLength = 0;

            // 執行指令
            kernelcore.KERNEL_CFG_RTKADV(nPayloadLength);

            // Returns before any reply. RUN_Get_PeriodicMessage adds the wait on
            // m_QueryStatus_CFG_RTKADV around this call.
            return true;
        }

        /// <summary>
        /// 將要查詢的東西下達給 Module，注意：不讀取值
        /// </summary>
        public bool RUN_CFG_RTKIO_Get_All_Status()
        {
            // 指令
            int nPayloadLength = 0;

            // 執行指令
            kernelcore.KERNEL_CFG_RTKIO(nPayloadLength);

            // Returns before any reply. No query flag exists for RTKIO.
            return true;
        }

        /// <summary>
        /// 將要查詢的東西下達給 Module，注意：不讀取值
        /// </summary>
        public bool RUN_CFG_RTKPOST_Get_All_Status(int nServerIndex)
        {
            // 指令
            int nPayloadLength = 0;     // Index 0 ~ 1

            // Index 0 selects the first server and 1 the second. Any other value sends whatever
            // strPayload already holds.
            switch(nServerIndex)
            {
                // Index 0 stores "0000" in strPayload before the request is built.
                case 0:
                    DataHandlerSpace.DataStructure.Instance.Payload_Command.Payload_CFG_RTKPOST.strPayload = "0000";   break;
                // Example: index 1 stores "0001". A later call with index 2 leaves "0001" in
                // place.
                case 1:
                    DataHandlerSpace.DataStructure.Instance.Payload_Command.Payload_CFG_RTKPOST.strPayload = "0001";   break;
            }

            // 執行指令
            kernelcore.KERNEL_CFG_RTKPOST(nPayloadLength);

            // Returns before the reply. RUN_Get_CFG_RTKPOST adds the polling.
            return true;
        }

        /// <summary>
        /// 將要查詢的東西下達給 Module，注意：不讀取值
        /// </summary>
        public bool RUN_CFG_ROL_Get_All_Status()
        {
            // 指令
            int nPayloadLength = 0;

            // 執行指令
            kernelcore.KERNEL_CFG_ROL(nPayloadLength);

            // Same request as RUN_CFG_ROL. Both send an empty CFG_ROL frame.
            return true;
        }

        /// <summary>
        /// 將要查詢的東西下達給 Module，注意：不讀取值
        /// </summary>
        public bool RUN_CFG_CFGSVR_Get_All_Status()
        {
            // 指令
            int nPayloadLength = 0;

            // 執行指令
            kernelcore.KERNEL_CFG_CFGSVR(nPayloadLength);

            // Returns before the reply, which latches m_QueryStatus_CFG_CFGSVR.
            return true;
        }

        /// <summary>
        /// 將 CFG_RTKADV 下達給 Rover RTK Mode
        /// </summary>
        public bool RUN_SetData_CFG_RTKADV_RTKOnly(
            string strRoverInputFormat,
            string strBaseInputFormat,
            string strRoverSnrMask,
            string strBaseSnrMask,
            string strMovingBaseContraintEnable,
            string strSendGGAEnable,
            string strFixMode,
            string strMinElev,
            string strBaseline,
            string strBaseSig,
            string strDgnssMode,
            string strMinCNo,
            string strUpdate
            )
        {
            #region 將欲寫入的參數設定到結構

            // This method writes only the RTK fields. The periodic-message fields keep their last
            // values and go out in the same 28-byte frame.
            DataHandlerSpace.DataStructure.Instance.Payload_Command.Payload_CFG_RTKADV.version.Value = "1";
            // update is taken from the caller with the other RTK settings.
            DataHandlerSpace.DataStructure.Instance.Payload_Command.Payload_CFG_RTKADV.update.Value = strUpdate;
            DataHandlerSpace.DataStructure.Instance.Payload_Command.Payload_CFG_RTKADV.snrrover.Value = strRoverSnrMask;
            DataHandlerSpace.DataStructure.Instance.Payload_Command.Payload_CFG_RTKADV.snrbase.Value = strBaseSnrMask;
            // mvbscs and sendgga are set here. The queued Run_CFG_RTKADV takes no values for them.
            DataHandlerSpace.DataStructure.Instance.Payload_Command.Payload_CFG_RTKADV.mvbscs.Value = strMovingBaseContraintEnable;
            DataHandlerSpace.DataStructure.Instance.Payload_Command.Payload_CFG_RTKADV.sendgga.Value = strSendGGAEnable;
            DataHandlerSpace.DataStructure.Instance.Payload_Command.Payload_CFG_RTKADV.inrfmt.Value = strRoverInputFormat;
            DataHandlerSpace.DataStructure.Instance.Payload_Command.Payload_CFG_RTKADV.inbfmt.Value = strBaseInputFormat;
            DataHandlerSpace.DataStructure.Instance.Payload_Command.Payload_CFG_RTKADV.dgnessMode.Value = strDgnssMode;
            DataHandlerSpace.DataStructure.Instance.Payload_Command.Payload_CFG_RTKADV.minCNO.Value = strMinCNo;
            // fixMode, minElev, baselen and basesig are stored as given, with no range check here.
            DataHandlerSpace.DataStructure.Instance.Payload_Command.Payload_CFG_RTKADV.fixMode.Value = strFixMode;
            DataHandlerSpace.DataStructure.Instance.Payload_Command.Payload_CFG_RTKADV.minElev.Value = strMinElev;
            DataHandlerSpace.DataStructure.Instance.Payload_Command.Payload_CFG_RTKADV.baselen.Value = strBaseline;
            // The last RTK field. The periodic fields of the frame are not written by this method.
            DataHandlerSpace.DataStructure.Instance.Payload_Command.Payload_CFG_RTKADV.basesig.Value = strBaseSig;

            #endregion

            // 指令
            int nPayloadLength = 28;

            // 編譯指令
            kernelcore.KERNEL_CFG_RTKADV(nPayloadLength);
            // 宣告指令解析完成
            DataHandlerSpace.DataStructure.Instance.commandDataStructure.bParserFinished = true;

            // Read immediately after sending, this is normally the value left from before the
            // reply. The method always returns true.
            bool bExecuteSucceed = DataHandlerSpace.DataStructure.Instance.Payload_Command.Payload_CFG_RTKADV.ExecuteSucceed;

            return true;
        }

        /// <summary>
        /// 將 CFG_RTKADV 下達給 GNSS Periodic Report，GUI需要檢查返回訊息是否正確
        /// </summary>
        public bool RUN_SetData_CFG_RTKADV_PeriodicMessage(
            string strPM_NMEA_GGA,
            string strPM_NMEA_RMC,
            string strPM_NMEA_GSA,
            string strPM_NMEA_GSV,
            string strPM_NMEA_PMB,
            string strPM_NAV_SOL,
            string strPM_NAV_STATUS,
            string strPM_NAV_VELNED,
            string strPM_NAV_PVT,
            string strPM_NAV_PVTHR,
            string strPM_NAV_SATR,
            string strPM_NAV_SATB,
            string strAutocycle
            )
        {
            #region 將欲寫入的參數設定到結構

            // The null checks below stop a frame from being built while the RTK fields of the
            // shared payload are still unset.
            DataHandlerSpace.DataStructure.Instance.Payload_Command.Payload_CFG_RTKADV.version.Value = "1";

            // 需要繼續寫入其他有設定的參數，確保不至於寫到空值
            if (DataHandlerSpace.DataStructure.Instance.Payload_Command.Payload_CFG_RTKADV.snrrover == null)
                return false;
            if (DataHandlerSpace.DataStructure.Instance.Payload_Command.Payload_CFG_RTKADV.snrbase == null)
                return false;
            if (DataHandlerSpace.DataStructure.Instance.Payload_Command.Payload_CFG_RTKADV.inrfmt == null)
                return false;
            if (DataHandlerSpace.DataStructure.Instance.Payload_Command.Payload_CFG_RTKADV.inbfmt == null)
                return false;
            if (DataHandlerSpace.DataStructure.Instance.Payload_Command.Payload_CFG_RTKADV.dgnessMode == null)
                return false;
            if (DataHandlerSpace.DataStructure.Instance.Payload_Command.Payload_CFG_RTKADV.minCNO == null)
                return false;
            if (DataHandlerSpace.DataStructure.Instance.Payload_Command.Payload_CFG_RTKADV.fixMode == null)
                return false;
            if (DataHandlerSpace.DataStructure.Instance.Payload_Command.Payload_CFG_RTKADV.minElev == null)
                return false;
            if (DataHandlerSpace.DataStructure.Instance.Payload_Command.Payload_CFG_RTKADV.baselen == null)
                return false;
            // For instance, if snrrover is null, the method returns false before writing any
            // periodic field or sending a frame.
            if (DataHandlerSpace.DataStructure.Instance.Payload_Command.Payload_CFG_RTKADV.basesig == null)
                return false;

            // The periodic fields are written only after all the RTK fields are confirmed present.
            DataHandlerSpace.DataStructure.Instance.Payload_Command.Payload_CFG_RTKADV.NMEA_GGA.Value = strPM_NMEA_GGA;
            DataHandlerSpace.DataStructure.Instance.Payload_Command.Payload_CFG_RTKADV.NMEA_RMC.Value = strPM_NMEA_RMC;
            DataHandlerSpace.DataStructure.Instance.Payload_Command.Payload_CFG_RTKADV.NMEA_GSA.Value = strPM_NMEA_GSA;
            DataHandlerSpace.DataStructure.Instance.Payload_Command.Payload_CFG_RTKADV.NMEA_GSV.Value = strPM_NMEA_GSV;
            DataHandlerSpace.DataStructure.Instance.Payload_Command.Payload_CFG_RTKADV.NMEA_PMB.Value = strPM_NMEA_PMB;
            DataHandlerSpace.DataStructure.Instance.Payload_Command.Payload_CFG_RTKADV.NAV_SOL.Value = strPM_NAV_SOL;
            DataHandlerSpace.DataStructure.Instance.Payload_Command.Payload_CFG_RTKADV.NAV_STATUS.Value = strPM_NAV_STATUS;
            DataHandlerSpace.DataStructure.Instance.Payload_Command.Payload_CFG_RTKADV.NAV_VELNED.Value = strPM_NAV_VELNED;
            DataHandlerSpace.DataStructure.Instance.Payload_Command.Payload_CFG_RTKADV.NAV_PVT.Value = strPM_NAV_PVT;
            DataHandlerSpace.DataStructure.Instance.Payload_Command.Payload_CFG_RTKADV.NAV_PVTHR.Value = strPM_NAV_PVTHR;
            DataHandlerSpace.DataStructure.Instance.Payload_Command.Payload_CFG_RTKADV.NAV_SATR.Value = strPM_NAV_SATR;
            DataHandlerSpace.DataStructure.Instance.Payload_Command.Payload_CFG_RTKADV.NAV_SATB.Value = strPM_NAV_SATB;
            // The final periodic field. The full frame, RTK part included, is built only after
            // this point.
            DataHandlerSpace.DataStructure.Instance.Payload_Command.Payload_CFG_RTKADV.autocycle.Value = strAutocycle;

            #endregion

            // 指令
            int nPayloadLength = 28;       // Configuration RTK Advanced

            // 編譯指令
            kernelcore.KERNEL_CFG_RTKADV(nPayloadLength);
            // 宣告指令解析完成
            DataHandlerSpace.DataStructure.Instance.commandDataStructure.bParserFinished = true;

            bool bExecuteSucceed = DataHandlerSpace.DataStructure.Instance.Payload_Command.Payload_CFG_RTKADV.ExecuteSucceed;

            // Returns true after sending. A false return happens only when one of the required RTK
            // fields was null.
            return true;
        }

        /// <summary>
        /// 將 CFG_RTKIO 下達給 Rover
        /// </summary>
        public bool RUN_SetData_CFG_RTKIO(
            string strInputBaseType,
            string strOutputBaseType,
            string strSollog,
            string strRaw1log,
            string strRaw2log,
            string strLogFunc,
            string strPosopt,
            string strNtrip_Address, 
            string strNtrip_Port,
            string strNtrip_MountPoint,
            string strNtrip_UserName,
            string strNtrip_Password)
        {
            #region 將欲寫入的參數設定到結構

            // The direct path writes inbtype, otbtype and the log fields, while the Run_CFG_RTKIO
            // command writes iotype and logpath instead.
            DataHandlerSpace.DataStructure.Instance.Payload_Command.Payload_CFG_RTKIO.inbtype.Value = strInputBaseType;
            // otbtype and the three log flags go into the same frame as the NTRIP fields.
            DataHandlerSpace.DataStructure.Instance.Payload_Command.Payload_CFG_RTKIO.otbtype.Value = strOutputBaseType;
            DataHandlerSpace.DataStructure.Instance.Payload_Command.Payload_CFG_RTKIO.sollog.Value = strSollog;
            DataHandlerSpace.DataStructure.Instance.Payload_Command.Payload_CFG_RTKIO.raw1log.Value = strRaw1log;
            DataHandlerSpace.DataStructure.Instance.Payload_Command.Payload_CFG_RTKIO.raw2log.Value = strRaw2log;
            DataHandlerSpace.DataStructure.Instance.Payload_Command.Payload_CFG_RTKIO.logfunc.Value = strLogFunc;
            DataHandlerSpace.DataStructure.Instance.Payload_Command.Payload_CFG_RTKIO.posopt.Value = strPosopt;
            // Port is written before address here. The order does not matter because the kernel
            // call comes after all the fields are set.
            DataHandlerSpace.DataStructure.Instance.Payload_Command.Payload_CFG_RTKIO.port.Value = strNtrip_Port;
            DataHandlerSpace.DataStructure.Instance.Payload_Command.Payload_CFG_RTKIO.address.Value = strNtrip_Address;
            DataHandlerSpace.DataStructure.Instance.Payload_Command.Payload_CFG_RTKIO.mptr.Value = strNtrip_MountPoint;
            DataHandlerSpace.DataStructure.Instance.Payload_Command.Payload_CFG_RTKIO.user.Value = strNtrip_UserName;
            // All twelve values are stored as given. The only check available is
            // SYNTAX_Check_CFG_RTKIO_Posopt, which the caller runs.
            DataHandlerSpace.DataStructure.Instance.Payload_Command.Payload_CFG_RTKIO.pswd.Value = strNtrip_Password;

            #endregion

            // 指令
            int nPayloadLength = 108;

            // 編譯指令
            kernelcore.KERNEL_CFG_RTKIO(nPayloadLength);
            // 宣告指令解析完成
            DataHandlerSpace.DataStructure.Instance.commandDataStructure.bParserFinished = true;

            // Returns true after sending. RTKIO results arrive through the RTKIO result event.
            return true;
        }

        /// <summary>
        /// 將 CFG_RTKPOST 下達給 Rover
        /// </summary>
        public bool RUN_SetData_CFG_RTKPOST(
            string strNtrip_Index,
            string strNtrip_Address,
            string strNtrip_Port,
            string strNtrip_MountPoint,
            string strNtrip_UserName,
            string strNtrip_Password)
        {
            #region 將欲寫入的參數設定到結構

            // Only this path sets the server index. The queued Run_CFG_RTKPOST reuses the last
            // index written.
            DataHandlerSpace.DataStructure.Instance.Payload_Command.Payload_CFG_RTKPOST.index.Value = strNtrip_Index;
            // Index, port, address, mount point, user and password are all written before the one
            // send below.
            DataHandlerSpace.DataStructure.Instance.Payload_Command.Payload_CFG_RTKPOST.port.Value = strNtrip_Port;
            DataHandlerSpace.DataStructure.Instance.Payload_Command.Payload_CFG_RTKPOST.address.Value = strNtrip_Address;
            DataHandlerSpace.DataStructure.Instance.Payload_Command.Payload_CFG_RTKPOST.mptr.Value = strNtrip_MountPoint;
            DataHandlerSpace.DataStructure.Instance.Payload_Command.Payload_CFG_RTKPOST.user.Value = strNtrip_UserName;
            DataHandlerSpace.DataStructure.Instance.Payload_Command.Payload_CFG_RTKPOST.pswd.Value = strNtrip_Password;

            #endregion

            // 指令
            int nPayloadLength = 104;

            // 編譯指令
            kernelcore.KERNEL_CFG_RTKPOST(nPayloadLength);
            // 宣告指令解析完成
            DataHandlerSpace.DataStructure.Instance.commandDataStructure.bParserFinished = true;
            // Returns true after sending. A follow-up RUN_Get_CFG_RTKPOST with the same index can
            // confirm the new values.
            return true;
        }

        /// <summary>
        /// 讓 Module 執行 Role 功能
        /// </summary>
        public bool RUN_SetData_CFG_ROL(
                                        string strRole)
        {
            #region 將欲寫入的參數設定到結構

            // Version is fixed at "1" for every ROL set.
            DataHandlerSpace.DataStructure.Instance.Payload_Command.Payload_CFG_ROL.version.Value = "1";
            // The role string is stored unchecked.
            DataHandlerSpace.DataStructure.Instance.Payload_Command.Payload_CFG_ROL.role.Value = strRole;

            #endregion

            // 指令
            int nPayloadLength = 4;       // Configuration CFG_ROL

            // 執行指令
            kernelcore.KERNEL_CFG_ROL(nPayloadLength);
            // 宣告指令解析完成
            DataHandlerSpace.DataStructure.Instance.commandDataStructure.bParserFinished = true;
            // Returns true after sending. The result arrives through the ROL result event.
            return true;
        }

        /// <summary>
        /// 讓 Module 執行 CFGSVR 功能
        /// </summary>
        public bool RUN_SetData_CFG_CFGSVR(string strIpAddress)
        {
            #region 將欲寫入的參數設定到結構

            // The address string is stored as given and sent with the fixed length below.
            DataHandlerSpace.DataStructure.Instance.Payload_Command.Payload_CFG_CFGSVR.addr.Value = strIpAddress;

            #endregion

            // 指令
            int nPayloadLength = 8;       // Configuration CFG_CFGSVR

            // 執行指令
            kernelcore.KERNEL_CFG_CFGSVR(nPayloadLength);
            // 宣告指令解析完成
            DataHandlerSpace.DataStructure.Instance.commandDataStructure.bParserFinished = true;
            // Returns true after sending. Runner_CFG_CFGSVR_ExeResult_DataRecieved latches the
            // outcome.
            return true;
        }

        /// <summary>
        /// 將要查詢的東西下達給 Module，注意：不讀取值
        /// </summary>
        public bool RUN_GetData_MGA_INI_POS_LLH()
        {
            // 指令
            int nPayloadLength = 0;

            // 執行指令
            kernelcore.KERNEL_MGA_INI_POS_LLH(nPayloadLength);

            // An empty query. RUN_MGA_INI_POS_LLH sends the same request.
            return true;
        }

        /// <summary>
        /// 讓 Module 執行 MGA_INI_POS_LLH 功能，GGA_UpdateHandler 只負責發出 Command，不更改 Feedback。
        /// 所以此 Command 須根據 Module 回傳的 Command 結果再進行修改 Feedback 以令 UpdateHandler 執行。
        /// </summary>
        public bool RUN_SetData_MGA_INI_POS_LLH(
                                        string lat,
                                        string lon,
                                        string alt)
        {
            #region 將欲寫入的參數設定到結構

            // Latitude, longitude and altitude are stored as the caller formatted them. The
            // SYNTAX_Check methods are separate.
            DataHandlerSpace.DataStructure.Instance.Payload_Command.Payload_MGA_INI_POS_LLH.lat.Value = lat;
            DataHandlerSpace.DataStructure.Instance.Payload_Command.Payload_MGA_INI_POS_LLH.lon.Value = lon;
            DataHandlerSpace.DataStructure.Instance.Payload_Command.Payload_MGA_INI_POS_LLH.alt.Value = alt;

            #endregion

            // 指令
            int nPayloadLength = 20;       // Configuration MGA_INI_POS_LLH

            // 編譯指令
            kernelcore.KERNEL_MGA_INI_POS_LLH(nPayloadLength);
            // 宣告指令解析完成
            DataHandlerSpace.DataStructure.Instance.commandDataStructure.bParserFinished = true;
            // The outcome returns as an MGA_ACK, which Runner_MGA_ACK_DataRecieved routes to the
            // POS_LLH result event.
            return true;
        }


        /// <summary>
        /// 將要查詢的東西下達給 Module，注意：不讀取值
        /// </summary>
        public bool RUN_GetData_MGA_INI_POSHR_LLH()
        {
            // 指令
            int nPayloadLength = 0;

            // 執行指令
            kernelcore.KERNEL_MGA_INI_POSHR_LLH(nPayloadLength);

            // Empty query for the POSHR position. The data reply arrives through
            // Runner_MGA_INI_POSHR_LLH_DataRecieved.
            return true;
        }

        /// <summary>
        /// Writes latitude, longitude and altitude into the POSHR payload and sends them. The ack
        /// comes back as the POSHR result event, decided by infoCode.
        /// </summary>
        public bool RUN_SetData_MGA_INI_POSHR_LLH(
                                        string lat,
                                        string lon,
                                        string alt)
        {
            #region 將欲寫入的參數設定到結構

            DataHandlerSpace.DataStructure.Instance.Payload_Command.Payload_MGA_INI_POSHR_LLH.lat.Value = lat;
            DataHandlerSpace.DataStructure.Instance.Payload_Command.Payload_MGA_INI_POSHR_LLH.lon.Value = lon;
            DataHandlerSpace.DataStructure.Instance.Payload_Command.Payload_MGA_INI_POSHR_LLH.alt.Value = alt;

            #endregion

            // 指令
            int nPayloadLength = 32;

            // 編譯指令
            kernelcore.KERNEL_MGA_INI_POSHR_LLH(nPayloadLength);
            // 宣告指令解析完成
            DataHandlerSpace.DataStructure.Instance.commandDataStructure.bParserFinished = true;
            // Returns true after sending. The ack handler decides the reported result.
            return true;
        }
        /// <summary>
        /// 將要查詢的東西下達給 Module，注意：不讀取值
        /// </summary>
        public bool RUN_GetData_MGA_INI_TIME_UTC(Data_MGA_INI_TIME_UTC data)
        {
            // 指令
            int nPayloadLength = 0;

            // 執行指令
            kernelcore.KERNEL_MGA_INI_TIME_UTC(nPayloadLength);

            // CommandName is the reflected name of this method, "RUN_GetData_MGA_INI_TIME_UTC".
            data.CommandName = System.Reflection.MethodBase.GetCurrentMethod().Name;
            // Filled right after the request is sent, so until the reply is parsed the referenced
            // payload still holds its earlier values.
            data.payloadData = DataHandlerSpace.DataStructure.Instance.Payload_Command.Payload_MGA_INI_TIME_UTC;
            // 宣告指令解析完成
            DataHandlerSpace.DataStructure.Instance.commandDataStructure.bParserFinished = true;

            // Returns true after sending. No Runner handler is registered for a TIME_UTC reply.
            return true;
        }

        /// <summary>
        /// Writes the six UTC fields as given. The SYNTAX_Check_MGA_INI_TIME_UTC methods check each
        /// field's range separately.
        /// </summary>
        public bool RUN_SetData_MGA_INI_TIME_UTC(
                                        string strYear,
                                        string strMonth,
                                        string strDay,
                                        string strHour,
                                        string strMinute,
                                        string strSecond)
        {
            #region 將欲寫入的參數設定到結構

            DataHandlerSpace.DataStructure.Instance.Payload_Command.Payload_MGA_INI_TIME_UTC.year.Value = strYear;
            DataHandlerSpace.DataStructure.Instance.Payload_Command.Payload_MGA_INI_TIME_UTC.month.Value = strMonth;
            DataHandlerSpace.DataStructure.Instance.Payload_Command.Payload_MGA_INI_TIME_UTC.day.Value = strDay;
            DataHandlerSpace.DataStructure.Instance.Payload_Command.Payload_MGA_INI_TIME_UTC.hour.Value = strHour;
            DataHandlerSpace.DataStructure.Instance.Payload_Command.Payload_MGA_INI_TIME_UTC.minute.Value = strMinute;
            DataHandlerSpace.DataStructure.Instance.Payload_Command.Payload_MGA_INI_TIME_UTC.second.Value = strSecond;

            #endregion

            // 指令
            int nPayloadLength = 24;

            // 編譯指令
            kernelcore.KERNEL_MGA_INI_TIME_UTC(nPayloadLength);
            // 宣告指令解析完成
            DataHandlerSpace.DataStructure.Instance.commandDataStructure.bParserFinished = true;

            // Returns true after sending, whatever the field values.
            return true;
        }

        /// <summary>
        /// 讓 Module 執行輸出模組版本訊息功能，執行緒會幫我們蓋在解析結構內，指令執行完就可以將值讀出來，讀出後上層再限制執行操作
        /// </summary>
        public bool RUN_MGA_ACK_GetVersion(Data_MON_VER data)
        {
            // 指令
            kernelcore.KERNEL_MON_VER();

            // The recorded name is this method's own, "RUN_MGA_ACK_GetVersion", even though the
            // request sent is MON_VER.
            data.CommandName = System.Reflection.MethodBase.GetCurrentMethod().Name;
            data.payloadData = DataHandlerSpace.DataStructure.Instance.Payload_Command.Payload_MON_VER;

            // 宣告指令解析完成
            DataHandlerSpace.DataStructure.Instance.commandDataStructure.bParserFinished = true;

            // Returns true at once. The wrapper's payload reflects the reply only after the kernel
            // has parsed it.
            return true;
        }

        /// <summary>
        /// 查詢 In/Out 通訊狀況
        /// </summary>
        public bool RUN_MON_IO()
        {
            // 指令
            kernelcore.KERNEL_MON_IO();

            // Sends MON_IO with no payload. The reply reaches Runner_MON_IO_DataRecieved.
            return true;
        }

        /// <summary>
        /// Sends a MON_VER request without filling a wrapper, unlike RUN_MGA_ACK_GetVersion.
        /// </summary>
        public bool RUN_MON_VER()
        {
            // 指令
            kernelcore.KERNEL_MON_VER();

            // The reply sets the payload's refresh flag, which GetData_MON_VER then consumes.
            return true;
        }

        /// <summary>
        /// Sends MON_SYSVER. The reply reaches Runner_MON_SYSVER_DataRecieved and
        /// GetData_MON_SYSVER.
        /// </summary>
        public bool RUN_MON_SYSVER()
        {
            // 執行緒
            kernelcore.KERNEL_MON_SYSVER();

            return true;
        }


        /// <summary>
        /// Sends SEC_UNIQID with a zero length and returns at once.
        /// </summary>
        public bool RUN_SEC_UNIQID()
        {
            kernelcore.KERNEL_SEC_UNIQID(0);
            return true;
        }

        /// <summary>
        /// Sends the same empty request as RUN_GetData_MGA_INI_POS_LLH.
        /// </summary>
        public bool RUN_MGA_INI_POS_LLH()
        {
            // 指令
            int nPayloadLength = 0;

            // 執行指令
            kernelcore.KERNEL_MGA_INI_POS_LLH(nPayloadLength);

            return true;
        }



        /// <summary>
        /// Sends NAV_BAS with no payload. RUN_Get_BasePosition calls this once per retry.
        /// </summary>
        public bool Runner_GetData_NAV_BAS()
        {
            // 執行指令
            kernelcore.KERNEL_NAV_BAS();

            return true;
        }

        /// <summary>
        /// Page numbers start at 1. The index sent is eight uppercase hex digits.
        /// </summary>
        public bool Runner_GetData_FIL_LIST(string strPageIndex)
        {
            // UI Page Index 1 carried first element in Group 0
            int PageIndex = 0;
            // A non-numeric page is rejected here, unlike AddCmd_Run_FIL_LIST.
            if (int.TryParse(strPageIndex, out PageIndex) == false)
            {
                // A rejected page sends nothing and leaves the payload unchanged.
                return false;
            }
            PageIndex--;

            // Page0 --> Group0, last-time could be Group ...
            string strIndex = PageIndex.ToString("X8");

            // Example: page "1" gives 0 and "00000000", page "16" gives 15 and "0000000F", and
            // page "0" gives -1 and "FFFFFFFF".
            DataStructure.Instance.Payload_Command.Payload_FIL_LIST.InitialSetting(strIndex);
            // Cleared before sending so a stale success cannot be mistaken for this listing's
            // result.
            DataStructure.Instance.Payload_Command.Payload_FIL_LIST.ExecuteSucceed = false;     // 初始化

            // 指令
            int nPayloadLength = 8;

            // 執行指令
            kernelcore.KERNEL_FIL_LIST(nPayloadLength);

            // Returns true after sending. GetData_FIL_LIST or the FIL_LIST event delivers the
            // entries.
            return true;
        }

        /// <summary>
        /// Sends FIL_DIRC with a zero length. No payload fields are set first.
        /// </summary>
        public bool Runner_GetData_FIL_DIRC()
        {
            // 執行指令
            kernelcore.KERNEL_FIL_DIRC(0);

            return true;
        }
        /// <summary>
        /// Deletes one named file. It clears the result flag, sets the count to "1" and the name,
        /// then sends with length 52.
        /// </summary>
        public bool Ruuner_SetData_FIL_DELT_Single(string strFileName)
        {
            #region 將欲寫入的參數設定到結構
            DataStructure.Instance.Payload_Command.Payload_FIL_DELT.ExecuteSucceed = false;     // 初始化

            // The count is written before the 52-byte frame so the name field is included.
            DataStructure.Instance.Payload_Command.Payload_FIL_DELT.num.Value = "1";
            // The file name is stored unchecked.
            DataStructure.Instance.Payload_Command.Payload_FIL_DELT.name.Value = strFileName;

            #endregion

            // 指令
            int nPayloadLength = 52; // 數目 + 檔名

            // 編譯指令
            kernelcore.KERNEL_FIL_DELT(nPayloadLength);
            
            // The outcome is reported by the FIL_DELT result event from its own flag.
            // GetData_FIL_DELT reads the payload flag cleared above.
            return true;
        }

        /// <summary>
        /// Deletes all files by sending only the count field, set to "0".
        /// </summary>
        public bool Ruuner_SetData_FIL_DELT_All()
        {
            #region 將欲寫入的參數設定到結構
            DataStructure.Instance.Payload_Command.Payload_FIL_DELT.ExecuteSucceed = false;     // 初始化

            // Only the count is sent in the 4-byte frame, so any leftover name is not transmitted.
            DataStructure.Instance.Payload_Command.Payload_FIL_DELT.num.Value = "0";

            #endregion

            // 指令
            int nPayloadLength = 4;  // 數目

            // 編譯指令
            kernelcore.KERNEL_FIL_DELT(nPayloadLength);
        
            // Returns true after sending. The result arrives through the FIL_DELT result event.
            return true;
        }


        /// <summary>
        /// Requests the current UIO settings with an empty frame.
        /// </summary>
        public bool Runner_GetData_UIO_GETSET()
        {
            // 執行指令
            kernelcore.KERNEL_UIO_GETSET(0);

            return true;
        }

        /// <summary>
        /// Writes pin index, direction and status, then sends with length 12.
        /// </summary>
        public bool RUN_SetData_UIO_GETSET(
                            string strPinName, 
                            string strDirection,
                            string strStatus)
        {
            #region 將欲寫入的參數設定到結構

            // strPinName is stored in the index field as given.
            DataHandlerSpace.DataStructure.Instance.Payload_Command.Payload_UIO_GETSET.index.Value = strPinName;
            DataHandlerSpace.DataStructure.Instance.Payload_Command.Payload_UIO_GETSET.direction.Value = strDirection;
            DataHandlerSpace.DataStructure.Instance.Payload_Command.Payload_UIO_GETSET.status.Value = strStatus;

            #endregion

            // 指令
            int nPayloadLength = 12;

            // 編譯指令
            kernelcore.KERNEL_UIO_GETSET(nPayloadLength);
            // 宣告指令解析完成
            DataHandlerSpace.DataStructure.Instance.commandDataStructure.bParserFinished = true;

            bool bExecuteSucceed = DataHandlerSpace.DataStructure.Instance.Payload_Command.Payload_UIO_GETSET.ExecuteSucceed;

            // Returns true after sending. GetData_UIO_GETSET reads the result flag later.
            return true;
        }

        /// <summary>
        /// InitialSetting runs before the kernel call, so whatever it stores for strDevice is in
        /// place when the request is built.
        /// </summary>
        public bool Runner_GetData_NET_IO(string strDevice)
        {
            // 初始化
            DataHandlerSpace.DataStructure.Instance.Payload_Command.Payload_NET_IO.InitialSetting( strDevice );
            // 執行指令
            kernelcore.KERNEL_NET_IO(0);

            return true;

        }

        /// <summary>
        /// The payload's InitialSetting runs before the empty request, in the same way as the
        /// NET_IO path.
        /// </summary>
        public bool Runner_GetData_NET_4GINF()
        {
            // 初始化
            DataHandlerSpace.DataStructure.Instance.Payload_Command.Payload_NET_4GINF.InitialSetting();

            // 執行指令
            kernelcore.KERNEL_NET_4GINF(0);

            return true;
        }

        /// <summary>
        /// Empty query. The set counterpart is RUN_SetData_NET_4GREG.
        /// </summary>
        public bool Runner_GetData_NET_4GREG()
        {
            // 執行指令
            kernelcore.KERNEL_NET_4GREG(0);

            return true;
        }

        /// <summary>
        /// 將 NET_4GREG 下達給模組
        /// </summary>
        public bool RUN_SetData_NET_4GREG(
            string str4G_PDPType,
            string str4G_AccName
            )
        {
            #region 將欲寫入的參數設定到結構
            DataHandlerSpace.DataStructure.Instance.Payload_Command.Payload_NET_4GREG.pdptype.Value = str4G_PDPType;
            DataHandlerSpace.DataStructure.Instance.Payload_Command.Payload_NET_4GREG.accname.Value = str4G_AccName;
            // Clearing the flag before sending means a later true value can only come from a write
            // made after this point.
            DataHandlerSpace.DataStructure.Instance.Payload_Command.Payload_NET_4GREG.ExecuteSucceed = false;
            #endregion

            // 指令
            int nPayloadLength = 36;

            // 編譯指令
            kernelcore.KERNEL_NET_4GREG(nPayloadLength);
            // 宣告指令解析完成
            DataHandlerSpace.DataStructure.Instance.commandDataStructure.bParserFinished = true;

            // Returns true after sending. The result arrives through the 4GREG result event.
            return true;
        }

        /// <summary>
        /// 將 NET_PWR 下達給模組
        /// </summary>
        public bool RUN_SetData_NET_PWR(
            bool bTurnOn_4G,
            bool bTurnOn_Ethernet
            )
        {
            #region 將欲寫入的參數設定到結構

            // Version is written on every call.
            DataHandlerSpace.DataStructure.Instance.Payload_Command.Payload_NET_PWR.version.Value = "1";
            // Ethernet takes precedence. The 4G flag is used only when Ethernet is off.
            if (bTurnOn_Ethernet)
            {
                DataHandlerSpace.DataStructure.Instance.Payload_Command.Payload_NET_PWR.state.Value = "54534F80";
            }
            else if (bTurnOn_4G == true)
            {
                // The 4G-on code is the same one RUN_CFG_PWR_PowerOn writes, and the off code
                // below is the same one RUN_CFG_PWR_PowerOff writes.
                DataHandlerSpace.DataStructure.Instance.Payload_Command.Payload_NET_PWR.state.Value = "52554E20";
            }
            else if (bTurnOn_4G == false)
            {
                // Taken when both Ethernet and 4G are off. Every combination of the two flags
                // therefore assigns a state.
                DataHandlerSpace.DataStructure.Instance.Payload_Command.Payload_NET_PWR.state.Value = "53544F50";
            }

            #endregion
            DataHandlerSpace.DataStructure.Instance.Payload_Command.Payload_NET_PWR.ExecuteSucceed = false;
            // 指令
            int nPayloadLength = 8;

            // 執行短時間內只會送一次，確保模組回應有結果
            if (DataHandlerSpace.DataStructure.Instance.Payload_Command.Payload_NET_PWR.ExecuteSucceed == false)
            {
                // 編譯指令
                this.kernelcore.KERNEL_NET_PWR(nPayloadLength);
            }
            // 宣告指令解析完成
            DataHandlerSpace.DataStructure.Instance.commandDataStructure.bParserFinished = true;

            // Returns true after the send. The NET_PWR result event reports the answer.
            return true;
        }

        /// <summary>
        /// Empty query for the current LORA_GETSET values.
        /// </summary>
        public bool Runner_GetData_LORA_GETSET()
        {
            // 執行指令
            kernelcore.KERNEL_LORA_GETSET(0);

            return true;
        }


        /// <summary>
        /// Writes four LORA_GETSET fields, including version, and sends with length 4.
        /// </summary>
        public bool RUN_SetData_LORA_GETSET(
                        string strVersion,
                        string strNetID,
                        string strTxPower,
                        string strChannel)
        {
            #region 將欲寫入的參數設定到結構

            // Unlike the CFG setters, version comes from the caller instead of being fixed here.
            DataHandlerSpace.DataStructure.Instance.Payload_Command.Payload_LORA_GETSET.version.Value = strVersion;
            DataHandlerSpace.DataStructure.Instance.Payload_Command.Payload_LORA_GETSET.netID.Value = strNetID;
            DataHandlerSpace.DataStructure.Instance.Payload_Command.Payload_LORA_GETSET.txpower.Value = strTxPower;
            DataHandlerSpace.DataStructure.Instance.Payload_Command.Payload_LORA_GETSET.channel.Value = strChannel;

            #endregion

            // 指令
            int nPayloadLength = 4;

            // 編譯指令
            kernelcore.KERNEL_LORA_GETSET(nPayloadLength);
            // 宣告指令解析完成
            DataHandlerSpace.DataStructure.Instance.commandDataStructure.bParserFinished = true;

            bool bExecuteSucceed = DataHandlerSpace.DataStructure.Instance.Payload_Command.Payload_LORA_GETSET.ExecuteSucceed;

            // Returns true whether or not the module has answered.
            return true;
        }

        /// <summary>
        /// Module 只有 Get ，沒有 Set
        /// </summary>
        public bool RUN_MODEL_GET()
        {
            // 執行指令
            kernelcore.KERNEL_MODEL_GET(0);
            // Only a request exists for MODEL_GET. The reply reaches
            // Runner_MODEL_GET_DataRecieved.
            return true;
        }

        /// <summary>
        /// 開啟 NMEA
        /// </summary>
        public bool RUN_Set_PeriodicMessage(
            string strPM_NMEA_GGA,
            string strPM_NMEA_RMC,
            string strPM_NMEA_GSA,
            string strPM_NMEA_GSV,
            string strPM_NMEA_PMB,
            string strPM_NAV_SOL,
            string strPM_NAV_STATUS,
            string strPM_NAV_VELNED,
            string strPM_NAV_PVT,
            string strPM_NAV_PVTHR,
            string strPM_NAV_SATR,
            string strPM_NAV_SATB,
            string strAutocycle,
            out string strErrorMessage)
        {
            // Up to 5 sends, each polled 10 times at 200 ms, so the wait is at most about 10 s
            // before the timeout message.
            int nTimeoutMs = 200;
            // Reset once, before the first send. Without it a result latched by an earlier call
            // would end the loop at once.
            this.m_ExecuteStatus_CFG_RTKADV = ExecuteStatus.Unknown;

            // RUN_SetData_CFG_RTKADV_PeriodicMessage，重複測試多次直到通信正常
            for (int i = 0; i < 5; i++)
            {
                // The status is not reset between attempts, so a reply to an earlier attempt that
                // arrives late still ends the wait.
                this.RUN_SetData_CFG_RTKADV_PeriodicMessage(
                    strPM_NMEA_GGA, strPM_NMEA_RMC, strPM_NMEA_GSA, strPM_NMEA_GSV, strPM_NMEA_PMB,
                    strPM_NAV_SOL, strPM_NAV_STATUS, strPM_NAV_VELNED, strPM_NAV_PVT, strPM_NAV_PVTHR,
                    strPM_NAV_SATR, strPM_NAV_SATB,
                    strAutocycle);

                // 檢查是否收到正常的 feedback
                for (int j = 0; j < 10; j++)
                {
                    // The status is set on the kernel's event thread. This loop only reads it
                    // between sleeps.
                    if (this.m_ExecuteStatus_CFG_RTKADV == ExecuteStatus.Succeed)
                    {
                        // Example: a Succeed latched just before the third poll of the second
                        // attempt returns after about 2.4 s of sleeping, from 10 sleeps in the
                        // first attempt and 2 in the second.
                        strErrorMessage = "CFG-RTKADV Succeed";
                        return true;
                    }
                    else if (this.m_ExecuteStatus_CFG_RTKADV == ExecuteStatus.Fail)
                    {
                        strErrorMessage = "CFG-RTKADV Fail";
                        // A Fail ends the method at once, with no further retries.
                        return false;
                    }
                    System.Threading.Thread.Sleep(nTimeoutMs);
                }
            }

            // 十秒過後放棄的訊息
            strErrorMessage = "CFG-RTKADV Timeout";
            return false;
        }

        /// <summary>
        /// 查詢設定值是否寫入成功
        /// </summary>
        public bool RUN_Get_PeriodicMessage(out string strErrorMessage)
        {
            // Same retry shape as RUN_Set_PeriodicMessage: 5 sends, 10 polls each and 200 ms per
            // poll.
            int nTimeoutMs = 200;

            // RUN_CFG_RTKADV_Get_All_Status，重複測試多次直到通信正常
            for (int i = 0; i < 5; i++)
            {
                // Reset before every send, so a reply to an earlier attempt still counts once it
                // arrives.
                this.m_QueryStatus_CFG_RTKADV = QueryStatus.Waiting;

                // Sends an empty CFG_RTKADV query. The data reply handler latches Received.
                this.RUN_CFG_RTKADV_Get_All_Status();

                // 檢查是否收到正常的 feedback
                for (int j = 0; j < 10; j++)
                {
                    if (this.m_QueryStatus_CFG_RTKADV == QueryStatus.Received)
                    {
                        strErrorMessage = "CFG-RTKADV Succeed";
                        // Received only proves that a reply arrived. The values are in the shared
                        // RTKADV payload, which GetData_CFG_RTKADV can read.
                        return true;
                    }
                    System.Threading.Thread.Sleep(nTimeoutMs);
                }
            }

            // 十秒過後放棄的訊息
            strErrorMessage = "CFG-RTKADV Timeout";
            return false;
        }


        /// <summary>
        /// 查詢設定值是否寫入成功
        /// </summary>
        public bool RUN_Get_CFG_RTKPOST( int nServerIndex, out string strErrorMessage)
        {
            // 200 ms per poll, 10 polls per send and 5 sends.
            int nTimeoutMs = 200;

            // RUN_CFG_RTKPOST_Get_All_Status，重複測試多次直到通信正常
            for (int i = 0; i < 5; i++)
            {
                // An index other than 0 or 1 touches no flag and runs until it times out.
                if( nServerIndex == 0 )
                {
                    // Only the flag for the requested server is reset. The other server's flag
                    // keeps its state.
                    this.m_QueryStatus_CFG_RTKPOST_Server1 = QueryStatus.Waiting;
                }
                else if( nServerIndex == 1 )
                {
                    this.m_QueryStatus_CFG_RTKPOST_Server2 = QueryStatus.Waiting;
                }

                // Writes the index code into strPayload and sends the query.
                this.RUN_CFG_RTKPOST_Get_All_Status(nServerIndex);

                // 檢查是否收到正常的 feedback
                for (int j = 0; j < 10; j++)
                {
                    if (nServerIndex == 0)
                    {
                        if (this.m_QueryStatus_CFG_RTKPOST_Server1 == QueryStatus.Received)
                        {
                            strErrorMessage = "CFG-RTKPOST Succeed";
                            // A reply for either server ends this wait, because the data handler
                            // sets every flag that is Waiting.
                            return true;
                        }
                    }
                    else if (nServerIndex == 1)
                    {
                        if (this.m_QueryStatus_CFG_RTKPOST_Server2 == QueryStatus.Received)
                        {
                            strErrorMessage = "CFG-RTKPOST Succeed";
                            return true;
                        }
                    }            
                    System.Threading.Thread.Sleep(nTimeoutMs);
                }
            }

            // 十秒過後放棄的訊息
            strErrorMessage = "CFG-RTKPOST Timeout";
            return false;
        }

        /// <summary>
        /// 設定 CFG-PWR ActiveRTK
        /// </summary>
        public bool RUN_Set_ActiveRTK(out string strErrorMessage)
        {
            // Poll interval for the power-on wait.
            int nTimeoutMs = 200;
            // Reset once before the loop. A late result from an earlier attempt in the same loop
            // still counts.
            this.m_ExecuteStatus_CFG_PWR = ExecuteStatus.Unknown;

            // RUN_CFG_PWR_PowerOn，重複測試多次直到通信正常
            for (int i = 0; i < 10; i++)
            {
                // Up to 10 sends here, twice as many as the other loops, so the worst case is
                // about 20 s of sleeping.
                this.RUN_CFG_PWR_PowerOn();

                // 檢查是否收到正常的 feedback
                for (int j = 0; j < 10; j++)
                {
                    if (this.m_ExecuteStatus_CFG_PWR == ExecuteStatus.Succeed)
                    {
                        strErrorMessage = "CFG-PWR Succeed";
                        return true;
                    }
                    else if (this.m_ExecuteStatus_CFG_PWR == ExecuteStatus.Fail)
                    {
                        strErrorMessage = "CFG-PWR Fail";
                        return false;
                    }
                    System.Threading.Thread.Sleep(nTimeoutMs);
                }
            }

            // 二十秒過後放棄的訊息
            strErrorMessage = "CFG-PWR Timeout";
            return false;
        }

        /// <summary>
        /// 查詢 Rover 設定是否寫入成功
        /// </summary>
        public bool RUN_Get_BasePosition(out string strErrorMessage)
        {
            int nTimeoutMs = 200;

            // Runner_GetData_NAV_BAS，重複測試多次直到通信正常
            for (int i = 0; i < 5; i++)
            {
                // NAV_BAS and NAV_BASHR replies both set this flag.
                this.m_QueryStatus_NAV_BAS = QueryStatus.Waiting;

                // Sends the NAV_BAS query. Either base reply latches Received.
                this.Runner_GetData_NAV_BAS();

                // 檢查是否收到正常的 feedback
                for (int j = 0; j < 10; j++)
                {
                    if (this.m_QueryStatus_NAV_BAS == QueryStatus.Received)
                    {
                        strErrorMessage = "NAV-BAS Succeed";
                        // Received means a base reply arrived. Its data is read through
                        // GetData_NAV_BAS or the NAV_BAS events.
                        return true;
                    }
                    System.Threading.Thread.Sleep(nTimeoutMs);
                }
            }

            // 十秒過後放棄的訊息
            strErrorMessage = "NAV-BAS Timeout";
            return false;
        }

        //-------------------------------------------------------------------------------------

        /// <summary>
        /// 轉換 string 轉 int，對話框判斷用
        /// </summary>
        private bool ConvertStringToInt(string strContext, out int nValue)
        {
            // An empty string returns false with 0 before the parse is attempted.
            if (strContext == "")
            {
                // The empty check returns before any parsing.
                nValue = 0;
                return false;
            }

            // A null string passes the empty check, but Int32.TryParse returns false with 0 for
            // it.
            try
            {
                // TryParse reports failure by its return value. The catch blocks cover only
                // unexpected exceptions.
                return Int32.TryParse(strContext, out nValue); // 轉換
            }
            catch (FormatException)
            {
                // These catches set 0 and return false, the same as a failed parse.
                nValue = 0;
                return false;
            }
            catch (OverflowException)
            {
                nValue = 0;
                return false;
            }
            catch
            {
                // The last catch takes any exception type not named above.
                nValue = 0;
                return false;
            }
        }

        /// <summary>
        /// 轉換 string 轉 double，對話框判斷用
        /// </summary>
        private bool ConvertStringToDouble(string strContext, out double dValue)
        {
            // An empty string returns false with 0.0. A null string falls through to TryParse,
            // which also returns false.
            if (strContext == "")
            {
                dValue = 0.0;
                return false;
            }

            try
            {
                // Parsing uses the current culture. For example, "12.5" gives true and 12.5 where
                // '.' is the decimal mark, and "abc" gives false and 0.
                return Double.TryParse(strContext, out dValue);
            }
            catch (FormatException)
            {
                dValue = 0.0;
                return false;
            }
            catch (OverflowException)
            {
                dValue = 0.0;
                return false;
            }
        }

        /// <summary>
        /// 語法判斷
        /// </summary>
        public bool SYNTAX_Check_CFG_RTKIO_Posopt(string strPosopt)
        {
            // Only the exact strings "00" and "05" pass, so "5" or " 05" fails.
            if (strPosopt == "00")
            {
                return true;
            }
            else if (strPosopt == "05")
            {
                return true;
            }
            else
            {
                // Every other string, including an empty one, is rejected.
                return false;
            }
        }

        /// <summary>
        /// 語法判斷
        /// </summary>
        public bool SYNTAX_Check_MGA_INI_POS_LLH_Lat(string strLat)
        {
            double dValue = 0.0;
            if (ConvertStringToDouble(strLat, out dValue) == false)
            {
                // Non-numeric or empty text fails before the range test.
                return false;
            }

            // The limits allow 0.000001 past ±90 for rounding, so 90.0000005 passes and 90.00001
            // fails.
            if (dValue < -90.000001)
            {
                return false;
            }
            else if (dValue > 90.000001)
            {
                return false;
            }
            else
            {
                // Example: "-45.5" and "90" pass, and "91" fails.
                return true;
            }
        }

        /// <summary>
        /// 語法判斷
        /// </summary>
        public bool SYNTAX_Check_MGA_INI_POS_LLH_Lon(string strLon)
        {
            double dValue = 0.0;
            if (ConvertStringToDouble(strLon, out dValue) == false)
            {
                // Non-numeric or empty text fails before the range test.
                return false;
            }

            // The same tolerance applies to ±180.
            if (dValue < -180.000001)
            {
                return false;
            }
            else if (dValue > 180.000001)
            {
                return false;
            }
            else
            {
                return true;
            }
        }
        

        /// <summary>
        /// 語法判斷
        /// </summary>
        public bool SYNTAX_Check_MGA_INI_POS_LLH_Alt(string strAlt)
        {
            // The altitude must be a whole number, so "12.5" fails the int parse.
            int nValue = 0;
            if (ConvertStringToInt(strAlt, out nValue) == false)
            {
                return false;
            }
 
            // Only the upper limit is checked, so any negative integer is accepted.
            if (nValue > 999999)
            {
                // Example: "999999" passes, "1000000" fails and "-50" passes.
                return false;
            }
            else
            {
                return true;
            }
        }

        /// <summary>
        /// 語法判斷
        /// </summary>
        public bool SYNTAX_Check_MGA_INI_TIME_UTC_Year(string strYear)
        {
            // Int32.TryParse accepts a leading sign and surrounding spaces, so " 2020" passes.
            int nValue = 0;
            if (ConvertStringToInt(strYear, out nValue) == false)
            {
                return false;
            }

            // Accepts years from 1999 to 2999 inclusive.
            if (nValue > 2999)
            {
                return false;
            }
            else if (nValue < 1999)
            {
                return false;
            }
            else
            {
                return true;
            }
        }

        /// <summary>
        /// 語法判斷
        /// </summary>
        public bool SYNTAX_Check_MGA_INI_TIME_UTC_Month(string strMonth)
        {
            int nValue = 0;
            if (ConvertStringToInt(strMonth, out nValue) == false)
            {
                return false;
            }

            // Example: "0" and "13" fail, "1" through "12" pass, and "+5" parses as 5 and passes.
            if (nValue > 12)
            {
                return false;
            }
            else if (nValue < 1)
            {
                return false;
            }
            else
            {
                return true;
            }
        }

        /// <summary>
        /// 語法判斷
        /// </summary>
        public bool SYNTAX_Check_MGA_INI_TIME_UTC_Day(string strDay)
        {
            // Values are parsed with the same rules as the other time fields.
            int nValue = 0;
            if (ConvertStringToInt(strDay, out nValue) == false)
            {
                return false;
            }

            // The day is checked only against 1 to 31, so it is not validated against the month
            // and 31 passes for any month.
            if (nValue > 31)
            {
                return false;
            }
            else if (nValue < 1)
            {
                return false;
            }
            else
            {
                return true;
            }
        }

        /// <summary>
        /// 語法判斷
        /// </summary>
        public bool SYNTAX_Check_MGA_INI_TIME_UTC_Hour(string strHour)
        {
            int nValue = 0;
            if (ConvertStringToInt(strHour, out nValue) == false)
            {
                return false;
            }

            // Hours 0 through 23 pass.
            if (nValue > 23)
            {
                return false;
            }
            else if (nValue < 0)
            {
                return false;
            }
            else
            {
                return true;
            }
        }

        /// <summary>
        /// 語法判斷
        /// </summary>
        public bool SYNTAX_Check_MGA_INI_TIME_UTC_Minute(string strMinute)
        {
            int nValue = 0;
            if (ConvertStringToInt(strMinute, out nValue) == false)
            {
                return false;
            }

            // Minutes 0 through 59 pass.
            if (nValue > 59)
            {
                return false;
            }
            else if (nValue < 0)
            {
                return false;
            }
            else
            {
                return true;
            }
        }

        /// <summary>
        /// 語法判斷
        /// </summary>
        public bool SYNTAX_Check_MGA_INI_TIME_UTC_Second(string strSecond)
        {
            // Seconds 0 through 59 pass.
            int nValue = 0;
            if (ConvertStringToInt(strSecond, out nValue) == false)
            {
                return false;
            }

            // A value of 60 is rejected.
            if (nValue > 59)
            {
                return false;
            }
            else if (nValue < 0)
            {
                return false;
            }
            else
            {
                return true;
            }
        }


        //-------------------------------------------------------------------------------------



        public class Data_CFG_DGNSS
        {
            /// <summary>
            /// CommandName is set by the method that fills the wrapper, either as a fixed string or
            /// as a reflected method name.
            /// </summary>
            public string CommandName;
            /// <summary>
            /// payloadData refers to a shared payload object, so its contents change as new replies
            /// are parsed. This holds for every Data_ wrapper below.
            /// </summary>
            public DataHandlerSpace.DataStructure.Command_Payload.CFG_DGNSS_Payload payloadData;
        }


        /// <summary>
        /// Wrapper for the CFG_GNSS payload, in the same two-field form.
        /// </summary>
        public class Data_CFG_GNSS
        {
            public string CommandName;
            public DataHandlerSpace.DataStructure.Command_Payload.CFG_GNSS_Payload payloadData;
        }

        
        /// <summary>
        /// Filled by RUN_CFG_PWR_Get_All_Status. It adds bRunning, computed from the payload state
        /// on each read.
        /// </summary>
        public class Data_CFG_PWR
        {
            public string CommandName;
            public DataHandlerSpace.DataStructure.Command_Payload.CFG_PWR_Payload payloadData;
            /// <summary>
            /// The getter dereferences payloadData and state, so it throws if either is null.
            /// </summary>
            public bool bRunning
            {
                get
                {
                    // Running only when the state equals the power-on code sent by
                    // RUN_CFG_PWR_PowerOn. Any other state reads as false.
                    if (this.payloadData.state.Value == "52554E20")
                    {
                        return true;
                    }
                    else
                    {
                        return false;
                    }
                }
            }
        }



        /// <summary>
        /// Wrapper for the CFG_DFT payload.
        /// </summary>
        public class Data_CFG_DFT
        {
            public string CommandName;
            public DataHandlerSpace.DataStructure.Command_Payload.CFG_DFT_Payload payloadData;
        }


        /// <summary>
        /// Wrapper for the CFG_NAV5 payload.
        /// </summary>
        public class Data_CFG_NAV5
        {
            public string CommandName;
            public DataHandlerSpace.DataStructure.Command_Payload.CFG_NAV5_Payload payloadData;
        }

        public class Data_CFG_NAVX5
        {
            public string CommandName;
            public DataHandlerSpace.DataStructure.Command_Payload.CFG_NAVX5_Payload payloadData;
        }

        /// <summary>
        /// Filled by GetData_CFG_RTKADV only when fresh data exists. Otherwise payloadData is left
        /// as the caller set it.
        /// </summary>
        public class Data_CFG_RTKADV
        {
            public string CommandName;
            public DataHandlerSpace.DataStructure.Command_Payload.CFG_RTKADV_Payload payloadData;

        }

        /// <summary>
        /// Wrapper for the CFG_EVK_RTK payload.
        /// </summary>
        public class Data_CFG_EVK_RTK
        {
            public string CommandName;
            public DataHandlerSpace.DataStructure.Command_Payload.CFG_EVK_RTK_Payload payloadData;
        }



        /// <summary>
        /// Filled by GetData_CFG_RTKIO and carried by the RTKIO event.
        /// </summary>
        public class Data_CFG_RTKIO
        {
            public string CommandName;
            public DataHandlerSpace.DataStructure.Command_Payload.CFG_RTKIO_Payload payloadData;
        }

        /// <summary>
        /// The payload's index field shows which server the values belong to.
        /// </summary>
        public class Data_CFG_RTKPOST
        {
            public string CommandName;
            public DataHandlerSpace.DataStructure.Command_Payload.CFG_RTKPOST_Payload payloadData;
        }

        /// <summary>
        /// Filled by GetData_CFG_ROL and carried by the ROL event.
        /// </summary>
        public class Data_CFG_ROL
        {
            public string CommandName;
            public DataHandlerSpace.DataStructure.Command_Payload.CFG_ROL_Payload payloadData;
        }

        /// <summary>
        /// Carried by the CFGSVR data event.
        /// </summary>
        public class Data_CFG_CFGSVR
        {
            public string CommandName;
            public DataHandlerSpace.DataStructure.Command_Payload.CFG_CFGSVR_Payload payloadData;
        }

        /// <summary>
        /// Wrapper for the MGA_ACK payload. The ack handler reads the singleton directly instead of
        /// using it.
        /// </summary>
        public class Data_MGA_ACK
        {
            public string CommandName;
            public DataHandlerSpace.DataStructure.Command_Payload.MGA_ACK_Payload payloadData;
        }

        /// <summary>
        /// Wrapper for the MGA_INI_POS_XYZ payload.
        /// </summary>
        public class Data_INI_POS_XYZ
        {
            public string CommandName;
            public DataHandlerSpace.DataStructure.Command_Payload.MGA_INI_POS_XYZ_Payload payloadData;
        }

        /// <summary>
        /// Filled by GetData_MGA_INI_POS_LLH and carried by its data event.
        /// </summary>
        public class Data_MGA_INI_POS_LLH
        {
            public string CommandName;
            public DataHandlerSpace.DataStructure.Command_Payload.MGA_INI_POS_LLH_Payload payloadData;
        }

        /// <summary>
        /// Carried by the POSHR data event.
        /// </summary>
        public class Data_MGA_INI_POSHR_LLH
        {
            public string CommandName;
            public DataHandlerSpace.DataStructure.Command_Payload.MGA_INI_POSHR_LLH_Payload payloadData;
        }

        /// <summary>
        /// Filled by RUN_GetData_MGA_INI_TIME_UTC right after its request.
        /// </summary>
        public class Data_MGA_INI_TIME_UTC
        {
            public string CommandName;
            public DataHandlerSpace.DataStructure.Command_Payload.MGA_INI_TIME_UTC_Payload payloadData;
        }

        /// <summary>
        /// Filled by GetData_MON_GNSS with no freshness check.
        /// </summary>
        public class Data_MON_GNSS
        {
            public string CommandName;
            public DataHandlerSpace.DataStructure.Command_Payload.MON_GNSS_Payload payloadData;
        }

        /// <summary>
        /// Each property decides between rover and base from the number of MON_IO entries on every
        /// read, so no layout is stored.
        /// </summary>
        public class Data_MON_IO
        {
            public string CommandName;
            public DataHandlerSpace.DataStructure.Command_Payload.MON_IO_Payload payloadData;
            /// <summary>
            /// The number of I/O entries tells the role: 3 entries mean rover and 2 mean base. Any
            /// other count gives "Unknow".
            /// </summary>
            private int nRoverDataCount = 3;
            private int nBaseDataCount = 2;
            /// <summary>
            /// Entry positions: 0 is input 1 in both layouts, 1 is input 2 on a rover or the output
            /// on a base, and 2 is the output on a rover.
            /// </summary>
            private int nData1Index = 0;
            private int nData2Index = 1;
            private int nData3Index = 2;

            /// <summary>
            /// Example: with 3 entries this returns entry 0's rxBytes, and with 4 entries it
            /// returns "Unknow".
            /// </summary>
            public string Input1_rxByte
            {
                get
                {
                    // A null payloadData or list throws NullReferenceException here, which the
                    // catch logs and rethrows.
                    try
                    {
                        bool bIsBase = false;
                        bool bIsRover = false;

                        if (payloadData.list_MonIoData.Count == nRoverDataCount)
                        {
                            bIsRover = true;
                        }
                        else if (payloadData.list_MonIoData.Count == nBaseDataCount)
                        {
                            bIsBase = true;
                        }

                        if (bIsRover || bIsBase)
                        {
                            // Input 1 is entry 0 for both rover and base.
                            return payloadData.list_MonIoData[nData1Index].rxBytes.Value;
                        }
                        else
                        {
                            // The literal "Unknow" is what callers must compare against for an
                            // unrecognised layout.
                            return "Unknow";
                        }                    
                    }
                    catch(Exception e)
                    {
                        System.Console.WriteLine( e.ToString() );
                        // The exception is logged and rethrown, so a malformed entry still
                        // surfaces to the caller.
                        throw;
                    }
                }
            }


            /// <summary>
            /// Same layout rule as Input1_rxByte, returning entry 0's rxBps.
            /// </summary>
            public string Input1_rxBps
            {
                get
                {
                    try
                    {
                        bool bIsBase = false;
                        bool bIsRover = false;

                        if (payloadData.list_MonIoData.Count == nRoverDataCount)
                        {
                            bIsRover = true;
                        }
                        else if (payloadData.list_MonIoData.Count == nBaseDataCount)
                        {
                            bIsBase = true;
                        }

                        if (bIsRover || bIsBase)
                        {
                            return payloadData.list_MonIoData[nData1Index].rxBps.Value;
                        }
                        else
                        {
                            return "Unknow";
                        }
                    }
                    catch (Exception e)
                    {
                        System.Console.WriteLine(e.ToString());
                        throw;
                    }
                }
            }

            /// <summary>
            /// Split(' ')[1] takes the second space-separated token, so "a b c" gives "b".
            /// </summary>
            public string Input1_Name
            {
                get
                {
                    try
                    {
                        bool bIsBase = false;
                        bool bIsRover = false;

                        if (payloadData.list_MonIoData.Count == nRoverDataCount)
                        {
                            bIsRover = true;
                        }
                        else if (payloadData.list_MonIoData.Count == nBaseDataCount)
                        {
                            bIsBase = true;
                        }

                        if (bIsRover || bIsBase)
                        {
                            // Takes the second space-separated token. For example, "port UART1"
                            // gives "UART1", and a name without a space throws.
                            return payloadData.list_MonIoData[nData1Index].strname.Value.Split(' ')[1];
                        }
                        else
                        {
                            return "Unknow";
                        }
                    }
                    catch (Exception e)
                    {
                        System.Console.WriteLine(e.ToString());
                        throw;
                    }
                }
            }

            /// <summary>
            /// A base layout has no second input, so both a base and an unrecognised layout give
            /// "Unknow".
            /// </summary>
            public string Input2_rxByte
            {
                get
                {
                    try
                    {
                        bool bIsBase = false;
                        bool bIsRover = false;

                        if (payloadData.list_MonIoData.Count == nRoverDataCount)
                        {
                            bIsRover = true;
                        }
                        else if (payloadData.list_MonIoData.Count == nBaseDataCount)
                        {
                            bIsBase = true;
                        }

                        // Base data has no second input, so it reads as "Unknow".
                        if (bIsRover)
                        {
                            return payloadData.list_MonIoData[nData2Index].rxBytes.Value;
                        }
                        else
                        {
                            return "Unknow";
                        }                    
                    }
                    catch (Exception e)
                    {
                        System.Console.WriteLine(e.ToString());
                        throw;
                    }
                }
            }


            /// <summary>
            /// Rover only. It returns entry 1's rxBps.
            /// </summary>
            public string Input2_rxBps
            {
                get
                {
                    try
                    {
                        bool bIsBase = false;
                        bool bIsRover = false;

                        if (payloadData.list_MonIoData.Count == nRoverDataCount)
                        {
                            bIsRover = true;
                        }
                        else if (payloadData.list_MonIoData.Count == nBaseDataCount)
                        {
                            bIsBase = true;
                        }

                        if (bIsRover)
                        {
                            return payloadData.list_MonIoData[nData2Index].rxBps.Value;
                        }
                        else
                        {
                            return "Unknow";
                        }
                    }
                    catch (Exception e)
                    {
                        System.Console.WriteLine(e.ToString());
                        throw;
                    }
                }
            }

            /// <summary>
            /// Rover only. It takes the second token of entry 1's name.
            /// </summary>
            public string Input2_Name
            {
                get
                {
                    try
                    {
                        bool bIsBase = false;
                        bool bIsRover = false;

                        if (payloadData.list_MonIoData.Count == nRoverDataCount)
                        {
                            bIsRover = true;
                        }
                        else if (payloadData.list_MonIoData.Count == nBaseDataCount)
                        {
                            bIsBase = true;
                        }

                        if (bIsRover)
                        {
                            // Same token rule as Input1_Name. A name without a space throws
                            // IndexOutOfRangeException, which is logged and rethrown.
                            return payloadData.list_MonIoData[nData2Index].strname.Value.Split(' ')[1];
                        }
                        else
                        {
                            return "Unknow";
                        }
                    }
                    catch (Exception e)
                    {
                        System.Console.WriteLine(e.ToString());
                        throw;
                    }
                }
            }

            /// <summary>
            /// The output is the last entry of each layout.
            /// </summary>
            public string Output_txByte
            {
                get
                {
                    try
                    {
                        bool bIsBase = false;
                        bool bIsRover = false;

                        if (payloadData.list_MonIoData.Count == nRoverDataCount)
                        {
                            bIsRover = true;
                        }
                        else if (payloadData.list_MonIoData.Count == nBaseDataCount)
                        {
                            bIsBase = true;
                        }

                        // The output is the last entry: index 2 on a rover and index 1 on a base.
                        if (bIsRover)
                        {
                            return payloadData.list_MonIoData[nData3Index].txBytes.Value;
                        }
                        else if (bIsBase)
                        {
                            return payloadData.list_MonIoData[nData2Index].txBytes.Value;
                        }
                        else
                        {
                            return "Unknow";
                        }                
                    }
                    catch (Exception e)
                    {
                        System.Console.WriteLine(e.ToString());
                        throw;
                    }
                }
            }


            /// <summary>
            /// Rover reads entry 2 and base reads entry 1. Other counts give "Unknow".
            /// </summary>
            public string Output_txBps
            {
                get
                {
                    try
                    {
                        bool bIsBase = false;
                        bool bIsRover = false;

                        if (payloadData.list_MonIoData.Count == nRoverDataCount)
                        {
                            bIsRover = true;
                        }
                        else if (payloadData.list_MonIoData.Count == nBaseDataCount)
                        {
                            bIsBase = true;
                        }

                        if (bIsRover)
                        {
                            return payloadData.list_MonIoData[nData3Index].txBps.Value;
                        }
                        else if (bIsBase)
                        {
                            return payloadData.list_MonIoData[nData2Index].txBps.Value;
                        }
                        else
                        {
                            return "Unknow";
                        }
                    }
                    catch (Exception e)
                    {
                        System.Console.WriteLine(e.ToString());
                        throw;
                    }
                }
            }

            /// <summary>
            /// Reads the second token of the output entry's name.
            /// </summary>
            public string Output_Name
            {
                get
                {
                    try
                    {
                        bool bIsBase = false;
                        bool bIsRover = false;

                        if (payloadData.list_MonIoData.Count == nRoverDataCount)
                        {
                            bIsRover = true;
                        }
                        else if (payloadData.list_MonIoData.Count == nBaseDataCount)
                        {
                            bIsBase = true;
                        }

                        if (bIsRover)
                        {
                            return payloadData.list_MonIoData[nData3Index].strname.Value.Split(' ')[1];
                        }
                        else if (bIsBase)
                        {
                            // Example: a base whose second entry is named "out Y" returns "Y".
                            return payloadData.list_MonIoData[nData2Index].strname.Value.Split(' ')[1];
                        }
                        else
                        {
                            return "Unknow";
                        }
                    }
                    catch (Exception e)
                    {
                        System.Console.WriteLine(e.ToString());
                        throw;
                    }
                }
            }

        }

        /// <summary>
        /// Filled by GetData_MON_VER or RUN_MGA_ACK_GetVersion.
        /// </summary>
        public class Data_MON_VER
        {
            public string CommandName;
            public DataHandlerSpace.DataStructure.Command_Payload.MON_VER_Payload payloadData;
        }

        /// <summary>
        /// Filled by GetData_MON_SYSVER and carried by its event.
        /// </summary>
        public class Data_MON_SYSVER
        {
            public string CommandName;
            public DataHandlerSpace.DataStructure.Command_Payload.MON_SYSVER_Payload payloadData;
        }


        /// <summary>
        /// Filled by GetData_NAV_POSLLH with no freshness check.
        /// </summary>
        public class Data_NAV_POSLLH
        {
            public string CommandName;
            public DataHandlerSpace.DataStructure.Command_Payload.NAV_POSLLH_Payload payloadData;
        }

        /// <summary>
        /// Filled by GetData_NAV_SOL.
        /// </summary>
        public class Data_NAV_SOL
        {
            public string CommandName;
            public DataHandlerSpace.DataStructure.Command_Payload.NAV_SOL_Payload payloadData;
        }


        public class Data_NAV_STATUS
        {
            public string CommandName;
            public DataHandlerSpace.DataStructure.Command_Payload.NAV_STATUS_Payload payloadData;
        }

        public class Data_NAV_VELNED
        {
            public string CommandName;
            public DataHandlerSpace.DataStructure.Command_Payload.NAV_VELNED_Payload payloadData;
        }

        /// <summary>
        /// Carried by the NAV_PVT event and filled by GetData_NAV_PVT.
        /// </summary>
        public class Data_NAV_PVT
        {
            public string CommandName;
            public DataHandlerSpace.DataStructure.Command_Payload.NAV_PVT_Payload payloadData;
        }

        public class Data_NAV_PVTHR
        {
            public string CommandName;
            public DataHandlerSpace.DataStructure.Command_Payload.NAV_PVTHR_Payload payloadData;
        }
       
        /// <summary>
        /// Filled by GetData_NAV_SAT and carried by the SATR event.
        /// </summary>
        public class Data_NAV_SATR
        {
            public string CommandName;
            public DataHandlerSpace.DataStructure.Command_Payload.NAV_SATR_Payload payloadData;
        }

        public class Data_NAV_SATB
        {
            public string CommandName;
            public DataHandlerSpace.DataStructure.Command_Payload.NAV_SATB_Payload payloadData;
        }

        /// <summary>
        /// Filled by GetData_NAV_TCK.
        /// </summary>
        public class Data_NAV_TCK
        {
            public string CommandName;
            public DataHandlerSpace.DataStructure.Command_Payload.NAV_TCK_Payload payloadData;
        }


        /// <summary>
        /// Filled by GetData_NAV_BAS when fresh and by every NAV_BAS event.
        /// </summary>
        public class Data_NAV_BAS
        {
            public string CommandName;
            public DataHandlerSpace.DataStructure.Command_Payload.NAV_BAS_Payload payloadData;
        }

        public class Data_NAV_BASHR
        {
            public string CommandName;
            public DataHandlerSpace.DataStructure.Command_Payload.NAV_BASHR_Payload payloadData;
        }




        /// <summary>
        /// Filled by GetData_SEC_UNIQID and carried by its event.
        /// </summary>
        public class Data_SEC_UNIQID
        {
            public string CommandName;
            public DataHandlerSpace.DataStructure.Command_Payload.SEC_UNIQID_Payload payloadData;
        }


        /// <summary>
        /// Wrapper for the FIL_XMT payload.
        /// </summary>
        public class Data_FIL_XMT
        {
            public string CommandName;
            public DataHandlerSpace.DataStructure.Command_Payload.FIL_XMT_Payload payloadData;
        }
        
        /// <summary>
        /// Filled by GetData_FIL_LIST and carried by the FIL_LIST event.
        /// </summary>
        public class Data_FIL_LIST
        {
            public string CommandName;
            public DataHandlerSpace.DataStructure.Command_Payload.FIL_LIST_Payload payloadData;
        }

        public class Data_FIL_DIRC
        {
            public string CommandName;
            public DataHandlerSpace.DataStructure.Command_Payload.FIL_DIRC_Payload payloadData;
        }

        /// <summary>
        /// Wrapper for the FIL_DELT payload.
        /// </summary>
        public class Data_FIL_DELT
        {
            public string CommandName;
            public DataHandlerSpace.DataStructure.Command_Payload.FIL_DELT_Payload payloadData;
        }

        /// <summary>
        /// Filled by GetData_NET_IO and carried by the NET_IO event.
        /// </summary>
        public class Data_NET_IO
        {
            public string CommandName;
            public DataHandlerSpace.DataStructure.Command_Payload.NET_IO_Payload payloadData;
        }

        /// <summary>
        /// Turns the key and value list of the 4GINF reply into text. Each property scans the whole
        /// list on every read.
        /// </summary>
        public class Data_NET_4GINF
        {
            public string CommandName;
            public DataHandlerSpace.DataStructure.Command_Payload.NET_4GINF_Payload payloadData;

            public string FUNC
            {
                get
                {
                    // The first entry with a matching key decides the result. An unlisted code or
                    // a missing key gives "Unknown".
                    foreach (DataHandlerSpace.DataStructure.Command_Payload.NET_4GINF_Payload.FourGenInfo index in payloadData.list_FourGenInfo)
                    {
                        if (index.key.Value == "FUNC")
                        {
                            if (index.val.Value == "1")
                            {
                                return "Full functionality";
                            }
                            else if (index.val.Value == "4")
                            {
                                return "Disable both transmit and receive RF circuits";
                            }
                            else if (index.val.Value == "5")
                            {
                                return "Factory Test Mode";
                            }
                            else if (index.val.Value == "6")
                            {
                                return "RESET";
                            }
                        }
                    }
                    return "Unknown";
                }
            }


            /// <summary>
            /// Example: an NMODE entry with value "5" returns "LTE ONLY". Value "0" matches no
            /// branch, so the scan continues to any later NMODE entry before returning "Unknown".
            /// </summary>
            public string NMODE
            {
                get
                {
                    foreach (DataHandlerSpace.DataStructure.Command_Payload.NET_4GINF_Payload.FourGenInfo index in payloadData.list_FourGenInfo)
                    {
                        if (index.key.Value == "NMODE")
                        {
                            // Values are compared as strings, so "01" does not match "1".
                            if (index.val.Value == "1")
                            {
                                return "UMTS ONLY";
                            }
                            else if (index.val.Value == "2")
                            {
                                return "AUTO";
                            }
                            else if (index.val.Value == "3")
                            {
                                return "GSM+CDMA ONLY";
                            }
                            else if (index.val.Value == "4")
                            {
                                return "TDS first priority";
                            }
                            else if (index.val.Value == "5")
                            {
                                return "LTE ONLY";
                            }
                            else if (index.val.Value == "6")
                            {
                                return "TDSCDMA ONLY";
                            }
                            else if (index.val.Value == "7")
                            {
                                return "TDSCDMA_AND_WCDMA";
                            }
                            else if (index.val.Value == "8")
                            {
                                return "TDSCDMA,GSM,WCDMA";
                            }
                            else if (index.val.Value == "9")
                            {
                                return "TDSCDMA,WCDMA,LTE";
                            }
                            else if (index.val.Value == "10")
                            {
                                return "HDR ONLY";
                            }
                            else if (index.val.Value == "11")
                            {
                                return "LTE first priority";
                            }
                            else if (index.val.Value == "12")
                            {
                                return "HDR first priority";
                            }
                            else if (index.val.Value == "13")
                            {
                                return "HDR AND LTE";
                            }
                            else if (index.val.Value == "14")
                            {
                                return "CDMA AND HDR";
                            }
                        }

                    }
                    // Reached for an empty list, a missing NMODE key or an unlisted value.
                    return "Unknown";
                }
            }

            /// <summary>
            /// The property names match the keys the module reports, and the lookup compares keys
            /// case-sensitively.
            /// </summary>
            public string md
            {
                // Codes "0", "1", "2" and "4" have text. A matching key with any other value
                // continues the scan.
                get
                {
                    foreach (DataHandlerSpace.DataStructure.Command_Payload.NET_4GINF_Payload.FourGenInfo index in payloadData.list_FourGenInfo)
                    {
                        if (index.key.Value == "md")
                        {
                            if (index.val.Value == "0")
                            {
                                return "Automatic";
                            }
                            else if (index.val.Value == "1")
                            {
                                return "Manual";
                            }
                            else if (index.val.Value == "2")
                            {
                                return "Deregister from network";
                            }
                            else if (index.val.Value == "4")
                            {
                                return "Manual/automatic";
                            }
                        }

                    }
                    // Value "3", for example, has no text here and ends as "Unknown".
                    return "Unknown";
                }
            }

            /// <summary>
            /// Codes "0" to "2" have text. Other values continue the scan.
            /// </summary>
            public string fm
            {
                get
                {
                    foreach (DataHandlerSpace.DataStructure.Command_Payload.NET_4GINF_Payload.FourGenInfo index in payloadData.list_FourGenInfo)
                    {
                        if (index.key.Value == "fm")
                        {
                            if (index.val.Value == "0")
                            {
                                return "Long format alphanumeric of op element";
                            }
                            else if (index.val.Value == "1")
                            {
                                return "Short format alphanumeric of op element";
                            }
                            else if (index.val.Value == "2")
                            {
                                return "Numeric of op element";
                            }
                        }

                    }
                    return "Unknown";
                }
            }

            /// <summary>
            /// The first "op" entry is returned, whatever its value.
            /// </summary>
            public string op
            {
                get
                {
                    foreach (DataHandlerSpace.DataStructure.Command_Payload.NET_4GINF_Payload.FourGenInfo index in payloadData.list_FourGenInfo)
                    {
                        if (index.key.Value == "op")
                        {
                            // The raw operator value is returned unmapped.
                            return index.val.Value;
                        }
                    }
                    // An empty list or no "op" key gives "Unknown".
                    return "Unknown";
                }
            }

            /// <summary>
            /// Example: values "2" and "7" both give "UTRAN", and "3" gives "Unknown".
            /// </summary>
            public string st
            {
                get
                {
                    foreach (DataHandlerSpace.DataStructure.Command_Payload.NET_4GINF_Payload.FourGenInfo index in payloadData.list_FourGenInfo)
                    {
                        if (index.key.Value == "st")
                        {
                            if (index.val.Value == "0")
                            {
                                return "GSM";
                            }
                            else if (index.val.Value == "1")
                            {
                                return "GSM compact";
                            }
                            else if (index.val.Value == "2")
                            {
                                // "2" and "7" return the same text.
                                return "UTRAN";
                            }
                            else if (index.val.Value == "7")
                            {
                                return "UTRAN";
                            }
                        }

                    }
                    return "Unknown";
                }
            }
        }


        /// <summary>
        /// Filled by GetData_NET_4GREG when fresh and carried by its event.
        /// </summary>
        public class Data_NET_4GREG
        {
            public string CommandName;
            public DataHandlerSpace.DataStructure.Command_Payload.NET_4GREG_Payload payloadData;
        }

        /// <summary>
        /// Carried by the UIO_GETSET event.
        /// </summary>
        public class Data_UIO_GETSET
        {
            public string CommandName;
            public DataHandlerSpace.DataStructure.Command_Payload.UIO_GETSET_Payload payloadData;
        }

        /// <summary>
        /// Carried by the LORA_GETSET event.
        /// </summary>
        public class Data_LORA_GETSET
        {
            public string CommandName;
            public DataHandlerSpace.DataStructure.Command_Payload.LORA_GETSET_Payload payloadData;
        }

        /// <summary>
        /// Carried by the MODEL_GET event.
        /// </summary>
        public class Data_MODEL_GET
        {
            public string CommandName;
            public DataHandlerSpace.DataStructure.Command_Payload.MODEL_GET_Payload payloadData;
        }
        
    
    }
}
