namespace DrasaRia.SysManage.Entity
{
    /// <summary>
    /// 硬件配置信息
    /// </summary>
    public class HardwareSettingMaster
    {
    }

    /// <summary>
    /// 基础参数配置信息
    /// </summary>
    public class BaseParamMaster
    {
    }

    /// <summary>
    /// 系统INI配置数据
    /// </summary>
    public class SysINI
    {
    }
}
