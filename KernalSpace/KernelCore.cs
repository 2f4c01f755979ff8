/*
 * Sends binary command frames to a receiver through the shared serial communicator, and turns
 * incoming bytes back into parsed data and events. A KERNEL_ method asks SerialPortCommandStore
 * for a command object by name. That object's constructor fixes class, ID and payload length in a
 * SendDataStruct, the method may merge a payload and checksum into it, and ExeCommand sends it and
 * copies the reply into DataStructure.Instance.commandDataStructure for the method to parse into a
 * payload store. Separately, every chunk from the communicator's data event is appended to
 * m_Receive_Byte_Data. The buffer is scanned for '$' sentences ending in CR LF with an XOR
 * checksum, and for B5 62 frames with a length field and a two-byte sum checksum. Each complete,
 * valid frame is dispatched by class and ID to a store and an event, then removed along with any
 * bytes before it.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Threading;
using CommunicateSpace;
using DataHandlerSpace;

namespace KernalSpace
{
    public class KernelCore
    {
        // ※測試用LOG
        private Boolean m_bLog       = false;
        private Boolean m_bLogNMEA   = false;

        #region Private Variables
        /// <summary>
        /// Factory for every command object. Each KERNEL_ call asks it for a new instance, so no
        /// send state carries between calls except what sits in the shared DataStructure stores and
        /// the communicator.
        /// </summary>
        SerialPortCommandStore  m_SerialPortCommandStore = new SerialPortCommandStore();

        /// <summary>
        /// The same singleton communicator that SerialPortCommand uses. Direct sends from
        /// RequestAndRead and sends from ExeCommand therefore share its m_bSending flag, m_SendData
        /// and m_ReceivedData.
        /// </summary>
        private SerialPort_Communicator m_serialPort_Communicator = CommunicatorSingleton.Instance.serialPort_Communicator;
        /// <summary>
        /// Transport selector that the KERNEL_ methods compare against before building any command.
        /// The receive path does not look at it.
        /// </summary>
        private CommunicateorEnum m_communicateorEnum;
        /// <summary>
        /// Receive buffer. Chunks are appended at the end and removed only from the front: by
        /// ClearSentence up to a frame's end, or all at once by Kernel_ReceiveData_Clear. All the
        /// index fields below are positions in this list.
        /// </summary>
        private List<byte> m_Receive_Byte_Data = new List<byte>();   //暫存所有Communicator財送過來的byte data

        /// <summary>
        /// Set to "ASCII" or "BINARY" by the header finders. Only FindTheFooter reads it, to choose
        /// how a frame ends.
        /// </summary>
        private string m_strDataType = "";
        /// <summary>
        /// Index of the '$' or the B5 byte that starts the frame being examined, written by
        /// whichever header finder matched last.
        /// </summary>
        private int     m_nDataStartIndex;
        /// <summary>
        /// Inclusive index of the frame's last byte: the LF for a sentence, or the second checksum
        /// byte for a binary frame.
        /// </summary>
        private int     m_nDataEndIndex;
        /// <summary>
        /// Frame length in bytes. For binary frames it comes from the header (payload plus 8). For
        /// sentences it is end minus start plus one, set only after the checksum passes.
        /// </summary>
        private int m_nData_Length;
        #endregion

        /*--------------------------------Kernel Command Function Start--------------------------------*/
        //指令收送及資料分析
        public bool KERNEL_ACK_ACK()
        {
            // Every KERNEL_ method does nothing and returns false unless the communicator type is
            // the serial port.
            if (m_communicateorEnum == CommunicateorEnum.SerialPort_Communicator)
            {
                // A new command object is built on every call. It sends class 05 ID 01 with an
                // empty payload and uses the interval its constructor sets.
                if(m_SerialPortCommandStore.createCommand("ACK_ACK").ExeCommand())
                {
                    // CommandPayload is the reply that ExeCommand has just stored. It is parsed
                    // into the matching payload store only when the send succeeded.
                    string strPayload = DataStructure.Instance.commandDataStructure.CommandPayload;
                    DataStructure.Instance.Payload_Command.Payload_ACK_ACK.ParserPayload(strPayload);
                    return true;
                }
                else
                {
                    return false;
                }
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// Same flow as KERNEL_ACK_ACK, for class 05 ID 00, filling the ACK_NAK store.
        /// </summary>
        public bool KERNEL_ACK_NAK()
        {
            if (m_communicateorEnum == CommunicateorEnum.SerialPort_Communicator)
            {
                if(m_SerialPortCommandStore.createCommand("ACK_NAK").ExeCommand())
                {
                    string strPayload = DataStructure.Instance.commandDataStructure.CommandPayload;
                    DataStructure.Instance.Payload_Command.Payload_ACK_NAK.ParserPayload(strPayload);
                    return true;
                }
                else
                {
                    return false;
                }
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// A length of 0 sends an empty poll and parses the reply. Any other length sends the
        /// store's payload as a set command and returns true whatever ExeCommand returns.
        /// </summary>
        public bool KERNEL_CFG_DGNSS(int nPayloadLength = 0)
        {//Communicator不同會有不同作法
            if (m_communicateorEnum == CommunicateorEnum.SerialPort_Communicator)
            {
                if (nPayloadLength == 0)
                {
                    // Poll form: class 06 ID 70 with an empty payload. The reply is parsed only
                    // when ExeCommand succeeds, so after a failed send the CFG_DGNSS store keeps
                    // its previous values.
                    if(m_SerialPortCommandStore.createCommand("CFG_DGNSS").ExeCommand())
                    {
                        string strPayload = DataStructure.Instance.commandDataStructure.CommandPayload;
                        DataStructure.Instance.Payload_Command.Payload_CFG_DGNSS.ParserPayload(strPayload);
                        return true;
                    }
                    else
                    {
                        return false;
                    }
                }
                else
                {
                    // The frame is sized first, then the store merges its fields into strPayload,
                    // then the frame is rebuilt with the checksum. strPayload's byte count must
                    // equal nPayloadLength, or MergeData writes the payload into a buffer of the
                    // wrong size.
                    Command tmp = m_SerialPortCommandStore.createCommand("CFG_DGNSS", nPayloadLength);
                    // MergerPayload runs before the store's strPayload is read, so the store's
                    // current field values are what gets sent.
                    DataStructure.Instance.Payload_Command.Payload_CFG_DGNSS.MergerPayload();
                    (tmp as SerialPortCommand).m_sendData.strPayload = DataStructure.Instance.Payload_Command.Payload_CFG_DGNSS.strPayload;
                    (tmp as SerialPortCommand).m_sendData.MergePayloadintoAll();
                    tmp.ExeCommand();
                    string strPayload = DataStructure.Instance.commandDataStructure.CommandPayload;
                    return true;
                }
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// Class 06 ID 3E. The poll and set forms work the same way as in KERNEL_CFG_DGNSS.
        /// </summary>
        public bool KERNEL_CFG_GNSS(int nPayloadLength = 0)
        {
            if (m_communicateorEnum == CommunicateorEnum.SerialPort_Communicator)
            {
                if (nPayloadLength == 0)
                {
                    if(m_SerialPortCommandStore.createCommand("CFG_GNSS").ExeCommand())
                    {
                        string strPayload = DataStructure.Instance.commandDataStructure.CommandPayload;
                        DataStructure.Instance.Payload_Command.Payload_CFG_GNSS.ParserPayload(strPayload);
                        return true;
                    }
                    else
                    {
                        return false;
                    }
                }
                else
                {
                    Command tmp = m_SerialPortCommandStore.createCommand("CFG_GNSS", nPayloadLength);
                    DataStructure.Instance.Payload_Command.Payload_CFG_GNSS.MergerPayload();
                    (tmp as SerialPortCommand).m_sendData.strPayload = DataStructure.Instance.Payload_Command.Payload_CFG_GNSS.strPayload;
                    (tmp as SerialPortCommand).m_sendData.MergePayloadintoAll();
                    tmp.ExeCommand();
                    string strPayload = DataStructure.Instance.commandDataStructure.CommandPayload;
                    return true;
                }
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// Class 06 ID 57, whose command class uses a wait interval of 600. The device's ACK or NAK
        /// to a set is routed by IsExecuteSucceed to the CFG_PWR result and
        /// kernel_CFG_PWR_ExeResult_EventArgs, so callers learn the outcome from that event and not
        /// from this return value.
        /// </summary>
        public bool KERNEL_CFG_PWR(int nPayloadLength = 0)
        {
            if (m_communicateorEnum == CommunicateorEnum.SerialPort_Communicator)
            {
                if (nPayloadLength == 0)
                {
                    if(m_SerialPortCommandStore.createCommand("CFG_PWR").ExeCommand())
                    {
                        string strPayload = DataStructure.Instance.commandDataStructure.CommandPayload;
                        DataStructure.Instance.Payload_Command.Payload_CFG_PWR.ParserPayload(strPayload);
                        return true;
                    }
                    else
                    {
                        return false;
                    }
                }
                else
                {
                    Command tmp = m_SerialPortCommandStore.createCommand("CFG_PWR", nPayloadLength);
                    DataStructure.Instance.Payload_Command.Payload_CFG_PWR.MergerPayload();
                    (tmp as SerialPortCommand).m_sendData.strPayload = DataStructure.Instance.Payload_Command.Payload_CFG_PWR.strPayload;
                    (tmp as SerialPortCommand).m_sendData.MergePayloadintoAll();
                    tmp.ExeCommand();
                    string strPayload = DataStructure.Instance.commandDataStructure.CommandPayload;
                    return true;
                }
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// Class 06 ID 24. JudgeCommandName has no name for this pair, so Set_Binary_Data never
        /// touches the CFG_NAV5 store. Only this method's poll fills it.
        /// </summary>
        public bool KERNEL_CFG_NAV5(int nPayloadLength = 0)
        {
            if (m_communicateorEnum == CommunicateorEnum.SerialPort_Communicator)
            {
                if (nPayloadLength == 0)
                {
                    if(m_SerialPortCommandStore.createCommand("CFG_NAV5").ExeCommand())
                    {
                        string strPayload = DataStructure.Instance.commandDataStructure.CommandPayload;
                        DataStructure.Instance.Payload_Command.Payload_CFG_NAV5.ParserPayload(strPayload);
                        return true;
                    }
                    else
                    {
                        return false;
                    }
                }
                else
                {
                    Command tmp = m_SerialPortCommandStore.createCommand("CFG_NAV5", nPayloadLength);
                    DataStructure.Instance.Payload_Command.Payload_CFG_NAV5.MergerPayload();
                    (tmp as SerialPortCommand).m_sendData.strPayload = DataStructure.Instance.Payload_Command.Payload_CFG_NAV5.strPayload;
                    (tmp as SerialPortCommand).m_sendData.MergePayloadintoAll();
                    tmp.ExeCommand();
                    string strPayload = DataStructure.Instance.commandDataStructure.CommandPayload;
                    return true;
                }
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// Class 06 ID 23. As with CFG_NAV5, the streaming parser has no case for this pair, so the
        /// store changes only here.
        /// </summary>
        public bool KERNEL_CFG_NAVX5(int nPayloadLength = 0)
        {
            if (m_communicateorEnum == CommunicateorEnum.SerialPort_Communicator)
            {
                if (nPayloadLength == 0)
                {
                    if(m_SerialPortCommandStore.createCommand("CFG_NAVX5").ExeCommand())
                    {
                        string strPayload = DataStructure.Instance.commandDataStructure.CommandPayload;
                        DataStructure.Instance.Payload_Command.Payload_CFG_NAVX5.ParserPayload(strPayload);
                        return true;
                    }
                    else
                    {
                        return false;
                    }
                }
                else
                {
                    Command tmp = m_SerialPortCommandStore.createCommand("CFG_NAVX5", nPayloadLength);
                    DataStructure.Instance.Payload_Command.Payload_CFG_NAVX5.MergerPayload();
                    (tmp as SerialPortCommand).m_sendData.strPayload = DataStructure.Instance.Payload_Command.Payload_CFG_NAVX5.strPayload;
                    (tmp as SerialPortCommand).m_sendData.MergePayloadintoAll();
                    tmp.ExeCommand();
                    string strPayload = DataStructure.Instance.commandDataStructure.CommandPayload;
                    return true;
                }
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// Class 06 ID C1, interval 400. A streamed CFG-RTKADV frame also parses into this store
        /// and raises kernel_CFG_RTKADV_EventArgs. An ACK naming 06 C1 raises the ExeResult event.
        /// </summary>
        public bool KERNEL_CFG_RTKADV(int nPayloadLength = 0)
        {
            if (m_communicateorEnum == CommunicateorEnum.SerialPort_Communicator)
            {
                if (nPayloadLength == 0)
                {
                    if(m_SerialPortCommandStore.createCommand("CFG_RTKADV").ExeCommand())
                    {
                        string strPayload = DataStructure.Instance.commandDataStructure.CommandPayload;
                        DataStructure.Instance.Payload_Command.Payload_CFG_RTKADV.ParserPayload(strPayload);
                        return true;
                    }
                    else
                    {
                        return false;
                    }
                }
                else
                {
                    Command tmp = m_SerialPortCommandStore.createCommand("CFG_RTKADV", nPayloadLength);
                    DataStructure.Instance.Payload_Command.Payload_CFG_RTKADV.MergerPayload();
                    (tmp as SerialPortCommand).m_sendData.strPayload = DataStructure.Instance.Payload_Command.Payload_CFG_RTKADV.strPayload;
                    (tmp as SerialPortCommand).m_sendData.MergePayloadintoAll();
                    tmp.ExeCommand();
                    string strPayload = DataStructure.Instance.commandDataStructure.CommandPayload;
                    return true;
                }
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// Class 06 ID C2. Its replies and ACKs take the same two streamed routes as CFG_RTKADV:
        /// the CFG-RTKIO case in Set_Binary_Data and the C2 branch of IsExecuteSucceed.
        /// </summary>
        public bool KERNEL_CFG_RTKIO(int nPayloadLength = 0)
        {
            if (m_communicateorEnum == CommunicateorEnum.SerialPort_Communicator)
            {
                if (nPayloadLength == 0)
                {
                    if(m_SerialPortCommandStore.createCommand("CFG_RTKIO").ExeCommand())
                    {
                        string strPayload = DataStructure.Instance.commandDataStructure.CommandPayload;
                        DataStructure.Instance.Payload_Command.Payload_CFG_RTKIO.ParserPayload(strPayload);
                        return true;
                    }
                    else
                    {
                        return false;
                    }
                }
                else
                {
                    Command tmp = m_SerialPortCommandStore.createCommand("CFG_RTKIO", nPayloadLength);
                    DataStructure.Instance.Payload_Command.Payload_CFG_RTKIO.MergerPayload();
                    (tmp as SerialPortCommand).m_sendData.strPayload = DataStructure.Instance.Payload_Command.Payload_CFG_RTKIO.strPayload;
                    (tmp as SerialPortCommand).m_sendData.MergePayloadintoAll();
                    tmp.ExeCommand();
                    string strPayload = DataStructure.Instance.commandDataStructure.CommandPayload;
                    return true;
                }
            }
            else
            {
                return false;
            }
        }
        /// <summary>
        /// Class 06 ID C4. JudgeCommandName has no C4 entry, so a poll reply reaches the store only
        /// here. An ACK of a set still raises kernel_CFG_DFT_ExeResult_EventArgs.
        /// </summary>
        public bool KERNEL_CFG_DFT(int nPayloadLength = 0)
        {
            if (m_communicateorEnum == CommunicateorEnum.SerialPort_Communicator)
            {
                if (nPayloadLength == 0)
                {
                    if(m_SerialPortCommandStore.createCommand("CFG_DFT").ExeCommand())
                    {
                        string strPayload = DataStructure.Instance.commandDataStructure.CommandPayload;
                        DataStructure.Instance.Payload_Command.Payload_CFG_DFT.ParserPayload(strPayload);
                        return true;
                    }
                    else
                    {
                        return false;
                    }
                }
                else
                {
                    Command tmp = m_SerialPortCommandStore.createCommand("CFG_DFT", nPayloadLength);
                    DataStructure.Instance.Payload_Command.Payload_CFG_DFT.MergerPayload();
                    (tmp as SerialPortCommand).m_sendData.strPayload = DataStructure.Instance.Payload_Command.Payload_CFG_DFT.strPayload;
                    (tmp as SerialPortCommand).m_sendData.MergePayloadintoAll();
                    tmp.ExeCommand();
                    string strPayload = DataStructure.Instance.commandDataStructure.CommandPayload;
                    return true;
                }
            }
            else
            {
                return false;
            }
        }

        public bool KERNEL_CFG_RTKPOST(int nPayloadLength = 0)
        {
            if (m_communicateorEnum == CommunicateorEnum.SerialPort_Communicator)
            {
                if (nPayloadLength == 0)
                {
                    // Even the poll form sends a 2-byte payload taken from the store, so the
                    // store's strPayload must already hold 2 bytes.
                    Command tmp = m_SerialPortCommandStore.createCommand("CFG_RTKPOST", 2);

                    (tmp as SerialPortCommand).m_sendData.strPayload = DataStructure.Instance.Payload_Command.Payload_CFG_RTKPOST.strPayload;
                    (tmp as SerialPortCommand).m_sendData.MergePayloadintoAll();

                    // A failed send skips the parse, so the CFG_RTKPOST store keeps what it
                    // already held.
                    if(tmp.ExeCommand())
                    {
                        string strPayload = DataStructure.Instance.commandDataStructure.CommandPayload;
                        DataStructure.Instance.Payload_Command.Payload_CFG_RTKPOST.ParserPayload(strPayload);
                        return true;
                    }
                    else
                    {
                        return false;
                    }
                }
                else
                {
                    Command tmp = m_SerialPortCommandStore.createCommand("CFG_RTKPOST", nPayloadLength);
                    DataStructure.Instance.Payload_Command.Payload_CFG_RTKPOST.MergerPayload();
                    (tmp as SerialPortCommand).m_sendData.strPayload = DataStructure.Instance.Payload_Command.Payload_CFG_RTKPOST.strPayload;
                    (tmp as SerialPortCommand).m_sendData.MergePayloadintoAll();
                    tmp.ExeCommand();
                    string strPayload = DataStructure.Instance.commandDataStructure.CommandPayload;
                    return true;
                }
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// Class 06 ID C3. Streamed CFG-ROL frames and ACKs naming 06 C3 update the same store and
        /// raise their own events.
        /// </summary>
        public bool KERNEL_CFG_ROL(int nPayloadLength = 0)
        {
            if (m_communicateorEnum == CommunicateorEnum.SerialPort_Communicator)
            {
                if (nPayloadLength == 0)
                {
                    if(m_SerialPortCommandStore.createCommand("CFG_ROL").ExeCommand())
                    {
                        string strPayload = DataStructure.Instance.commandDataStructure.CommandPayload;
                        DataStructure.Instance.Payload_Command.Payload_CFG_ROL.ParserPayload(strPayload);
                        return true;
                    }
                    else
                    {
                        return false;
                    }
                }
                else
                {
                    Command tmp = m_SerialPortCommandStore.createCommand("CFG_ROL", nPayloadLength);
                    DataStructure.Instance.Payload_Command.Payload_CFG_ROL.MergerPayload();
                    (tmp as SerialPortCommand).m_sendData.strPayload = DataStructure.Instance.Payload_Command.Payload_CFG_ROL.strPayload;
                    (tmp as SerialPortCommand).m_sendData.MergePayloadintoAll();
                    tmp.ExeCommand();
                    string strPayload = DataStructure.Instance.commandDataStructure.CommandPayload;
                    return true;
                }
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// Class 06 ID D1, handled like CFG_ROL. The CFG-CFGSVR case parses streamed replies, and
        /// IsExecuteSucceed reports the ACK of a set.
        /// </summary>
        public bool KERNEL_CFG_CFGSVR(int nPayloadLength = 0)
        {
            if (m_communicateorEnum == CommunicateorEnum.SerialPort_Communicator)
            {
                if (nPayloadLength == 0)
                {
                    if(m_SerialPortCommandStore.createCommand("CFG_CFGSVR").ExeCommand())
                    {
                        string strPayload = DataStructure.Instance.commandDataStructure.CommandPayload;
                        DataStructure.Instance.Payload_Command.Payload_CFG_CFGSVR.ParserPayload(strPayload);
                        return true;
                    }
                    else
                    {
                        return false;
                    }
                }
                else
                {
                    Command tmp = m_SerialPortCommandStore.createCommand("CFG_CFGSVR", nPayloadLength);
                    DataStructure.Instance.Payload_Command.Payload_CFG_CFGSVR.MergerPayload();
                    (tmp as SerialPortCommand).m_sendData.strPayload = DataStructure.Instance.Payload_Command.Payload_CFG_CFGSVR.strPayload;
                    (tmp as SerialPortCommand).m_sendData.MergePayloadintoAll();
                    tmp.ExeCommand();
                    string strPayload = DataStructure.Instance.commandDataStructure.CommandPayload;
                    return true;
                }
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// Class 13 ID 60. MGA-ACK frames that arrive in the stream go through IsExecuteSucceed,
        /// which parses them into this same store and raises kernel_MGA_ACK_EventArgs.
        /// </summary>
        public bool KERNEL_MGA_ACK(int nPayloadLength = 0)
        {
            if (m_communicateorEnum == CommunicateorEnum.SerialPort_Communicator)
            {
                if (nPayloadLength == 0)
                {
                    if(m_SerialPortCommandStore.createCommand("MGA_ACK").ExeCommand())
                    {
                        string strPayload = DataStructure.Instance.commandDataStructure.CommandPayload;
                        DataStructure.Instance.Payload_Command.Payload_MGA_ACK.ParserPayload(strPayload);
                        return true;
                    }
                    else
                    {
                        return false;
                    }
                }
                else
                {
                    Command tmp = m_SerialPortCommandStore.createCommand("MGA_ACK", nPayloadLength);
                    DataStructure.Instance.Payload_Command.Payload_MGA_ACK.MergerPayload();
                    (tmp as SerialPortCommand).m_sendData.strPayload = DataStructure.Instance.Payload_Command.Payload_MGA_ACK.strPayload;
                    (tmp as SerialPortCommand).m_sendData.MergePayloadintoAll();
                    tmp.ExeCommand();
                    string strPayload = DataStructure.Instance.commandDataStructure.CommandPayload;
                    return true;
                }
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// Class 13 ID 40, polled with an empty payload. The stream parser names a 13 40 frame only
        /// by a payload length of 20 or 32, and sends those to the LLH stores, so the XYZ store is
        /// filled only by this method.
        /// </summary>
        public bool KERNEL_MGA_INI_POS_XYZ(int nPayloadLength = 0)
        {
            if (m_communicateorEnum == CommunicateorEnum.SerialPort_Communicator)
            {
                if (nPayloadLength == 0)
                {
                    if(m_SerialPortCommandStore.createCommand("MGA_INI_POS_XYZ").ExeCommand())
                    {
                        string strPayload = DataStructure.Instance.commandDataStructure.CommandPayload;
                        DataStructure.Instance.Payload_Command.Payload_MGA_INI_POS_XYZ.ParserPayload(strPayload);
                        return true;
                    }
                    else
                    {
                        return false;
                    }
                }
                else
                {
                    Command tmp = m_SerialPortCommandStore.createCommand("MGA_INI_POS_XYZ", nPayloadLength);
                    DataStructure.Instance.Payload_Command.Payload_MGA_INI_POS_XYZ.MergerPayload();
                    (tmp as SerialPortCommand).m_sendData.strPayload = DataStructure.Instance.Payload_Command.Payload_MGA_INI_POS_XYZ.strPayload;
                    (tmp as SerialPortCommand).m_sendData.MergePayloadintoAll();
                    tmp.ExeCommand();
                    string strPayload = DataStructure.Instance.commandDataStructure.CommandPayload;
                    return true;
                }
            }
            else
            {
                return false;
            }
        }

        public bool KERNEL_MGA_INI_POS_LLH(int nPayloadLength = 0)
        {
            if (m_communicateorEnum == CommunicateorEnum.SerialPort_Communicator)
            {
                if (nPayloadLength == 0)
                {
                    // The default form sends a fixed 2-byte payload. These three MGA commands
                    // share class 13 ID 40 and differ only in this payload.
                    Command tmp = m_SerialPortCommandStore.createCommand("MGA_INI_POS_LLH", 2);
                    (tmp as SerialPortCommand).m_sendData.strPayload = "0100";
                    (tmp as SerialPortCommand).m_sendData.MergePayloadintoAll();
                    // The reply is parsed only on a successful send. The fixed payload that was
                    // sent is not stored anywhere.
                    if(tmp.ExeCommand())
                    {
                        string strPayload = DataStructure.Instance.commandDataStructure.CommandPayload;
                        DataStructure.Instance.Payload_Command.Payload_MGA_INI_POS_LLH.ParserPayload(strPayload);
                        return true;
                    }
                    else
                    {
                        return false;
                    }
                }
                else
                {
                    Command tmp = m_SerialPortCommandStore.createCommand("MGA_INI_POS_LLH", nPayloadLength);
                    DataStructure.Instance.Payload_Command.Payload_MGA_INI_POS_LLH.MergerPayload();
                    (tmp as SerialPortCommand).m_sendData.strPayload = DataStructure.Instance.Payload_Command.Payload_MGA_INI_POS_LLH.strPayload;
                    (tmp as SerialPortCommand).m_sendData.MergePayloadintoAll();
                    tmp.ExeCommand();
                    string strPayload = DataStructure.Instance.commandDataStructure.CommandPayload;
                    return true;
                }
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// Same class and ID as MGA_INI_POS_LLH, with a different fixed 2-byte poll payload. The
        /// reply goes to the POSHR_LLH store, and a streamed 13 40 frame with a 32-byte payload
        /// lands there too through JudgeCommandName.
        /// </summary>
        public bool KERNEL_MGA_INI_POSHR_LLH(int nPayloadLength = 0)
        {
            if (m_communicateorEnum == CommunicateorEnum.SerialPort_Communicator)
            {
                if (nPayloadLength == 0)
                {
                    Command tmp = m_SerialPortCommandStore.createCommand("MGA_INI_POSHR_LLH", 2);
                    (tmp as SerialPortCommand).m_sendData.strPayload = "F100";
                    (tmp as SerialPortCommand).m_sendData.MergePayloadintoAll();
                    if(tmp.ExeCommand())
                    {
                        string strPayload = DataStructure.Instance.commandDataStructure.CommandPayload;
                        DataStructure.Instance.Payload_Command.Payload_MGA_INI_POSHR_LLH.ParserPayload(strPayload);
                        return true;
                    }
                    else
                    {
                        return false;
                    }
                }
                else
                {
                    Command tmp = m_SerialPortCommandStore.createCommand("MGA_INI_POSHR_LLH", nPayloadLength);
                    DataStructure.Instance.Payload_Command.Payload_MGA_INI_POSHR_LLH.MergerPayload();
                    (tmp as SerialPortCommand).m_sendData.strPayload = DataStructure.Instance.Payload_Command.Payload_MGA_INI_POSHR_LLH.strPayload;
                    (tmp as SerialPortCommand).m_sendData.MergePayloadintoAll();
                    tmp.ExeCommand();
                    string strPayload = DataStructure.Instance.commandDataStructure.CommandPayload;
                    return true;
                }
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// Same class and ID again, with its own fixed payload. JudgeCommandName names only the
        /// 20-byte and 32-byte lengths for 13 40, so the TIME_UTC store is filled only here.
        /// </summary>
        public bool KERNEL_MGA_INI_TIME_UTC(int nPayloadLength = 0)
        {
            if (m_communicateorEnum == CommunicateorEnum.SerialPort_Communicator)
            {
                if (nPayloadLength == 0)
                {
                    Command tmp = m_SerialPortCommandStore.createCommand("MGA_INI_TIME_UTC", 2);
                    (tmp as SerialPortCommand).m_sendData.strPayload = "1000";
                    (tmp as SerialPortCommand).m_sendData.MergePayloadintoAll();
                    if(tmp.ExeCommand())
                    {
                        string strPayload = DataStructure.Instance.commandDataStructure.CommandPayload;
                        DataStructure.Instance.Payload_Command.Payload_MGA_INI_TIME_UTC.ParserPayload(strPayload);
                        return true;
                    }
                    else
                    {
                        return false;
                    }
                }
                else
                {
                    Command tmp = m_SerialPortCommandStore.createCommand("MGA_INI_TIME_UTC", nPayloadLength);
                    DataStructure.Instance.Payload_Command.Payload_MGA_INI_TIME_UTC.MergerPayload();
                    (tmp as SerialPortCommand).m_sendData.strPayload = DataStructure.Instance.Payload_Command.Payload_MGA_INI_TIME_UTC.strPayload;
                    (tmp as SerialPortCommand).m_sendData.MergePayloadintoAll();
                    tmp.ExeCommand();
                    string strPayload = DataStructure.Instance.commandDataStructure.CommandPayload;
                    return true;
                }
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// Class 0A ID 28, interval 500. It is not named by JudgeCommandName, so only this method
        /// fills the MON_GNSS store.
        /// </summary>
        public bool KERNEL_MON_GNSS(int nPayloadLength = 0)
        {
            if (m_communicateorEnum == CommunicateorEnum.SerialPort_Communicator)
            {
                if (nPayloadLength == 0)
                {
                    if(m_SerialPortCommandStore.createCommand("MON_GNSS").ExeCommand())
                    {
                        string strPayload = DataStructure.Instance.commandDataStructure.CommandPayload;
                        DataStructure.Instance.Payload_Command.Payload_MON_GNSS.ParserPayload(strPayload);
                        return true;
                    }
                    else
                    {
                        return false;
                    }
                }
                else
                {
                    Command tmp = m_SerialPortCommandStore.createCommand("MON_GNSS", nPayloadLength);
                    DataStructure.Instance.Payload_Command.Payload_MON_GNSS.MergerPayload();
                    (tmp as SerialPortCommand).m_sendData.strPayload = DataStructure.Instance.Payload_Command.Payload_MON_GNSS.strPayload;
                    (tmp as SerialPortCommand).m_sendData.MergePayloadintoAll();
                    tmp.ExeCommand();
                    string strPayload = DataStructure.Instance.commandDataStructure.CommandPayload;
                    return true;
                }
            }
            else
            {
                return false;
            }
        }

        public bool KERNEL_MON_IO()
        {
            if (m_communicateorEnum == CommunicateorEnum.SerialPort_Communicator)
            {
                // Class 0A ID 02. The reply is parsed before its entry count is checked, so the
                // store holds the parsed entries even when false is returned.
                if(m_SerialPortCommandStore.createCommand("MON_IO").ExeCommand())
                {
                    string strPayload = DataStructure.Instance.commandDataStructure.CommandPayload;
                    DataStructure.Instance.Payload_Command.Payload_MON_IO.ParserPayload(strPayload);
                    // A parse that yields more than three port entries is reported as failure even
                    // though the reply arrived.
                    if(DataStructure.Instance.Payload_Command.Payload_MON_IO.list_MonIoData.Count> 3)
                    {
                        return false;
                    }
                    else
                    {
                        return true;
                    }
                }
                else
                {
                    return false;
                }
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// Class 0A ID 04, which uses the long interval of 3000. Streamed MON-VER frames also parse
        /// into this store and raise kernel_MON_VER_EventArgs.
        /// </summary>
        public bool KERNEL_MON_VER()
        {
            if (m_communicateorEnum == CommunicateorEnum.SerialPort_Communicator)
            {
                if(m_SerialPortCommandStore.createCommand("MON_VER").ExeCommand())
                {
                    string strPayload = DataStructure.Instance.commandDataStructure.CommandPayload;
                    DataStructure.Instance.Payload_Command.Payload_MON_VER.ParserPayload(strPayload);
                    return true;
                }
                else
                {
                    return false;
                }
            }
            else
            {
                return false;
            }
        }

        public bool KERNEL_MON_SYSVER()
        {
            if (m_communicateorEnum == CommunicateorEnum.SerialPort_Communicator)
            {
                // The reply is not parsed here, and the method always returns false. Its data
                // reaches the store through the MON-SYSVER case in Set_Binary_Data.
                Command command = m_SerialPortCommandStore.createCommand("MON_SYSVER");
                command.ExeCommand();
                return false;
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// Class 01 ID 02. There is no streamed route for this pair, so this poll is the only
        /// writer of the NAV_POSLLH store.
        /// </summary>
        public bool KERNEL_NAV_POSLLH()
        {
            if (m_communicateorEnum == CommunicateorEnum.SerialPort_Communicator)
            {
                if(m_SerialPortCommandStore.createCommand("NAV_POSLLH").ExeCommand())
                {
                    string strPayload = DataStructure.Instance.commandDataStructure.CommandPayload;
                    DataStructure.Instance.Payload_Command.Payload_NAV_POSLLH.ParserPayload(strPayload);
                    return true;
                }
                else
                {
                    return false;
                }
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// Class 01 ID 06. Streamed NAV-SOL frames update the same store but raise no event.
        /// </summary>
        public bool KERNEL_NAV_SOL()
        {
            if (m_communicateorEnum == CommunicateorEnum.SerialPort_Communicator)
            {
                if(m_SerialPortCommandStore.createCommand("NAV_SOL").ExeCommand())
                {
                    string strPayload = DataStructure.Instance.commandDataStructure.CommandPayload;
                    DataStructure.Instance.Payload_Command.Payload_NAV_SOL.ParserPayload(strPayload);
                    return true;
                }
                else
                {
                    return false;
                }
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// Class 01 ID 03. It follows the same pattern as NAV_SOL: polled here, and also filled
        /// without an event by the stream parser.
        /// </summary>
        public bool KERNEL_NAV_STATUS()
        {
            if (m_communicateorEnum == CommunicateorEnum.SerialPort_Communicator)
            {
                if(m_SerialPortCommandStore.createCommand("NAV_STATUS").ExeCommand())
                {
                    string strPayload = DataStructure.Instance.commandDataStructure.CommandPayload;
                    DataStructure.Instance.Payload_Command.Payload_NAV_STATUS.ParserPayload(strPayload);
                    return true;
                }
                else
                {
                    return false;
                }
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// Class 01 ID 12. Streamed frames also parse into this store, without an event.
        /// </summary>
        public bool KERNEL_NAV_VELNED()
        {
            if (m_communicateorEnum == CommunicateorEnum.SerialPort_Communicator)
            {
                if(m_SerialPortCommandStore.createCommand("NAV_VELNED").ExeCommand())
                {
                    string strPayload = DataStructure.Instance.commandDataStructure.CommandPayload;
                    DataStructure.Instance.Payload_Command.Payload_NAV_VELNED.ParserPayload(strPayload);
                    return true;
                }
                else
                {
                    return false;
                }
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// Class 01 ID 07, interval 250. A streamed NAV-PVT frame parses into the same store and
        /// raises kernel_NAV_PVT_EventArgs.
        /// </summary>
        public bool KERNEL_NAV_PVT()
        {
            if (m_communicateorEnum == CommunicateorEnum.SerialPort_Communicator)
            {
                if(m_SerialPortCommandStore.createCommand("NAV_PVT").ExeCommand())
                {
                    string strPayload = DataStructure.Instance.commandDataStructure.CommandPayload;
                    DataStructure.Instance.Payload_Command.Payload_NAV_PVT.ParserPayload(strPayload);
                    return true;
                }
                else
                {
                    return false;
                }
            }
            else
            {
                return false;
            }
        }

        public bool KERNEL_NAV_SAT()
        {
            if (m_communicateorEnum == CommunicateorEnum.SerialPort_Communicator)
            {
                if(m_SerialPortCommandStore.createCommand("NAV_SAT").ExeCommand())
                {
                    string strPayload = DataStructure.Instance.commandDataStructure.CommandPayload;
                    // ID 35 is parsed into the SATR store and ID 36 into SATB, matching the names
                    // in JudgeCommandName.
                    DataStructure.Instance.Payload_Command.Payload_NAV_SATR.ParserPayload(strPayload);
                    return true;
                }
                else
                {
                    return false;
                }
            }
            else
            {
                return false;
            }
        }

        public bool KERNEL_NAV_SAT2()
        {
            if (m_communicateorEnum == CommunicateorEnum.SerialPort_Communicator)
            {
                // Class 01 ID 36. The reply goes into the SATB store, the counterpart of the SATR
                // store that KERNEL_NAV_SAT fills.
                if(m_SerialPortCommandStore.createCommand("NAV_SAT2").ExeCommand())
                {
                    string strPayload = DataStructure.Instance.commandDataStructure.CommandPayload;
                    DataStructure.Instance.Payload_Command.Payload_NAV_SATB.ParserPayload(strPayload);
                    return true;
                }
                else
                {
                    return false;
                }
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// Class 01 ID 60. It is not named by JudgeCommandName, so only this poll fills the NAV_TCK
        /// store.
        /// </summary>
        public bool KERNEL_NAV_TCK()
        {
            if (m_communicateorEnum == CommunicateorEnum.SerialPort_Communicator)
            {
                if(m_SerialPortCommandStore.createCommand("NAV_TCK").ExeCommand())
                {
                    string strPayload = DataStructure.Instance.commandDataStructure.CommandPayload;
                    DataStructure.Instance.Payload_Command.Payload_NAV_TCK.ParserPayload(strPayload);
                    return true;
                }
                else
                {
                    return false;
                }
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// Class 01 ID 61. Streamed NAV-BAS frames also fill this store and raise
        /// kernel_NAV_BAS_EventArgs.
        /// </summary>
        public bool KERNEL_NAV_BAS()
        {
            if (m_communicateorEnum == CommunicateorEnum.SerialPort_Communicator)
            {
                if(m_SerialPortCommandStore.createCommand("NAV_BAS").ExeCommand())
                {
                    string strPayload = DataStructure.Instance.commandDataStructure.CommandPayload;
                    DataStructure.Instance.Payload_Command.Payload_NAV_BAS.ParserPayload(strPayload);
                    return true;
                }
                else
                {
                    return false;
                }
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// Class 01 ID 62, the NAV-BASHR counterpart of KERNEL_NAV_BAS, with its own store and
        /// event.
        /// </summary>
        public bool KERNEL_NAV_BASHR()
        {
            if (m_communicateorEnum == CommunicateorEnum.SerialPort_Communicator)
            {
                if(m_SerialPortCommandStore.createCommand("NAV_BASHR").ExeCommand())
                {
                    string strPayload = DataStructure.Instance.commandDataStructure.CommandPayload;
                    DataStructure.Instance.Payload_Command.Payload_NAV_BASHR.ParserPayload(strPayload);
                    return true;
                }
                else
                {
                    return false;
                }
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// Class 27 ID 03. A streamed SEC-UNIQID frame parses into the same store and raises
        /// kernel_SEC_UNIQID_EventArgs.
        /// </summary>
        public bool KERNEL_SEC_UNIQID(int nPayloadLength = 0)
        {
            if (m_communicateorEnum == CommunicateorEnum.SerialPort_Communicator)
            {
                if (nPayloadLength == 0)
                {
                    if(m_SerialPortCommandStore.createCommand("SEC_UNIQID").ExeCommand())
                    {
                        string strPayload = DataStructure.Instance.commandDataStructure.CommandPayload;
                        DataStructure.Instance.Payload_Command.Payload_SEC_UNIQID.ParserPayload(strPayload);
                        return true;
                    }
                    else
                    {
                        return false;
                    }
                }
                else
                {
                    Command tmp = m_SerialPortCommandStore.createCommand("SEC_UNIQID", nPayloadLength);
                    DataStructure.Instance.Payload_Command.Payload_SEC_UNIQID.MergerPayload();
                    (tmp as SerialPortCommand).m_sendData.strPayload = DataStructure.Instance.Payload_Command.Payload_SEC_UNIQID.strPayload;
                    (tmp as SerialPortCommand).m_sendData.MergePayloadintoAll();
                    tmp.ExeCommand();
                    string strPayload = DataStructure.Instance.commandDataStructure.CommandPayload;
                    return true;
                }
            }
            else
            {
                return false;
            }
        }

        public bool KERNEL_FIL_XMT(int nPayloadLength = 0)
        {
            if (m_communicateorEnum == CommunicateorEnum.SerialPort_Communicator)
            {
                // FIL_XMT only sends with a payload. A length of 0 falls through to return false.
                if (nPayloadLength != 0)
                {
                    // Class 30 ID 01, sized from nPayloadLength. The store's merged payload is
                    // copied in before the checksum pass.
                    Command tmp = m_SerialPortCommandStore.createCommand("FIL_XMT", nPayloadLength);
                    DataStructure.Instance.Payload_Command.Payload_FIL_XMT.MergerPayload();
                    (tmp as SerialPortCommand).m_sendData.strPayload = DataStructure.Instance.Payload_Command.Payload_FIL_XMT.strPayload;
                    (tmp as SerialPortCommand).m_sendData.MergePayloadintoAll();
                    // A failed send returns before anything is read from the shared reply fields.
                    if (!tmp.ExeCommand())
                    {
                        return false;
                    }
                    string strPayload = DataStructure.Instance.commandDataStructure.CommandPayload;
                    string strClass = DataStructure.Instance.commandDataStructure.CommandClass;
                    string strID = DataStructure.Instance.commandDataStructure.CommandID;
                    // The result is judged from the reply's class and ID and not from its payload.
                    DataStructure.Instance.Payload_Command.Payload_FIL_XMT.ParserResult(strClass, strID);
                    return true;
                }
            }
            else
            {
                return false;
            }
            return false;
        }

        public bool KERNEL_FIL_LIST(int nPayloadLength = 0)
        {
            if (m_communicateorEnum == CommunicateorEnum.SerialPort_Communicator)
            {
                if (nPayloadLength == 0)
                {
                    // The length is declared as 8 but only 2 payload bytes are given. The other
                    // six stay zero and are included in the checksum.
                    Command tmp = m_SerialPortCommandStore.createCommand("FIL_LIST", 8);
                    (tmp as SerialPortCommand).m_sendData.strPayload = "0100";
                    (tmp as SerialPortCommand).m_sendData.MergePayloadintoAll();
                    // Streamed FIL-LIST frames also parse into this store and raise
                    // kernel_FIL_LIST_EventArgs, so a listing can arrive by either route.
                    if(tmp.ExeCommand())
                    {
                        string strPayload = DataStructure.Instance.commandDataStructure.CommandPayload;
                        DataStructure.Instance.Payload_Command.Payload_FIL_LIST.ParserPayload(strPayload);
                        return true;
                    }
                    else
                    {
                        return false;
                    }
                }
                else
                {
                    Command tmp = m_SerialPortCommandStore.createCommand("FIL_LIST", nPayloadLength);
                    DataStructure.Instance.Payload_Command.Payload_FIL_LIST.MergerPayload();
                    (tmp as SerialPortCommand).m_sendData.strPayload = DataStructure.Instance.Payload_Command.Payload_FIL_LIST.strPayload;
                    (tmp as SerialPortCommand).m_sendData.MergePayloadintoAll();
                    // This set form also parses its reply and returns ExeCommand's result, unlike
                    // the set forms that always return true.
                    if(tmp.ExeCommand())
                    {
                        string strPayload = DataStructure.Instance.commandDataStructure.CommandPayload;
                        DataStructure.Instance.Payload_Command.Payload_FIL_LIST.ParserPayload(strPayload);
                        return true;
                    }
                    else
                    {
                        return false;
                    }
                }
            }
            else
            {
                return false;
            }
        }

        public bool KERNEL_FIL_DIRC(int nPayloadLength = 0)
        {
            if (m_communicateorEnum == CommunicateorEnum.SerialPort_Communicator)
            {
                if (nPayloadLength == 0)
                {
                    // The length is declared as 4 with one payload byte given. The other three
                    // stay zero.
                    Command tmp = m_SerialPortCommandStore.createCommand("FIL_DIRC", 4);
                    (tmp as SerialPortCommand).m_sendData.strPayload = "01";
                    (tmp as SerialPortCommand).m_sendData.MergePayloadintoAll();
                    // Streamed FIL-DIRC frames fill the same store and raise
                    // kernel_FIL_DIRC_EventArgs.
                    if(tmp.ExeCommand())
                    {
                        string strPayload = DataStructure.Instance.commandDataStructure.CommandPayload;
                        DataStructure.Instance.Payload_Command.Payload_FIL_DIRC.ParserPayload(strPayload);
                        return true;
                    }
                    else
                    {
                        return false;
                    }
                }
                else
                {
                    Command tmp = m_SerialPortCommandStore.createCommand("FIL_DIRC", nPayloadLength);
                    DataStructure.Instance.Payload_Command.Payload_FIL_DIRC.MergerPayload();
                    (tmp as SerialPortCommand).m_sendData.strPayload = DataStructure.Instance.Payload_Command.Payload_FIL_DIRC.strPayload;
                    (tmp as SerialPortCommand).m_sendData.MergePayloadintoAll();
                    tmp.ExeCommand();
                    string strPayload = DataStructure.Instance.commandDataStructure.CommandPayload;
                    return true;
                }
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// Class 30 ID 04. The poll form parses the reply, and the set form only sends.
        /// </summary>
        public bool KERNEL_FIL_DELT(int nPayloadLength = 0)
        {
            if (m_communicateorEnum == CommunicateorEnum.SerialPort_Communicator)
            {
                if (nPayloadLength == 0)
                {
                    if(m_SerialPortCommandStore.createCommand("FIL_DELT").ExeCommand())
                    {
                        string strPayload = DataStructure.Instance.commandDataStructure.CommandPayload;
                        DataStructure.Instance.Payload_Command.Payload_FIL_DELT.ParserPayload(strPayload);
                        return true;
                    }
                    else
                    {
                        return false;
                    }
                }
                else
                {
                    Command tmp = m_SerialPortCommandStore.createCommand("FIL_DELT", nPayloadLength);
                    DataStructure.Instance.Payload_Command.Payload_FIL_DELT.MergerPayload();
                    (tmp as SerialPortCommand).m_sendData.strPayload = DataStructure.Instance.Payload_Command.Payload_FIL_DELT.strPayload;
                    (tmp as SerialPortCommand).m_sendData.MergePayloadintoAll();
                    // No reply is parsed here. The result arrives as an ACK or NAK naming 30 04.
                    // IsExecuteSucceed turns that into the FIL_DELT result and raises
                    // kernel_FIL_DELT_ExeResult_EventArgs with true or false.
                    tmp.ExeCommand();
                    return true;
                }
            }
            else
            {
                return false;
            }
        }

        public bool KERNEL_NET_IO(int nPayloadLength = 0)
        {
            if (m_communicateorEnum == CommunicateorEnum.SerialPort_Communicator)
            {
                if (nPayloadLength == 0)
                {
                    // The constructor builds the 4-byte payload from the NET_IO store, so the
                    // store must be filled before the call. Any nonzero nPayloadLength returns
                    // false without sending.
                    if (m_SerialPortCommandStore.createCommand("NET_IO", 4).ExeCommand())
                    {
                        string strPayload = DataStructure.Instance.commandDataStructure.CommandPayload;
                        DataStructure.Instance.Payload_Command.Payload_NET_IO.ParserPayload(strPayload);
                        return true;
                    }
                    else
                    {
                        return false;
                    }
                }
            }
            else
            {
                return false;
            }
            return false;
        }

        /// <summary>
        /// Class 31 ID 02, built like NET_IO: the constructor takes the 4-byte payload from the
        /// NET_4GINF store, and the interval is 1000. An ACK naming 31 02 raises
        /// kernel_NET_4GINF_GetResult_EventArgs.
        /// </summary>
        public bool KERNEL_NET_4GINF(int nPayloadLength = 0)
        {
            if (m_communicateorEnum == CommunicateorEnum.SerialPort_Communicator)
            {
                if (nPayloadLength == 0)
                {
                    if (m_SerialPortCommandStore.createCommand("NET_4GINF", 4).ExeCommand())
                    {
                        string strPayload = DataStructure.Instance.commandDataStructure.CommandPayload;
                        DataStructure.Instance.Payload_Command.Payload_NET_4GINF.ParserPayload(strPayload);
                        return true;
                    }
                    else
                    {
                        return false;
                    }
                }
            }
            else
            {
                return false;
            }
            return false;
        }

        /// <summary>
        /// Class 31 ID 03. Only 0 (poll) and 36 (set) are handled, matching the two sizes its
        /// command class builds. Any other length returns false without sending.
        /// </summary>
        public bool KERNEL_NET_4GREG(int nPayloadLength = 0)
        {
            if (m_communicateorEnum == CommunicateorEnum.SerialPort_Communicator)
            {
                if (nPayloadLength == 0)
                {
                    if (m_SerialPortCommandStore.createCommand("NET_4GREG").ExeCommand())
                    {
                        string strPayload = DataStructure.Instance.commandDataStructure.CommandPayload;
                        DataStructure.Instance.Payload_Command.Payload_NET_4GREG.ParserPayload(strPayload);
                        return true;
                    }
                    else
                    {
                        return false;
                    }
                }
                else if (nPayloadLength == 36)
                {
                    Command tmp = m_SerialPortCommandStore.createCommand("NET_4GREG", nPayloadLength);
                    DataStructure.Instance.Payload_Command.Payload_NET_4GREG.MergerPayload();
                    (tmp as SerialPortCommand).m_sendData.strPayload = DataStructure.Instance.Payload_Command.Payload_NET_4GREG.strPayload;
                    (tmp as SerialPortCommand).m_sendData.MergePayloadintoAll();
                    // The outcome of a set comes back as an ACK naming 31 03, reported by
                    // kernel_NET_4GREG_ExeResult_EventArgs.
                    tmp.ExeCommand();
                    return true;
                }
            }
            else
            {
                return false;
            }
            return false;
        }

        public bool KERNEL_NET_PWR(int nPayloadLength = 0)
        {
            if (m_communicateorEnum == CommunicateorEnum.SerialPort_Communicator)
            {
                // Only a payload length of 8 sends. Every other value returns false.
                if (nPayloadLength == 8)
                {
                    // Class 31 ID 04. The ACK of this set raises
                    // kernel_NET_PWR_ExeResult_EventArgs.
                    Command tmp = m_SerialPortCommandStore.createCommand("NET_PWR", nPayloadLength);
                    DataStructure.Instance.Payload_Command.Payload_NET_PWR.MergerPayload();
                    (tmp as SerialPortCommand).m_sendData.strPayload = DataStructure.Instance.Payload_Command.Payload_NET_PWR.strPayload;
                    (tmp as SerialPortCommand).m_sendData.MergePayloadintoAll();
                    tmp.ExeCommand();
                    return true;
                }
            }
            else
            {
                return false;
            }
            return false;
        }

        public bool KERNEL_UIO_GETSET(int nPayloadLength = 0)
        {
            if (m_communicateorEnum == CommunicateorEnum.SerialPort_Communicator)
            {
                // The poll form sends and returns false. The reply is handled only through the
                // UIO-GETSET case in Set_Binary_Data.
                if (nPayloadLength == 0)
                {
                    m_SerialPortCommandStore.createCommand("UIO_GETSET", 0).ExeCommand();
                }
                else
                {
                    // Class 32 ID 02. Its command class builds a sized frame only for a length of
                    // 12. The ACK of a set updates the UIO_GETSET result in both ACK cases of
                    // Set_Binary_Data.
                    Command tmp = m_SerialPortCommandStore.createCommand("UIO_GETSET", nPayloadLength);
                    DataStructure.Instance.Payload_Command.Payload_UIO_GETSET.MergerPayload();
                    (tmp as SerialPortCommand).m_sendData.strPayload = DataStructure.Instance.Payload_Command.Payload_UIO_GETSET.strPayload;
                    (tmp as SerialPortCommand).m_sendData.MergePayloadintoAll();
                    tmp.ExeCommand();
                    return true;
                }
            }
            else
            {
                return false;
            }
            return false;
        }

        /// <summary>
        /// Class 33 ID 01, handled like UIO_GETSET. The poll returns false and the reply reaches
        /// the store through the LORA-GETSET case. Its command class sizes a set frame only for a
        /// length of 4.
        /// </summary>
        public bool KERNEL_LORA_GETSET(int nPayloadLength = 0)
        {
            if (m_communicateorEnum == CommunicateorEnum.SerialPort_Communicator)
            {
                if (nPayloadLength == 0)
                {
                    m_SerialPortCommandStore.createCommand("LORA_GETSET",0).ExeCommand();
                }
                else
                {
                    Command tmp = m_SerialPortCommandStore.createCommand("LORA_GETSET", nPayloadLength);
                    DataStructure.Instance.Payload_Command.Payload_LORA_GETSET.MergerPayload();
                    (tmp as SerialPortCommand).m_sendData.strPayload = DataStructure.Instance.Payload_Command.Payload_LORA_GETSET.strPayload;
                    (tmp as SerialPortCommand).m_sendData.MergePayloadintoAll();
                    tmp.ExeCommand();
                    return true;
                }
            }
            else
            {
                return false;
            }
            return false;
        }

        public bool KERNEL_MODEL_GET(int nPayloadLength = 0)
        {
            if (m_communicateorEnum == CommunicateorEnum.SerialPort_Communicator)
            {
                // The poll result comes back only through the MODEL-GET event. A nonzero length
                // returns true without sending.
                if (nPayloadLength == 0)
                {
                    // Class FE ID 01 with an empty payload.
                    m_SerialPortCommandStore.createCommand("MODEL_GET",0).ExeCommand();
                }
                else
                {
                    return true;
                }
            }
            else
            {
                return false;
            }
            return false;
        }

        /// <summary>
        /// Only the port names are refreshed. The availability list is left as it was.
        /// </summary>
        public void ScanComPort()
        {
            List<string> tmpAllPorts = new List<string>();
            m_serialPort_Communicator.AvailableComPort(out tmpAllPorts);
            DataStructure.Instance.moduleInfo.list_strAllPorts = tmpAllPorts;
        }

        public void ScanComPort_New()
        {
            List<string> tmpAllPorts = new List<string>();
            List<bool> tmpAvailable = new List<bool>();
            // Both lists come from one call and are stored together.
            m_serialPort_Communicator.AvailableComPort_New(out tmpAllPorts, out tmpAvailable);
            DataStructure.Instance.moduleInfo.list_strAllPorts = tmpAllPorts;
            DataStructure.Instance.moduleInfo.list_bAvailable = tmpAvailable;
        }

        public void Connect()
        {
            // Any earlier subscription is removed first, so repeated calls leave a single handler
            // and every received chunk is appended and parsed once.
            m_serialPort_Communicator.NewSerialDataRecieved -= Kernel_ReceiveData_FromCommunicator;
            m_serialPort_Communicator.NewSerialDataRecieved += Kernel_ReceiveData_FromCommunicator;//Register the event from Communicator
            string strErrorMessage = "";
            string comPortName = DataStructure.Instance.moduleInfo.strComPortName;
            // The port name must already be in moduleInfo.strComPortName. The port object is
            // created before it is opened.
            m_serialPort_Communicator.CreateComlPort(comPortName);
            bool bConnected = m_serialPort_Communicator.OpenComPort(out strErrorMessage);

            // bConnected takes whatever OpenComPort returns, and each error text is appended on
            // its own line to the shared message log.
            DataStructure.Instance.moduleInfo.bConnected = bConnected;
            if (strErrorMessage != "")
            {
                DataStructure.Instance.m_strErrorMessage += strErrorMessage + "\n";
            }
        }

        public void Disconnect()
        {
            // The handler is removed before the port is closed, so no more data reaches the parse
            // buffer after this point.
            m_serialPort_Communicator.NewSerialDataRecieved -= Kernel_ReceiveData_FromCommunicator;//Unregister the event from Communicator
            string strErrorMessage = "";

            // bConnected is set from CloseComPort's return value.
            bool bConnected = m_serialPort_Communicator.CloseComPort(out strErrorMessage);
            DataStructure.Instance.moduleInfo.bConnected = bConnected;
            if (strErrorMessage != "")
            {
                DataStructure.Instance.m_strErrorMessage += strErrorMessage + "\n";
            }
        }

        public void RunCommandLine(out bool bInputFormatOK)
        {
            // The command line is read from CommandInput as hex text. The communicator's
            // SendDataStruct parses it and becomes the frame sent next.
            string strHexString = DataStructure.Instance.commandDataStructure.CommandInput;
            // The parsed class and ID are saved so that Set_CommandLine_Data can match the reply,
            // or its ACK, to this input.
            m_serialPort_Communicator.m_SendData = new SerialPort_Communicator.SendDataStruct(strHexString);
            // ToUpper makes the saved values match the upper-case class and ID text that ParseData
            // produces for received frames.
            DataStructure.Instance.commandLine.strInputClass = m_serialPort_Communicator.m_SendData.strClass.ToUpper();
            DataStructure.Instance.commandLine.strInputID = m_serialPort_Communicator.m_SendData.strID.ToUpper();

            // An empty input fails even if the struct reported a valid format.
            if (strHexString == "")
            {
                bInputFormatOK = false;
            }
            else
            {
                bInputFormatOK = m_serialPort_Communicator.m_SendData.bInputFormatOK;
            }

            if (bInputFormatOK)
            {
                // 250 is the interval handed to the communicator's RequestAndRead for command-line
                // sends.
                int nInterval = 250;
                RequestAndRead(nInterval);
            }
        }

        private bool RequestAndRead(int nInterval)
        {
            string strErrorMessage;
            // If a send is already in progress, the command is dropped and false is returned.
            // Nothing is queued.
            if (m_serialPort_Communicator.m_bSending == false)
            {
                m_serialPort_Communicator.RequestAndRead(nInterval, out strErrorMessage);
                // CommandOutput holds the direct reply. Set_CommandLine_Data may overwrite it
                // later when a matching frame is parsed from the stream.
                DataStructure.Instance.commandDataStructure.CommandOutput = m_serialPort_Communicator.m_ReceivedData.HexString;
                if (strErrorMessage != "")
                {
                    DataStructure.Instance.m_strErrorMessage += strErrorMessage + "\n";
                }
                return true;
            }
            return false;
        }

        // define a new abstract base class for command ------------Start
        /// <summary>
        /// 介面類別
        /// 定義執行指令的介面ExeCommand()
        /// </summary>
        public abstract class Command
        {
            /// <summary>
            /// Subclasses return true only when a frame was sent and a reply was read.
            /// </summary>
            public abstract bool ExeCommand();
        }

        /// <summary>
        /// 所有Command的抽象類別(Ex:SerialPortCommand,CANCommand,...)
        /// </summary>
        public abstract class CommandStore
        {
            /// <summary>
            /// Builds a new command for a name and a payload length. The concrete store decides
            /// what the length means for each name.
            /// </summary>
            public abstract Command createCommand(string CommandName, int nPayloadLength = 0);
            /// <summary>
            /// This only forwards to createCommand.
            /// </summary>
            public Command orderCommand(string CommandName, int nPayloadLength)
            {
                return createCommand(CommandName, nPayloadLength);
            }
        }

        /// <summary>
        /// 製造Command(Ex:SerialPortCommandStore,CANCommandStore,...)
        /// </summary>
        public class SerialPortCommandStore : CommandStore
        {
            /// <summary>
            /// Names are matched exactly. An unknown name returns null, and the callers would then
            /// throw on ExeCommand or on the cast.
            /// </summary>
            public override Command createCommand(string CommandName, int nPayloadLength = 0)
            {
                // Constructors that take no length (ACK, CFG_RST, MON, NAV and SEC) never see
                // nPayloadLength, so those names always give their fixed frame.
                if (CommandName == "ACK_ACK")
                {
                    return new ACK_ACK_SerialPort_Class();
                }
                else if (CommandName == "ACK_NAK")
                {
                    return new ACK_NAK_SerialPort_Class();
                }
                else if (CommandName == "CFG_DGNSS")
                {
                    return new CFG_DGNSS_SerialPort_Class(nPayloadLength);
                }
                else if (CommandName == "CFG_GNSS")
                {
                    return new CFG_GNSS_SerialPort_Class(nPayloadLength);
                }
                else if (CommandName == "CFG_PWR")
                {
                    return new CFG_PWR_SerialPort_Class(nPayloadLength);
                }
                else if (CommandName == "CFG_RST")
                {
                    return new CFG_RST_SerialPort_Class();
                }
                else if (CommandName == "CFG_NAV5")
                {
                    return new CFG_NAV5_SerialPort_Class(nPayloadLength);
                }
                else if (CommandName == "CFG_NAVX5")
                {
                    return new CFG_NAVX5_SerialPort_Class(nPayloadLength);
                }
                else if (CommandName == "CFG_RTKADV")
                {
                    return new CFG_RTKADV_SerialPort_Class(nPayloadLength);
                }
                else if (CommandName == "CFG_RTKIO")
                {
                    return new CFG_RTKIO_SerialPort_Class(nPayloadLength);
                }
                else if (CommandName == "CFG_DFT")
                {
                    return new CFG_DFT_SerialPort_Class(nPayloadLength);
                }
                else if (CommandName == "CFG_RTKPOST")
                {
                    return new CFG_RTKPOST_SerialPort_Class(nPayloadLength);
                }
                else if (CommandName == "CFG_ROL")
                {
                    return new CFG_ROL_SerialPort_Class(nPayloadLength);
                }
                else if (CommandName == "CFG_CFGSVR")
                {
                    return new CFG_CFGSVR_SerialPort_Class(nPayloadLength);
                }
                else if (CommandName == "MGA_ACK")
                {
                    return new MGA_ACK_SerialPort_Class(nPayloadLength);
                }
                else if (CommandName == "MGA_INI_POS_XYZ")
                {
                    return new MGA_INI_POS_XYZ_SerialPort_Class(nPayloadLength);
                }
                else if (CommandName == "MGA_INI_POS_LLH")
                {
                    return new MGA_INI_POS_LLH_SerialPort_Class(nPayloadLength);
                }
                else if (CommandName == "MGA_INI_POSHR_LLH")
                {
                    return new MGA_INI_POSHR_LLH_SerialPort_Class(nPayloadLength);
                }
                else if (CommandName == "MGA_INI_TIME_UTC")
                {
                    return new MGA_INI_TIME_UTC_SerialPort_Class(nPayloadLength);
                }
                else if (CommandName == "MON_GNSS")
                {
                    return new MON_GNSS_SerialPort_Class();
                }
                else if (CommandName == "MON_IO")
                {
                    return new MON_IO_SerialPort_Class();
                }
                else if (CommandName == "MON_VER")
                {
                    return new MON_VER_SerialPort_Class();
                }
                else if (CommandName == "MON_SYSVER")
                {
                    return new MON_SYSVER_SerialPort_Class();
                }
                else if (CommandName == "NAV_POSLLH")
                {
                    return new NAV_POSLLH_SerialPort_Class();
                }
                else if (CommandName == "NAV_SOL")
                {
                    return new NAV_SOL_SerialPort_Class();
                }
                else if (CommandName == "NAV_STATUS")
                {
                    return new NAV_STATUS_SerialPort_Class();
                }
                else if (CommandName == "NAV_VELNED")
                {
                    return new NAV_VELNED_SerialPort_Class();
                }
                else if (CommandName == "NAV_PVT")
                {
                    return new NAV_PVT_SerialPort_Class();
                }
                else if (CommandName == "NAV_SAT")
                {
                    return new NAV_SAT_SerialPort_Class();
                }
                else if (CommandName == "NAV_SAT2")
                {
                    return new NAV_SAT2_SerialPort_Class();
                }
                else if (CommandName == "NAV_TCK")
                {
                    return new NAV_TCK_SerialPort_Class();
                }
                else if (CommandName == "NAV_BAS")
                {
                    return new NAV_BAS_SerialPort_Class();
                }
                else if (CommandName == "NAV_BASHR")
                {
                    return new NAV_BASHR_SerialPort_Class();
                }
                else if (CommandName == "SEC_UNIQID")
                {
                    return new SEC_UNIQID_SerialPort_Class();
                }
                else if (CommandName == "FIL_XMT")
                {
                    return new FIL_XMT_SerialPort_Class(nPayloadLength);
                }
                else if (CommandName == "FIL_LIST")
                {
                    return new FIL_LIST_SerialPort_Class(nPayloadLength);
                }
                else if (CommandName == "FIL_DIRC")
                {
                    return new FIL_DIRC_SerialPort_Class(nPayloadLength);
                }
                else if (CommandName == "FIL_DELT")
                {
                    return new FIL_DELT_SerialPort_Class(nPayloadLength);
                }
                else if (CommandName == "NET_IO")
                {
                    // NET_IO and NET_4GINF build a frame only when the length is 4, which is what
                    // their KERNEL_ methods pass.
                    return new NET_IO_SerialPort_Class(nPayloadLength);
                }
                else if (CommandName == "NET_4GINF")
                {
                    return new NET_4GINF_SerialPort_Class(nPayloadLength);
                }
                else if (CommandName == "NET_4GREG")
                {
                    return new NET_4GREG_SerialPort_Class(nPayloadLength);
                }
                else if (CommandName == "NET_PWR")
                {
                    return new NET_PWR_SerialPort_Class(nPayloadLength);
                }
                else if (CommandName == "UIO_GETSET")
                {
                    return new UIO_GETSET_SerialPort_Class(nPayloadLength);
                }
                else if (CommandName == "LORA_GETSET")
                {
                    return new LORA_GETSET_SerialPort_Class(nPayloadLength);
                }
                else if (CommandName == "MODEL_GET")
                {
                    return new MODEL_GET_SerialPort_Class(nPayloadLength);
                }
                else
                {
                    return null;
                }
            }
        }//實際用來製造command
        
        /// <summary>
        /// SerialPort版本指令類別
        /// 對SerialPort_Commander提出命令及收送資料
        /// </summary>
        public class SerialPortCommand : Command
        {
            /// <summary>
            /// Shared communicator singleton. Every command instance points at the same object.
            /// </summary>
            private SerialPort_Communicator m_Template_ComPort = CommunicatorSingleton.Instance.serialPort_Communicator;
            /// <summary>
            /// This is a struct held in a field, so the KERNEL_ methods can change strPayload and
            /// call MergePayloadintoAll on it in place. Turning it into a property would make those
            /// calls change a copy.
            /// </summary>
            public SerialPort_Communicator.SendDataStruct m_sendData;
            /// <summary>
            /// Set by each subclass constructor and passed to RequestAndRead as its wait interval.
            /// </summary>
            public int m_nInterval;
            /// <summary>
            /// This method waits up to 10 times, 100 apart, for the previous reply to be parsed and
            /// for the port to be idle. It then sends and reads once. bParserFinished is cleared
            /// here, so the next command waits until it is set again.
            /// </summary>
            public override bool ExeCommand()//所有Command子類需實作ExeCommand()
            {
                string strErrorMessage = "";
                // m_sendData is assigned before sending, so the frame must be fully merged,
                // checksum included, by the time ExeCommand is called.
                m_Template_ComPort.m_SendData = m_sendData;
                int n = 10;//Try send count limit
                int i;
                for (i = 0; i < n; i++)
                {
                    // There are at most 10 checks, spaced by 100 ms sleeps, so a busy parser or
                    // port makes the call fail after roughly one second.
                    if ((DataStructure.Instance.commandDataStructure.bParserFinished) && m_Template_ComPort.m_bSending == false)
                    {
                        // A failed read returns at once without using the remaining tries.
                        if (m_Template_ComPort.RequestAndRead(m_nInterval, out strErrorMessage) == false)
                        {
                            return false;
                        }

                        // The reply fields are copied into the shared store. The KERNEL_ methods
                        // read CommandPayload right after ExeCommand returns true.
                        DataStructure.Instance.commandDataStructure.CommandOutput = m_Template_ComPort.m_ReceivedData.HexString;
                        DataStructure.Instance.commandDataStructure.CommandClass = m_Template_ComPort.m_ReceivedData.strClass;
                        DataStructure.Instance.commandDataStructure.CommandID = m_Template_ComPort.m_ReceivedData.strID;
                        DataStructure.Instance.commandDataStructure.CommandPayload = m_Template_ComPort.m_ReceivedData.strPayload;
                        DataStructure.Instance.commandDataStructure.bParserFinished = false;
                        if (strErrorMessage != "")
                        {
                            DataStructure.Instance.m_strErrorMessage += strErrorMessage + "\n";
                        }
                        // A short pause after a successful read, before control goes back to the
                        // caller.
                        Thread.Sleep(100);
                        return true;
                    }
                    Thread.Sleep(100);
                }

                // This is reached only when all 10 waits found the parser busy or a send in
                // progress.
                strErrorMessage = "Try times is arrive limit";
                // The failure text goes to the console and is appended to the shared error log.
                System.Console.WriteLine(strErrorMessage);
                if (strErrorMessage != "")
                {
                    DataStructure.Instance.m_strErrorMessage += strErrorMessage + "\n";
                }
                return false;
            }
        }
        //[CLASS END] define a new iterface class for command
        // define a new iterface class for command -------------Start

        public struct SendDataStruct         // 送出資料結構
        {
            /// <summary>
            /// This is the size of a frame with an empty payload: header, class, ID, length and
            /// checksum make 8 bytes.
            /// </summary>
            public static readonly int SendDataSize = 0x8;     // 一定大小為8
            private bool m_bInputFormatOK;
            /// <summary>
            /// The whole frame: 8 fixed bytes plus the payload, sized once in the constructor and
            /// written in place by MergeData.
            /// </summary>
            private byte[] m_BData;               // 傳送/接收 byte資料，註:為了之後使用一致，所以設定為byte陣列
            private string m_HexString;           // 之後所有資料都應該轉成字串方便查看資料方便
            private string m_strHeader;           // 送出資料開頭
            private string m_strClass;            // 送出資料類別
            private string m_strID;               // 送出資料ID
            /// <summary>
            /// Little-endian hex text of the payload length as it goes on the wire; for example,
            /// "2400" for 36.
            /// </summary>
            private string m_strPayloadLength;    // 送出資料內容(Payload)的長度
            /// <summary>
            /// The same length as a number. MergeData uses it to place the checksum.
            /// </summary>
            private int m_nPayloadLength;			// 送出資料內容(Payload)的長度
            private string m_strPayload;          // 送出資料內容(Payload)
            /// <summary>
            /// Checksum bytes as two-character hex strings, filled by GenerateCheckSum.
            /// </summary>
            private string strCheckSum_CKA;     // 送出資料校驗碼，值由其他欄位計算出來
            private string strCheckSum_CKB;     // 送出資料校驗碼，值由其他欄位計算出來

            public bool bInputFormatOK { get => m_bInputFormatOK; set => m_bInputFormatOK = value; }
            public byte[] BData { get => m_BData; set => m_BData = value; }
            public string HexString { get => m_HexString; set => m_HexString = value; }
            public string strHeader { get => m_strHeader; set => m_strHeader = value; }
            public string strClass { get => m_strClass; set => m_strClass = value; }
            public string strID { get => m_strID; set => m_strID = value; }
            public string strPayloadLength { get => m_strPayloadLength; set => m_strPayloadLength = value; }
            public int nPayloadLength { get => m_nPayloadLength; set => m_nPayloadLength = value; }
            public string strPayload { get => m_strPayload; set => m_strPayload = value; }

            /// <summary>
            /// The optional strPayloadLength is the four-character little-endian text. Class and ID
            /// are two-character hex strings.
            /// </summary>
            public SendDataStruct(string strClass, string strID, string strPayloadLength = "0000") : this()
            {
                bInputFormatOK = false;
                // "0000" is the signal for an empty payload, giving the bare 8-byte frame. Any
                // other string is parsed as a length even if it decodes to zero.
                if (strPayloadLength == "0000")
                {
                    // No payload bytes are reserved, so MergeData writes the checksum at indices 6
                    // and 7.
                    BData = new byte[SendDataSize + 0];
                    nPayloadLength = 0;
                }
                else
                {
                    // strPayloadLength is little-endian hex text, so the two byte pairs are
                    // swapped before parsing. For example, "2400" becomes "0024", which is 36, and
                    // the buffer is 44 bytes.
                    int nPayloadLen = Convert.ToInt32(strPayloadLength.Substring(2, 2) + strPayloadLength.Substring(0, 2), 16);
                    nPayloadLength = nPayloadLen;
                    // For "0C00" the swapped text is "000C", which is 12, so BData is 20 bytes.
                    BData = new byte[SendDataSize + nPayloadLen];
                }
                HexString = "";
                this.strHeader = "B562";
                this.strClass = strClass;
                this.strID = strID;
                // The original text is kept, so MergeData writes these two bytes in wire order at
                // indices 4 and 5.
                this.strPayloadLength = strPayloadLength;
                this.strPayload = "";
                this.strCheckSum_CKA = "";
                this.strCheckSum_CKB = "";
                // Merging here makes BData a complete frame at once. The payload string is empty,
                // so the payload bytes stay zero until a caller sets strPayload and merges again.
                MergePayloadintoAll();
            }

            public SendDataStruct(string strHexString) : this()
            {
                bInputFormatOK = false;
                BData = new byte[SendDataSize + 0];
                HexString = "";
                this.strHeader = "B562";
                this.strClass = "";
                this.strID = "";
                this.strPayloadLength = "0000";
                this.strPayload = "";
                // Building from raw hex leaves the field values empty. BData is taken directly
                // from the parsed input, and only the class and ID are read back by
                // RunCommandLine.
                this.nPayloadLength = 8;
                this.strCheckSum_CKA = "";
                this.strCheckSum_CKB = "";
                Boolean bFormatOK = false;
                // BData is replaced by the parsed bytes, so its size follows the input and not
                // SendDataSize.
                BData = HexToByte(strHexString,out bFormatOK);
                this.bInputFormatOK = bFormatOK;
            }

            // 把各種欄位資料合併成BData
            public void MergePayloadintoAll()
            {
                // The order is fixed. The fields are written first so the checksum has bytes to
                // sum. The checksum is then computed, and the second pass writes it into the last
                // two bytes.
                MergeData(false);
                GenerateCheckSum();
                MergeData(true);
            }

            /// <summary>
            /// Writes every field into BData by position: sync bytes at 0-1, class at 2, ID at 3,
            /// length at 4-5, payload from 6. The length text is written in its own order, so
            /// "2400" puts 0x24 at 4 and 0x00 at 5.
            /// </summary>
            private void MergeData(bool AfterGenCheckSum)
            {
                BData[0] = Convert.ToByte(this.strHeader.Substring(0, 2), 16);
                BData[1] = Convert.ToByte(this.strHeader.Substring(2, 2), 16);
                BData[2] = Convert.ToByte(this.strClass, 16);
                BData[3] = Convert.ToByte(this.strID, 16);
                BData[4] = Convert.ToByte(this.strPayloadLength.Substring(0,2), 16);
                BData[5] = Convert.ToByte(this.strPayloadLength.Substring(2,2), 16);
                // The payload is copied from index 6 only when its hex string parses. Otherwise
                // those bytes stay zero and the checksum is computed over the zeros. A payload hex
                // string longer than the buffer allows would overflow CopyTo.
                if (nPayloadLength != 0)
                {
                    Boolean bFormatOK = false;
                    byte[] tmp = HexToByte(this.strPayload, out bFormatOK);
                    if(bFormatOK)
                        tmp.CopyTo(BData, 6);
                }

                if (AfterGenCheckSum == true)
                {
                    // The checksum sits at 8 + payload - 2 and 8 + payload - 1, so BData must have
                    // been sized from the same nPayloadLength. A payload length of 4 gives a
                    // 12-byte buffer with the checksum at indices 10 and 11.
                    BData[SendDataSize + nPayloadLength - 2] = Convert.ToByte(this.strCheckSum_CKA, 16);
                    BData[SendDataSize + nPayloadLength - 1] = Convert.ToByte(this.strCheckSum_CKB, 16);
                }

            }
            /// <summary>
            /// 把字串轉成byte
            /// </summary>
            /// <param name="hexString">Input:資料。Ex:0109。</param>
            /// <param name="bFormatOK">Output:格式是否正確。</param>
            /// <returns>Output:轉換後的byte陣列資料。</returns>
            private byte[] HexToByte(string hexString, out Boolean bFormatOK)
            {
                bFormatOK = true;
                // Spaces anywhere are stripped, so "05 01" and "0501" give the same bytes.
                hexString = hexString.Trim();
                hexString = hexString.Replace(" ", "");
                // An odd-length string makes Substring throw on the last single character. That
                // exception is caught and reported through bFormatOK = false, while the bytes
                // before it are still returned. Non-hex pairs also clear bFormatOK and leave that
                // byte at zero.
                byte[] returnBytes = new byte[hexString.Length / 2];
                // Steps through the text two characters at a time. Each pair fills the byte at
                // index i/2.
                for (int i = 0; i < hexString.Length; i += 2)
                {
                    try
                    {
                        // Base-16 parsing accepts upper or lower case, so "b5" and "B5" give the
                        // same byte.
                        returnBytes[i / 2] = Convert.ToByte(hexString.Substring(i, 2), 16);
                    }
                    catch (Exception)
                    {
                        System.Console.WriteLine("HexToByte Fail");
                        bFormatOK = false;
                    }
                }

                // The array length is half the stripped text length, rounded down, so "B56" gives
                // one byte.
                return returnBytes;
            }

            private void GenerateCheckSum()
            {
                string hexStrTmp;
                // The checksum covers index 2 through Length-3, which is class, ID, length and
                // payload. The two sync bytes and the two checksum slots are left out. On the
                // first MergeData pass those slots are still zero, and they are outside the range
                // anyway.
                hexStrTmp = GetByteToHexString(BData, 2, BData.Length - 3);
                int CK_A = 0;
                int CK_B = 0;
                int i;
                // This is an 8-bit Fletcher sum read two hex characters at a time. CK_A adds each
                // byte and CK_B adds each new CK_A. For class 0A, ID 04 and length 0000, CK_A is
                // 0x0E and CK_B runs 0x0A, 0x18, 0x26, 0x34.
                for (i = 0; i < hexStrTmp.Length; i++)
                {
                    // i is also advanced inside the loop body, so each pass takes one hex pair:
                    // the high character, then the low one.
                    string tmp = hexStrTmp[i].ToString();
                    i++;
                    tmp += hexStrTmp[i].ToString();
                    int value = Convert.ToInt32(tmp.Trim(), 16);
                    CK_A += value;
                    CK_B += CK_A;
                }
                // "x2" pads to at least two digits, so the last-two-character cut below is always
                // in range. A CK_A of 0x0E gives "0E".
                string strCK_A = CK_A.ToString("x2").ToUpper();
                string strCK_B = CK_B.ToString("x2").ToUpper();
                // Only the low byte is kept, taken as the last two hex characters. This matches
                // the modulo-256 result without masking inside the loop; for example, a CK_B of
                // 0x1A3 becomes "A3".
                strCK_A = strCK_A.Substring(strCK_A.Length - 2, 2);
                strCK_B = strCK_B.Substring(strCK_B.Length - 2, 2);
                this.strCheckSum_CKA = strCK_A;
                this.strCheckSum_CKB = strCK_B;
            }

            /// <summary>
            /// Both indices are inclusive, and indices past the end are skipped. For a 12-byte
            /// buffer the checksum call reads indices 2 through 9, which is eight bytes.
            /// </summary>
            private string GetByteToHexString(byte[] BData, int nStartIndex, int nEndIndex)
            {
                string hexStrTmp = "";
                for (int i = nStartIndex; i <= nEndIndex; i++)
                {
                    if (i < BData.Length)
                    {
                        // Each byte becomes two upper-case hex characters, the form
                        // GenerateCheckSum reads in pairs.
                        hexStrTmp += BData[i].ToString("x2").ToUpper();
                    }
                }
                return hexStrTmp;
            }
        }//[CLASS END] define a new iterface class for command

        public struct ReceiveDataStruct      // 接收資料結構
        {
            /// <summary>
            /// Little reverses a field's byte order when turning it into text, and Big keeps array
            /// order.
            /// </summary>
            public enum Endian
            {
                Little,
                Big
            }
            private byte[] m_BData;               // 傳送/接收 byte資料，註:為了之後使用一致，所以設定為byte陣列
            private string m_HexString;           // 之後所有資料都應該轉成字串方便查看資料方便
            private string m_AsciiString;         // 之後所有資料都應該轉成字串方便查看資料方便
            private string m_strHeader;           // 接收資料開頭
            private string m_strClass;            // 接收資料類別
            private string m_strID;               // 接收資料ID
            private string m_strPayloadLength;    // 接收資料內容(Payload)的長度
            private string m_strPayload;          // 接收資料內容(Payload)
            private bool m_bCheckSumOK;           // 表示CheckSum是否計算正確
            private string strCheckSum_CKA;     // 接收資料校驗碼，值由其他欄位計算出來
            private string strCheckSum_CKB;     // 接收資料校驗碼，值由其他欄位計算出來

            public byte[] BData { get => m_BData; set => m_BData = value; }
            public string HexString { get => m_HexString; set => m_HexString = value; }
            public string AsciiString { get => m_AsciiString; set => m_AsciiString = value; }
            public string strHeader { get => m_strHeader; set => m_strHeader = value; }
            public string strClass { get => m_strClass; set => m_strClass = value; }
            public string strID { get => m_strID; set => m_strID = value; }
            public string strPayloadLength { get => m_strPayloadLength; set => m_strPayloadLength = value; }
            public string strPayload { get => m_strPayload; set => m_strPayload = value; }
            public bool bCheckSumOK { get => m_bCheckSumOK; set => m_bCheckSumOK = value; }

            /// <summary>
            /// The order matters. ParseData fills HexString and the received checksum strings that
            /// IsChecksumCorrect compares against.
            /// </summary>
            public ReceiveDataStruct(byte[] BData) : this()
            {
                this.BData = BData;
                this.HexString = "";
                this.AsciiString = "";
                this.strHeader = "";
                this.strClass = "";       // 取得資料類別
                this.strID = "";          // 取得資料ID
                this.strPayloadLength = "";
                this.strPayload = "";
                this.strCheckSum_CKA = "";
                this.strCheckSum_CKB = "";
                this.bCheckSumOK = false;                            // 檢查CheckSum
                ParseData();
                IsChecksumCorrect();
                // AsciiString is filled last and does not depend on the checksum result.
                ByteToAscii();
            }

            /// <summary>
            /// BData is kept as it is, and only the derived strings and the checksum flag are
            /// reset.
            /// </summary>
            public void Clear()
            {
                this.BData = BData;
                this.HexString = "";
                this.AsciiString = "";
                this.strHeader = "";
                this.strClass = "";       // 取得資料類別
                this.strID = "";          // 取得資料ID
                this.strPayloadLength = "";
                this.strPayload = "";
                this.strCheckSum_CKA = "";
                this.strCheckSum_CKB = "";
                this.bCheckSumOK = false;
            }

            // 把自動把byte Data裡的資料取出來
            private void ParseData()
            {
                // Convert byte to hexString
                this.HexString = BitConverter.ToString(BData).Replace("-", "");

                //Header
                this.strHeader = GetByteToHexString(BData, 0 , 1, Endian.Little);

                //Class
                this.strClass = GetByteToHexString(BData, 2 , 2, Endian.Little);

                //ID
                this.strID = GetByteToHexString(BData, 3, 3, Endian.Little);

                //PayloadLength
                this.strPayloadLength = GetByteToHexString(BData, 4, 5, Endian.Little);

                // strPayloadLength is empty only when the array is shorter than 5 bytes. Payload
                // and checksum are left empty in that case.
                if (this.strPayloadLength != "")
                {
                    // strPayloadLength has already been reversed to big-endian text here, so a
                    // plain hex parse gives the byte count. For example, "0014" gives 20.
                    int nPayloadByteCount = Convert.ToInt32(this.strPayloadLength.Trim(), 16);

                    //Payload
                    this.strPayload = GetByteToHexString(BData, 6, 6 + nPayloadByteCount - 1, Endian.Big);

                    //CheckSum
                    this.strCheckSum_CKA = GetByteToHexString(BData, BData.Length - 2, BData.Length - 2, Endian.Big);
                    // For an 8-byte frame with payload length 0, the payload range 6..5 is empty
                    // and the checksum is read from indices 6 and 7.
                    this.strCheckSum_CKB = GetByteToHexString(BData, BData.Length - 1, BData.Length - 1, Endian.Big);
                }
            }
            /// <summary>
            /// 轉換byte陣列成為string
            /// 使用 nEndIndex 可以顛倒Byte順序，可以直接用String來看Byte的值
            /// </summary>
            /// <param name="BData">欲轉換的byte陣列</param>
            /// <param name="nStartIndex">要轉換的起始位置</param>
            /// <param name="nEndIndex">要轉換的結束位置(是倒過來的，會從陣列後頭開始轉)</param>
            /// <returns>轉換出來的strinng代表想要查看的byte資料</returns>
            private string GetByteToHexString(byte[] BData, int nStartIndex, int nEndIndex, Endian endian)
            {
                // Indices past the end of the array are skipped, so a short array yields a shorter
                // string and does not throw.
                string hexStrTmp = "";
                if (endian == Endian.Little)
                {
                    // Little order walks from the end index back to the start index, so multi-byte
                    // fields come out as readable hex numbers. For example, the length bytes 14 00
                    // read as "0014".
                    for (int i = nEndIndex; i >= nStartIndex; i--)
                    {
                        if (i < BData.Length)
                        {
                            hexStrTmp += BData[i].ToString("x2").ToUpper();
                        }
                    }
                }
                else if(endian == Endian.Big)
                {
                    // Big order is used for the payload and checksum bytes, which are read in the
                    // order they arrived.
                    for (int i = nStartIndex; i <= nEndIndex; i++)
                    {
                        if (i < BData.Length)
                        {
                            hexStrTmp += BData[i].ToString("x2").ToUpper();
                        }
                    }
                }
                return hexStrTmp;
            }

            // 檢查回傳資料的CheckSum
            private void IsChecksumCorrect()
            {
                string hexStrTmp;
                // This skips the two header bytes (four hex characters) at the front and the two
                // checksum bytes at the end. It requires at least 4 bytes, or Substring gets a
                // negative length and throws. The binary search path always passes at least the
                // 8-byte minimum frame.
                hexStrTmp = HexString.Substring(4, HexString.Length-4-4);
                int CK_A = 0;
                int CK_B = 0;
                int i;
                // The same two-characters-per-step sum loop as SendDataStruct.GenerateCheckSum.
                for (i = 0; i < hexStrTmp.Length; i++)
                {
                    string tmp = hexStrTmp[i].ToString();
                    i++;
                    tmp += hexStrTmp[i].ToString();
                    int value = Convert.ToInt32(tmp.Trim(), 16);
                    CK_A += value;
                    CK_B += CK_A;
                }
                string strCK_A = CK_A.ToString("x2").ToUpper();
                string strCK_B = CK_B.ToString("x2").ToUpper();
                // Only the low byte of each sum is compared.
                strCK_A = strCK_A.Substring(strCK_A.Length - 2, 2);
                strCK_B = strCK_B.Substring(strCK_B.Length - 2, 2);

                // The comparison uses upper-case two-character strings on both sides. ParseData
                // and this method must both keep ToUpper, or valid frames would fail.
                if (this.strCheckSum_CKA == strCK_A && this.strCheckSum_CKB == strCK_B)  // 如果計算的結果跟模組回傳的CheckSum一樣，回傳True
                {
                    this.bCheckSumOK = true;
                }
                else
                {
                    this.bCheckSumOK = false;
                }
            }

            // 把byte資料轉換成Ascii碼
            public void ByteToAscii()
            {
                // This keeps a text view of every byte, including non-printing ones, for display.
                // Bytes above 0x7F become '?'.
                this.AsciiString = System.Text.Encoding.ASCII.GetString(BData);
            }
        }

        //[CLASS END] Define type of command
        // define a new sendpayload class for command ------------Start

        //Command ACK----------------start
        public class ACK_ACK_SerialPort_Class : SerialPortCommand
        {
            /// <summary>
            /// Fixed empty poll of class 05 ID 01. There is no payload form.
            /// </summary>
            public ACK_ACK_SerialPort_Class()
            {
                string strClass = "05"; //ACK
                string strID = "01";
                m_sendData = new SerialPort_Communicator.SendDataStruct(strClass, strID);
                m_nInterval = 200;
            }
        }

        public class ACK_NAK_SerialPort_Class : SerialPortCommand
        {
            public ACK_NAK_SerialPort_Class()
            {
                string strClass = "05"; //ACK
                string strID = "00";
                m_sendData = new SerialPort_Communicator.SendDataStruct(strClass, strID);
                m_nInterval = 200;
            }
        }
        //Command ACK----------------end

        //Command CFG----------------start
        public class CFG_DGNSS_SerialPort_Class : SerialPortCommand
        {
            public CFG_DGNSS_SerialPort_Class(int nPayloadLength)
            {
                string strClass = "06"; //CFG
                string strID = "70";
                if (nPayloadLength == 0)
                {
                    // A length of 0 uses the constructor's default "0000", which gives the bare
                    // 8-byte frame.
                    m_sendData = new SerialPort_Communicator.SendDataStruct(strClass, strID);
                }
                else
                {
                    // The length is formatted as four hex digits and then byte-swapped into the
                    // little-endian form that SendDataStruct expects. For example, 36 gives "0024"
                    // and then "2400".
                    string strPayloadLength = (nPayloadLength).ToString("x4");
                    string strPayloadLength2 = strPayloadLength.Substring(2, 2) + strPayloadLength.Substring(0, 2);
                    m_sendData = new SerialPort_Communicator.SendDataStruct(strClass, strID, strPayloadLength2);
                }
                m_nInterval = 200;
            }
        }

        public class CFG_GNSS_SerialPort_Class : SerialPortCommand
        {
            public CFG_GNSS_SerialPort_Class(int nPayloadLength)
            {
                string strClass = "06"; //CFG
                string strID = "3E";
                if (nPayloadLength == 0)
                {
                    m_sendData = new SerialPort_Communicator.SendDataStruct(strClass, strID);
                }
                else
                {
                    string strPayloadLength = (nPayloadLength).ToString("x4");
                    string strPayloadLength2 = strPayloadLength.Substring(2, 2) + strPayloadLength.Substring(0, 2);
                    m_sendData = new SerialPort_Communicator.SendDataStruct(strClass, strID, strPayloadLength2);
                }
                m_nInterval = 200;
            }
        }

        public class CFG_PWR_SerialPort_Class : SerialPortCommand
        {
            public CFG_PWR_SerialPort_Class(int nPayloadLength)
            {
                string strClass = "06"; //CFG
                string strID = "57";
                if (nPayloadLength == 0)
                {
                    m_sendData = new SerialPort_Communicator.SendDataStruct(strClass, strID);
                }
                else
                {
                    string strPayloadLength = (nPayloadLength).ToString("x4");
                    string strPayloadLength2 = strPayloadLength.Substring(2, 2) + strPayloadLength.Substring(0, 2);
                    m_sendData = new SerialPort_Communicator.SendDataStruct(strClass, strID, strPayloadLength2);
                }
                // CFG_PWR waits with an interval of 600, longer than the other CFG commands.
                m_nInterval = 600;
            }
        }

        public class CFG_RST_SerialPort_Class : SerialPortCommand
        {
            public CFG_RST_SerialPort_Class()
            {
                string strClass = "06"; //CFG
                string strID = "04";
                // The length is fixed at 4 bytes in little-endian text. No payload string is set,
                // so MergeData writes nothing into those bytes.
                string strPayloadLength = "0400";
                m_sendData = new SerialPort_Communicator.SendDataStruct(strClass, strID, strPayloadLength);
                m_nInterval = 200;
            }
        }

        public class CFG_NAV5_SerialPort_Class : SerialPortCommand
        {
            public CFG_NAV5_SerialPort_Class(int nPayloadLength)
            {
                string strClass = "06"; //CFG
                string strID = "24";
                if (nPayloadLength == 0)
                {
                    m_sendData = new SerialPort_Communicator.SendDataStruct(strClass, strID);
                }
                else
                {
                    string strPayloadLength = (nPayloadLength).ToString("x4");
                    string strPayloadLength2 = strPayloadLength.Substring(2, 2) + strPayloadLength.Substring(0, 2);
                    m_sendData = new SerialPort_Communicator.SendDataStruct(strClass, strID, strPayloadLength2);
                }
                m_nInterval = 200;
            }
        }

        public class CFG_NAVX5_SerialPort_Class : SerialPortCommand
        {
            public CFG_NAVX5_SerialPort_Class(int nPayloadLength)
            {
                string strClass = "06"; //CFG
                string strID = "23";
                if (nPayloadLength == 0)
                {
                    m_sendData = new SerialPort_Communicator.SendDataStruct(strClass, strID);
                }
                else
                {
                    string strPayloadLength = (nPayloadLength).ToString("x4");
                    string strPayloadLength2 = strPayloadLength.Substring(2, 2) + strPayloadLength.Substring(0, 2);
                    m_sendData = new SerialPort_Communicator.SendDataStruct(strClass, strID, strPayloadLength2);
                }
                m_nInterval = 200;
            }
        }

        public class CFG_RTKADV_SerialPort_Class : SerialPortCommand
        {
            public CFG_RTKADV_SerialPort_Class(int nPayloadLength)
            {
                string strClass = "06"; //CFG
                string strID = "C1";
                if (nPayloadLength == 0)
                {
                    m_sendData = new SerialPort_Communicator.SendDataStruct(strClass, strID);
                }
                else
                {
                    string strPayloadLength = (nPayloadLength).ToString("x4");
                    string strPayloadLength2 = strPayloadLength.Substring(2, 2) + strPayloadLength.Substring(0, 2);
                    m_sendData = new SerialPort_Communicator.SendDataStruct(strClass, strID, strPayloadLength2);
                }
                // CFG_RTKADV uses an interval of 400.
                m_nInterval = 400;
            }
        }

        public class CFG_RTKIO_SerialPort_Class : SerialPortCommand
        {
            public CFG_RTKIO_SerialPort_Class(int nPayloadLength)
            {
                string strClass = "06"; //CFG
                string strID = "C2";
                if (nPayloadLength == 0)
                {
                    m_sendData = new SerialPort_Communicator.SendDataStruct(strClass, strID);
                }
                else
                {
                    string strPayloadLength = (nPayloadLength).ToString("x4");
                    string strPayloadLength2 = strPayloadLength.Substring(2, 2) + strPayloadLength.Substring(0, 2);
                    m_sendData = new SerialPort_Communicator.SendDataStruct(strClass, strID, strPayloadLength2);
                }
                m_nInterval = 200;
            }
        }

        public class CFG_DFT_SerialPort_Class : SerialPortCommand
        {
            public CFG_DFT_SerialPort_Class(int nPayloadLength)
            {
                string strClass = "06"; //CFG
                string strID = "C4";
                if (nPayloadLength == 0)
                {
                    m_sendData = new SerialPort_Communicator.SendDataStruct(strClass, strID);
                }
                else
                {
                    string strPayloadLength = (nPayloadLength).ToString("x4");
                    string strPayloadLength2 = strPayloadLength.Substring(2, 2) + strPayloadLength.Substring(0, 2);
                    m_sendData = new SerialPort_Communicator.SendDataStruct(strClass, strID, strPayloadLength2);
                }
                m_nInterval = 200;
            }
        }

        public class CFG_RTKPOST_SerialPort_Class : SerialPortCommand
        {
            public CFG_RTKPOST_SerialPort_Class(int nPayloadLength)
            {
                string strClass = "06"; //CFG
                string strID = "C5";
                if (nPayloadLength == 0)
                {
                    m_sendData = new SerialPort_Communicator.SendDataStruct(strClass, strID);
                }
                else
                {
                    string strPayloadLength = (nPayloadLength).ToString("x4");
                    string strPayloadLength2 = strPayloadLength.Substring(2, 2) + strPayloadLength.Substring(0, 2);
                    m_sendData = new SerialPort_Communicator.SendDataStruct(strClass, strID, strPayloadLength2);
                }
                m_nInterval = 200;
            }
        }

        public class CFG_ROL_SerialPort_Class : SerialPortCommand
        {
            public CFG_ROL_SerialPort_Class(int nPayloadLength)
            {
                string strClass = "06"; //CFG
                string strID = "C3";
                if (nPayloadLength == 0)
                {
                    m_sendData = new SerialPort_Communicator.SendDataStruct(strClass, strID);
                }
                else
                {
                    string strPayloadLength = (nPayloadLength).ToString("x4");
                    string strPayloadLength2 = strPayloadLength.Substring(2, 2) + strPayloadLength.Substring(0, 2);
                    m_sendData = new SerialPort_Communicator.SendDataStruct(strClass, strID, strPayloadLength2);
                }
                m_nInterval = 200;
            }
        }

        public class CFG_CFGSVR_SerialPort_Class : SerialPortCommand
        {
            public CFG_CFGSVR_SerialPort_Class(int nPayloadLength)
            {
                string strClass = "06"; //CFG
                string strID = "D1";
                if (nPayloadLength == 0)
                {
                    m_sendData = new SerialPort_Communicator.SendDataStruct(strClass, strID);
                }
                else
                {
                    string strPayloadLength = (nPayloadLength).ToString("x4");
                    string strPayloadLength2 = strPayloadLength.Substring(2, 2) + strPayloadLength.Substring(0, 2);
                    m_sendData = new SerialPort_Communicator.SendDataStruct(strClass, strID, strPayloadLength2);
                }
                m_nInterval = 200;
            }
        }
        //Command CFG----------------end

        //Command MGA----------------start
        public class MGA_ACK_SerialPort_Class : SerialPortCommand
        {
            public MGA_ACK_SerialPort_Class(int nPayloadLength)
            {
                string strClass = "13"; //MGA
                string strID = "60";
                if (nPayloadLength == 0)
                {
                    m_sendData = new SerialPort_Communicator.SendDataStruct(strClass, strID);
                }
                else
                {
                    string strPayloadLength = (nPayloadLength).ToString("x4");
                    string strPayloadLength2 = strPayloadLength.Substring(2, 2) + strPayloadLength.Substring(0, 2);
                    m_sendData = new SerialPort_Communicator.SendDataStruct(strClass, strID, strPayloadLength2);
                }
                m_nInterval = 200;
            }
        }

        public class MGA_INI_POS_XYZ_SerialPort_Class : SerialPortCommand
        {
            public MGA_INI_POS_XYZ_SerialPort_Class(int nPayloadLength)
            {
                // XYZ also uses class 13 ID 40, so four commands share that pair: XYZ, the two LLH
                // forms and the time form.
                string strClass = "13"; //MGA
                string strID = "40";
                if (nPayloadLength == 0)
                {
                    m_sendData = new SerialPort_Communicator.SendDataStruct(strClass, strID);
                }
                else
                {
                    string strPayloadLength = (nPayloadLength).ToString("x4");
                    string strPayloadLength2 = strPayloadLength.Substring(2, 2) + strPayloadLength.Substring(0, 2);
                    m_sendData = new SerialPort_Communicator.SendDataStruct(strClass, strID, strPayloadLength2);
                }
                m_nInterval = 200;
            }
        }

        public class MGA_INI_POS_LLH_SerialPort_Class : SerialPortCommand
        {
            public MGA_INI_POS_LLH_SerialPort_Class(int nPayloadLength)
            {
                string strClass = "13"; //MGA
                string strID = "40";
                if (nPayloadLength == 0)
                {
                    m_sendData = new SerialPort_Communicator.SendDataStruct(strClass, strID);
                }
                else
                {
                    string strPayloadLength = (nPayloadLength).ToString("x4");
                    string strPayloadLength2 = strPayloadLength.Substring(2, 2) + strPayloadLength.Substring(0, 2);
                    m_sendData = new SerialPort_Communicator.SendDataStruct(strClass, strID, strPayloadLength2);
                }
                m_nInterval = 200;
            }
        }

        public class MGA_INI_POSHR_LLH_SerialPort_Class : SerialPortCommand
        {
            public MGA_INI_POSHR_LLH_SerialPort_Class(int nPayloadLength)
            {
                string strClass = "13"; //MGA
                string strID = "40";
                if (nPayloadLength == 0)
                {
                    m_sendData = new SerialPort_Communicator.SendDataStruct(strClass, strID);
                }
                else
                {
                    string strPayloadLength = (nPayloadLength).ToString("x4");
                    string strPayloadLength2 = strPayloadLength.Substring(2, 2) + strPayloadLength.Substring(0, 2);
                    m_sendData = new SerialPort_Communicator.SendDataStruct(strClass, strID, strPayloadLength2);
                }
                m_nInterval = 200;
            }
        }

        public class MGA_INI_TIME_UTC_SerialPort_Class : SerialPortCommand
        {
            public MGA_INI_TIME_UTC_SerialPort_Class(int nPayloadLength)
            {
                string strClass = "13"; //MGA
                string strID = "40";
                if (nPayloadLength == 0)
                {
                    m_sendData = new SerialPort_Communicator.SendDataStruct(strClass, strID);
                }
                else
                {
                    string strPayloadLength = (nPayloadLength).ToString("x4");
                    string strPayloadLength2 = strPayloadLength.Substring(2, 2) + strPayloadLength.Substring(0, 2);
                    m_sendData = new SerialPort_Communicator.SendDataStruct(strClass, strID, strPayloadLength2);
                }
                m_nInterval = 200;
            }
        }
        //Command MGA----------------end

        //Command MON----------------start
        public class MON_GNSS_SerialPort_Class : SerialPortCommand
        {
            public MON_GNSS_SerialPort_Class()
            {
                string strClass = "0A"; //MON
                string strID = "28";
                m_sendData = new SerialPort_Communicator.SendDataStruct(strClass, strID);
                // MON_GNSS uses an interval of 500.
                m_nInterval = 500;
            }
        }

        public class MON_IO_SerialPort_Class : SerialPortCommand
        {
            public MON_IO_SerialPort_Class()
            {
                string strClass = "0A"; //MON
                string strID = "02";
                m_sendData = new SerialPort_Communicator.SendDataStruct(strClass, strID);
                m_nInterval = 200;
            }
        }

        public class MON_VER_SerialPort_Class : SerialPortCommand
        {
            public MON_VER_SerialPort_Class()
            {
                string strClass = "0A"; //MON
                string strID = "04";
                m_sendData = new SerialPort_Communicator.SendDataStruct(strClass, strID);
                // The wait interval passed to RequestAndRead is longer here than for most
                // commands.
                m_nInterval = 3000;
            }
        }

        public class MON_SYSVER_SerialPort_Class : SerialPortCommand
        {
            public MON_SYSVER_SerialPort_Class()
            {
                string strClass = "0A"; //MON
                string strID = "05";
                m_sendData = new SerialPort_Communicator.SendDataStruct(strClass, strID);
                // MON_SYSVER uses the same long interval as MON_VER.
                m_nInterval = 3000;
            }
        }
        //Command MON----------------end

        //Command NAV----------------start
        public class NAV_POSLLH_SerialPort_Class : SerialPortCommand
        {
            public NAV_POSLLH_SerialPort_Class()
            {
                string strClass = "01"; //NAV
                string strID = "02";
                m_sendData = new SerialPort_Communicator.SendDataStruct(strClass, strID);
                m_nInterval = 200;
            }
        }

        public class NAV_SOL_SerialPort_Class : SerialPortCommand
        {
            public NAV_SOL_SerialPort_Class()
            {
                string strClass = "01"; //NAV
                string strID = "06";
                m_sendData = new SerialPort_Communicator.SendDataStruct(strClass, strID);
                m_nInterval = 200;
            }
        }

        public class NAV_STATUS_SerialPort_Class : SerialPortCommand
        {
            public NAV_STATUS_SerialPort_Class()
            {
                string strClass = "01"; //NAV
                string strID = "03";
                m_sendData = new SerialPort_Communicator.SendDataStruct(strClass, strID);
                m_nInterval = 200;
            }
        }

        public class NAV_VELNED_SerialPort_Class : SerialPortCommand
        {
            public NAV_VELNED_SerialPort_Class()
            {
                string strClass = "01"; //NAV
                string strID = "12";
                m_sendData = new SerialPort_Communicator.SendDataStruct(strClass, strID);
                m_nInterval = 200;
            }
        }

        public class NAV_PVT_SerialPort_Class : SerialPortCommand
        {
            public NAV_PVT_SerialPort_Class()
            {
                string strClass = "01"; //NAV
                string strID = "07";
                m_sendData = new SerialPort_Communicator.SendDataStruct(strClass, strID);
                // NAV_PVT uses an interval of 250.
                m_nInterval = 250;
            }
        }

        public class NAV_SAT_SerialPort_Class : SerialPortCommand
        {
            public NAV_SAT_SerialPort_Class()
            {
                string strClass = "01";
                string strID = "35";
                m_sendData = new SerialPort_Communicator.SendDataStruct(strClass, strID);
                // NAV_SAT and the NAV commands after it use an interval of 500.
                m_nInterval = 500;
            }
        }

        public class NAV_SAT2_SerialPort_Class : SerialPortCommand
        {
            public NAV_SAT2_SerialPort_Class()
            {
                string strClass = "01";
                string strID = "36";
                m_sendData = new SerialPort_Communicator.SendDataStruct(strClass, strID);
                m_nInterval = 500;
            }
        }

        public class NAV_TCK_SerialPort_Class : SerialPortCommand
        {
            public NAV_TCK_SerialPort_Class()
            {
                string strClass = "01";
                string strID = "60";
                m_sendData = new SerialPort_Communicator.SendDataStruct(strClass, strID);
                m_nInterval = 500;
            }
        }

        public class NAV_BAS_SerialPort_Class : SerialPortCommand
        {
            public NAV_BAS_SerialPort_Class()
            {
                string strClass = "01";
                string strID = "61";
                m_sendData = new SerialPort_Communicator.SendDataStruct(strClass, strID);
                m_nInterval = 500;
            }
        }

        public class NAV_BASHR_SerialPort_Class : SerialPortCommand
        {
            public NAV_BASHR_SerialPort_Class()
            {
                string strClass = "01";
                string strID = "62";
                m_sendData = new SerialPort_Communicator.SendDataStruct(strClass, strID);
                m_nInterval = 500;
            }
        }
        //Command NAV----------------end

        //Command SEC----------------start
        public class SEC_UNIQID_SerialPort_Class : SerialPortCommand
        {
            public SEC_UNIQID_SerialPort_Class()
            {
                string strClass = "27"; //SEC
                string strID = "03";
                m_sendData = new SerialPort_Communicator.SendDataStruct(strClass, strID);
                m_nInterval = 200;
            }
        }
        //Command SEC----------------end

        //Command FIL----------------start
        public class FIL_XMT_SerialPort_Class : SerialPortCommand
        {
            public FIL_XMT_SerialPort_Class(int nPayloadLength)
            {
                string strClass = "30"; //FIL
                string strID = "01";
                if (nPayloadLength == 0)
                {
                    // KERNEL_FIL_XMT never passes 0, so only the sized branch is reached from
                    // there.
                    m_sendData = new SerialPort_Communicator.SendDataStruct(strClass, strID);
                }
                else
                {
                    string strPayloadLength = (nPayloadLength).ToString("x4");
                    string strPayloadLength2 = strPayloadLength.Substring(2, 2) + strPayloadLength.Substring(0, 2);
                    m_sendData = new SerialPort_Communicator.SendDataStruct(strClass, strID, strPayloadLength2);
                }
                m_nInterval = 200;
            }
        }

        public class FIL_LIST_SerialPort_Class : SerialPortCommand
        {
            public FIL_LIST_SerialPort_Class(int nPayloadLength)
            {
                string strClass = "30"; //FIL
                string strID = "02";
                if (nPayloadLength == 0)
                {
                    m_sendData = new SerialPort_Communicator.SendDataStruct(strClass, strID);
                }
                else
                {
                    string strPayloadLength = (nPayloadLength).ToString("x4");
                    string strPayloadLength2 = strPayloadLength.Substring(2, 2) + strPayloadLength.Substring(0, 2);
                    m_sendData = new SerialPort_Communicator.SendDataStruct(strClass, strID, strPayloadLength2);
                }
                // The wait interval passed to RequestAndRead is longer for FIL-LIST than for the
                // other FIL commands.
                m_nInterval = 1000;
            }
        }

        public class FIL_DIRC_SerialPort_Class : SerialPortCommand
        {
            public FIL_DIRC_SerialPort_Class(int nPayloadLength)
            {
                string strClass = "30"; //FIL
                string strID = "03";
                if (nPayloadLength == 0)
                {
                    m_sendData = new SerialPort_Communicator.SendDataStruct(strClass, strID);
                }
                else
                {
                    string strPayloadLength = (nPayloadLength).ToString("x4");
                    string strPayloadLength2 = strPayloadLength.Substring(2, 2) + strPayloadLength.Substring(0, 2);
                    m_sendData = new SerialPort_Communicator.SendDataStruct(strClass, strID, strPayloadLength2);
                }
                m_nInterval = 200;
            }
        }

        public class FIL_DELT_SerialPort_Class : SerialPortCommand
        {
            public FIL_DELT_SerialPort_Class(int nPayloadLength)
            {
                string strClass = "30"; //FIL
                string strID = "04";
                if (nPayloadLength == 0)
                {
                    m_sendData = new SerialPort_Communicator.SendDataStruct(strClass, strID);
                }
                else
                {
                    string strPayloadLength = (nPayloadLength).ToString("x4");
                    string strPayloadLength2 = strPayloadLength.Substring(2, 2) + strPayloadLength.Substring(0, 2);
                    m_sendData = new SerialPort_Communicator.SendDataStruct(strClass, strID, strPayloadLength2);
                }
                m_nInterval = 200;
            }
        }
        //Command FIL----------------end

        //Command NET----------------start
        public class NET_IO_SerialPort_Class : SerialPortCommand
        {
            public NET_IO_SerialPort_Class(int nPayloadLength)
            {
                string strClass = "31"; //NET
                string strID = "01";
                // Only a length of 4 builds a frame. Any other value leaves m_sendData as its
                // default struct.
                if (nPayloadLength == 4)
                {
                    string strPayloadLength = (nPayloadLength).ToString("x4");
                    string strPayloadLength2 = strPayloadLength.Substring(2, 2) + strPayloadLength.Substring(0, 2);
                    m_sendData = new SerialPort_Communicator.SendDataStruct(strClass, strID, strPayloadLength2);
                    // The payload is taken from the store when the object is built, so the store
                    // must be filled before createCommand.
                    m_sendData.strPayload = DataStructure.Instance.Payload_Command.Payload_NET_IO.strPayload;
                    m_sendData.MergePayloadintoAll();
                }
                // The interval is set even when no frame was built.
                m_nInterval = 400;
            }
        }

        public class NET_4GINF_SerialPort_Class : SerialPortCommand
        {
            public NET_4GINF_SerialPort_Class(int nPayloadLength)
            {
                string strClass = "31"; //NET
                string strID = "02";
                // Same shape as NET_IO, taking its payload from the NET_4GINF store when the
                // object is built.
                if (nPayloadLength == 4)
                {
                    string strPayloadLength = (nPayloadLength).ToString("x4");
                    string strPayloadLength2 = strPayloadLength.Substring(2, 2) + strPayloadLength.Substring(0, 2);
                    m_sendData = new SerialPort_Communicator.SendDataStruct(strClass, strID, strPayloadLength2);
                    m_sendData.strPayload = DataStructure.Instance.Payload_Command.Payload_NET_4GINF.strPayload;
                    m_sendData.MergePayloadintoAll();
                }
                m_nInterval = 1000;
            }
        }

        public class NET_4GREG_SerialPort_Class : SerialPortCommand
        {
            public NET_4GREG_SerialPort_Class(int nPayloadLength)
            {
                string strClass = "31"; //NET
                string strID = "03";
                // Only 0 and 36 build a frame.
                if (nPayloadLength == 0)
                {
                    m_sendData = new SerialPort_Communicator.SendDataStruct(strClass, strID);
                }
                else if (nPayloadLength == 36)
                {
                    string strPayloadLength = (nPayloadLength).ToString("x4");
                    string strPayloadLength2 = strPayloadLength.Substring(2, 2) + strPayloadLength.Substring(0, 2);
                    m_sendData = new SerialPort_Communicator.SendDataStruct(strClass, strID, strPayloadLength2);
                }
                m_nInterval = 200;
            }
        }

        public class NET_PWR_SerialPort_Class : SerialPortCommand
        {
            public NET_PWR_SerialPort_Class(int nPayloadLength)
            {
                string strClass = "31"; //NET
                string strID = "04";
                // Only 0 and 8 build a frame. NET_PWR waits with an interval of 1000.
                if (nPayloadLength == 0)
                {
                    m_sendData = new SerialPort_Communicator.SendDataStruct(strClass, strID);
                }
                else if (nPayloadLength == 8)
                {
                    string strPayloadLength = (nPayloadLength).ToString("x4");
                    string strPayloadLength2 = strPayloadLength.Substring(2, 2) + strPayloadLength.Substring(0, 2);
                    m_sendData = new SerialPort_Communicator.SendDataStruct(strClass, strID, strPayloadLength2);
                }
                m_nInterval = 1000;
            }
        }
        //Command NET----------------end

        //Command UIO----------------start
        public class UIO_GETSET_SerialPort_Class : SerialPortCommand
        {
            public UIO_GETSET_SerialPort_Class(int nPayloadLength)
            {
                string strClass = "32"; //UIO
                string strID = "02";
                // Only 0 and 12 build a frame.
                if (nPayloadLength == 0)
                {
                    m_sendData = new SerialPort_Communicator.SendDataStruct(strClass, strID);
                }
                else if (nPayloadLength == 12)
                {
                    string strPayloadLength = (nPayloadLength).ToString("x4");
                    string strPayloadLength2 = strPayloadLength.Substring(2, 2) + strPayloadLength.Substring(0, 2);
                    m_sendData = new SerialPort_Communicator.SendDataStruct(strClass, strID, strPayloadLength2);
                }
                m_nInterval = 200;
            }
        }

        //Command LORA----------------start
        public class LORA_GETSET_SerialPort_Class : SerialPortCommand
        {
            public LORA_GETSET_SerialPort_Class(int nPayloadLength)
            {
                string strClass = "33"; //LORA
                string strID = "01";
                // Only 0 and 4 build a frame.
                if (nPayloadLength == 0)
                {
                    m_sendData = new SerialPort_Communicator.SendDataStruct(strClass, strID);
                }
                else if (nPayloadLength == 4)
                {
                    string strPayloadLength = (nPayloadLength).ToString("x4");
                    string strPayloadLength2 = strPayloadLength.Substring(2, 2) + strPayloadLength.Substring(0, 2);
                    m_sendData = new SerialPort_Communicator.SendDataStruct(strClass, strID, strPayloadLength2);
                }
                m_nInterval = 200;
            }
        }
        //Command LORA----------------end

        //Command MODEL----------------start
        public class MODEL_GET_SerialPort_Class : SerialPortCommand
        {
            public MODEL_GET_SerialPort_Class(int nPayloadLength)
            {
                string strClass = "FE"; //MODEL
                string strID = "01";
                // Only the empty poll is built. Any nonzero length leaves m_sendData unset.
                if (nPayloadLength == 0)
                {
                    m_sendData = new SerialPort_Communicator.SendDataStruct(strClass, strID);
                }
                m_nInterval = 200;
            }
        }
        //Command MODEL----------------end
        #region Public Events
        public event EventHandler<Kernel_FreeData_EventArgs> kernel_FreeData_EventArgs;
        /// <summary>
        /// These events are raised on whatever thread delivers the data, after the matching store
        /// has been updated. Most carry no data, so handlers read DataStructure.Instance.
        /// </summary>
        public event EventHandler<Kernel_FreeBinaryData_EventArgs> kernel_FreeBinaryData_EventArgs;
        public event EventHandler<Parser_Ascii_EventArgs> Get_Ascii_EventArgs;
        public event EventHandler<Parser_Binary_EventArgs> Get_Binary_EventArgs;
        public event EventHandler<Kernel_NMEA_GGA_EventArgs> kernel_NMEA_GGA_EventArgs;
        public event EventHandler<Kernel_NMEA_RMC_EventArgs> kernel_NMEA_RMC_EventArgs;
        public event EventHandler<Kernel_NMEA_GSA_EventArgs> kernel_NMEA_GSA_EventArgs;
        public event EventHandler<Kernel_NMEA_GSV_EventArgs> kernel_NMEA_GSV_EventArgs;
        public event EventHandler<Kernel_NMEA_PMB_EventArgs> kernel_NMEA_PMB_EventArgs;
        public event EventHandler<Kernel_NMEA_Others_EventArgs> kernel_NMEA_Others_EventArgs;
        public event EventHandler<Kernel_NAV_PVT_EventArgs> kernel_NAV_PVT_EventArgs;
        public event EventHandler<Kernel_NAV_PVTHR_EventArgs> kernel_NAV_PVTHR_EventArgs;
        public event EventHandler<Kernel_NAV_BAS_EventArgs> kernel_NAV_BAS_EventArgs;
        public event EventHandler<Kernel_NAV_BASHR_EventArgs> kernel_NAV_BASHR_EventArgs;
        public event EventHandler<Kernel_NAV_SATR_EventArgs> kernel_NAV_SATR_EventArgs;
        public event EventHandler<Kernel_NAV_SATB_EventArgs> kernel_NAV_SATB_EventArgs;
        public event EventHandler<Kernel_MON_IO_EventArgs> kernel_MON_IO_EventArgs;
        public event EventHandler<Kernel_MON_VER_EventArgs> kernel_MON_VER_EventArgs;
        public event EventHandler<Kernel_MON_SYSVER_EventArgs> kernel_MON_SYSVER_EventArgs;
        public event EventHandler<Kernel_SEC_UNIQID_EventArgs> kernel_SEC_UNIQID_EventArgs;
        public event EventHandler<Kernel_FIL_LIST_EventArgs> kernel_FIL_LIST_EventArgs;
        public event EventHandler<Kernel_FIL_DIRC_EventArgs> kernel_FIL_DIRC_EventArgs;
        /// <summary>
        /// The only result event that carries a value: true for an ACK and false for a NAK naming
        /// FIL-DELT.
        /// </summary>
        public event EventHandler<Kernel_FIL_DELT_ExeResult_EventArgs> kernel_FIL_DELT_ExeResult_EventArgs;
        public event EventHandler<Kernel_NET_IO_EventArgs> kernel_NET_IO_EventArgs;
        public event EventHandler<Kernel_NET_4GINF_EventArgs> kernel_NET_4GINF_EventArgs;
        public event EventHandler<Kernel_NET_4GREG_EventArgs> kernel_NET_4GREG_EventArgs;
        /// <summary>
        /// GetResult and the ExeResult events below are raised by IsExecuteSucceed from ACK or NAK
        /// frames, not from the commands' own replies.
        /// </summary>
        public event EventHandler<Kernel_NET_4GINF_GetResult_EventArgs> kernel_NET_4GINF_GetResult_EventArgs;
        public event EventHandler<Kernel_NET_4GREG_ExeResult_EventArgs> kernel_NET_4GREG_ExeResult_EventArgs;
        public event EventHandler<Kernel_NET_PWR_ExeResult_EventArgs> kernel_NET_PWR_ExeResult_EventArgs;
        public event EventHandler<Kernel_UIO_GETSET_EventArgs> kernel_UIO_GETSET_EventArgs;
        public event EventHandler<Kernel_LORA_GETSET_EventArgs> kernel_LORA_GETSET_EventArgs;
        public event EventHandler<Kernel_MODEL_GET_EventArgs> kernel_MODEL_GET_EventArgs;
        public event EventHandler<Kernel_CFG_RTKADV_EventArgs> kernel_CFG_RTKADV_EventArgs;
        public event EventHandler<Kernel_CFG_RTKIO_EventArgs> kernel_CFG_RTKIO_EventArgs;
        public event EventHandler<Kernel_CFG_ROL_EventArgs> kernel_CFG_ROL_EventArgs;
        public event EventHandler<Kernel_CFG_RTKPOST_EventArgs> kernel_CFG_RTKPOST_EventArgs;
        public event EventHandler<Kernel_CFG_CFGSVR_EventArgs> kernel_CFG_CFGSVR_EventArgs;
        public event EventHandler<Kernel_CFG_PWR_ExeResult_EventArgs> kernel_CFG_PWR_ExeResult_EventArgs;
        public event EventHandler<Kernel_CFG_RTKADV_ExeResult_EventArgs> kernel_CFG_RTKADV_ExeResult_EventArgs;
        public event EventHandler<Kernel_CFG_RTKIO_ExeResult_EventArgs> kernel_CFG_RTKIO_ExeResult_EventArgs;
        public event EventHandler<Kernel_CFG_ROL_ExeResult_EventArgs> kernel_CFG_ROL_ExeResult_EventArgs;
        public event EventHandler<Kernel_CFG_DFT_ExeResult_EventArgs> kernel_CFG_DFT_ExeResult_EventArgs;
        public event EventHandler<Kernel_CFG_RTKPOST_ExeResult_EventArgs> kernel_CFG_RTKPOST_ExeResult_EventArgs;
        public event EventHandler<Kernel_CFG_CFGSVR_ExeResult_EventArgs> kernel_CFG_CFGSVR_ExeResult_EventArgs;
        public event EventHandler<Kernel_MGA_INI_POS_LLH_EventArgs> kernel_MGA_INI_POS_LLH_EventArgs;
        public event EventHandler<Kernel_MGA_INI_POSHR_LLH_EventArgs> kernel_MGA_INI_POSHR_LLH_EventArgs;
        public event EventHandler<Kernel_MGA_ACK_EventArgs> kernel_MGA_ACK_EventArgs;
        /// <summary>
        /// Raised by Set_CommandLine_Data when a frame, or an ACK for it, matches the saved
        /// command-line class and ID.
        /// </summary>
        public event EventHandler<Kernel_CommandLine_EventArgs> kernel_CommandLine_EventArgs;
        #endregion

        #region Event Args
        public class Kernel_FreeData_EventArgs : EventArgs
        {
        }

        public class Kernel_FreeBinaryData_EventArgs : EventArgs
        {
        }

        public class Parser_Ascii_EventArgs : EventArgs
        {
            public List<byte> m_byte_Data;
            /// <summary>
            /// The list is stored by reference, so handlers see the same list that was passed in.
            /// </summary>
            public Parser_Ascii_EventArgs(List<byte> byte_Data)
            {
                m_byte_Data = byte_Data;
            }
        }

        public class Parser_Binary_EventArgs : EventArgs
        {
            public byte[] m_byte_Data;
            public Parser_Binary_EventArgs(byte[] byte_Data)
            {
                m_byte_Data = byte_Data;
            }
        }

        public class Kernel_NMEA_GGA_EventArgs : EventArgs
        {
        }

        public class Kernel_NMEA_RMC_EventArgs : EventArgs
        {
        }

        public class Kernel_NMEA_GSA_EventArgs : EventArgs
        {
        }

        public class Kernel_NMEA_GSV_EventArgs : EventArgs
        {
        }

        public class Kernel_NMEA_PMB_EventArgs : EventArgs
        {
        }

        public class Kernel_NMEA_Others_EventArgs : EventArgs
        {
        }

        public class Kernel_NAV_PVT_EventArgs : EventArgs
        {
        }

        public class Kernel_NAV_PVTHR_EventArgs : EventArgs
        {
        }

        public class Kernel_NAV_BAS_EventArgs : EventArgs
        {
        }

        public class Kernel_NAV_BASHR_EventArgs : EventArgs
        {
        }

        public class Kernel_NAV_SATR_EventArgs : EventArgs
        {
        }

        public class Kernel_NAV_SATB_EventArgs : EventArgs
        {
        }

        public class Kernel_MON_IO_EventArgs : EventArgs
        {
        }

        public class Kernel_MON_VER_EventArgs : EventArgs
        {
        }

        public class Kernel_MON_SYSVER_EventArgs : EventArgs
        {
        }

        public class Kernel_SEC_UNIQID_EventArgs : EventArgs
        {
        }

        public class Kernel_FIL_LIST_EventArgs : EventArgs
        {
        }

        public class Kernel_FIL_DIRC_EventArgs : EventArgs
        {
        }

        public class Kernel_FIL_DELT_ExeResult_EventArgs : EventArgs
        {
            public bool m_bExecuteSucceed;
            public Kernel_FIL_DELT_ExeResult_EventArgs(bool bExecuteSucceed)
            {
                m_bExecuteSucceed = bExecuteSucceed;
            }
        }

        public class Kernel_NET_IO_EventArgs : EventArgs
        {
        }

        public class Kernel_NET_4GINF_EventArgs : EventArgs
        {
        }

        public class Kernel_NET_4GREG_EventArgs : EventArgs
        {
        }

        public class Kernel_NET_4GINF_GetResult_EventArgs : EventArgs
        {
        }

        public class Kernel_NET_4GREG_ExeResult_EventArgs : EventArgs
        {
        }

        public class Kernel_NET_PWR_ExeResult_EventArgs : EventArgs
        {
        }

        public class Kernel_UIO_GETSET_EventArgs : EventArgs
        {
        }

        public class Kernel_LORA_GETSET_EventArgs : EventArgs
        {
        }

        public class Kernel_MODEL_GET_EventArgs : EventArgs
        {
        }

        public class Kernel_CFG_RTKADV_EventArgs : EventArgs
        {
        }

        public class Kernel_CFG_RTKIO_EventArgs : EventArgs
        {
        }

        public class Kernel_CFG_ROL_EventArgs : EventArgs
        {
        }

        public class Kernel_CFG_RTKPOST_EventArgs : EventArgs
        {
        }

        public class Kernel_CFG_CFGSVR_EventArgs : EventArgs
        {
        }

        public class Kernel_CFG_PWR_ExeResult_EventArgs : EventArgs
        {
        }

        public class Kernel_CFG_RTKADV_ExeResult_EventArgs : EventArgs
        {
        }

        public class Kernel_CFG_RTKIO_ExeResult_EventArgs : EventArgs
        {
        }

        public class Kernel_CFG_ROL_ExeResult_EventArgs : EventArgs
        {
        }

        public class Kernel_CFG_DFT_ExeResult_EventArgs : EventArgs
        {
        }

        public class Kernel_CFG_RTKPOST_ExeResult_EventArgs : EventArgs
        {
        }

        public class Kernel_CFG_CFGSVR_ExeResult_EventArgs : EventArgs
        {
        }

        public class Kernel_MGA_INI_POS_LLH_EventArgs : EventArgs
        {
        }

        public class Kernel_MGA_INI_POSHR_LLH_EventArgs : EventArgs
        {
        }

        public class Kernel_MGA_ACK_EventArgs : EventArgs
        {
        }

        public class Kernel_CommandLine_EventArgs : EventArgs
        {
        }
        #endregion

        /*--------------------------------Kernel Common Function Start--------------------------------*/
        /// <summary>
        /// 前面已經確定要傳的是完整封包 這裡單純做parse的動作
        /// 但是Debug時直接傳byte陣列過來不用判斷是否正確 所以寫另外函數
        /// </summary>
        /// <param name="byte_Data"></param>
        public void Debug_Kernel_ReceiveData_FromCommunicator(List<byte> byte_Data)
        {
            // This path adds the bytes and runs the same frame search, but it raises no raw-data
            // events.
            m_Receive_Byte_Data.AddRange(byte_Data);   //拿取完整型data

            // The buffer is scanned from its start each time, so bytes left over from earlier
            // chunks are looked at again.
            GetCompletedCommand();
        }

        /// <summary>
        /// 清空Kernel存好的資料
        /// </summary>
        public void Kernel_ReceiveData_Clear()
        {
            // Clearing drops any partial frame, so bytes that arrive afterwards cannot complete
            // it.
            m_Receive_Byte_Data.Clear();
        }

        /// <summary>
        /// 從communicator透過register來的
        /// </summary>
        /// <param name="sender">觸發此函式的事件</param>
        /// <param name="e">觸發此函式的事件的參數</param>
        public void Kernel_ReceiveData_FromCommunicator(object sender, SerialPort_Communicator.SerialDataEventArgs e)
        {
            // Bytes are appended before parsing, so a frame split across two serial events is
            // completed on the second call. The raw-data events fire for every chunk, even one
            // that finishes no frame.
            m_Receive_Byte_Data.AddRange(e.byte_Data);   //拿取完整型data

            //Raise data to outside 
            Set_Free_Data(e.byte_Data.ToArray());
            // Set_Free_Data gets e.byte_Data as an array and stores hex text. Set_FreeBinary_Data
            // gets e.data as given.
            Set_FreeBinary_Data(e.data);
            // The log writes the chunk twice, once as hex and once decoded as UTF-8 text.
            if (m_bLog==true)
            {
                StringBuilder hex = new StringBuilder(e.data.Length * 2);
                foreach (byte b in e.data)
                {
                    hex.AppendFormat("{0:x2}", b);
                }
                string AsciiString = System.Text.Encoding.UTF8.GetString(e.data);

                System.IO.File.AppendAllText("D:\\log_All.txt", hex.ToString() + "\n");
                System.IO.File.AppendAllText("D:\\log_All.txt", AsciiString + "\n");
                hex.Clear();
            }
            // Parsing runs after the raw-data events, so their handlers see the chunk before any
            // frame in it is dispatched.
            GetCompletedCommand();
        }
        /// <summary>
        /// If found the completed ascii sentence from the data received, send to parser  
        /// 從目前的index開始搜尋是否有完整的Ascii字串然後送去分析
        /// 檢查有無錯誤，錯誤就刪除重新搜尋
        /// </summary>
        /// <param name="nIndex"></param>
        private bool SearchAscii(int nIndex)
        {
            // The three steps share the index fields. GetAsciiSentence sets start and end,
            // ValidAsciiSentence sets the length, and ParserAscii reads them.
            if (!GetAsciiSentence(nIndex))
            {
                return false;
            }

            if (!ValidAsciiSentence())
            {
                return false;
            }

            ParserAscii();

            return true;
        }

        private bool GetAsciiSentence(int nStartIndex)
        {
            bool bHasFoundTheFooter = false;
            // The footer search starts from m_nDataStartIndex, so it runs only after the header
            // finder has set it.
            bool bHasFoundTheHeader = FindTheAsciiHeader(nStartIndex);

            if (bHasFoundTheHeader)
            {
                bHasFoundTheFooter = FindTheAsciiFooter();
            }

            if ((bHasFoundTheHeader) && (bHasFoundTheFooter))
            {
                return true;
            }
            else
            {
                return false;
            }
        }

        private bool ValidAsciiSentence()
        {
            List<byte> tmp_byte_Data = new List<byte>();
            
            try
            {
                // If GetRange throws, an empty list reaches ValidCheckSum. That empty string makes
                // its IndexOf-based reads throw outside this try.
                tmp_byte_Data = m_Receive_Byte_Data.GetRange(m_nDataStartIndex, m_nDataEndIndex - m_nDataStartIndex + 1);
            }
            catch(Exception)
            {
                Console.WriteLine("ValidAsciiSentence Exception");
            }

            // A sentence whose checksum fails stays in the buffer, and the scan moves on to the
            // next index. It is removed only when a later frame's removal takes it along.
            if(ValidCheckSum(tmp_byte_Data.ToArray()))
            {
                // The length is set only after the checksum passes, because ParserAscii reads it.
                // The start and end indices are inclusive, so "$AB*03\r\n" from index 0 ends at 7
                // and has length 8.
                m_nData_Length = m_nDataEndIndex - m_nDataStartIndex + 1;
                return true;
            }
            else
            {
                return false;
            }
        }

        private void ParserAscii()
        {
            List<byte> tmp_byte_Data = new List<byte>();
            try
            {
                // The range runs from '$' through LF, so the published sentence includes CR LF.
                tmp_byte_Data = m_Receive_Byte_Data.GetRange(m_nDataStartIndex, m_nData_Length);
            }
            catch(Exception)
            {
                Console.WriteLine("ParserAscii Exception");
            }

            Set_Ascii_Data(tmp_byte_Data.ToArray());
        }

        /// <summary>
        /// If found the completed binary sentence form the data received
        /// </summary>
        /// <param name="nIndex"></param>
        private bool SearchBinary(int nIndex)
        {
            // Same three stages as SearchAscii. The parsed struct is handed from validation to
            // dispatch, so the frame is parsed once.
            if (!GetBinarySentence(nIndex))
            {
                return false;
            }

            ReceiveDataStruct Now_ReceivedData;
            if(!ValidBinarySentence(out Now_ReceivedData))
            {
                return false;
            }

            ParserBinary(Now_ReceivedData);

            return true;
        }

        /// <summary>
        /// 取得Binary的封包 確認有Footer
        /// </summary>
        /// <param name="nStartIndex"></param>
        /// <returns></returns>
        private bool GetBinarySentence(int nStartIndex)
        {
            bool bHasFoundTheFooter = false;
            // The header finder computes the expected frame length. The footer check then compares
            // it with the bytes available.
            bool bHasFoundTheHeader = FindTheBinaryHeader(nStartIndex);

            if (bHasFoundTheHeader)
            {
                bHasFoundTheFooter = FindTheBinaryFooter();
            }

            if ((bHasFoundTheHeader) && (bHasFoundTheFooter))
            {
                return true;
            }
            else
            {
                return false;
            }
        }

        private bool ValidBinarySentence(out ReceiveDataStruct Now_ReceivedData)
        {
            List<byte> tmp_byte_Data = new List<byte>();
            try
            {
                // GetRange throws if the frame runs past the buffer. FindTheBinaryFooter has
                // already confirmed enough bytes, so the catch only guards later changes. On
                // failure an empty array is parsed and rejected.
                tmp_byte_Data = m_Receive_Byte_Data.GetRange(m_nDataStartIndex, m_nData_Length);
            }
            catch (Exception)
            {
                Console.WriteLine("ValidBinarySentence Exception");
            }
            // The struct is built from exactly one frame (m_nData_Length bytes). Its checksum
            // check reads the last two bytes, so a longer range would check the wrong bytes.
            Now_ReceivedData = new ReceiveDataStruct(tmp_byte_Data.ToArray());

            if(Now_ReceivedData.bCheckSumOK)
            {
                // m_nDataEndIndex is only set after the checksum passes. ClearSentence relies on
                // this to remove the frame. A frame that fails the checksum leaves the index from
                // an earlier match, ClearSentence is not called, and the scan moves on by one
                // byte.
                m_nDataEndIndex = m_nDataStartIndex + m_nData_Length - 1;

                return true;
            }
            else
            {
                return false;
            }
        }

        private void ParserBinary(ReceiveDataStruct Now_ReceivedData)
        {
            List<byte> tmp_byte_Data = new List<byte>();
            try
            {
                tmp_byte_Data = m_Receive_Byte_Data.GetRange(m_nDataStartIndex, m_nData_Length);
            }
            catch(Exception)
            {
                Console.WriteLine("ValidBinarySentence Exception");
            }

            //for Command 跟 StatusUpdate分開
            Set_CommandLine_Data(Now_ReceivedData);
            // The general dispatch runs after command-line matching. Both receive the same struct,
            // and each checks bCheckSumOK again.
            Set_Binary_Data(Now_ReceivedData);
        }

        /// <summary>
        /// 清除已經取得的data
        /// </summary>
        /// <returns></returns>
        private bool ClearSentence()
        {
            // This removes from index 0 through m_nDataEndIndex inclusive. Any unmatched bytes
            // before the frame are discarded along with it. If the buffer has been shortened in
            // the meantime, nothing is removed and the scan does not restart.
            if (m_Receive_Byte_Data.Count >= m_nDataEndIndex + 1)
            {
                m_Receive_Byte_Data.RemoveRange(0, m_nDataEndIndex + 1);
                return true;
            }
            return false;
        }

        /// <summary>
        /// 主要的實作Algorithm
        /// 當外部被傳入完整的packet(沒錯誤)時，開始偵測是否有符合我們的格式，自動解析出來並Raise
        /// </summary>
        private void GetCompletedCommand()
        {
            // The index is reset to -1 after a frame is removed, so the loop's i++ starts again at
            // 0 on the shortened buffer. Bytes that belong to no frame are not removed on their
            // own. They go only when a complete frame after them is found, because ClearSentence
            // drops everything up to that frame's end.
            for (int i = 0; i < m_Receive_Byte_Data.Count; i++)
            {
                // Search packet from start of the byte data which received from communicator
                if (SearchAscii(i))
                {
                    // ASCII is tried first at each index. A '$' whose sentence is incomplete or
                    // fails its checksum returns false, and the binary check then fails on the
                    // same byte because it is not B5.
                    if (ClearSentence())
                    {
                        // reset i value for loop 
                        i = -1;
                    }
                }
                else if (SearchBinary(i))
                {
                    if (ClearSentence())
                    {
                        // reset i value for loop 
                        i = -1;
                    }
                }
            }
        }
        /*--------------------------------Kernel Common Function END--------------------------------*/

        /*--------------------------------New Packet Check Method Start--------------------------------*/

        private bool FindTheBinaryHeader(int nIndex)
        {
            // Header = B5 + 62
            if ((m_Receive_Byte_Data.Count > nIndex + 5)/*有足夠的大小*/
                && (m_Receive_Byte_Data[nIndex] == 0xB5) && (m_Receive_Byte_Data[nIndex + 1] == 0x62))/*Header一致*/
            {
                // Reaching here means bytes nIndex through nIndex+5 exist, so the two length bytes
                // read below are in range. A header with fewer bytes after it waits for more data.
                m_strDataType = "BINARY";

				// Compute the Payload length && Data SendRecieve Size
				string strPayloadLength;
				// 檢查Payload是否長度異常
				strPayloadLength = m_Receive_Byte_Data[nIndex + 5].ToString("X2") + m_Receive_Byte_Data[nIndex + 4].ToString("X2");
				// The frame length is the payload length plus 8 fixed bytes: two header bytes,
				// class, ID, two length bytes and two checksum bytes. The length is little-endian,
				// so byte 5 is the high byte and byte 4 the low byte. For example, bytes 4 and 5
				// of 0x14 and 0x00 build the string "0014", which is 20, giving a frame of 28
				// bytes.
				m_nData_Length = Convert.ToInt32(strPayloadLength, 16) + 8;

				// m_nDataStartIndex and m_nData_Length are shared state. FindTheBinaryFooter,
				// ValidBinarySentence and ParserBinary all read them, so they must be set before
				// those run.
				m_nDataStartIndex = nIndex;

                return true;
            }
            return false;
        }
        private bool FindTheAsciiHeader(int nIndex)
        {
            // Header = $
            try
            {
                // An index past the buffer end throws and is reported as "not found". The caller's
                // loop bound keeps this from happening in normal scanning.
                if (m_Receive_Byte_Data[nIndex] == 0x24)
                {
                    // Any '$' counts. The sentence type is not checked here.
                    m_strDataType = "ASCII";
                    m_nDataStartIndex = nIndex;
                    return true;
                }
                return false;
            }
            catch (Exception)
            {
                return false;
            }
        }
        /// <summary>
        /// Matches only the four $GP sentence prefixes or the binary sync pair, and needs six bytes
        /// from nIndex before it matches either.
        /// </summary>
        private bool FindTheHeader(int nIndex)
        {
            if((m_Receive_Byte_Data.Count > nIndex + 5)/*有足夠的大小*/)
            {
                if ((m_Receive_Byte_Data[nIndex] == 0x24) && (m_Receive_Byte_Data[nIndex + 1] == 0x47) //NMEA Type GGA = $GPGGA
                    && (m_Receive_Byte_Data[nIndex + 2] == 0x50) && (m_Receive_Byte_Data[nIndex + 3] == 0x47)
                    && (m_Receive_Byte_Data[nIndex + 4] == 0x47) && (m_Receive_Byte_Data[nIndex + 5] == 0x41) )/*Header一致*/
                {
                    m_strDataType = "ASCII";

                    m_nDataStartIndex = nIndex;
                    return true;
                }
                if ((m_Receive_Byte_Data[nIndex] == 0x24) && (m_Receive_Byte_Data[nIndex + 1] == 0x47) //NMEA Type RMC = $GPRMC
                    && (m_Receive_Byte_Data[nIndex + 2] == 0x50) && (m_Receive_Byte_Data[nIndex + 3] == 0x52)
                    && (m_Receive_Byte_Data[nIndex + 4] == 0x4D) && (m_Receive_Byte_Data[nIndex + 5] == 0x43))/*Header一致*/
                {
                    m_strDataType = "ASCII";

                    m_nDataStartIndex = nIndex;
                    return true;
                }
                if ((m_Receive_Byte_Data[nIndex] == 0x24) && (m_Receive_Byte_Data[nIndex + 1] == 0x47) //NMEA Type GSA = $GPGSA
                    && (m_Receive_Byte_Data[nIndex + 2] == 0x50) && (m_Receive_Byte_Data[nIndex + 3] == 0x47)
                    && (m_Receive_Byte_Data[nIndex + 4] == 0x53) && (m_Receive_Byte_Data[nIndex + 5] == 0x41))/*Header一致*/
                {
                    m_strDataType = "ASCII";

                    m_nDataStartIndex = nIndex;
                    return true;
                }
                if ((m_Receive_Byte_Data[nIndex] == 0x24) && (m_Receive_Byte_Data[nIndex + 1] == 0x47) //NMEA Type GSV = $GPGSV
                    && (m_Receive_Byte_Data[nIndex + 2] == 0x50) && (m_Receive_Byte_Data[nIndex + 3] == 0x47)
                    && (m_Receive_Byte_Data[nIndex + 4] == 0x53) && (m_Receive_Byte_Data[nIndex + 5] == 0x56))/*Header一致*/
                {
                    m_strDataType = "ASCII";

                    m_nDataStartIndex = nIndex;
                    return true;
                }
                if ((m_Receive_Byte_Data[nIndex] == 0xB5) && (m_Receive_Byte_Data[nIndex + 1] == 0x62))/*Header一致*/
                {
                    m_strDataType = "BINARY";
                    // Compute the Payload length && Data SendRecieve Size
                    string strPayloadLength;
                    // 檢查Payload是否長度異常
                    strPayloadLength = m_Receive_Byte_Data[nIndex + 5].ToString("X2") + m_Receive_Byte_Data[nIndex + 4].ToString("X2");
                    m_nData_Length = Convert.ToInt32(strPayloadLength, 16) + 8;

                    m_nDataStartIndex = nIndex;
                    return true;
                }
            }
            return false;
        }

        private bool FindTheAsciiFooter()
        {
            // Footer = CR LF(13 10)
            for (int i = m_nDataStartIndex; i < (m_Receive_Byte_Data.Count) - 1; i++)
            {
                
                // The loop stops one short of the end so i+1 is valid, and it takes the first CR
                // LF at or after the start. For "$AB*03" followed by CR LF at index 0, CR is at 6
                // and the end index is 7.
                if ((m_Receive_Byte_Data[i] == 0x0D) && (m_Receive_Byte_Data[i + 1] == 0x0A))
                {
                    m_nDataEndIndex = i + 1;

                    return true;
                }
            }
            return false;
        }
        private bool FindTheBinaryFooter()
        {
            // Footer = Payload
            if ((m_Receive_Byte_Data.Count < m_nDataStartIndex + m_nData_Length))
            {
                // For a frame starting at 10 with length 28, at least 38 bytes must be buffered.
                return false;
            }
            return true;
        }

        /// <summary>
        /// Checks whether nIndex could be the inclusive last byte of the frame that starts at
        /// m_nDataStartIndex.
        /// </summary>
        private bool FindTheFooter(ref int nIndex)
        {
            if(nIndex < m_nDataStartIndex)
            {
                return false;
            }
            
            List<byte> tmp_byte_Data = new List<byte>();

            try
            {
                // A range that runs past the buffer is caught and treated as not yet complete.
                tmp_byte_Data = m_Receive_Byte_Data.GetRange(m_nDataStartIndex, (nIndex - m_nDataStartIndex + 1)); 
            }
            catch(Exception)
            {
                return false;
            }

            if(m_strDataType == "ASCII")
            {
                int data_count = tmp_byte_Data.Count;

                if(data_count < 2)
                {
                    return false;
                }
                // A sentence ends when the last two bytes of the range are CR and LF.
                if((tmp_byte_Data[data_count-2] == 0x0D) && (tmp_byte_Data[data_count - 1] == 0x0A))     // Ascii Data Ending with CR LF
                {
                    m_nDataEndIndex = nIndex;

                    return true;
                }

            }
            else if(m_strDataType == "BINARY")
            {
                // A binary frame ends only when the range is exactly the header-derived length and
                // its checksum holds.
                if(tmp_byte_Data.Count == m_nData_Length)
                {
                    ReceiveDataStruct Now_ReceivedData = new ReceiveDataStruct(tmp_byte_Data.ToArray());
                    
                    // show part log for debug
                    if(m_bLog == true)
                    {
                        StringBuilder hex = new StringBuilder(tmp_byte_Data.ToArray().Length * 2);
                        foreach (byte b in tmp_byte_Data)
                        {
                            hex.AppendFormat("{0:x2}", b);
                        }
                        System.IO.File.AppendAllText("D:\\log_Footer.txt", hex.ToString() + "\n");

                        hex.Clear();
                    }

                    // The end index is set only for a frame whose checksum holds.
                    if(Now_ReceivedData.bCheckSumOK)           
                    {
                        m_nDataEndIndex = nIndex;
                        return true;
                    }
                }
            }
            
            return false;
        }

        /*--------------------------------New Packet Check Method End  --------------------------------*/
        /*--------------------------------Old Packet Check Method Start--------------------------------*/
        private string JudgeDataType(List<byte> data)
        {
            // Only the first byte is looked at: '$' gives ASCII and 0xB5 gives BINARY.
            if ((data[0] == 0x24))
            {
                return "ASCII";
            }
            else if((data[0] == 0xB5))
            {
                return "BINARY";
            }

            return "";
        }

        private bool ValidCheckSum(byte[] data)
        {
            //2. Check XOR checksum
            string strAscii = System.Text.Encoding.ASCII.GetString(data.ToArray()); //先轉成Ascii方便檢查
            // This is the NMEA XOR of every character between '$' and '*'. The two characters
            // after '*' must match the result in upper-case hex. For example, "$AB*03" passes
            // because 0x41 ^ 0x42 = 0x03.
            int CKValue = Convert.ToByte(strAscii[strAscii.IndexOf('$') + 1]);
            for (int i = strAscii.IndexOf('$') + 2; i < strAscii.IndexOf('*'); i++)
            {
                CKValue = CKValue ^ Convert.ToByte(strAscii[i]);
            }
            // The expected value is upper-case hex, so a sentence whose checksum is written in
            // lower-case hex does not match.
            string strCK = CKValue.ToString("X2");
            // Substring needs two characters after '*'. A sentence without '*' or cut short after
            // it throws here.
            if (strAscii.Substring(strAscii.IndexOf("*") + 1, 2) == strCK)
            {
                return true;
            }
            return false;
        }
        
        // 設定Free Data
        private void Set_Free_Data(byte[] data)
        {
            string tmpStr = "";

            for (int i = 0; i <= data.Length; i++)
            {
                if (i < data.Length)
                {
                    tmpStr += data[i].ToString("x2").ToUpper();
                }
            }

            // The chunk is stored as upper-case hex with no separators, for example bytes 05 01
            // give "0501". Each new chunk replaces the previous one.
            DataStructure.Instance.m_strFreeData = tmpStr;
            // The event carries nothing. Handlers read m_strFreeData.
            if (kernel_FreeData_EventArgs != null)
            {
                kernel_FreeData_EventArgs(this, new Kernel_FreeData_EventArgs());
            }
        }

        private void Set_FreeBinary_Data(Byte[] data)
        {
            // The stored array is the one passed in, so later changes to it would show through.
            DataStructure.Instance.m_byteFreeBinaryData = data;
            if (kernel_FreeBinaryData_EventArgs != null)
            {
                kernel_FreeBinaryData_EventArgs(this, new Kernel_FreeBinaryData_EventArgs());
            }
        }
        // parse data頭尾確認
        public bool Set_Ascii_Data(byte[] data)
        {
            // The sentence is stored before the event is raised, so handlers can read it from
            // listenData.
            DataStructure.Instance.listenData.Add_NMEA_Data(data);
            if(Get_Ascii_EventArgs != null)
            {
                // ToList makes a new list for each raise, separate from the array given to
                // Add_NMEA_Data.
                Get_Ascii_EventArgs(this, new Parser_Ascii_EventArgs(data.ToList()));
            }

            // Always returns true.
            return true;
        }

        // NMEA Type的判斷
        private string JudgeNmeaType(byte[] data)
        {
            // Needs at least six bytes and recognises only sentences that start with $GP. Anything
            // else gives an empty string.
            if(data.Length > 5)
            {
                if ((data[0] == 0x24) && (data[1] == 0x47) //NMEA Type GGA = $GPGGA
                    && (data[2] == 0x50) && (data[3] == 0x47) 
                    && (data[4] == 0x47) && (data[5] == 0x41) )
                {
                    return "GGA";
                }
                if ((data[0] == 0x24) && (data[1] == 0x47) //NMEA Type RMC = $GPRMC
                    && (data[2] == 0x50) && (data[3] == 0x52) 
                    && (data[4] == 0x4D) && (data[5] == 0x43))
                {
                    return "RMC";
                }
                if ((data[0] == 0x24) && (data[1] == 0x47) //NMEA Type GSA = $GPGSA
                    && (data[2] == 0x50) && (data[3] == 0x47) 
                    && (data[4] == 0x53) && (data[5] == 0x41))
                {
                    return "GSA";
                }
                if ((data[0] == 0x24) && (data[1] == 0x47) //NMEA Type GSV = $GPGSV
                    && (data[2] == 0x50) && (data[3] == 0x47) 
                    && (data[4] == 0x53) && (data[5] == 0x56))
                {
                    return "GSV";
                }
                if ((data[0] == 0x24) && (data[1] == 0x47) //NMEA Type PMB
                    && (data[2] == 0x50) && (data[3] == 0x47) 
                    && (data[4] == 0x53) && (data[5] == 0x56))
                {
                    return "PMB";
                }
            }
            return "";
        }

        // Binary Type的確認
        private void IsExecuteSucceed(ReceiveDataStruct Now_ReceivedData)
        {
            string strClass = Now_ReceivedData.strClass;
            string strID = Now_ReceivedData.strID;
            // The ACK payload's first two bytes name the acknowledged class and ID. This needs at
            // least 2 payload bytes. MGA-ACK frames read the same positions.
            string strClassPlusID1 = Now_ReceivedData.strPayload.Substring(0, 2);
            string strClassPlusID2 = Now_ReceivedData.strPayload.Substring(2, 2);

            // FIL-DELT outcomes are reported here with a success flag: true for ACK, false for
            // NAK.
            if(strClass == "05" && strID == "01") //ACK-ACK
            {
                if (strClassPlusID1 == "30" && strClassPlusID2 == "04") // FIL-DELT 
                {
                    DataStructure.Instance.Payload_Command.Payload_FIL_DELT.ParserResult(strClass, strID, Now_ReceivedData.strPayload);
                    if (kernel_FIL_DELT_ExeResult_EventArgs != null)
                    {
                        kernel_FIL_DELT_ExeResult_EventArgs(this, new Kernel_FIL_DELT_ExeResult_EventArgs(true));
                    }
                }
            }
            else if(strClass == "05" && strID == "00") // ACK-NAK
            {
                if (strClassPlusID1 == "30" && strClassPlusID2 == "04") // FIL-DELT 
                {
                    DataStructure.Instance.Payload_Command.Payload_FIL_DELT.ParserResult(strClass, strID, Now_ReceivedData.strPayload);
                    if (kernel_FIL_DELT_ExeResult_EventArgs != null)
                    {
                        kernel_FIL_DELT_ExeResult_EventArgs(this, new Kernel_FIL_DELT_ExeResult_EventArgs(false));
                    }
                }
            }
            // This is a separate if and not an else. An ACK for FIL-DELT raises the delete event
            // above and is then checked again here.
            if(strClass == "05") // ACK
            {
                // These branches run for ACK and NAK alike. Each store's ParserResult receives the
                // ACK's own class and ID, which is how it can tell the two apart.
                if (strClassPlusID1 == "06" && strClassPlusID2 == "57") // CFG-PWR
                {
                    DataStructure.Instance.Payload_Command.Payload_CFG_PWR.ParserResult(strClass, strID, Now_ReceivedData.strPayload);
                    if (kernel_CFG_PWR_ExeResult_EventArgs != null)
                    {
                        kernel_CFG_PWR_ExeResult_EventArgs(this, new Kernel_CFG_PWR_ExeResult_EventArgs());
                    }
                }
                else if (strClassPlusID1 == "06" && strClassPlusID2 == "C1") // CFG-RTKADV
                {
                    DataStructure.Instance.Payload_Command.Payload_CFG_RTKADV.ParserResult(strClass, strID, Now_ReceivedData.strPayload);
                    if (kernel_CFG_RTKADV_ExeResult_EventArgs != null)
                    {
                        kernel_CFG_RTKADV_ExeResult_EventArgs(this, new Kernel_CFG_RTKADV_ExeResult_EventArgs());
                    }
                }
                else if (strClassPlusID1 == "06" && strClassPlusID2 == "C2") // CFG-RTKIO
                {
                    DataStructure.Instance.Payload_Command.Payload_CFG_RTKIO.ParserResult(strClass, strID, Now_ReceivedData.strPayload);
                    if (kernel_CFG_RTKIO_ExeResult_EventArgs != null)
                    {
                        kernel_CFG_RTKIO_ExeResult_EventArgs(this, new Kernel_CFG_RTKIO_ExeResult_EventArgs());
                    }
                }
                else if (strClassPlusID1 == "06" && strClassPlusID2 == "C3") // CFG-ROL
                {
                    DataStructure.Instance.Payload_Command.Payload_CFG_ROL.ParserResult(strClass, strID, Now_ReceivedData.strPayload);
                    if (kernel_CFG_ROL_ExeResult_EventArgs != null)
                    {
                        kernel_CFG_ROL_ExeResult_EventArgs(this, new Kernel_CFG_ROL_ExeResult_EventArgs());
                    }
                }
                else if (strClassPlusID1 == "06" && strClassPlusID2 == "C4") // CFG-DFT
                {
                    DataStructure.Instance.Payload_Command.Payload_CFG_DFT.ParserResult(strClass, strID, Now_ReceivedData.strPayload);
                    if (kernel_CFG_DFT_ExeResult_EventArgs != null)
                    {
                        kernel_CFG_DFT_ExeResult_EventArgs(this, new Kernel_CFG_DFT_ExeResult_EventArgs());
                    }
                }
                else if (strClassPlusID1 == "06" && strClassPlusID2 == "C5") // CFG-RTKPOST
                {
                    DataStructure.Instance.Payload_Command.Payload_CFG_RTKPOST.ParserResult(strClass, strID, Now_ReceivedData.strPayload);
                    if (kernel_CFG_RTKPOST_ExeResult_EventArgs != null)
                    {
                        kernel_CFG_RTKPOST_ExeResult_EventArgs(this, new Kernel_CFG_RTKPOST_ExeResult_EventArgs());
                    }
                }
                else if (strClassPlusID1 == "06" && strClassPlusID2 == "D1") // CFG-CFGSVR
                {
                    DataStructure.Instance.Payload_Command.Payload_CFG_CFGSVR.ParserResult(strClass, strID, Now_ReceivedData.strPayload);
                    if (kernel_CFG_CFGSVR_ExeResult_EventArgs != null)
                    {
                        kernel_CFG_CFGSVR_ExeResult_EventArgs(this, new Kernel_CFG_CFGSVR_ExeResult_EventArgs());
                    }
                }
                else if (strClassPlusID1 == "31" && strClassPlusID2 == "02") // NET-4GINF
                {
                    // For NET-4GINF the ACK is reported as a get result, not as an execute result.
                    DataStructure.Instance.Payload_Command.Payload_NET_4GINF.ParserResult(strClass, strID, Now_ReceivedData.strPayload);
                    if (kernel_NET_4GINF_GetResult_EventArgs != null)
                    {
                        kernel_NET_4GINF_GetResult_EventArgs(this, new Kernel_NET_4GINF_GetResult_EventArgs());
                    }
                }
                else if (strClassPlusID1 == "31" && strClassPlusID2 == "03") // NET-4GREG
                {
                    DataStructure.Instance.Payload_Command.Payload_NET_4GREG.ParserResult(strClass, strID, Now_ReceivedData.strPayload);
                    if (kernel_NET_4GREG_ExeResult_EventArgs != null)
                    {
                        kernel_NET_4GREG_ExeResult_EventArgs(this, new Kernel_NET_4GREG_ExeResult_EventArgs());
                    }
                }
                else if (strClassPlusID1 == "31" && strClassPlusID2 == "04") // NET-PWR
                {
                    DataStructure.Instance.Payload_Command.Payload_NET_PWR.ParserResult(strClass, strID, Now_ReceivedData.strPayload);
                    if (kernel_NET_PWR_ExeResult_EventArgs != null)
                    {
                        kernel_NET_PWR_ExeResult_EventArgs(this, new Kernel_NET_PWR_ExeResult_EventArgs());
                    }
                }
            }
            else if(strClass == "13" && strID == "60")//MGA-ACK-ACK
            {
                // Reached only for MGA-ACK frames. The whole payload goes to the MGA_ACK store.
                DataStructure.Instance.Payload_Command.Payload_MGA_ACK.ParserPayload(Now_ReceivedData.strPayload);
                if (kernel_MGA_ACK_EventArgs != null)
                {
                    kernel_MGA_ACK_EventArgs(this, new Kernel_MGA_ACK_EventArgs());
                }
            }
        }
        // Commandline
        public bool Set_CommandLine_Data(ReceiveDataStruct Now_ReceivedData)//intput型態 data儲存區 略過長度index (已變為類別)
        {
            if (Now_ReceivedData.bCheckSumOK == false) //CheckSum有問題就return
            {
                return false;
            }

            // A reply matches when its class and ID equal the saved input. An ACK or NAK matches
            // when its payload names that class and ID.
            if (Now_ReceivedData.strClass == DataStructure.Instance.commandLine.strInputClass
                && Now_ReceivedData.strID == DataStructure.Instance.commandLine.strInputID)
			{

                DataStructure.Instance.commandDataStructure.CommandOutput = Now_ReceivedData.HexString;
                // Clearing at once means a later copy of the same reply does not raise the event
                // again.
                ClearCommandLineInput();

                if (kernel_CommandLine_EventArgs != null)
                {
                    kernel_CommandLine_EventArgs(this, new Kernel_CommandLine_EventArgs());
                }
            }
            // ACK //特別判斷 因為有ack-ack要判斷
            else if(Now_ReceivedData.strClass == "05")
            {
                // Only ACK (01) and NAK (00) carry the acknowledged class and ID in their payload.
                if (Now_ReceivedData.strID == "00" || Now_ReceivedData.strID == "01")
                {
                    // The first two payload bytes of an ACK or NAK are the class and ID of the
                    // acknowledged message. A shorter payload makes Substring throw.
                    string tmpClass = Now_ReceivedData.strPayload.Substring(0, 2);
                    string tmpID = Now_ReceivedData.strPayload.Substring(2, 2);
                    if (tmpClass == DataStructure.Instance.commandLine.strInputClass
                        && tmpID == DataStructure.Instance.commandLine.strInputID)
                    {
                        DataStructure.Instance.commandDataStructure.CommandOutput = Now_ReceivedData.HexString;
                        ClearCommandLineInput();

                        if (kernel_CommandLine_EventArgs != null)
                        {
                            kernel_CommandLine_EventArgs(this, new Kernel_CommandLine_EventArgs());
                        }
                    }
                }
            }
            // Returns true for every frame with a valid checksum, whether or not it matched.
            return true;
        }

        /// <summary>
        /// The saved class and ID are cleared once the reply (or its ACK) has matched, so frames
        /// of other messages in between leave them in place.
        /// </summary>
        private void ClearCommandLineInput()
        {
            DataStructure.Instance.commandLine.strInputClass = "";
            DataStructure.Instance.commandLine.strInputID = "";
        }
        // Read
        public bool Set_Binary_Data(ReceiveDataStruct Now_ReceivedData)
        {
            if (Now_ReceivedData.bCheckSumOK == false) //CheckSum有問題就return
            {
                return false;
            }

            // Frames with class and ID not in JudgeCommandName give "" and are ignored.
            // FIL-DELT is named there but has no case, so it is ignored too.
            switch (JudgeCommandName(Now_ReceivedData))
            {
                //Class 05
                case "ACK-NAK":
                    // An ACK or NAK is first passed to IsExecuteSucceed, which raises the result
                    // event for the acknowledged command. Every result store below is then updated
                    // from the same payload.
                    IsExecuteSucceed(Now_ReceivedData);
                    // Every result store below receives each ACK or NAK frame, whichever command
                    // it names, so each ParserResult also sees ACKs meant for other commands.
                    DataStructure.Instance.Payload_Command.Payload_ACK_NAK.ParserPayload(Now_ReceivedData.strPayload);
                    //for show result
                    DataStructure.Instance.Payload_Command.Payload_FIL_DELT.ParserResult(Now_ReceivedData.strClass, Now_ReceivedData.strID, Now_ReceivedData.strPayload);
                    DataStructure.Instance.Payload_Command.Payload_NET_PWR.ParserResult(Now_ReceivedData.strClass, Now_ReceivedData.strID, Now_ReceivedData.strPayload);
                    DataStructure.Instance.Payload_Command.Payload_NET_4GREG.ParserResult(Now_ReceivedData.strClass, Now_ReceivedData.strID, Now_ReceivedData.strPayload);
                    DataStructure.Instance.Payload_Command.Payload_UIO_GETSET.ParserResult(Now_ReceivedData.strClass, Now_ReceivedData.strID, Now_ReceivedData.strPayload);
                    DataStructure.Instance.Payload_Command.Payload_LORA_GETSET.ParserResult(Now_ReceivedData.strClass, Now_ReceivedData.strID, Now_ReceivedData.strPayload);
                    break;
                case "ACK-ACK":
                    IsExecuteSucceed(Now_ReceivedData);
                    DataStructure.Instance.Payload_Command.Payload_ACK_ACK.ParserPayload(Now_ReceivedData.strPayload);
                    //for show result
                    DataStructure.Instance.Payload_Command.Payload_FIL_DELT.ParserResult(Now_ReceivedData.strClass, Now_ReceivedData.strID, Now_ReceivedData.strPayload);
                    DataStructure.Instance.Payload_Command.Payload_NET_PWR.ParserResult(Now_ReceivedData.strClass, Now_ReceivedData.strID, Now_ReceivedData.strPayload);
                    DataStructure.Instance.Payload_Command.Payload_NET_4GREG.ParserResult(Now_ReceivedData.strClass, Now_ReceivedData.strID, Now_ReceivedData.strPayload);
                    DataStructure.Instance.Payload_Command.Payload_UIO_GETSET.ParserResult(Now_ReceivedData.strClass, Now_ReceivedData.strID, Now_ReceivedData.strPayload);
                    DataStructure.Instance.Payload_Command.Payload_LORA_GETSET.ParserResult(Now_ReceivedData.strClass, Now_ReceivedData.strID, Now_ReceivedData.strPayload);
                    break;

                //Class 13
                case "MGA_ACK":
                    // MGA-ACK is handled wholly in IsExecuteSucceed, which parses it and raises
                    // its event.
                    IsExecuteSucceed(Now_ReceivedData);
                    break;
                // JudgeCommandName chooses this for a class 13 ID 40 frame with a 20-byte payload.
                case "MGA_INI_POS_LLH":
                    DataStructure.Instance.Payload_Command.Payload_MGA_INI_POS_LLH.ParserPayload(Now_ReceivedData.strPayload);
                    if (kernel_MGA_INI_POS_LLH_EventArgs != null)
                    {
                        kernel_MGA_INI_POS_LLH_EventArgs(this, new Kernel_MGA_INI_POS_LLH_EventArgs());
                    }
                    break;

                // JudgeCommandName chooses this for a class 13 ID 40 frame with a 32-byte payload.
                case "MGA_INI_POSHR_LLH":
                    DataStructure.Instance.Payload_Command.Payload_MGA_INI_POSHR_LLH.ParserPayload(Now_ReceivedData.strPayload);
                    if (kernel_MGA_INI_POSHR_LLH_EventArgs != null)
                    {
                        kernel_MGA_INI_POSHR_LLH_EventArgs(this, new Kernel_MGA_INI_POSHR_LLH_EventArgs());
                    }
                    break;

                //Class 06
                case "CFG-ROL":
                    DataStructure.Instance.Payload_Command.Payload_CFG_ROL.ParserPayload(Now_ReceivedData.strPayload);
                    if (kernel_CFG_ROL_EventArgs != null)
                    {
                        kernel_CFG_ROL_EventArgs(this, new Kernel_CFG_ROL_EventArgs());
                    }
                    break;
                case "CFG-RTKIO":
                    DataStructure.Instance.Payload_Command.Payload_CFG_RTKIO.ParserPayload(Now_ReceivedData.strPayload);
                    if (kernel_CFG_RTKIO_EventArgs != null)
                    {
                        kernel_CFG_RTKIO_EventArgs(this, new Kernel_CFG_RTKIO_EventArgs());
                    }
                    break;
                case "CFG-RTKADV":
                    DataStructure.Instance.Payload_Command.Payload_CFG_RTKADV.ParserPayload(Now_ReceivedData.strPayload);
                    if (kernel_CFG_RTKADV_EventArgs != null)
                    {
                        kernel_CFG_RTKADV_EventArgs(this, new Kernel_CFG_RTKADV_EventArgs());
                    }
                    break;
                case "CFG-RTKPOST":
                    DataStructure.Instance.Payload_Command.Payload_CFG_RTKPOST.ParserPayload(Now_ReceivedData.strPayload);
                    if (kernel_CFG_RTKPOST_EventArgs != null)
                    {
                        kernel_CFG_RTKPOST_EventArgs(this, new Kernel_CFG_RTKPOST_EventArgs());
                    }
                    break;
                case "CFG-CFGSVR":
                    DataStructure.Instance.Payload_Command.Payload_CFG_CFGSVR.ParserPayload(Now_ReceivedData.strPayload);
                    if (kernel_CFG_CFGSVR_EventArgs != null)
                    {
                        kernel_CFG_CFGSVR_EventArgs(this, new Kernel_CFG_CFGSVR_EventArgs());
                    }
                    break;

                // This streamed path raises the event without the three-entry check that
                // KERNEL_MON_IO applies.
                case "MON-IO":
                    DataStructure.Instance.Payload_Command.Payload_MON_IO.ParserPayload(Now_ReceivedData.strPayload);
                    if (kernel_MON_IO_EventArgs != null)
                    {
                        kernel_MON_IO_EventArgs(this, new Kernel_MON_IO_EventArgs());
                    }
                    break;
                case "MON-VER":
                    DataStructure.Instance.Payload_Command.Payload_MON_VER.ParserPayload(Now_ReceivedData.strPayload);
                    if (kernel_MON_VER_EventArgs != null)
                    {
                        kernel_MON_VER_EventArgs(this, new Kernel_MON_VER_EventArgs());
                    }
                    break;
                case "MON-SYSVER":
                    DataStructure.Instance.Payload_Command.Payload_MON_SYSVER.ParserPayload(Now_ReceivedData.strPayload);
                    if (kernel_MON_SYSVER_EventArgs != null)
                    {
                        kernel_MON_SYSVER_EventArgs(this, new Kernel_MON_SYSVER_EventArgs());
                    }
                    break;

                //Class 27
                case "SEC-UNIQID":
                    DataStructure.Instance.Payload_Command.Payload_SEC_UNIQID.ParserPayload(Now_ReceivedData.strPayload);
                    if (kernel_SEC_UNIQID_EventArgs != null)
                    {
                        kernel_SEC_UNIQID_EventArgs(this, new Kernel_SEC_UNIQID_EventArgs());
                    }
                    break;
                //Class 30
                case "FIL-XMT":
                    // FIL-XMT replies update the store but raise no event. KERNEL_FIL_XMT reads
                    // its result directly.
                    DataStructure.Instance.Payload_Command.Payload_FIL_XMT.ParserPayload(Now_ReceivedData.strPayload);
                    break;

                case "FIL-LIST":
                    DataStructure.Instance.Payload_Command.Payload_FIL_LIST.ParserPayload(Now_ReceivedData.strPayload);
                    if (kernel_FIL_LIST_EventArgs != null)
                    {
                        kernel_FIL_LIST_EventArgs(this, new Kernel_FIL_LIST_EventArgs());
                    }
                    break;
                case "FIL-DIRC":
                    DataStructure.Instance.Payload_Command.Payload_FIL_DIRC.ParserPayload(Now_ReceivedData.strPayload);
                    if (kernel_FIL_DIRC_EventArgs != null)
                    {
                        kernel_FIL_DIRC_EventArgs(this, new Kernel_FIL_DIRC_EventArgs());
                    }
                    break;
                //Class 31
                case "NET-IO":
                    // Streamed NET-IO frames update the same store that KERNEL_NET_IO parses into,
                    // and raise kernel_NET_IO_EventArgs.
                    DataStructure.Instance.Payload_Command.Payload_NET_IO.ParserPayload(Now_ReceivedData.strPayload);
                    if (kernel_NET_IO_EventArgs != null)
                    {
                        kernel_NET_IO_EventArgs(this, new Kernel_NET_IO_EventArgs());
                    }
                    break;
                case "NET-4GINF":
                    DataStructure.Instance.Payload_Command.Payload_NET_4GINF.ParserPayload(Now_ReceivedData.strPayload);
                    if (kernel_NET_4GINF_EventArgs != null)
                    {
                        kernel_NET_4GINF_EventArgs(this, new Kernel_NET_4GINF_EventArgs());
                    }
                    break;
                case "NET-4GREG":
                    DataStructure.Instance.Payload_Command.Payload_NET_4GREG.ParserPayload(Now_ReceivedData.strPayload);
                    if (kernel_NET_4GREG_EventArgs != null)
                    {
                        kernel_NET_4GREG_EventArgs(this, new Kernel_NET_4GREG_EventArgs());
                    }
                    break;

                //Class 01
                case "NAV-BAS":
                    DataStructure.Instance.Payload_Command.Payload_NAV_BAS.ParserPayload(Now_ReceivedData.strPayload);
                    if (kernel_NAV_BAS_EventArgs != null)
                    {
                        kernel_NAV_BAS_EventArgs(this, new Kernel_NAV_BAS_EventArgs());
                    }
                    break;

                case "NAV-BASHR":
                    DataStructure.Instance.Payload_Command.Payload_NAV_BASHR.ParserPayload(Now_ReceivedData.strPayload);
                    if (kernel_NAV_BASHR_EventArgs != null)
                    {
                        kernel_NAV_BASHR_EventArgs(this, new Kernel_NAV_BASHR_EventArgs());
                    }
                    break;
                // NAV-SOL, NAV-STATUS and NAV-VELNED update their stores without raising an event.
                case "NAV-SOL":
                    DataStructure.Instance.Payload_Command.Payload_NAV_SOL.ParserPayload(Now_ReceivedData.strPayload);
                    break;
                case "NAV-STATUS":
                    DataStructure.Instance.Payload_Command.Payload_NAV_STATUS.ParserPayload(Now_ReceivedData.strPayload);
                    break;
                case "NAV-VELNED":
                    DataStructure.Instance.Payload_Command.Payload_NAV_VELNED.ParserPayload(Now_ReceivedData.strPayload);
                    break;
                case "NAV-PVT":
                    DataStructure.Instance.Payload_Command.Payload_NAV_PVT.ParserPayload(Now_ReceivedData.strPayload);
                    if (kernel_NAV_PVT_EventArgs != null)
                    {
                        kernel_NAV_PVT_EventArgs(this, new Kernel_NAV_PVT_EventArgs());
                    }
                    break;

                // NAV-PVTHR (01 08) has no poll method in this class. Its store is filled only
                // from streamed frames.
                case "NAV-PVTHR":
                    DataStructure.Instance.Payload_Command.Payload_NAV_PVTHR.ParserPayload(Now_ReceivedData.strPayload);
                    if (kernel_NAV_PVTHR_EventArgs != null)
                    {
                        kernel_NAV_PVTHR_EventArgs(this, new Kernel_NAV_PVTHR_EventArgs());
                    }
                    break;

                case "NAV-SATR":
                    DataStructure.Instance.Payload_Command.Payload_NAV_SATR.ParserPayload(Now_ReceivedData.strPayload);
                    if (kernel_NAV_SATR_EventArgs != null)
                    {
                        kernel_NAV_SATR_EventArgs(this, new Kernel_NAV_SATR_EventArgs());
                    }
                    break;

                case "NAV-SATB":
                    DataStructure.Instance.Payload_Command.Payload_NAV_SATB.ParserPayload(Now_ReceivedData.strPayload);
                    if (kernel_NAV_SATB_EventArgs != null)
                    {
                        kernel_NAV_SATB_EventArgs(this, new Kernel_NAV_SATB_EventArgs());
                    }
                    break;
                //Class 32
                case "UIO-GETSET":
                    DataStructure.Instance.Payload_Command.Payload_UIO_GETSET.ParserPayload(Now_ReceivedData.strPayload);
                    if (kernel_UIO_GETSET_EventArgs != null)
                    {
                        kernel_UIO_GETSET_EventArgs(this, new Kernel_UIO_GETSET_EventArgs());
                    }
                    break;
                //Class 33
                case "LORA-GETSET":
                    DataStructure.Instance.Payload_Command.Payload_LORA_GETSET.ParserPayload(Now_ReceivedData.strPayload);
                    if (kernel_LORA_GETSET_EventArgs != null)
                    {
                        kernel_LORA_GETSET_EventArgs(this, new Kernel_LORA_GETSET_EventArgs());
                    }
                    break;

                //Class FE
                case "MODEL-GET":
                    DataStructure.Instance.Payload_Command.Payload_MODEL_GET.ParserPayload(Now_ReceivedData.strPayload);
                    if (kernel_MODEL_GET_EventArgs != null)
                    {
                        kernel_MODEL_GET_EventArgs(this, new Kernel_MODEL_GET_EventArgs());
                    }
                    break;

                // Frames named "" end here, and so do the named ones that have no case.
                default:
                    break;
            }
            return true;
        }
        // 取得該Class&ID代表的指令
        public string JudgeCommandName(ReceiveDataStruct Now_ReceivedData)
        {
            string strClass = Now_ReceivedData.strClass;
            string strID = Now_ReceivedData.strID;
            // strPayloadLength is big-endian hex text as produced by ParseData, for example "0014"
            // for 20 bytes.
            string strPayloadLength = Now_ReceivedData.strPayloadLength;

            // Class 01 holds the NAV messages. IDs 02 and 60, polled by KERNEL_NAV_POSLLH and
            // KERNEL_NAV_TCK, are not listed, so those frames come back unnamed.
            if (strClass == "01")
            {
                if (strID == "03")
                {
                    return "NAV-STATUS";
                }
                else if (strID == "06")
                {
                    return "NAV-SOL";
                }
                else if (strID == "07")
                {
                    return "NAV-PVT";
                }
                else if (strID == "08")
                {
                    return "NAV-PVTHR";
                }
                else if (strID == "12")
                {
                    return "NAV-VELNED";
                }
                else if (strID == "35")
                {
                    return "NAV-SATR";
                }
                else if (strID == "36")
                {
                    return "NAV-SATB";
                }
                else if (strID == "61")
                {
                    return "NAV-BAS";
                }
                else if (strID == "62")
                {
                    return "NAV-BASHR";
                }
            }
            else if (strClass == "05")//--------Class 05-------------
            {
                if (strID == "00")
                {
                    return "ACK-NAK";
                }
                else if (strID == "01")
                {
                    return "ACK-ACK";
                }
            }
            else if(strClass == "06")//--------Class 06-------------
            {
                // Only the CFG IDs listed here are named. IDs 24, 23, 3E, 57, 70 and C4 come back
                // as an empty name.
                if (strID == "C1")
                {
                    return "CFG-RTKADV";
                }
                else if (strID == "C2")
                {
                    return "CFG-RTKIO";
                }
                else if (strID == "C3")
                {
                    return "CFG-ROL";
                }
                else if (strID == "C5")
                {
                    return "CFG-RTKPOST";
                }
                else if (strID == "D1")
                {
                    return "CFG-CFGSVR";
                }
            }
            //--------Class 0A-------------
            else if (strClass == "0A")
            {
                // ID 28, polled by KERNEL_MON_GNSS, is not listed.
                if (strID == "02")
                {
                    return "MON-IO";
                }
                else if (strID == "04")
                {
                    return "MON-VER";
                }
                else if (strID == "05")
                {
                    return "MON-SYSVER";
                }
            }
            //--------Class 13-------------
            else if (strClass == "13")
            {
                if (strID == "40")
                {
                    // Class 13 ID 40 is shared by several messages, which are told apart by
                    // payload length. "0014" is 20 bytes and "0020" is 32 bytes. Any other length
                    // gives "".
                    if (strPayloadLength == "0014")
                    {
                        return "MGA_INI_POS_LLH";
                    }
                    else if (strPayloadLength == "0020")
                    {
                        return "MGA_INI_POSHR_LLH";
                    }
                }
                else if (strID == "60")
                {
                    return "MGA_ACK";
                }
            }
            //--------Class 27-------------
            else if (strClass == "27")
            {
                if (strID == "03")
                {
                    return "SEC-UNIQID";
                }
            }
            //--------Class 30-------------
            else if (strClass == "30")
            {
                // Class 30 names all four FIL messages, but only XMT, LIST and DIRC have a case in
                // Set_Binary_Data.
                if (strID == "01")
                {
                    return "FIL-XMT";
                }
                else if (strID == "02")
                {
                    return "FIL-LIST";
                }
                else if (strID == "03")
                {
                    return "FIL-DIRC";
                }
                else if (strID == "04")
                {
                    return "FIL-DELT";
                }
            }
            //--------Class 31-------------
            else if (strClass == "31")
            {
                // NET-PWR is named here but has no case in Set_Binary_Data. Its outcome is handled
                // only as an ACK in IsExecuteSucceed.
                if (strID == "01")
                {
                    return "NET-IO";
                }
                else if (strID == "02")
                {
                    return "NET-4GINF";
                }
                else if (strID == "03")
                {
                    return "NET-4GREG";
                }
                else if (strID == "04")
                {
                    return "NET-PWR";
                }
            }
            //--------Class 32-------------
            else if (strClass == "32")
            {
                if (strID == "02")
                {
                    return "UIO-GETSET";
                }
            }
            //--------Class 33-------------
            else if (strClass == "33")
            {
                if (strID == "01")
                {
                    return "LORA-GETSET";
                }
            }
            //--------Class FE-------------
            else if (strClass == "FE")
            {
                if (strID == "01")
                {
                    return "MODEL-GET";
                }
            }
            // An empty name makes Set_Binary_Data ignore the frame.
            return "";
        }
        // Kernal Command Function END
    }
}
