/*
 * A single process-wide holder of receiver settings kept as public fields with no methods: callers
 * read and assign the fields directly on the shared Instance, so a value written by one window is
 * what the next reader sees.
 */
namespace IXLELIN
{
    /// <summary>
    /// 基本設定值: the last configuration read from or written to the receiver, shared by the
    /// windows. Strings stay null until a reply has set them.
    /// </summary>
    public class BCValue
    {
        /// <summary>
        /// Built once when the type is first initialized and exposed read-only, so every access
        /// returns the same object; the constructor stays public, so an instance made with new
        /// would not share these values.
        /// </summary>
        public static BCValue Instance { get; } = new BCValue();

        public string m_BasePositionHeight;
        public string m_BasePositionLat;
        public string m_BasePositionLon;
        /// <summary>
        /// The bool fields default to false rather than null, so an unset flag cannot be told apart
        /// from one explicitly set to false.
        /// </summary>
        public bool m_bBasePositionLLH;
        public bool m_bMinCNo;
        public bool m_bMovingBase;
        public bool m_bPostNtrip;
        public bool m_bRoverInputFormat;
        public bool m_bUpdateStaelliteSetting;
        public bool m_bUseNtrip;
        public string m_strBaseInputFormat;
        public string m_strBaseSig;
        public string m_strBaseSnrMask;
        public string m_strBaseline;
        public string m_strBeiDou_Enable;
        public string m_strDgnssMode;
        public string m_strFixMode;
        public string m_strGLONASS_Enable;
        public string m_strGNSSVersion;
        public string m_strGPS_Enable;
        public string m_strGalileo_Enable;
        public string m_strInputBaseType;
        public string m_strLogFunc;
        public string m_strLogPath;
        public string m_strMinCNo;
        public string m_strMinElev;
        public string m_strMovingBaseContraintEnable;
        public string m_strNtrip_Address;
        public string m_strNtrip_MountPoint;
        public string m_strNtrip_Password;
        public string m_strNtrip_Port;
        public string m_strNtrip_UserName;
        public string m_strOutputBaseType;
        /// <summary>
        /// The periodic-message switches are held as strings, like most settings here, not as
        /// bools.
        /// </summary>
        public string m_strPM_NAV_PVT;
        public string m_strPM_NAV_PVTHR;
        public string m_strPM_NAV_SATB;
        public string m_strPM_NAV_SATR;
        public string m_strPM_NAV_SOL;
        public string m_strPM_NAV_STATUS;
        public string m_strPM_NAV_VELNED;
        public string m_strPM_NMEA_GGA;
        public string m_strPM_NMEA_GSA;
        public string m_strPM_NMEA_GSV;
        public string m_strPM_NMEA_PMB;
        public string m_strPM_NMEA_RMC;
        public string m_strPosopt;
        /// <summary>
        /// The two post targets are parallel sets of the same five fields, suffixed 0 and 1; each
        /// field in one set has a matching field in the other.
        /// </summary>
        public string m_strPostNtrip0_Address;
        public string m_strPostNtrip0_MountPoint;
        public string m_strPostNtrip0_Password;
        public string m_strPostNtrip0_Port;
        public string m_strPostNtrip0_UserName;
        public string m_strPostNtrip1_Address;
        public string m_strPostNtrip1_MountPoint;
        public string m_strPostNtrip1_Password;
        public string m_strPostNtrip1_Port;
        public string m_strPostNtrip1_UserName;
        public string m_strQZSS_Enable;
        public string m_strRaw1log;
        public string m_strRaw2log;
        public string m_strRole;
        public string m_strRoverInputFormat;
        public string m_strRoverSnrMask;
        public string m_strSBAS_Enable;
        public string m_strSendGGAEnable;
        public string m_strSollog;
        public string m_strUpdate;
    }
}
