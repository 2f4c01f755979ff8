using System.Collections.Generic;

/// <summary>
/// 已連線的模組: the main window adds an entry on Connect and removes it on Disconnect; the
/// windows use module[0].
/// </summary>
public class GPSmodule
{
    public static GPSmodule Instance { get; } = new GPSmodule();

    public List<Module> module = new List<Module>();

    public class Module
    {
        public RunnerSpace.Runner runner;
        public string m_strPort;
    }
}
