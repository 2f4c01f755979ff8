using System.Windows.Forms;

namespace IXLELIN
{
    /// <summary>
    /// The windows shared between the main window and the windows it opens.
    /// </summary>
    public class FormDataSingleton
    {
        public static FormDataSingleton Instance { get; } = new FormDataSingleton();

        public Form_Main_DockPanel form_Main_DockPanel;

        // Loading forms shown by the main window and closed by the window that finished reading.
        public Form form_Loading;
        public Form form_Loading_Configuration;
        public Form form_Loading_Datalog;
        public Form form_Loading_Network;
        public Form form_Loading_MonitorStatus;

        public Form form_FileUpload;
        public Form_Network form_Network;
        public Form_SatelliteResource form_SatelliteResource;
        public Form_BaseSatelliteResource form_BaseSatelliteResource;
    }
}
