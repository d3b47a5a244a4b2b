using Core.Interface;
using LuaFramework;

/// <summary>
/// Run once by AppFacade.StartUp: sends socket packets to SocketCommand, and adds the managers to the GameManager object under their
/// ManagerName names (ShareInterface and WeChatLogin use the ShareSDK the scene puts there), EntryLoader and SoundManager before GameManager, whose Awake fetches both,
/// and GameManager last.
/// </summary>
public class StartUpCommand : ControllerCommand {
    public override void Execute(IMessage message) {
        AppFacade.Instance.RegisterCommand(NotiConst.DISPATCH_MESSAGE, typeof(SocketCommand));
        AppFacade.Instance.AddManager<GuideManager>(ManagerName.GuideManager);
        AppFacade.Instance.AddManager<EntryLoader>(ManagerName.Entry);
        AppFacade.Instance.AddManager<SoundManager>(ManagerName.Sound);
        AppFacade.Instance.AddManager<LuaManager>(ManagerName.Lua);
        AppFacade.Instance.AddManager<NetworkManager>(ManagerName.Network);
        AppFacade.Instance.AddManager<ResourceManager>(ManagerName.Resource);
        AppFacade.Instance.AddManager<EffectManager>(ManagerName.Effect);
        AppFacade.Instance.AddManager<ChannelManager>(ManagerName.Channel);
        AppFacade.Instance.AddManager<UpFile>(ManagerName.UpFile);
        AppFacade.Instance.AddManager<PlatformMsgManager>(ManagerName.PlatformMsg);
        AppFacade.Instance.AddManager<PanelManager>(ManagerName.Panel);
        AppFacade.Instance.AddManager<ShareInterface>(ManagerName.ShareInterface);
        AppFacade.Instance.AddManager<WeChatLogin>(ManagerName.WeChatLogin);
        AppFacade.Instance.AddManager<GameManager>(ManagerName.Game);
    }
}
