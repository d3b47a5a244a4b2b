/*
 * Bridges the game to the Android activity and routes the replies back to named script handlers.
 * Outgoing calls go through the current activity object that Init obtains, so Init, run from
 * Start, must finish before any other request. Replies arrive as string messages to the private
 * handler methods here, which split them and forward the parts through Util.CallMethod. The class
 * covers photo and album capture, a location lookup, device identification, a server-side order
 * whose link is opened in the browser, and two native payment calls whose results are only logged.
 * Awake publishes the component as the static Instance.
 */
using LuaFramework;
using System.IO;
using System.Net;
using System.Text;
using UnityEngine;
using LitJson;
using System.Collections.Generic;
using System;

namespace LuaFramework
{
    public class ChannelManager : Manager
    {
        /// <summary>
        /// Handle to the Java UnityPlayer class; it is only used to read the current activity in
        /// Init.
        /// </summary>
        [HideInInspector]
        public AndroidJavaClass jc;

        /// <summary>
        /// Current Android activity; every outgoing native call is made on it, so it stays null
        /// until Init runs.
        /// </summary>
        [HideInInspector]
        public AndroidJavaObject jo;

        [HideInInspector]
        public static readonly string AppId= "com.selnonor.fccz";

        [HideInInspector]
    	public string chanelName = string.Empty;

    	[HideInInspector]
    	public string chanelID = string.Empty;

        [HideInInspector]
        public string TakenDataID = string.Empty;

        [HideInInspector]
        public string TakenDataKey = string.Empty;

        /// <summary>
        /// Set in Awake; if there is more than one instance, the last one to wake is kept.
        /// </summary>
        private static ChannelManager m_instance = null;

    	public static ChannelManager Instance {
    		get {
    			return m_instance;
    		}
    	}

        string iconName = string.Empty;
        /// <summary>
        /// Image category passed to the native picker; it keeps this default until a camera or
        /// album request overwrites it.
        /// </summary>
        string imageType = "HeadIcon";
        string imagePath = string.Empty;
        string GetOrderJinYouURL = string.Empty;

    	void Awake(){
    		m_instance = this;
    		// Default save folder, replaced by the path argument of each image request.
    		imagePath = Application.persistentDataPath;
    	}

        void Start(){
    		Init();
        }

    	public void Init(){
    		jc = new AndroidJavaClass("com.unity3d.player.UnityPlayer");
    		jo = jc.GetStatic<AndroidJavaObject>("currentActivity");
    	}

    	public void OnAndroidSDKCamera(string iconName, string imgType, int imgXSize, int imgYSize, string path)
        {
    		this.iconName = iconName;
    		imageType   = imgType;
    		int imgXSize_ = imgXSize;
    		int imgYSize_ = imgYSize;
    		// The ratio sent along is each size divided by this number; for example, if it returns
    		// 100 for 400 by 300, the ratio sent is 4 and 3.
    		int commonNum = Util.GetCommonNum(imgXSize_, imgYSize_);
    		int xImageSizeRadio = imgXSize_ / commonNum;
    		int yImageSizeRatio = imgYSize_ / commonNum;
    		imagePath   = path;
    		// The first element selects the camera branch; OnAndroidSDKAlbum sends the same
    		// payload with a different first string.
    		jo.Call("TakePhoto", new object []{
                "takePhoto",
                imageType,
                iconName,
    			imgXSize_,
    			imgYSize_,
    			xImageSizeRadio,
    			yImageSizeRatio,
    			path
            });
        }

    	public void OnAndroidSDKAlbum(string iconName, string imgType, int imgXSize, int imgYSize, string path)
        {
    		this.iconName = iconName;
    		imageType   = imgType;
    		int imgXSize_ = imgXSize;
    		int imgYSize_ = imgYSize;
    		int commonNum = Util.GetCommonNum(imgXSize_, imgYSize_);
    		int xImageSizeRadio = imgXSize_ / commonNum;
    		int yImageSizeRatio = imgYSize_ / commonNum;
    		imagePath   = path;
            jo.Call("TakePhoto", new object []{
                "takeSave",
                imageType,
                iconName,
    			imgXSize_,
    			imgYSize_,
    			xImageSizeRadio,
    			yImageSizeRatio,
    			path
            });
    	}

    	/// <summary>
    	/// Receives the native image result and forwards the raw string unchanged to the icon
    	/// refresh handler.
    	/// </summary>
    	void AndroidSDKCommonMessage(string data)
        {
            AltaZa.ACTDebug.Log("AndroidSDKCommonMessage = " + data);
            Util.CallMethod("Game", "RefreshIconCallBack", data);
    	}


    	public void OnBtnMapClick(){
    		jo.Call("TakePosition");
    	}

    	void AndroidSDKMapMessage(string positionInfo){
    		AltaZa.ACTDebug.Log("AndroidSDKMapMessage = " + positionInfo);
            AltaZa.ACTDebug.Log("AndroidSDKMapMessage = " + positionInfo);
            // The reply is '~'-separated and only the first field is forwarded; a reply with no
            // '~' forwards the whole string.
            string[] infoArray = positionInfo.Split('~');
            string area = infoArray[0];
            Util.CallMethod("PersonalInfoPanel", "RefreshRegion", area);
    	}


        /// <summary>
        /// Both the Java method name and the callback target come from the caller, so the reply can
        /// be routed to any script.
        /// </summary>
        public void GetAndoridMacAddress(string getAndoridIdentificationFun, string callBackScript, string callBackFunction)
        {
            jo.Call(getAndoridIdentificationFun , callBackScript, callBackFunction);
        }


        /// <summary>
        /// 安卓返回
        /// </summary>
        void AndroidGetIdentificationMessage(string callBackString)
        {
            // Expects "value,script,function"; the value must contain no comma, and fewer than
            // three fields throws IndexOutOfRangeException.
            string[] nameString = callBackString.Split(',');
            string strTmp = nameString[0];
            string stackScriptName = nameString[1];
            string callbackFunName = nameString[2];
            Util.CallMethod(stackScriptName, callbackFunName, strTmp);
        }

        /// <summary>
        /// ios返回
        /// </summary>
        void IOSGetIdentificationMessage(string callBackString)
        {
            // Same format and routing as the Android reply.
            string[] nameString = callBackString.Split(',');
            string strTmp = nameString[0];
            string stackScriptName = nameString[1];
            string callbackFunName = nameString[2];
            Util.CallMethod(stackScriptName, callbackFunName, strTmp);
        }

        //下单方法
        public void GetOrderJinYou(string accountId, string playerId, string productId, string callBackScript, string callBackFun, string tipMsg)
        {
            // Checks for another app's data folder two levels above the persistent data path;
            // SetCurrentDirectory also changes the process working directory.
            string wxPath = Application.persistentDataPath;
            Directory.SetCurrentDirectory(Directory.GetParent(wxPath).Parent.FullName);
            wxPath = Directory.GetCurrentDirectory();
            wxPath.Replace("\\", "/");
            wxPath = wxPath + "/com.tencent.mm";
            // If the folder is absent, no request is made and tipMsg goes straight to the caller's
            // callback.
            if (Directory.Exists(wxPath))
            {
                JsonData orderParam = new JsonData();
                orderParam["account_id"] = accountId;
                orderParam["player_id"] = playerId;
                orderParam["product_id"] = productId;
                orderParam["mch_create_ip"] = Network.player.ipAddress;
                // Mobile builds add device_type "2"; other platforms send the same app id without
                // it.
                if (Application.isMobilePlatform)
                {
                    orderParam["app_id"] = AppId;
                    orderParam["device_type"] = "2";
                }
                else
                {
                    orderParam["app_id"] = ChannelManager.AppId;
                }
                string orderParamData = orderParam.ToJson();
                Debug.Log(orderParamData);
                Dictionary<string, string> dicData = new Dictionary<string, string>();
                dicData.Add("jsonData", orderParamData);
                GetOrderJinYouURL = EntryLoader.GetUrl(EntranceUrlName.BackstageGetOrder);
                HttpWebResponse httpResponse = UpFile.CreateHttpResponse(dicData, new object[] { GetOrderJinYouURL });
                Stream stream = httpResponse.GetResponseStream();
                StreamReader responseReader = new StreamReader(stream, Encoding.GetEncoding("UTF-8"));

                // ReadToEnd blocks until the whole server reply has been read.
                string data = responseReader.ReadToEnd();

                stream.Close();
                responseReader.Close();
                // An empty reply ends the flow with no callback.
                if (!data.Equals(string.Empty))
                {
                    OnServerOrderJinYouCallBack(data, callBackScript, callBackFun);
                }
            }
            else
            {
                Util.CallMethod(callBackScript, callBackFun, tipMsg);
            }
        }

        void OnServerOrderJinYouCallBack(object data, string callBackScript, string callBackFun)
        {
            Debug.Log(data.ToString());
            if (data != null)
            {
                // When msg is "ok", the mweb_url inside result is opened in the system browser;
                // any other msg text is passed to the caller's callback.
                JsonData d = JsonMapper.ToObject(data.ToString());
                string msg = d["msg"].ToString();
                if (msg == "ok")
                {
                    JsonData msgObj = d["result"];
                    // result is serialized back to text and parsed again before mweb_url is read.
                    string msgData = JsonMapper.ToObject(msgObj.ToString())["mweb_url"].ToString();
                    Debug.LogError(msgData);
                    if (!msgData.Equals(string.Empty))
                    {
                        Application.OpenURL(msgData);
                    }
                }
                else
                {
                    Util.CallMethod(callBackScript, callBackFun, msg);
                }
            }

        }

        public void WXPay(string costNum, string notice,  string prepayid, string noncestr, string timestamp, string sign)
        {
            object[] wxpayParm = { costNum, notice, "https://www.baidu.com", prepayid, noncestr, timestamp, sign , "GameManager", "WXPayReturn" }; 
            // The last two arguments give the native side an object and method name for its
            // result; the method name matches WXPayReturn here.
            jo.Call("GetWeChatActivity", costNum, notice, "https://www.baidu.com", prepayid, noncestr, timestamp, sign, "GameManager", "WXPayReturn");
        }

        public void WXPayReturn(string wxPayNum)
        {
            // Result codes: "0" logs success, "-2" logs cancellation, and anything else logs
            // failure; nothing is forwarded.
            if (wxPayNum == "0")
            {
                Debug.Log("支付成功");
            }
            else if (wxPayNum == "-2")
            {
                Debug.Log("支付取消");
            }
            else
            {
                Debug.Log("支付失败");
            }
        }

        public void PayAliPayPay(string title, string money,string productid, string orderInfo)
        {
            AltaZa.ACTDebug.Log("打印消息title:"+title+ "money:" +money+ "productid:"+ productid + "orderInfo需要参数" + orderInfo);
            object[] Paymentbaofoo = {title, money, productid, orderInfo, "GameManager", "PayAliPayReturn" };
            // Names PayAliPayReturn as the result method, which maps codes the same way as
            // WXPayReturn.
            jo.Call("GetPayAlipayActivity", title, money, productid,  orderInfo, "GameManager", "PayAliPayReturn");
        }

        public void PayAliPayReturn(string wxPayNum)
        {
            if (wxPayNum == "0")
            {
                Debug.Log("支付成功");
            }
            else if (wxPayNum == "-2")
            {
                Debug.Log("支付取消");
            }
            else
            {
                Debug.Log("支付失败");
            }
        }

        public void IsInstallShowTips(string type)
        {
            // "1" and "2" each call a different ShopCtrl handler; any other value does nothing.
            if (type == "1")
            {
                string name = "ShopCtrl";
                string func = "ShowWeChatAppNill";
                Util.CallMethod(name, func);
            }
            else if (type == "2")
            {
                string name ="ShopCtrl";
                string func = "ShowPayAliAppNill";
                Util.CallMethod(name, func);
            }
        }
    }
}
