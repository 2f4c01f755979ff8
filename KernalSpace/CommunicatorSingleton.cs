/*
 * Lazily creates a single shared holder for one SerialPort_Communicator, reached through Instance;
 * the holder and its communicator are built on first access.
 */
using System;

using CommunicateSpace;

namespace KernalSpace
{
    #region Lazy
    public class CommunicatorSingleton
    {
        
        #region Lazy
        public SerialPort_Communicator serialPort_Communicator = new SerialPort_Communicator();
        /// <summary>
        /// Private, so Instance is the only way to obtain the object.
        /// </summary>
        private CommunicatorSingleton()
        {
        }
        public static CommunicatorSingleton Instance
        {
            get
            {
                return LazyInstance.Value;
            }
        }

        /// <summary>
        /// Lazy&lt;T&gt;'s default mode is thread-safe, so concurrent first calls still construct
        /// just one instance.
        /// </summary>
        private static readonly Lazy<CommunicatorSingleton> LazyInstance = new Lazy<CommunicatorSingleton>(
            () => new CommunicatorSingleton());
        #endregion
    }
    #endregion
}
