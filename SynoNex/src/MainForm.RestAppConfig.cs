namespace SynoNex
{
    public partial class MainForm
    {
        /// <summary>
        /// Gives cfg the logger's default configuration. AldeNex.AppConfigSpace writes the
        /// configuration of the device it is handed, so the device holds cfg while it runs.
        /// </summary>
        static void SetupAppConfigDefaults(DCConfig.AppConfig cfg)
        {
            DCConfig.AppConfig deviceCfg = s_Device.CDLAppConfig;
            s_Device.CDLAppConfig = cfg;
            CDLAppConfigSp.SetupAppConfig(s_Device);
            CDLAppConfigSp.SetupAppConfigB(s_Device);
            s_Device.CDLAppConfig = deviceCfg;
        }
    }
}
