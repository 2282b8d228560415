using AI.AgentIntegration;
using DrawerUtility.License;
using GeoSigmaDrawLib;
using IxnoNia;


namespace IxnoNia;

/// <summary>
/// UI 应用环境适配器 - 通过 IAppEnvironment 访问主窗口
/// </summary>
public interface IAppEnvironment
{
    /// <summary>主窗口实例
    /// 
    /// 
    /// 
    /// </summary>
    FormMain MainForm { get; }

    /// <summary>当前应用状态
    /// 
    /// </summary>
    AppState State { get; }

    /// <summary>当前活动绘图编辑器
    /// 
    /// </summary>
    UCDrawEdit ActiveUCDrawEdit { get; }

    /// <summary>当前活动地理信息
    /// 
    /// </summary>
    GeoSigmaXY ActiveGeo { get; }
}
