/// <summary>
/// The game's one facade; StartUp runs the start-up command once.
/// </summary>
public class AppFacade : Facade {
    private static AppFacade _instance;

    public static AppFacade Instance {
        get {
            if (_instance == null) {
                _instance = new AppFacade();
            }
            return _instance;
        }
    }

    public AppFacade() {
        RegisterCommand(NotiConst.START_UP, typeof(StartUpCommand));
    }

    public void StartUp() {
        SendMessageCommand(NotiConst.START_UP);
        RemoveMultiCommand(NotiConst.START_UP);
    }
}
