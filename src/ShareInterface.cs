/*
 * Wraps ShareSDK to share to WeChat, WeChat Moments, Sina Weibo, QQ and QZone. On Start it finds
 * the ShareSDK component on the same object, subscribes to its results and captures a screenshot
 * whose full path it keeps. ShareImage builds either a web-page share or an image share from that
 * screenshot file, remembers the panel type and opens the share editor for the chosen platform.
 * The result handler later reports the response state and that panel type to Lua.
 */
using UnityEngine;
using System.Collections;
using cn.sharesdk.unity3d;
using cn.sharesdk.unity3d.sdkporter;

public class ShareInterface : MonoBehaviour {
    enum PanelType
    {
        NullPanel = 0,
        GamePanel = 1,
        VictoryPanel = 2,
    }

    private ShareSDK ssdk;
    private string path;
    private int PanelTypeID;

    private static ShareInterface instance = null;

    /// <summary>
    /// Awake stores the scene component here; the getter constructs an instance only if Awake has
    /// not run yet.
    /// </summary>
    public static ShareInterface Instance
    {
        get
        {
            if (null == instance)
            {
                instance = new ShareInterface();
            }
            return instance;
        }
    }

    void Awake()
    {
        instance = this;
    }

	// Use this for initialization
	void Start () {
        ssdk = this.gameObject.GetComponent<ShareSDK>();
        // Every share result from this ShareSDK component reaches OnShareResultHandler.
        ssdk.shareHandler += OnShareResultHandler;

        // Matches the name passed to Application.CaptureScreenshot, which on mobile platforms
        // saves a relative file name under persistentDataPath.
        path = string.Format("{0}/{1}", Application.persistentDataPath, "Screenshot.png");

        CaptureScreenshot();
	}

    public void ShareImage(int platformType,int panelType, string leveName,string playerName,
        string titleUrl, string ImageUrl)
    {
        // Stored in a field because the result handler runs later and has no other way to know
        // which panel shared.
        PanelTypeID = panelType;
        ShareContent content = new ShareContent();
        // Panel type 0 shares a web page built from the texts and links; any other value shares
        // the screenshot at path.
        if (PanelTypeID == (int)PanelType.NullPanel)
        {
            content.SetText(playerName);
            content.SetTitle(leveName);
            content.SetTitleUrl(titleUrl);
            content.SetImageUrl(ImageUrl);
            content.SetUrl(titleUrl);
            content.SetShareType(ContentType.Webpage);
        }
        else
        {
            content.SetImagePath(path);
        }

        // platformType must equal one of the listed PlatformType values; any other number opens no
        // editor but still changes PanelTypeID.
        switch (platformType)
        {
            case (int)PlatformType.WeChat:
                ssdk.ShowShareContentEditor(PlatformType.WeChat, content);
                break;
            case (int)PlatformType.WeChatMoments:
                ssdk.ShowShareContentEditor(PlatformType.WeChatMoments, content);
                break;
            case (int)PlatformType.SinaWeibo:
                ssdk.ShowShareContentEditor(PlatformType.SinaWeibo, content);
                break;
            case (int)PlatformType.QQ:
                ssdk.ShowShareContentEditor(PlatformType.QQ, content);
                break;
            case (int)PlatformType.QZone:
                ssdk.ShowShareContentEditor(PlatformType.QZone, content);
                break;
        }
    }

    public void CaptureScreenshot()
    {
        // Unity writes the file at the end of the frame, so the image is not on disk until
        // afterwards.
        Application.CaptureScreenshot("Screenshot.png");
    }

    /// <summary>
    /// The request id, platform and result table are dropped; Lua receives only the state as an int
    /// and the stored panel type, through Game.ShareSDKCallBack.
    /// </summary>
    void OnShareResultHandler(int reqID, ResponseState state, PlatformType type, Hashtable result)
    {
        string LuaMethod = "Game";
        string CSharpMethod = "ShareSDKCallBack";
        LuaFramework.Util.CallMethod(LuaMethod, CSharpMethod, new object[] { (int)state, PanelTypeID});
    }
}
