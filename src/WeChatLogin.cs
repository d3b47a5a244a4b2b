/*
 * Runs WeChat authorization through the ShareSDK component on the same GameObject and passes the
 * result to controllers named by string through Util.CallMethod. A caller invokes WeChatLoging
 * with 0 or 1 to record whether the request is for withdrawal or login, and then authorization
 * starts. On success the auth callback requests the user profile, and the profile callback builds
 * a WeChatUserInfo and calls WithdrawCtrl or LoginCtrl depending on that recorded choice. A
 * failure at either stage calls the matching cancel method on the same controller, while a cancel
 * is only logged. TypeID is the state the request and both callbacks share.
 */
using UnityEngine;
using DG.Tweening;
using cn.sharesdk.unity3d;
using System.Collections;
using LuaFramework;
using Newtonsoft.Json;
using AltaZa;

public class WeChatLogin : MonoBehaviour {

    ShareSDK ssdk;
    public WeChatUserInfo CurrentWeChatuserInfo;

    private static WeChatLogin instance;
    public static WeChatLogin Instance
    {
        get
        {
            if (null == instance)
            {
                instance = new WeChatLogin();
            }
            return instance;
        }
    }

    void Awake()
    {
        // Awake runs before Start, so Instance returns this component once the object is loaded; a
        // later WeChatLogin's Awake replaces it.
        instance = this;
    }

    void Start () 
    {
        // Both handlers are attached here, so the public methods need Start to have run first, or
        // ssdk is still null.
        ssdk = this.gameObject.GetComponent<ShareSDK>();
        //平台授权事件
        ssdk.authHandler += OnAuthresultHandler;
        //获取用户资料回调
        ssdk.showUserHandler += GetUserInfoResultHandler;
    }

    /// <summary>
    /// 取消微信授权
    /// </summary>
    public void WeChatCancelAuthorize()
    {
        ACTDebug.Log("取消微信授权");
        ssdk.CancelAuthorize(PlatformType.WeChat);
    }
    private enum ShowType
    {
        Withdraw,
        WXLogin
    }
    /// <summary>
    /// Until WeChatLoging sets it, TypeID holds Withdraw, the first enum member, so callbacks route
    /// to WithdrawCtrl by default; overlapping requests share it and the last call wins.
    /// </summary>
    ShowType TypeID;
    /// <summary>
    /// 微信登陆(用户授权登陆)
    /// </summary>
    /// <param name="showType">Show type.</param>
    public void WeChatLoging(int showType){
        // Any value other than 0 or 1 leaves TypeID unchanged; for example, WeChatLoging(5) after
        // a login request still routes as WXLogin.
        switch (showType){
        case 0://请求微信提现授权
            TypeID = ShowType.Withdraw;
            break;
        case 1:
            TypeID = ShowType.WXLogin;
            break;
        }
        ACTDebug.Log("微信授权登陆");
        ssdk.Authorize(PlatformType.WeChat);
    }
    /// <summary>
    /// 平台授权回调
    /// </summary>
    /// <param name="reqID">Req I.</param>
    /// <param name="state">State.</param>
    /// <param name="type">Type.</param>
    /// <param name="result">Result.</param>
    void OnAuthresultHandler(int reqID, ResponseState state, PlatformType type, Hashtable result)
    {
        if (state == ResponseState.Success)
        {
            //微信授权后-获取用户信息
            ssdk.GetUserInfo(type);
            ACTDebug.Log("授权成功");
        }
        else if (state == ResponseState.Fail)
        {
            // An authorization failure is routed to the controller that started the request.
            if (TypeID == ShowType.Withdraw)
            {
                Util.CallMethod("WithdrawCtrl", "GetWithdrawAuthorizationCannMethod");
            }
            else{
                Util.CallMethod("LoginCtrl", "GetWeChatCannMethod");
            }
            ACTDebug.Log("fail! throwable stack = " + result["stack"] + "; error msg = " + result["msg"]);
        }
        else if (state == ResponseState.Cancel)
        {
            ACTDebug.Log("cancel");
        }
    }




    /// <summary>
    /// 获取微信用户信息
    /// </summary>
    /// <param name="reqID">回调ID</param>
    /// <param name="state">状态</param>
    /// <param name="type">平台类型</param>
    /// <param name="result">返回结果</param>
    void GetUserInfoResultHandler(int reqID, ResponseState state, PlatformType type, Hashtable result)
    {
        ACTDebug.Log("进入方法");
        if (state == ResponseState.Success)
        {
            ACTDebug.Log("获取用户信息成功");
            switch (type)
            {
                case PlatformType.WeChat:
                    print(MiniJSON.jsonEncode(result));
                    // The Hashtable is re-encoded with MiniJSON and parsed with LitJson so fields
                    // can be read by key name.
                    LitJson.JsonData WeChatObject = LitJson.JsonMapper.ToObject(MiniJSON.jsonEncode(result));
                    // The openid fills userID, userIcon and token, and the nickname fills
                    // userName; every other field keeps its default empty string or zero.
                    CurrentWeChatuserInfo = SetWeChatUserInfo(WeChatObject["openid"].ToString(), WeChatObject["nickname"].ToString(), WeChatObject["openid"].ToString(), WeChatObject["openid"].ToString());
                    ACTDebug.Log("打印用户信息userID:" + CurrentWeChatuserInfo.userID + "===userName:" + CurrentWeChatuserInfo.userName + "===userIcon:" + CurrentWeChatuserInfo.userIcon + "===token:" + CurrentWeChatuserInfo.token);                    //调用游戏登陆结果
                    // Withdrawal receives openid and nickname, while login receives openid and the
                    // literal "WX" as its second argument.
                    if (TypeID == ShowType.Withdraw)
                    {
                        string classname = "WithdrawCtrl";
                        string methodname = "GetWeChatAuthorization";
                        Util.CallMethod(classname, methodname, CurrentWeChatuserInfo.userID, CurrentWeChatuserInfo.userName);
                    }
                    else{
                        string className = "LoginCtrl";
                        string methodName = "GetWeChatInfo";
						string type1="WX";
                        Util.CallMethod(className, methodName, CurrentWeChatuserInfo.userID, type1);
                    }
                    break;

                // A successful QQ result, or any other platform, calls no controller.
                case PlatformType.QQ:
                    break;
            }
        }
        else if (state == ResponseState.Fail)
        {
            // This mirrors the auth-failure branch, so a controller gets the same cancel method
            // whether authorization or the profile lookup failed.
            if (TypeID == ShowType.Withdraw)
            {
                string classname = "WithdrawCtrl";
                string methodname = "GetWithdrawAuthorizationCannMethod";
                Util.CallMethod(classname, methodname);
            }
            else{
                string className = "LoginCtrl";
                string methodName = "GetWeChatCannMethod";
                Util.CallMethod(className, methodName);
            }
            print("fail! throwable stack = " + result["stack"] + "; error msg = " + result["msg"]);
        }
        else if (state == ResponseState.Cancel)
        {
            ACTDebug.Log("cancel");
        }
    }

    /// <summary>
    /// Holds a WeChat profile; SetWeChatUserInfo fills only userID, userName, userIcon and token.
    /// </summary>
    public class WeChatUserInfo
    {
        /// <summary>
        /// 昵称
        /// </summary>
        public string userName = string.Empty;

        /// <summary>
        /// 设备唯-标识.
        /// </summary>
        public string userID = string.Empty;

        /// <summary>
        /// 头像
        /// </summary>
        public string userIcon = string.Empty;

        /// <summary>
        /// openid
        /// </summary>
        public string token = string.Empty;

        public string refresh_token = string.Empty;
        /// <summary>
        /// 性别
        /// </summary>
        public string userGender = string.Empty;
        public int openID;
        /// <summary>
        /// 过期时间 access_token
        /// </summary>
        public int expiresIn;
        public long expiresTime;
        public string tokenSecret = string.Empty;
        /// <summary>
        /// uniqueID
        /// </summary>
        public string unionID = string.Empty;
    }

    /// <summary>
    /// 设置微信用户信息
    /// </summary>
    /// <returns>The we chat user info.</returns>
    /// <param name="uID">U I.</param>
    /// <param name="uName">U name.</param>
    /// <param name="uIcon">U icon.</param>
    /// <param name="uToken">U token.</param>
    public WeChatUserInfo SetWeChatUserInfo(string uID, string uName, string uIcon, string uToken)
    {
        // A new object is built on each call, so CurrentWeChatuserInfo is replaced rather than
        // updated in place.
        WeChatUserInfo ussr = new WeChatUserInfo();
        ussr.userID = uID;
        ussr.userName = uName;
        ussr.userIcon = uIcon;
        ussr.token = uToken;
        return ussr;
    }
}
