/// <summary>
/// 通知常量
/// </summary>
public class NotiConst {
    public const string START_UP = "StartUp";                                   //启动事件
    public const string DISPATCH_MESSAGE = "DispatchMessage";              //Lua消息分发

    /// <summary>
    /// The four UPDATE_ values use exactly this casing, so any code comparing notification names as
    /// strings must match it.
    /// </summary>
    public const string UPDATE_MESSAGE = "UpdateMessage";                       //更新提示
    public const string UPDATE_EXTRACT = "UpdateExtract";                       //更新解压
    public const string UPDATE_DOWNLOAD = "UpdateDownload";                     //更新下载
    public const string UPDATE_PROGRESS = "UpdateProgress";                     //更新进度
}
