// Stand-in for the Bugly crash-report plug-in (not its code): a reporting service is not rebuilt,
// so the settings are only kept.
public static class BuglyAgent
{
    public static string appId;
    public static bool exceptionHandlerEnabled;

    public static void InitWithAppId(string id)
    {
        appId = id;
    }

    public static void EnableExceptionHandler()
    {
        exceptionHandlerEnabled = true;
    }
}
