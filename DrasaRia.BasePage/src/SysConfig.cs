/*
 * Holds process-wide configuration in one lazily created shared object: hardware settings, base
 * parameters and INI data, which callers reach through GetInstance.
 */
using DrasaRia.Common;
using DrasaRia.SysManage.Entity;

namespace DrasaRia.BasePage
{
    /// <summary>
    /// 系统全局变量
    /// </summary>
    public class SysConfig
    {
        private static SysConfig instance;

        private SysConfig() { }

        /// <summary>
        /// The first call creates the object; every later call returns that same object, so values
        /// set through one caller are seen by all others.
        /// </summary>
        public static SysConfig GetInstance()
        {
            if (instance == null)
            {
                instance = new SysConfig();
            }
            return instance;
        }

        /// <summary>
        /// 硬件配置信息
        /// </summary>
        public HardwareSettingMaster G_hardwareConfig { get; set; }

        /// <summary>
        /// 基础参数配置信息
        /// </summary>
        public BaseParamMaster G_BaseParamConfig { get; set; }

        /// <summary>
        /// Starts as a new SysINI, so reads before any assignment get an object rather than null.
        /// </summary>
        private SysINI _sysINI = new SysINI();
        /// <summary>
        /// 系统INI配置数据
        /// </summary>
        public SysINI SysINIData
        {
            get { return _sysINI; }
            set { _sysINI = value; }
        }
    }


}
