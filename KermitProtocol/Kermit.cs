using System;
using System.Text;
using System.Threading.Tasks;

using System.Runtime.InteropServices;

namespace KermitProtocol
{
    public class Kermit
    {
        // Disclaimer: This code works in combination with KermitInterface.dll
        const string strDllPath = "KermitInterface";
        /// <summary>
        /// Every entry point uses Cdecl; a mismatch with the native exports would corrupt the stack
        /// on each call.
        /// </summary>
        [DllImport(strDllPath, CallingConvention = CallingConvention.Cdecl)]
        static extern int SIO_Interface_OpenCom(int port);

        [DllImport(strDllPath, CallingConvention = CallingConvention.Cdecl)]
        static extern int SIO_Interface_CloseCom();

        [DllImport(strDllPath, CallingConvention = CallingConvention.Cdecl)]
        static extern int SIO_Interface_KermitTx();

        [DllImport(strDllPath, CallingConvention = CallingConvention.Cdecl)]
        static extern int SIO_Interface_KermitRx();

        [DllImport(strDllPath, CallingConvention = CallingConvention.Cdecl)]
        static extern int SIO_Interface_SetTxSetting(string Tx_FileName);

        [DllImport(strDllPath, CallingConvention = CallingConvention.Cdecl)]
        static extern int SIO_Interface_GetTxStatus(bool bUserAbort, ref long Tx_flen, ref long Tx_recvlen, ref int Tx_buflen, ref int Tx_Ret);

        [DllImport(strDllPath, CallingConvention = CallingConvention.Cdecl)]
        static extern int SIO_Interface_GetRxStatus(bool bUserAbort, ref long Rx_flen, ref long Rx_recvlen, ref int Rx_buflen, StringBuilder Rx_FileName, ref int Rx_Ret);


        /// <summary>
        ///  Open port
        /// </summary>
        public int OpenCom(int port)
        {
            // The native result: 0 when the port opened.
            return SIO_Interface_OpenCom(port);
        }

        /// <summary>
        ///  Close port
        /// </summary>
        public int CloseCom()
        {
            SIO_Interface_CloseCom();
            return 0;
        }

        /// <summary>
        ///  Change working directory
        /// </summary>
        private bool SetCurrnetDir(string strPath)
        {
            // Only a missing directory is caught, and returns false; other path errors such as an
            // invalid or unauthorised path propagate to the caller.
            try
            {
                // The working directory is process-wide, so this affects every thread, including a
                // transfer still running in the background.
                System.IO.Directory.SetCurrentDirectory(strPath);
                return true;
            }
            catch (System.IO.DirectoryNotFoundException e)
            {
                Console.WriteLine("The specified directory does not exist. {0}", e);
                return false;
            }
        }

        /// <summary>
        ///  Asynchronous method to be called when need to Send file through opened port (ASYNCHRONOUS)
        /// </summary>
        public int SendFile(int port, string strPath, string strFileName)
        {
            // Before sending, set Current Directory to sending file's directory.
            if (!SetCurrnetDir(strPath))
            {
                return -1;
            }

            // Set TX setting
            SIO_Interface_SetTxSetting(strFileName);

            // Run SendFile asynchronously
            Task.Run(() => {
                // The task is neither stored nor awaited, so its result and any exception are
                // lost; progress is visible only through GetSendStatus.
                return SIO_Interface_KermitTx();
            }
            );

            // Returns at once, before the transfer finishes; the port argument is not used here.
            return 0;
        }

        /// <summary>
        ///  Asynchronous method to be called when need to Receive file through opened port (ASYNCHRONOUS)
        /// </summary>
        public int ReceiveFile(string strPath)
        {
            // Before receiving, set Current Directory to receiving directory.
            if (!SetCurrnetDir(strPath))
            {
                return -1;
            }

            // Run ReceiveFile asynchronously
            Task.Run(() => {
                return SIO_Interface_KermitRx();
            }
            );

            return 0;
        }

        /// <summary>
        ///  Method for getting current Sending
        /// </summary>
        public int GetSendStatus(ref long Tx_flen, ref long Tx_xmitlen, ref int Tx_buflen, ref int Tx_Ret)
        {
            // Passing false only polls; the same call with true aborts, as SendAbort does.
            SIO_Interface_GetTxStatus(false, ref Tx_flen, ref Tx_xmitlen, ref Tx_buflen, ref Tx_Ret);
            return 0;
        }

        /// <summary>
        ///  Method for getting current Receiving
        /// </summary>
        public int GetReceiveStatus(ref long Rx_flen, ref long Rx_recvlen, ref int Rx_buflen, StringBuilder Rx_FileName, ref int Rx_Ret)
        {
            // Rx_FileName must have enough capacity for the name the native side writes into it.
            SIO_Interface_GetRxStatus(false, ref Rx_flen, ref Rx_recvlen, ref Rx_buflen, Rx_FileName, ref Rx_Ret);
            return 0;
        }

        /// <summary>
        ///  Method for executing Send Abort
        /// </summary>
        public int SendAbort()
        {
            bool bUserAbort = true;
            long Tx_flen = 0;
            long Tx_xmitlen = 0;
            int Tx_buflen = 0;
            int Tx_Ret = 0;

            // Aborting goes through the status query with the abort flag set to true; the out
            // values are filled but discarded.
            SIO_Interface_GetTxStatus(bUserAbort, ref Tx_flen, ref Tx_xmitlen, ref Tx_buflen, ref Tx_Ret);

            return 0;
        }

        /// <summary>
        ///  Method for executing Receive Abort
        /// </summary>
        public int ReceiveAbort()
        {
            bool bUserAbort = true;
            long Rx_flen = 0;
            long Rx_recvlen = 0;
            int Rx_buflen = 0;
            // The builder has room for the name the native side writes, as GetReceiveStatus's
            // callers give; its contents are discarded, the call is made for its abort side effect.
            StringBuilder Rx_FileName = new StringBuilder(256);
            int Rx_Ret = 0;

            SIO_Interface_GetRxStatus(bUserAbort, ref Rx_flen, ref Rx_recvlen, ref Rx_buflen, Rx_FileName, ref Rx_Ret);

            return 0;
        }
    }
}
