/*
 * Connects Lua scripts to HTTP endpoints for accounts, logins, payments and story comments. Each
 * public method builds a URL-encoded POST, blocks until the reply is read, parses the JSON with
 * LitJson and reports back through Util.CallMethod. Comment and report methods take the callback
 * class and function names directly. Account and payment methods take a LuaTable that is kept in
 * the shared callBackInfo field and read by a private handler once the reply arrives. Those
 * account flows come as triples: a public entry, a private request builder for one URLIndex
 * endpoint, and a handler that branches on msg being ok.
 */
using AltaZa;
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Text;
using LitJson;
using UnityEngine;
using LuaInterface;

namespace LuaFramework {
	/// <summary>
	/// StartCoroutine and Awake are used here, so Manager derives from Unity's MonoBehaviour. Every
	/// network call in this class runs on the calling thread and blocks it until the server
	/// answers, the request times out or an exception is thrown.
	/// </summary>
	public class PlatformMsgManager : Manager {
		/// <summary>
		/// Key names looked up in the LuaTable passed as callback. The CompleteCb and FailCb pairs
		/// name the script and function for success and failure. FailCbFunctionParam is cast to
		/// LuaTable and indexed with PlatformMsgCBParam, so it must hold a table whenever a
		/// connection failure can reach that path.
		/// </summary>
		private const string CompleteCbScript = "CompleteCbScript";
		private const string CompleteCbFunction = "CompleteCbFunction";
		private const string CompleteCbFunctionParam = "CompleteCbFunctionParam";
		private const string FailCbScript = "FailCbScript";
		private const string FailCbFunction = "FailCbFunction";
		private const string FailCbFunctionParam = "FailCbFunctionParam";
		private const string PlatformMsgCBParam = "PlatformMsgCBParam";
		private const string PlatformMsgCBParam2 = "PlatformMsgCBParam2";
		/// <summary>
		/// Only SendPlatformMsg reads these two pairs. The first is called when the platform
		/// answers with an empty body, the second when no response comes back or any exception is
		/// thrown inside its try block.
		/// </summary>
		private const string GetPlatformReturnMsgFailCbScript = "GetPlatformReturnMsgFailCbScript";
		private const string GetPlatformReturnMsgFailCbFunction = "GetPlatformReturnMsgFailCbFunction";
		private const string ConnectPlatformServerFailCbScript = "ConnectPlatformServerFailCbScript";
		private const string ConnectPlatformServerFailCbFunction = "ConnectPlatformServerFailCbFunction";

		/// <summary>
		/// Set by Awake, so Instance returns null until this component has awoken. If several
		/// instances awake, Instance returns the last one.
		/// </summary>
		private static PlatformMsgManager mInstance;
		/// <summary>
		/// Compared against the integer status field in SendPlatformMsg: 0 selects the complete
		/// callback, and any other value selects the fail callback.
		/// </summary>
		private int ValidMsgState = 0;
		private int InvalidMsgState = -1;
		/// <summary>
		/// Content type sent with every POST built in this class; each body matches it as key=value
		/// pairs joined by ampersands.
		/// </summary>
		private string DefauleContentType = "application/x-www-form-urlencoded;charset=UTF-8";
		private string PostRequestType = "POST";
		/// <summary>
		/// Request timeout in milliseconds, so 20 seconds. The register-code, find-account-code and
		/// both register-account builders do not set it and keep HttpWebRequest's own default.
		/// </summary>
		private int DefaultTimeoutValue = 20000;
		/// <summary>
		/// Format strings for the form body. The first pair uses BeginAppendParamStr and later
		/// pairs get a leading ampersand from ContinueAppendParamStr, so keys a and b with values 1
		/// and 2 become a=1&amp;b=2.
		/// </summary>
		private string ContinueAppendParamStr = "&{0}={1}";
		private string BeginAppendParamStr = "{0}={1}";
		/// <summary>
		/// Holds the callback table of the latest account, login or payment call. Handlers read it
		/// after the reply, so it must still be the caller's table at that point; a second such
		/// call made before then replaces it.
		/// </summary>
		LuaTable callBackInfo = null;
		/// <summary>
		/// Type of the latest registration request, set by both OnUpRegisterAccount variants and
		/// passed back to Lua by their handlers as the first complete-callback argument.
		/// </summary>
		string registerType = string.Empty;
		/// <summary>
		/// Used both to encode request bodies and to decode every response, whatever charset the
		/// server declares in its headers.
		/// </summary>
		string defaultEncodingStyle = "UTF-8";
		/// <summary>
		/// Field names SendPlatformMsg uses to read msg, result and status from the platform reply;
		/// the account flows use literal strings instead.
		/// </summary>
		string msgStr = "msg";
		string okStr = "ok";
		string resultStr = "result";
		string statusStr = "status";

		public PlatformMsgManager() {
		}

		/// <summary>
		/// Gives other code the instance registered in Awake without a scene lookup; it is not
		/// created on demand.
		/// </summary>
		public static PlatformMsgManager Instance {
			get {
				return mInstance;
			}
		}

		/// <summary>
		/// Unity runs Awake before any Start, so code running in Start or later can use Instance. A
		/// call made from another component's Awake may still see null.
		/// </summary>
		void Awake() {
			mInstance = this;
		}

		/// <summary>
		/// 注册验证码
		/// </summary>
		/// <value>The register code URL.</value>
		private string RegisterCodeUrl {
			// Each endpoint property asks EntryLoader.GetUrl again on every read, passing the
			// matching URLIndex value cast to int; nothing is cached in this class.
			get {
				return EntryLoader.GetUrl((int)URLIndex.RegisterCodeUrl);
			}
		}

		/// <summary>
		/// 找回密码验证码
		/// </summary>
		/// <value>The find account code URL.</value>
		private string FindAccountCodeUrl {
			get {
				return EntryLoader.GetUrl((int)URLIndex.FindAccountCodeUrl);
			}
		}

		/// <summary>
		/// 注册账号
		/// </summary>
		/// <value>The register account URL.</value>
		private string RegisterAccountUrl {
			get {
				return EntryLoader.GetUrl((int)URLIndex.RegisterAccountUrl);
			}
		}

		/// <summary>
		/// Endpoint for the second registration flow, which also sends an invite code for non-Y
		/// types.
		/// </summary>
		private string RegisterAccount2Url {
			get {
				return EntryLoader.GetUrl((int)URLIndex.RegisterAccountUrl2);
			}
		}

		/// <summary>
		/// 登录账号
		/// </summary>
		/// <value>The login account.</value>
		private string LoginAccountUrl {
			get {
				return EntryLoader.GetUrl((int)URLIndex.LoginAccountUrl);
			}
		}

		/// <summary>
		/// Read only by CreateLoginWXHttpResponse.
		/// </summary>
		private string WxLocalUrl {
			get {
				return EntryLoader.GetUrl((int)URLIndex.WxLocalUrl);
			}
		}

		/// <summary>
		/// Read only by CreateWXPayHttpResponse.
		/// </summary>
		private string WxPayUrl {
			get {
				return EntryLoader.GetUrl((int)URLIndex.WxPayUrl);
			}
		}

		/// <summary>
		/// Read only by CreatePayAliPayHttpResponse.
		/// </summary>
		private string PayAliPayUrl {
			get {
				return EntryLoader.GetUrl((int)URLIndex.PayAliPayUrl);
			}
		}

		private string VerifyAccountUrl {
			get {
				return EntryLoader.GetUrl((int)URLIndex.VerifyAccountUrl);
			}
		}

		/// <summary>
		/// 注册验证
		/// </summary>
		/// <value>The code register right URL.</value>
		private string CodeRegisterRightUrl {
			get {
				return EntryLoader.GetUrl((int)URLIndex.CodeRegisterRightUrl);
			}
		}

		/// <summary>
		///  找回密码验证
		/// </summary>
		/// <value>The code forgetpwd right URL.</value>
		private string CodeForgetpwdRightUrl {
			get {
				return EntryLoader.GetUrl((int)URLIndex.CodeForgetpwdRightUrl);
			}
		}

		private string ChangePassUrl {
			get {
				return EntryLoader.GetUrl((int)URLIndex.ChangePassUrl);
			}
		}

		private string FindPassUrl {
			get {
				return EntryLoader.GetUrl((int)URLIndex.FindPassUrl);
			}
		}

		private string CheckVisitorUpUrl {
			get {
				return EntryLoader.GetUrl((int)URLIndex.CheckVisitorUpUrl);
			}
		}

		private string VisitorUpUrl {
			get {
				return EntryLoader.GetUrl((int)URLIndex.VisitorUpUrl);
			}
		}

		/// <summary>
		/// Endpoint for CreateLoginYAccountPostHttpResponse, the builder behind YOnUpLoginAccount.
		/// </summary>
		private string getUrlY {
			get {
				return EntryLoader.GetUrl((int)URLIndex.YLoginUrl);
			}
		}

		/// <summary>
		/// 故事赞或踩
		/// </summary>
		public string StoryZanOrCaiUrl {
			get {
				return EntryLoader.GetUrl((int)URLIndex.StoryZanOrCaiUrl);
			}
		}
		/// <summary>
		/// Posts a like or dislike for a story and blocks until the whole reply is read. On msg ok
		/// the named Lua function is called with no arguments. Any other msg only logs an error,
		/// and an empty body calls nothing, so the caller gets no reply in those two cases.
		/// </summary>
		public void StoryPariseOrBelittle(string storyId, int sType, string playerId, string playerIcon, string playerName, int type, string callClass, string callFunc) {
			Dictionary<string, string> parameters = new Dictionary<string, string>();

			parameters.Add("comment_parent_id", storyId);
			parameters.Add("comment_parent_type", sType.ToString());
			parameters.Add("player_id", playerId);
			parameters.Add("player_name", playerName);
			parameters.Add("player_img", playerIcon);
			parameters.Add("type", type.ToString());
			
			// The response is used directly with no null check; whatever UpFile.CreateHttpResponse
			// throws leaves this method unhandled.
			HttpWebResponse tmpResponse = UpFile.CreateHttpResponse(parameters, StoryZanOrCaiUrl);
			
			// The reply is decoded as UTF-8 and read to the end before either stream is closed.
			// Every request method below repeats this read pattern.
			System.IO.Stream stream = tmpResponse.GetResponseStream();
			StreamReader streamReader = new StreamReader(stream, Encoding.GetEncoding(defaultEncodingStyle));
			string html = streamReader.ReadToEnd();
			stream.Close();
			streamReader.Close();
			// An empty body counts as no answer: nothing is parsed and no callback is made. A body
			// that is not JSON, or that lacks msg, makes LitJson throw out of this method to its
			// caller.
			if (!html.Equals(string.Empty)) {
				JsonData jdata = JsonMapper.ToObject(html);
				
				string msg = jdata["msg"].ToString();
				if (msg == "ok") {
					JsonData data = jdata["result"];
					Util.CallMethod(callClass, callFunc);
				} else {
					ACTDebug.LogError("故事集点赞点踩 失败！");
				}
			}
		}

		public string StoryPlayerZanOrCaiUrl {
			get {
				return EntryLoader.GetUrl((int)URLIndex.StoryPlayerZanOrCaiUrl);
			}
		}
		/// <summary>
		/// Uses the same request shape as StoryPariseOrBelittle without the player's name, image
		/// and type, posted to the per-player endpoint. It makes no callback whatever the reply
		/// says.
		/// </summary>
		public void StoryPlayerPariseOrBelittle(string storyId, int storyType, string playerId) {
			Dictionary<string, string> parameters = new Dictionary<string, string>();

			parameters.Add("comment_parent_id", storyId);
			parameters.Add("comment_parent_type", storyType.ToString());
			parameters.Add("player_id", playerId);
			
			HttpWebResponse tmpResponse = UpFile.CreateHttpResponse(parameters, StoryPlayerZanOrCaiUrl);
			
			System.IO.Stream stream = tmpResponse.GetResponseStream();
			StreamReader streamReader = new StreamReader(stream, Encoding.GetEncoding(defaultEncodingStyle));
			string html = streamReader.ReadToEnd();
			stream.Close();
			streamReader.Close();
			if (!html.Equals(string.Empty)) {
				JsonData jdata = JsonMapper.ToObject(html);
				
				string msg = jdata["msg"].ToString();
				if (msg == "ok") {
					JsonData data = jdata["result"];
				}
			}
		}

		/// <summary>
		/// 故事集举报添加
		//http://路径?comment_parent_id=评论的id&comment_parent_type=评论的类型(剧情故事1，剧情片段2，探索故事3，探索小结4，测试版本5)(int)
		//&comment_id=评论(用的平台的发讨论接口,讨论成功后返回的codeStr,)(string)
		//&report_player_id=操作的角色ID&report_player_name=角色名
		//&report_player_img=角色头像
		//&report_type=举报类型(比如: 广告或诈骗)(int)(接口1返回的数据中有数组存放所有类型)
		//&report_content=用户纠错填写的内容（String类型）如果不是用户纠错,可穿空
		///</summary>
		public string StoryReportAddUrl {
			get {
				return EntryLoader.GetUrl((int)URLIndex.StoryReportAddUrl);
			}
		}

		/// <summary>
		/// 玩家反馈，优化系统
		///http://server_project_path/player/feedback/addjson?player_id=12312&player_name=%E8%BA%AB%E8%BA%AB&player_img=asd&device_type=1(苹果设备)2(安卓设备)&feedback_type=3(功能优化) 1(Bug反馈) 2(内容挖坑) 4(活动意见) 5(其他) &app_version=3.2.0.12&feedback_content=测试反馈优化系统
		/// </summary>
		public string FeedbackUrl {
			get {
				return EntryLoader.GetUrl((int)URLIndex.FeedbackUrl);
			}
		}

		/// <summary>
		/// Sets the feedback report.苹果设备 1(苹果设备)2(安卓设备) 
		/// </summary>
		/// <param name="playerId">Player identifier.</param>
		/// <param name="playerName">Player name.</param>
		/// <param name="playerIcon">Player icon.</param>
		/// <param name="feedbackType">Feedback type. 3(功能优化) 1(Bug反馈) 2(内容挖坑) 4(活动意见) 5(其他)</param>
		/// <param name="feedbackContent">Feedback content.内容</param>
		/// <param name="callClass">Call class.</param>
		/// <param name="callFunc">Call func.</param>
		public void SetFeedbackReport(string playerId, string playerName, string playerIcon, string feedbackType, string feedbackContent, string callClass, string callFunc) {
			// device_type is always sent as "1"; no platform check changes it.
			string deviceType = "1";
			deviceType = "1";
			Dictionary<string, string> parameters = new Dictionary<string, string>();
			parameters.Add("player_id", playerId);
			parameters.Add("player_name", playerName);
			parameters.Add("player_img", playerIcon);
			parameters.Add("device_type", deviceType);
			parameters.Add("feedback_type", feedbackType.ToString());
			// app_version is read from Util.GetGameVersion at call time rather than passed in by
			// the caller.
			parameters.Add("app_version", Util.GetGameVersion());
			// ToString is called on feedbackType and feedbackContent, so both must be non-null.
			// Otherwise a NullReferenceException is thrown before any request is made.
			parameters.Add("feedback_content", feedbackContent.ToString());
			
			HttpWebResponse tmpResponse = UpFile.CreateHttpResponse(parameters, FeedbackUrl);
			
			System.IO.Stream stream = tmpResponse.GetResponseStream();
			StreamReader streamReader = new StreamReader(stream, Encoding.GetEncoding(defaultEncodingStyle));
			string html = streamReader.ReadToEnd();
			stream.Close();
			streamReader.Close();
			if (!html.Equals(string.Empty)) {
				JsonData jdata = JsonMapper.ToObject(html);
				
				List<Core.Objects.TGDiscussInfo> infoList = new List<Core.Objects.TGDiscussInfo>();
				string msg = jdata["msg"].ToString();
				// The callback always gets a single bool, true only when msg is exactly ok. An
				// empty body calls nothing.
				Util.CallMethod(callClass, callFunc, msg == "ok");
			}
		}

		/// <summary>
		/// Sets the story report.声明各个变量的意义
		/// </summary>
		/// <param name="playerId">Player identifier.</param>
		/// <param name="playerName">Player name.</param>
		/// <param name="playerIcon">Player icon.</param>
		/// <param name="reportType">Report type. 举报类型ID（0剧情故事集 1章节故事集 2评论 3讨论）</param>
		/// <param name="storyId">Story identifier.故事集或者评论的id</param>
		/// <param name="reportId">Report identifier.此举报对应的问题的ID</param>
		/// <param name="reportContent">Report content.举报内容</param>
		/// <param name="callClass">Call class.</param>
		/// <param name="callFunc">Call func.</param>
		public void SetStoryReport(string playerId, string playerName, string playerIcon, int reportType, string storyId, int reportId, string reportContent, string callClass, string callFunc) {
			// storyId goes out as report_obj_id and reportId as report_cause_type, so the server
			// field names differ from the argument names.
			Dictionary<string, string> parameters = new Dictionary<string, string>();
			parameters.Add("report_player_id", playerId);
			parameters.Add("report_player_name", playerName);
			parameters.Add("report_player_img", playerIcon);
			parameters.Add("report_type", reportType.ToString());
			parameters.Add("report_obj_id", storyId);
			parameters.Add("report_cause_type", reportId.ToString());
			parameters.Add("report_content", reportContent);
			
			HttpWebResponse tmpResponse = UpFile.CreateHttpResponse(parameters, StoryReportAddUrl);
			
			System.IO.Stream stream = tmpResponse.GetResponseStream();
			StreamReader streamReader = new StreamReader(stream, Encoding.GetEncoding(defaultEncodingStyle));
			string html = streamReader.ReadToEnd();
			stream.Close();
			streamReader.Close();
			if (!html.Equals(string.Empty)) {
				JsonData jdata = JsonMapper.ToObject(html);
				
				List<Core.Objects.TGDiscussInfo> infoList = new List<Core.Objects.TGDiscussInfo>();
				string msg = jdata["msg"].ToString();
				// Same bool-only callback as SetFeedbackReport: true when msg is ok, false for any
				// other msg.
				Util.CallMethod(callClass, callFunc, msg == "ok");
			}
		}

		/// <summary>
		/// 获取我的评论
		/// http://path?comment_parent_id=1容器的ID(int类型，测试版本默认是1)&comment_parent_type=4容器类型(int剧情故事为1剧情片段为2探索故事为3探索小结为4)&player_id=123123角色ID
		/// </summary>
		public string MyCommentUrl {
			get {
				return EntryLoader.GetUrl((int)URLIndex.MyCommentUrl);
			}
		}

		/// <summary>
		/// 获取我的评论
		/// </summary>
		/// <param name="storyId">容器ID</param>
		/// <param name="sType">Story type.容器类型(int剧情故事为1剧情片段为2探索故事为3探索小结为4)</param>
		/// <param name="playerId">Player identifier.角色ID</param>
		/// <param name="callClass">回调参数1 :bool型类名 参数2 :CommonDiscuss型类名</param>
		/// <param name="callFunc">Call func.函数名</param>
		public void GetMyComment(string storyId, int sType, string playerId, string callClass, string callFunc) {
			// Fetches the player's own comments under one container and hands Lua a List of
			// TGDiscussInfo, each with its replies attached. The callback runs only when msg is
			// ok; any other msg or an empty body returns silently. A missing field or unparsable
			// number in any entry throws out of the method, so one malformed entry discards the
			// whole list.
			Dictionary<string, string> parameters = new Dictionary<string, string>();
			
			parameters.Add("comment_parent_id", storyId);
			parameters.Add("comment_parent_type", sType.ToString());
			parameters.Add("player_id", playerId);
			
			HttpWebResponse tmpResponse = UpFile.CreateHttpResponse(parameters, MyCommentUrl);
			
			System.IO.Stream stream = tmpResponse.GetResponseStream();
			StreamReader streamReader = new StreamReader(stream, Encoding.GetEncoding(defaultEncodingStyle));
			string html = streamReader.ReadToEnd();
			stream.Close();
			streamReader.Close();
			if (!html.Equals(string.Empty)) {
				JsonData jdata = JsonMapper.ToObject(html);
				
				List<Core.Objects.TGDiscussInfo> infoList = new List<Core.Objects.TGDiscussInfo>();
				List<Core.Objects.TGDiscussInfo> replyList = new List<Core.Objects.TGDiscussInfo>();
				string msg = jdata["msg"].ToString();
				if (msg == "ok") {
					JsonData result = jdata["result"];
					
					JsonData datas = result["datas"];
					// currentDate is the server's clock at reply time. It is copied onto every
					// entry as NowTime, alongside that entry's own create_date.
					string nowTimeStr = result["currentDate"].ToString();
					for (int i = 0; i < datas.Count; i++) {
						string contentStr = datas[i]["content"].ToString();
						string createTimeStr = datas[i]["create_date"].ToString();
						string currentPlayerIsPraiseStr = datas[i]["current_player_ispraise"].ToString();
						string idStr = datas[i]["id"].ToString();
						string isRecommendStr = datas[i]["isRecommend"].ToString();
						string playerIdStr = datas[i]["player_id"].ToString();
						string playerImgStr = datas[i]["player_img"].ToString();
						string playerNameStr = datas[i]["player_name"].ToString();
						string praisecntStr = datas[i]["praisecnt"].ToString();
						string replycntStr = datas[i]["replycnt"].ToString();
						string thirdPlayerNameStr = string.Empty;
						// third_player_name is read only when more than two replies exist. With
						// replycnt 3 it is read; with 2 it stays empty, so entries with two or
						// fewer replies need not carry that field.
						if (int.Parse(replycntStr) > 2) {
							thirdPlayerNameStr = datas[i]["third_player_name"].ToString();
						}
						Core.Objects.TGDiscussInfo commonDiscuss = new Core.Objects.TGDiscussInfo();
						commonDiscuss.DiscussID = idStr;
						commonDiscuss.CreateTime = createTimeStr;
						// Names and content pass through Util.ToUTF8String before reaching Lua;
						// ids, image paths and times are copied unchanged.
						commonDiscuss.NikeName = Util.ToUTF8String(playerNameStr);
						commonDiscuss.LogoImg = playerImgStr;
						commonDiscuss.Content = Util.ToUTF8String(contentStr);
						commonDiscuss.ReplyCount = replycntStr;
						commonDiscuss.AccountID = playerIdStr;
						commonDiscuss.FavorCnt = praisecntStr;
						commonDiscuss.NowTime = nowTimeStr;
						// isRecommend goes through int.Parse and current_player_ispraise through
						// bool.Parse. bool.Parse accepts True or true in any case, and LitJson
						// prints a JSON boolean as True or False, so both a JSON bool and the text
						// true work. Any other text throws FormatException.
						commonDiscuss.isRecommend = int.Parse(isRecommendStr);
						commonDiscuss.currentIsPraise = bool.Parse(currentPlayerIsPraiseStr);
						commonDiscuss.third_player_name = Util.ToUTF8String(thirdPlayerNameStr);
						// Replies are read only when replycnt is above zero, so entries with zero
						// replies need not carry commentsReplysDtoLst. When the list is read,
						// every element is copied into the entry's ReplyList in server order.
						if (int.Parse(replycntStr) > 0) {
							int fvs = int.Parse(replycntStr) > 2 ? 2 : int.Parse(replycntStr);
							replyList.Clear();
							Core.Objects.TGDiscussInfo reply = new Core.Objects.TGDiscussInfo();
							JsonData replyDatas = datas[i]["commentsReplysDtoLst"];
							fvs = replyDatas.Count;
							for (int m = 0; m < fvs; m++) {
								reply = new Core.Objects.TGDiscussInfo();
								reply.DiscussID = replyDatas[m]["id"].ToString();
								reply.CreateTime = replyDatas[m]["create_date"].ToString();
								reply.AccountID = replyDatas[m]["player_id"].ToString();
								reply.NikeName = Util.ToUTF8String(replyDatas[m]["player_name"].ToString());
								reply.LogoImg = replyDatas[m]["player_img"].ToString();
								reply.Content = Util.ToUTF8String(replyDatas[m]["content"].ToString());
								commonDiscuss.ReplyList.Add(reply);
							}
						}
						infoList.Add(commonDiscuss);
					}
					// The callback gets only the list. An ok reply with an empty datas array still
					// calls it, with an empty list.
					Util.CallMethod(callClass, callFunc, infoList);
				}
			}
		}

		/// <summary>
		/// 获取讨论列表接口
		/// http://path?comment_parent_id=1容器的ID(int类型，测试版本默认是1)&comment_parent_type=4容器类型(int剧情故事为1剧情片段为2探索故事为3探索小结为4)&player_id=123123角色ID&page=1&size=5&type=2&sort=isRecommend+desc,create_date+desc
		/// </summary>
		public string DiscussListUrl {
			get {
				return EntryLoader.GetUrl((int)URLIndex.DiscussListUrl);
			}
		}

		/// <summary>
		/// 获取讨论列表
		/// </summary>
		/// <param name="storyId">容器ID</param>
		/// <param name="sType">Story type.容器类型(int剧情故事为1剧情片段为2探索故事为3探索小结为4)</param>
		/// <param name="type">Type. 1为显示第一页 2为显示热门讨论并且显示列表</param>
		/// <param name="page">Page. 页码(测试8)</param>
		/// <param name="size">Size. 每页数量(固定5)</param>
		/// <param name="playerId">Player identifier.角色ID</param>
		/// <param name="sort">Sort. 排序isRecommend desc,create_date desc</param>
		/// <param name="callClass">回调参数1 :bool型类名 参数2 :CommonDiscuss型类名</param>
		/// <param name="callFunc">Call func.函数名</param>
		public void GetDiscussList(string storyId, int sType, int type, int page, int size, string playerId, string sort, string callClass, string callFunc) {
			// Fetches one page of discussions and reports paging data with the entries. Entry
			// parsing matches GetMyComment field for field. The differences are the paging fields
			// read from result and the five-argument callback.
			Dictionary<string, string> parameters = new Dictionary<string, string>();

			parameters.Add("comment_parent_id", storyId);
			parameters.Add("comment_parent_type", sType.ToString());
			parameters.Add("player_id", playerId);
			parameters.Add("type", type.ToString());
			parameters.Add("sort", sort);
			parameters.Add("page", page.ToString());
			parameters.Add("size", size.ToString());

			HttpWebResponse tmpResponse = UpFile.CreateHttpResponse(parameters, DiscussListUrl);

			System.IO.Stream stream = tmpResponse.GetResponseStream();
			StreamReader streamReader = new StreamReader(stream, Encoding.GetEncoding(defaultEncodingStyle));
			string html = streamReader.ReadToEnd();
			stream.Close();
			streamReader.Close();
			if (!html.Equals(string.Empty)) {
				JsonData jdata = JsonMapper.ToObject(html);
				
				List<Core.Objects.TGDiscussInfo> infoList = new List<Core.Objects.TGDiscussInfo>();
				List<Core.Objects.TGDiscussInfo> replyList = new List<Core.Objects.TGDiscussInfo>();
				string msg = jdata["msg"].ToString();
				if (msg == "ok") {
					JsonData result = jdata["result"];
					
					JsonData datas = result["datas"];
					// All ten paging fields must be present in result. A missing one makes LitJson
					// throw before any entry is parsed, and nothing reaches Lua.
					string firstResult = result["firstResult"].ToString();
					string lastResult = result["lastResult"].ToString();
					string nextPage = result["nextPage"].ToString();
					string pageNo = result["pageNo"].ToString();
					string pageSize = result["pageSize"].ToString();
					string pageUrl = result["pageUrl"].ToString();
					string totalCount = result["totalCount"].ToString();
					string totalPage = result["totalPage"].ToString();
					string upPage = result["upPage"].ToString();
					string nowTimeStr = result["currentDate"].ToString();
					// With pageSize 0 the entries are skipped, but the callback below still fires,
					// handing Lua an empty list with the paging numbers.
					if (int.Parse(pageSize) > 0) {
						for (int i = 0; i < datas.Count; i++) {
							string contentStr = datas[i]["content"].ToString();
							string createTimeStr = datas[i]["create_date"].ToString();
							string currentPlayerIsPraiseStr = datas[i]["current_player_ispraise"].ToString();
							string idStr = datas[i]["id"].ToString();
							string isRecommendStr = datas[i]["isRecommend"].ToString();
							string playerIdStr = datas[i]["player_id"].ToString();
							string playerImgStr = datas[i]["player_img"].ToString();
							string playerNameStr = datas[i]["player_name"].ToString();
							string praisecntStr = datas[i]["praisecnt"].ToString();
							string replycntStr = datas[i]["replycnt"].ToString();
							string thirdPlayerNameStr = string.Empty;
							// Same rules as in GetMyComment: third_player_name is needed only
							// above two replies, and commentsReplysDtoLst only above zero.
							if (int.Parse(replycntStr) > 2) {
								thirdPlayerNameStr = datas[i]["third_player_name"].ToString();
							}
							Core.Objects.TGDiscussInfo commonDiscuss = new Core.Objects.TGDiscussInfo();
							commonDiscuss.DiscussID = idStr;
							commonDiscuss.CreateTime = createTimeStr;
							commonDiscuss.NikeName = Util.ToUTF8String(playerNameStr);
							commonDiscuss.LogoImg = playerImgStr;
							commonDiscuss.Content = Util.ToUTF8String(contentStr);
							commonDiscuss.ReplyCount = replycntStr;
							commonDiscuss.AccountID = playerIdStr;
							commonDiscuss.FavorCnt = praisecntStr;
							commonDiscuss.NowTime = nowTimeStr;
							commonDiscuss.isRecommend = int.Parse(isRecommendStr);
							commonDiscuss.currentIsPraise = bool.Parse(currentPlayerIsPraiseStr);
							commonDiscuss.third_player_name = Util.ToUTF8String(thirdPlayerNameStr);
							if (int.Parse(replycntStr) > 0) {
								int fvs = int.Parse(replycntStr) > 2 ? 2 : int.Parse(replycntStr);
								replyList.Clear();
                        		Core.Objects.TGDiscussInfo reply = new Core.Objects.TGDiscussInfo();
								JsonData replyDatas = datas[i]["commentsReplysDtoLst"];
								fvs = replyDatas.Count;
								for (int m = 0; m < fvs; m++) {
									reply = new Core.Objects.TGDiscussInfo();
									reply.DiscussID = replyDatas[m]["id"].ToString();
									reply.CreateTime = replyDatas[m]["create_date"].ToString();
									reply.AccountID = replyDatas[m]["player_id"].ToString();
									reply.NikeName = Util.ToUTF8String(replyDatas[m]["player_name"].ToString());
									reply.LogoImg = replyDatas[m]["player_img"].ToString();
									reply.Content = Util.ToUTF8String(replyDatas[m]["content"].ToString());
                                	commonDiscuss.ReplyList.Add(reply);
								}
							}
							infoList.Add(commonDiscuss);
						}
					}
					// Callback arguments in order are: whether type was 2, nextPage, the list,
					// totalCount and totalPage, with the numbers parsed by int.Parse. For example,
					// type 2 with nextPage 3, totalCount 12 and totalPage 3 gives (true, 3, list,
					// 12, 3).
					Util.CallMethod(callClass, callFunc, type == 2, int.Parse(nextPage), infoList, int.Parse(totalCount), int.Parse(totalPage));
				}
			}
		}

		/// <summary>
		/// 讨论添加接口
		/// http://path?comment_parent_id=1容器的ID(int类型，测试版本默认是1)&comment_parent_type=4容器类型(int剧情故事为1剧情片段为2探索故事为3探索小结为4)&player_id=123123角色ID&player_name=角色名&player_img=角色头像&auther_id=版本ID（用的文案那边的ID）&content=哈哈哈
		/// </summary>
		public string AddDiscussUrl {
			get {
				return EntryLoader.GetUrl((int)URLIndex.AddDiscussUrl);
			}
		}

		/// <summary>
		/// 讨论添加接口
		/// </summary>
		/// <param name="storyId">Story identifier.容器ID</param>
		/// <param name="sType">Story type.剧情故事ֽ1  剧情片段ֽ2  探索故事ֽ3  探索小结ֽ4  测试版本ֽ5</param>
		/// <param name="playerId">Player identifier.角色ID</param>
		/// <param name="playerName">Player name.角色名</param>
		/// <param name="playerIcon">Player icon.角色头像</param>
		/// <param name="autherId">Auther identifier.测试版本请穿TEST</param>
		/// <param name="content">Content.讨论内容</param>
		/// <param name="callClass">回调参数bool型变量名,函数名</param>
		public void AddDiscuss(string storyId, int sType, string playerId, string playerName, string playerIcon, string autherId, string content, string callClass, string callFunc, string callFailFunc) {
			// Posts a new discussion. Unlike most methods here it also reports failure: msg ok
			// calls callFunc with no arguments, and any other msg calls callFailFunc with that
			// msg. An empty body calls neither.
			Dictionary<string, string> parameters = new Dictionary<string, string>();

			parameters.Add("comment_parent_id", storyId);
			parameters.Add("comment_parent_type", sType.ToString());
			parameters.Add("player_id", playerId);
			parameters.Add("player_name", playerName);
			parameters.Add("player_img", playerIcon);
			parameters.Add("auther_id", autherId);
			parameters.Add("content", content);

			HttpWebResponse tmpResponse = UpFile.CreateHttpResponse(parameters, AddDiscussUrl);

			System.IO.Stream stream = tmpResponse.GetResponseStream();
			StreamReader streamReader = new StreamReader(stream, Encoding.GetEncoding(defaultEncodingStyle));
			string html = streamReader.ReadToEnd();
			stream.Close();
			streamReader.Close();
			if (!html.Equals(string.Empty)) {
				JsonData jdata = JsonMapper.ToObject(html);
				
				string msg = jdata["msg"].ToString();
				if (msg == "ok") {
					JsonData result = jdata["result"];

					Util.CallMethod(callClass, callFunc);
				} else {
					Util.CallMethod(callClass, callFailFunc, msg);
				}
			}
		}

		/// <summary>
		/// 评论点赞或取消接口
		/// http://path?comments_id=评论的ID&player_id=123 123角色ID&player_name=角色名&player_img=角色头像
		/// </summary>
		public string DiscussZanUrl {
			get {
				return EntryLoader.GetUrl((int)URLIndex.DiscussZanUrl);
			}
		}

		/// <summary>
		/// Discusses the zan.
		/// </summary>
		/// <param name="storyCommentId">Story comment identifier.</param>
		/// <param name="playerId">Player identifier.</param>
		/// <param name="playerName">Player name.</param>
		/// <param name="playerIcon">Player icon.</param>
		/// <param name="callClass">回调函数参数1是否点赞 ture-> 点赞 false-> 取消</param>
		/// <param name="callFunc">Call func.</param>
		public void DiscussZan(string storyCommentId, string playerId, string playerName, string playerIcon, string callClass, string callFunc) {
			// Toggles the player's like on a comment. On ok the callback gets result.praise_status
			// converted by bool.Parse. Other msgs and empty bodies call nothing, and a
			// praise_status that is not True or False throws.
			Dictionary<string, string> parameters = new Dictionary<string, string>();
			
			parameters.Add("comments_id", storyCommentId);
			parameters.Add("player_id", playerId);
			parameters.Add("player_name", playerName);
			parameters.Add("player_img", playerIcon);
			
			HttpWebResponse tmpResponse = UpFile.CreateHttpResponse(parameters, DiscussZanUrl);
			
			System.IO.Stream stream = tmpResponse.GetResponseStream();
			StreamReader streamReader = new StreamReader(stream, Encoding.GetEncoding(defaultEncodingStyle));
			string html = streamReader.ReadToEnd();
			stream.Close();
			streamReader.Close();
			if (!html.Equals(string.Empty)) {
				JsonData jdata = JsonMapper.ToObject(html);
				
				string msg = jdata["msg"].ToString();
				if (msg == "ok") {
					JsonData result = jdata["result"];
					
					string currentPlayerIsPraiseStr = result["praise_status"].ToString();
					Util.CallMethod(callClass, callFunc, bool.Parse(currentPlayerIsPraiseStr));
				}
			}
		}

		/// <summary>
		/// 获取讨论下的回复列表
		//http://path?comments_id=讨论的ID&page=1&size=5&sort=create_date++desc
		/// </summary>
		public string ReplysUrl {
			get {
				return EntryLoader.GetUrl((int)URLIndex.ReplysUrl);
			}
		}

		/// <summary>
		/// Discusses the reply list.获取讨论下的回复列表
		/// </summary>
		/// <param name="discussId">Discuss identifier.讨论的ID</param>
		/// <param name="page">Page.页码</param>
		/// <param name="size">Size.固定5</param>
		/// <param name="sort">Sort.create_date++desc</param>
		/// <param name="callClass">回调1nextPage码,回调2返回的集合,回调3总条数,回调4总页数</param>
		/// <param name="callFunc">Call func.函数名</param>
		public void DiscussReplyList(string discussId, int page, int size, string sort, string callClass, string callFunc) {
			// Fetches one page of replies under a discussion as TGReplyInfo objects. Unlike
			// GetDiscussList, the callback fires only when pageSize is above zero, so a zero page
			// size leaves Lua without an answer. The callback's four arguments are nextPage, the
			// list, totalCount and totalPage.
			Dictionary<string, string> parameters = new Dictionary<string, string>();

			parameters.Add("comments_id", discussId);
			parameters.Add("page", page.ToString());
			parameters.Add("size", size.ToString());
			parameters.Add("sort", sort);

			HttpWebResponse tmpResponse = UpFile.CreateHttpResponse(parameters, ReplysUrl);

			System.IO.Stream stream = tmpResponse.GetResponseStream();
			StreamReader streamReader = new StreamReader(stream, Encoding.GetEncoding(defaultEncodingStyle));
			string html = streamReader.ReadToEnd();
			stream.Close();
			streamReader.Close();
			if (!html.Equals(string.Empty)) {
				JsonData jdata = JsonMapper.ToObject(html);
				
				string msg = jdata["msg"].ToString();
				if (msg == "ok") {
					JsonData result = jdata["result"];

					JsonData datas = result["datas"];
					string firstResult = result["firstResult"].ToString();
					string lastResult = result["lastResult"].ToString();
					string nextPage = result["nextPage"].ToString();
					string pageNo = result["pageNo"].ToString();
					string pageSize = result["pageSize"].ToString();
					string pageUrl = result["pageUrl"].ToString();
					string totalCount = result["totalCount"].ToString();
					string totalPage = result["totalPage"].ToString();
					string upPage = result["upPage"].ToString();
					string nowTimeStr = result["currentDate"].ToString();
					if (int.Parse(pageSize) > 0) {
						List<Core.Objects.TGReplyInfo> infoList = new List<Core.Objects.TGReplyInfo>();
						for (int i = 0; i < datas.Count; i++) {
							string contentStr = datas[i]["content"].ToString();
							string createTimeStr = datas[i]["create_date"].ToString();
							// Reply ids come from _id, not id as in the discussion lists, so the
							// two parsers read different field names for the same purpose.
							string idStr = datas[i]["_id"].ToString();
							string playerIdStr = datas[i]["player_id"].ToString();
							string playerImgStr = datas[i]["player_img"].ToString();
							string playerNameStr = datas[i]["player_name"].ToString();
							string commentTypeStr = datas[i]["comment_parent_type"].ToString();
							Core.Objects.TGReplyInfo commonDiscuss = new Core.Objects.TGReplyInfo();
							commonDiscuss.Id = idStr;
							commonDiscuss.ReplyTime = createTimeStr;
							commonDiscuss.NikeName = Util.ToUTF8String(playerNameStr);
							commonDiscuss.LogoImg = playerImgStr;
							commonDiscuss.Content = Util.ToUTF8String(contentStr);
							commonDiscuss.AccountID = playerIdStr;
							commonDiscuss.NowTime = nowTimeStr;
							infoList.Add(commonDiscuss);
						}
						Util.CallMethod(callClass, callFunc, int.Parse(nextPage), infoList, int.Parse(totalCount), int.Parse(totalPage));
					}
				}
			}
		}

		/// <summary>
		/// 回复讨论接口
		///player/storycomment/replysAdd?comments_id=142123213讨论的ID&comments_replys_pid=回复的ID（如果没有则传讨论的ID）&player_id=123 123角色ID&player_name=角色名&player_img=角色头像&content=虽远必诛
		/// </summary>
		public string AddReplyUrl {
			get {
				return EntryLoader.GetUrl((int)URLIndex.AddReplyUrl);
			}
		}

		/// <summary>
		/// Adds the reply.
		/// </summary>
		/// <param name="discussId">Discuss identifier.讨论的ID</param>
		/// <param name="comments_replys_pid">Comments replys pid.回复的ID（如果没有则传讨论的ID）</param>
		/// <param name="playerId">Player identifier.角色ID</param>
		/// <param name="playerName">Player name.角色名</param>
		/// <param name="playerIcon">Player icon.角色头像</param>
		/// <param name="content">Content.内容</param>
		/// <param name="callClass">回调函数参数bool型变量名 函数名</param>
		/// <param name="callFunc">Call func.</param>
		public void AddReply(string discussId, string comments_replys_pid, string playerId, string playerName, string playerIcon, string content, string callClass, string callFunc) {
			// Posts a reply, with comments_replys_pid naming what is being answered. On ok
			// callFunc runs with no arguments; any other msg or an empty body produces no
			// callback.
			Dictionary<string, string> parameters = new Dictionary<string, string>();
			
			parameters.Add("comments_id", discussId);
			parameters.Add("comments_replys_pid", comments_replys_pid);
			parameters.Add("player_id", playerId);
			parameters.Add("player_name", playerName);
			parameters.Add("player_img", playerIcon);
			parameters.Add("content", content);
			
			HttpWebResponse tmpResponse = UpFile.CreateHttpResponse(parameters, AddReplyUrl);
			
			System.IO.Stream stream = tmpResponse.GetResponseStream();
			StreamReader streamReader = new StreamReader(stream, Encoding.GetEncoding(defaultEncodingStyle));
			string html = streamReader.ReadToEnd();
			stream.Close();
			streamReader.Close();
			if (!html.Equals(string.Empty)) {
				JsonData jdata = JsonMapper.ToObject(html);
				
				string msg = jdata["msg"].ToString();
				if (msg == "ok") {
					JsonData result = jdata["result"];
					
					Util.CallMethod(callClass, callFunc);
				}
			}
		}

		/// <summary>
		/// Gets the stage comments count URL.
		/// </summary>
		/// <value>The stage comments count URL.</value>
		public string StageCommentsCountUrl {
			get {
				return EntryLoader.GetUrl((int)URLIndex.StageCommentsCountUrl);
			}
		}

		/// <summary>
		/// 获取某一阶段的评论条数
		/// </summary>
		/// <param name="stageId">容器ID</param>
		/// <param name="sType">Story type.剧情故事ֽ1  剧情片段ֽ2  探索故事ֽ3  探索小结ֽ4  测试版本ֽ5</param>
		/// <param name="playerId">Player identifier.角色ID</param>
		/// <param name="callClass">回调参数为评论条数</param>
		/// <param name="callFunc">Call func.函数名</param>
		public void GetStageCommentsCount(string stageId, int sType, string playerId, string callClass, string callFunc) {
			// Asks for the comment count of one container. On ok the whole result value is turned
			// into a string and passed on, so Lua receives text such as 7 rather than a number.
			Dictionary<string, string> parameters = new Dictionary<string, string>();
			
			parameters.Add("comment_parent_id", stageId);
			parameters.Add("comment_parent_type", sType.ToString());
			parameters.Add("player_id", playerId);
			
			HttpWebResponse tmpResponse = UpFile.CreateHttpResponse(parameters, StageCommentsCountUrl);
			
			System.IO.Stream stream = tmpResponse.GetResponseStream();
			StreamReader streamReader = new StreamReader(stream, Encoding.GetEncoding(defaultEncodingStyle));
			string html = streamReader.ReadToEnd();
			stream.Close();
			streamReader.Close();
			if (!html.Equals(string.Empty)) {
				JsonData jdata = JsonMapper.ToObject(html);
				
				List<Core.Objects.TGDiscussInfo> infoList = new List<Core.Objects.TGDiscussInfo>();
				string msg = jdata["msg"].ToString();
				if (msg == "ok") {
					string count = jdata["result"].ToString();
					Util.CallMethod(callClass, callFunc, count);
				}
			}
		}

		/// <summary>
		/// Ons up register code.  注册验证码(提交账户名 或者手机号)
		/// </summary>
		/// <param name="type">Type."Y"账户，"N"手机</param>
		/// <param name="userkey">Userkey. 账户名 或者手机号</param>
		/// <param name="callback">Callback.参数1成功脚本 ,参数2成功函数, 参数3失败脚本 ,参数4失败函数, 参数5失败参数</param>
		public void OnUpRegisterCode(string type,string userkey, LuaTable callback) {
			// Requests a registration code. The arguments travel as one JSON object inside a
			// single form field named jsonData, the pattern every account and payment call below
			// follows.
			callBackInfo = callback;
			LitJson.JsonData data = new LitJson.JsonData();
			data["type"] = type;
			data["userkey"] = userkey;
			
			string jsondata = data.ToJson();
			Dictionary<string, string> dic = new Dictionary<string, string>();
			dic.Add("jsonData", jsondata);
			
			// A null response means writing the body failed. Errors from GetResponse are not
			// caught by the builder, so they leave this method as exceptions.
			HttpWebResponse tmpResponse = CreateReCodePostHttpResponse(dic);
			if (tmpResponse != null) {
				Stream stream = tmpResponse.GetResponseStream();
				StreamReader streamReader = new StreamReader(stream, Encoding.GetEncoding(defaultEncodingStyle));
				string html = streamReader.ReadToEnd();

				stream.Close();
				streamReader.Close();
				if (!html.Equals(string.Empty)) {
					OnServerReCodeCallBack(html);
				} else {
					// An empty body only logs; no Lua callback runs in that case.
					ACTDebug.LogError("登录失败！");
				}
			} else {
				ACTDebug.LogError("无法连接服务器！");
				// Connection failure reports through the fail pair with the string stored under
				// FailCbFunctionParam.PlatformMsgCBParam. That message comes from the Lua side's
				// own table, not from the server.
				string script = System.Convert.ToString(callBackInfo[FailCbScript]);
				string function = System.Convert.ToString(callBackInfo[FailCbFunction]);
				LuaTable param = (LuaTable)callBackInfo[FailCbFunctionParam];
				string StrError = System.Convert.ToString(param[PlatformMsgCBParam]);
				Util.CallMethod(script, function, StrError);
			}
		}

		/// <summary>
		/// Creates the re code post http response. 注册验证码(提交账户名 或者手机号)
		/// </summary>
		/// <returns>The re code post http response.</returns>
		/// <param name="parameters">Parameters.</param>
		private HttpWebResponse CreateReCodePostHttpResponse(IDictionary<string, string> parameters) {
			// Builds a URL-encoded POST to RegisterCodeUrl with no explicit timeout. Keys and
			// values go through Uri.EscapeDataString, and null values are sent as empty, so a
			// value like a&b arrives as a%26b and cannot split into extra fields.
			HttpWebRequest request = (HttpWebRequest)HttpWebRequest.Create(new System.Uri(RegisterCodeUrl));
			request.Method = PostRequestType;
			request.ContentType = DefauleContentType;
			if (parameters != null && parameters.Count > 0) {
				StringBuilder buffer = new StringBuilder();
				int i = 0;
				foreach (string key in parameters.Keys) {
					if (i > 0) {
						buffer.AppendFormat(ContinueAppendParamStr, Uri.EscapeDataString(key), Uri.EscapeDataString(parameters[key] ?? string.Empty));
					} else {
						buffer.AppendFormat(BeginAppendParamStr, Uri.EscapeDataString(key), Uri.EscapeDataString(parameters[key] ?? string.Empty));
					}
					i++;
				}
				// Every character is percent-escaped to ASCII, so the UTF-8 byte count equals the
				// string length. ContentLength has to be set before GetRequestStream is called,
				// because HttpWebRequest rejects changes after the stream is opened.
				byte[] data = Encoding.GetEncoding(defaultEncodingStyle).GetBytes(buffer.ToString());
				request.ContentLength = data.Length;
				// Only the body write is guarded, and a failure there returns null. A failure in
				// GetResponse below, including a non-success HTTP status raised as WebException,
				// propagates to the caller.
				try {
					using (Stream stream = request.GetRequestStream()) {
						stream.Write(data, 0, data.Length);
					}
				} catch (Exception) {
					return null;
				}
			}
			
			return request.GetResponse() as HttpWebResponse;
		}

		/// <summary>
		/// 公告账户服务器响应  注册验证码(提交账户名 或者手机号)
		/// </summary>
		/// <param name="data">Data.</param>
		private void OnServerReCodeCallBack(System.Object data) {
			// The whole parse runs inside try, so malformed JSON or a missing msg reaches the fail
			// pair with the exception message instead of throwing.
			if (data != null) {
				try {
					LitJson.JsonData jd = LitJson.JsonMapper.ToObject(data.ToString());
					string msg = jd["msg"].ToString();
					
					if (msg == "ok") {
						LitJson.JsonData result = jd["result"];
						string messageId = jd["status"].ToString();
					} else {
						// A non-ok msg is passed to the fail function as its only argument.
						string script = System.Convert.ToString(callBackInfo[FailCbScript]);
						string function = System.Convert.ToString(callBackInfo[FailCbFunction]);
						Util.CallMethod(script, function, msg);
					}
				} catch (System.Exception ex) {
					string script = System.Convert.ToString(callBackInfo[FailCbScript]);
					string function = System.Convert.ToString(callBackInfo[FailCbFunction]);
					Util.CallMethod(script, function, ex.Message);
				}
			}
		}

		/// <summary>
		/// 找回密码验证码
		/// </summary>
		/// <param name="type">Type.手机或邮件找回验证码"Y"账户，"N"手机	手机找回验证码"MOBILE"</param>
		/// <param name="userkey">Userkey.账户名</param>
		/// <param name="callback">Callback.参数1成功脚本 ,参数2成功函数, 参数3失败脚本 ,参数4失败函数, 参数5失败参数</param>
		public void OnUpFindAccountCode(string type, string userkey, LuaTable callback) {
			// Requests a password-recovery code. The response is not null-checked and the builder
			// catches nothing, so a network failure throws out of this call and no fail callback
			// is invoked.
			callBackInfo = callback;
			LitJson.JsonData data = new LitJson.JsonData();
			data["userkey"] = userkey;
			data["type"] = type;
			
			string jsondata = data.ToJson();
			Dictionary<string, string> dic = new Dictionary<string, string>();
			dic.Add("jsonData", jsondata);
			
			HttpWebResponse tmpResponse = CreateFindAccountCodePostHttpResponse(dic);
			
			Stream stream = tmpResponse.GetResponseStream();
			StreamReader streamReader = new StreamReader(stream, Encoding.GetEncoding(defaultEncodingStyle));
			string html = streamReader.ReadToEnd();
			stream.Close();
			streamReader.Close();
			if (!html.Equals(string.Empty)) {
				OnServerFindAccountCodeCallBack(html);
			}
		}

		/// <summary>
		/// 创建找回密码验证码 手机或邮件找回验证码"Y"账户，"N"手机	手机找回验证码"MOBILE"
		/// </summary>
		/// <returns>The find account code post http response.</returns>
		/// <param name="parameters">Parameters.</param>
		private HttpWebResponse CreateFindAccountCodePostHttpResponse(IDictionary<string, string> parameters) {
			// Same form encoding as CreateReCodePostHttpResponse, aimed at FindAccountCodeUrl,
			// with no timeout set and no exception handling.
			HttpWebRequest request = (HttpWebRequest)HttpWebRequest.Create(new System.Uri(FindAccountCodeUrl));
			request.Method = PostRequestType;
			request.ContentType = DefauleContentType;
			if (parameters != null && parameters.Count > 0) {
				StringBuilder buffer = new StringBuilder();
				int i = 0;
				foreach (string key in parameters.Keys) {
					if (i > 0) {
						buffer.AppendFormat(ContinueAppendParamStr, Uri.EscapeDataString(key), Uri.EscapeDataString(parameters[key] ?? string.Empty));
					} else {
						buffer.AppendFormat(BeginAppendParamStr, Uri.EscapeDataString(key), Uri.EscapeDataString(parameters[key] ?? string.Empty));
					}
					i++;
				}
				byte[] data = Encoding.GetEncoding(defaultEncodingStyle).GetBytes(buffer.ToString());
				request.ContentLength = data.Length;
				using (Stream stream = request.GetRequestStream()) {
					stream.Write(data, 0, data.Length);
				}
			}
			return request.GetResponse() as HttpWebResponse;
		}

		/// <summary>
		/// 接收服务器答复 找回密码验证码
		/// </summary>
		/// <param name="data">Data.</param>
		private void OnServerFindAccountCodeCallBack(System.Object data) {
			// Unlike OnServerReCodeCallBack, this handler has no try block, so a malformed reply
			// throws to the caller. A non-ok msg goes to the fail pair. An ok reply needs
			// result.status to exist, or the lookup throws.
			if (data != null) {
				LitJson.JsonData jd = LitJson.JsonMapper.ToObject(data.ToString());
				string msg = jd["msg"].ToString();
				
				if (msg == "ok") {
					LitJson.JsonData result = jd["result"];
					string status = result["status"].ToString();
				} else {
					string script = System.Convert.ToString(callBackInfo[FailCbScript]);
					string function = System.Convert.ToString(callBackInfo[FailCbFunction]);
					Util.CallMethod(script, function, msg);
				}		
			}
		}

		/// <summary>
		/// 账户注册  账户注册             注册账户type=Y
		/// </summary>
		/// <param name="type">Type. 手机找回密码"MOBILE"账户注册"Y"</param>
		/// <param name="userkey">Userkey.  账号 或者 手机账号</param>
		/// <param name="pass">Pass.密码 账户注册需要此参数 手机不用此参数</param>
		/// <param name="passnew">Passnew.再次输入密码账户注册需要此参数 手机不用此参数</param>
		/// <param name="code">Code. 验证码</param>
		/// <param name="callback">Callback.</param>
		public void OnUpRegisterAccount(string type, string userkey, string pass, string passnew, string code, LuaTable callback) {
			// Registers an account. registerType is stored here so the handler can report it back
			// to Lua.
			callBackInfo = callback;
			registerType = type;
			LitJson.JsonData data = new LitJson.JsonData();
			data["type"] = type;
			data["userkey"] = userkey;
			// For type Y the request carries only type and userkey. Any other type also sends
			// password, password2 and code.
			if (!type.Equals("Y")) {
				data["password"] = pass;
				data["password2"] = passnew;
				data["code"] = code;
			}
			
			string jsondata = data.ToJson();
			Dictionary<string, string> dic = new Dictionary<string, string>();
			dic.Add("jsonData", jsondata);
			
			HttpWebResponse tmpResponse = CreateReAccountPostHttpResponse(dic);
			
			Stream stream = tmpResponse.GetResponseStream();
			StreamReader streamReader = new StreamReader(stream, Encoding.GetEncoding(defaultEncodingStyle));
			string html = streamReader.ReadToEnd();
			stream.Close();
			streamReader.Close();
			if (!html.Equals(string.Empty)) {
				// The third callback argument is pass, except for type Y, where the userkey is
				// passed in both positions because no password was sent. For example, type Y with
				// userkey abc reaches Lua as (Y, abc, abc).
				if (!type.Equals("Y")) {
					OnServerReAccountCallBack(html, userkey, pass);
				} else {
					OnServerReAccountCallBack(html, userkey, userkey);
				}
			}
		}

		/// <summary>
		/// Creates the re account post http response. 账户注册账户注册             注册账户type=Y
		/// </summary>
		/// <returns>The re account post http response.</returns>
		/// <param name="parameters">Parameters.</param>
		private HttpWebResponse CreateReAccountPostHttpResponse(IDictionary<string, string> parameters) {
			// Same encoding as the other builders, aimed at RegisterAccountUrl, with no timeout
			// set and no exception handling.
			HttpWebRequest request = (HttpWebRequest)HttpWebRequest.Create(new System.Uri(RegisterAccountUrl));
			request.Method = PostRequestType;
			request.ContentType = DefauleContentType;
			if (parameters != null && parameters.Count > 0) {
				StringBuilder buffer = new StringBuilder();
				int i = 0;
				foreach (string key in parameters.Keys) {
					if (i > 0) {
						buffer.AppendFormat(ContinueAppendParamStr, Uri.EscapeDataString(key), Uri.EscapeDataString(parameters[key] ?? string.Empty));
					} else {
						buffer.AppendFormat(BeginAppendParamStr, Uri.EscapeDataString(key), Uri.EscapeDataString(parameters[key] ?? string.Empty));
					}
					i++;
				}
				byte[] data = Encoding.GetEncoding(defaultEncodingStyle).GetBytes(buffer.ToString());
				request.ContentLength = data.Length;
				using (Stream stream = request.GetRequestStream()) {
					stream.Write(data, 0, data.Length);
				}
			}
			return request.GetResponse() as HttpWebResponse;
		}

		/// <summary>
		/// 账户注册服务器响应
		/// </summary>
		/// <param name="data">Data.</param>
		private void OnServerReAccountCallBack(System.Object data, string userkey, string pass) {
			// There are three outcomes. An ok reply whose result.register prints as True calls the
			// complete pair with (registerType, userkey, pass). The literal
			// device-already-registered message takes the same complete path. Any other msg goes
			// to the fail pair. An ok reply whose register is not True calls neither pair.
			if (data != null) {
				LitJson.JsonData jd = LitJson.JsonMapper.ToObject(data.ToString());
				string msg = jd["msg"].ToString();
				
				if (msg == "ok") {
					LitJson.JsonData result = jd["result"];
					string register = result["register"].ToString();
					// LitJson prints a JSON true as True, so the comparison is case-sensitive
					// against that form; a string "true" from the server would not match.
					if (register.Equals("True")) {
						string script = System.Convert.ToString(callBackInfo[CompleteCbScript]);
						string function = System.Convert.ToString(callBackInfo[CompleteCbFunction]);
						Util.CallMethod(script, function, registerType, userkey, pass);
					}
				} else if (msg == "该设备已注册") {
					string script = System.Convert.ToString(callBackInfo[CompleteCbScript]);
					string function = System.Convert.ToString(callBackInfo[CompleteCbFunction]);
					Util.CallMethod(script, function, registerType, userkey, pass);
				} else {
					string script = System.Convert.ToString(callBackInfo[FailCbScript]);
					string function = System.Convert.ToString(callBackInfo[FailCbFunction]);
					Util.CallMethod(script, function, msg);
				}
			}
		}

		/// <summary>
		/// Second registration flow. It is identical to OnUpRegisterAccount except that non-Y types
		/// also send inviteCode and the request goes to RegisterAccount2Url. Its handler mirrors
		/// OnServerReAccountCallBack branch for branch.
		/// </summary>
		public void OnUpRegisterAccount2(string type, string userkey, string pass, string passnew, string code, string inviteCode, LuaTable callback) {
			callBackInfo = callback;
			registerType = type;
			LitJson.JsonData data = new LitJson.JsonData();
			data["type"] = type;
			data["userkey"] = userkey;
			if (!type.Equals("Y")) {
				data["password"] = pass;
				data["password2"] = passnew;
				data["code"] = code;
				data["inviteCode"] = inviteCode;
			}
			
			string jsondata = data.ToJson();
			Dictionary<string, string> dic = new Dictionary<string, string>();
			dic.Add("jsonData", jsondata);
			
			HttpWebResponse tmpResponse = CreateReAccountPostHttpResponse2(dic);
			
			Stream stream = tmpResponse.GetResponseStream();
			StreamReader streamReader = new StreamReader(stream, Encoding.GetEncoding(defaultEncodingStyle));
			string html = streamReader.ReadToEnd();
			stream.Close();
			streamReader.Close();
			if (!html.Equals(string.Empty)) {
				if (!type.Equals("Y")) {
					OnServerReAccountCallBack2(html, userkey, pass);
				} else {
					OnServerReAccountCallBack2(html, userkey, userkey);
				}
			}
		}

		/// <summary>
		/// 账户注册账户注册             注册账户type=Y
		/// </summary>
		/// <returns>The re account post http response.</returns>
		/// <param name="parameters">Parameters.</param>
		private HttpWebResponse CreateReAccountPostHttpResponse2(IDictionary<string, string> parameters) {
			// Identical to CreateReAccountPostHttpResponse apart from the endpoint.
			HttpWebRequest request = (HttpWebRequest)HttpWebRequest.Create(new System.Uri(RegisterAccount2Url));
			request.Method = PostRequestType;
			request.ContentType = DefauleContentType;
			if (parameters != null && parameters.Count > 0) {
				StringBuilder buffer = new StringBuilder();
				int i = 0;
				foreach (string key in parameters.Keys) {
					if (i > 0) {
						buffer.AppendFormat(ContinueAppendParamStr, Uri.EscapeDataString(key), Uri.EscapeDataString(parameters[key] ?? string.Empty));
					} else {
						buffer.AppendFormat(BeginAppendParamStr, Uri.EscapeDataString(key), Uri.EscapeDataString(parameters[key] ?? string.Empty));
					}
					i++;
				}
				byte[] data = Encoding.GetEncoding(defaultEncodingStyle).GetBytes(buffer.ToString());
				request.ContentLength = data.Length;
				using (Stream stream = request.GetRequestStream()) {
					stream.Write(data, 0, data.Length);
				}
			}
			return request.GetResponse() as HttpWebResponse;
		}

		/// <summary>
		/// 账户注册服务器响应
		/// </summary>
		/// <param name="data">Data.</param>
		private void OnServerReAccountCallBack2(System.Object data, string userkey, string pass) {
			// Same three outcomes as OnServerReAccountCallBack, reading the callBackInfo and
			// registerType left by OnUpRegisterAccount2.
			if (data != null) {
				LitJson.JsonData jd = LitJson.JsonMapper.ToObject(data.ToString());
				string msg = jd["msg"].ToString();
				
				if (msg == "ok") {
					LitJson.JsonData result = jd["result"];
					string register = result["register"].ToString();
					if (register.Equals("True")) {
						string script = System.Convert.ToString(callBackInfo[CompleteCbScript]);
						string function = System.Convert.ToString(callBackInfo[CompleteCbFunction]);
						Util.CallMethod(script, function, registerType, userkey, pass);
					}
				} else if (msg == "该设备已注册") {
					string script = System.Convert.ToString(callBackInfo[CompleteCbScript]);
					string function = System.Convert.ToString(callBackInfo[CompleteCbFunction]);
					Util.CallMethod(script, function, registerType, userkey, pass);
				} else {
					string script = System.Convert.ToString(callBackInfo[FailCbScript]);
					string function = System.Convert.ToString(callBackInfo[FailCbFunction]);
					Util.CallMethod(script, function, msg);
				}
			}
		}

		/// <summary>
		/// 登录账号
		/// </summary>
		/// <param name="userkey">Userkey.账户或者手机账号</param>
		/// <param name="password">Password.密码账户必须 手机不用此参数</param>
		/// <param name="type">Type. 账户登录"A"	手机登录"M"</param>
		/// <param name="callback">Callback.参数1成功脚本 ,参数2成功函数, 参数3失败脚本 ,参数4失败函数, 参数5失败参数</param>
		public void OnUpLoginAccount(string userkey, string password, string type, LuaTable callback) {
			// Stores the callback table now but sends the request a frame later from a coroutine.
			// callBackInfo must not be replaced by another account call before that frame, or the
			// login reply is reported to the other caller's functions.
			callBackInfo = callback;
			StartCoroutine(_OnUpLoginAccount(userkey, password, type));
		}

		private IEnumerator _OnUpLoginAccount(string userkey,string password, string type) {
			// Yielding null resumes on the next frame. The request itself still runs synchronously
			// inside that coroutine step, blocking the frame until it finishes or times out after
			// 20 seconds.
			yield return null;
			// type is not sent: only userkey and password go to the server, and type is used
			// afterwards to choose accountType.
			LitJson.JsonData data = new LitJson.JsonData();
			data["userkey"] = userkey;
			data["password"] = password;
			
			string jsondata = data.ToJson();
			Dictionary<string, string> dic = new Dictionary<string, string>();
			dic.Add("jsonData", jsondata);
			
			// This builder returns null for both write and response failures, so timeouts and HTTP
			// errors also reach the fail pair below instead of throwing.
			HttpWebResponse tmpResponse = CreateLoginAccountPostHttpResponse(dic);
			if (tmpResponse != null) {
				Stream stream = tmpResponse.GetResponseStream();
				StreamReader streamReader = new StreamReader(stream, Encoding.GetEncoding(defaultEncodingStyle));
				string html = streamReader.ReadToEnd();
				
				stream.Close();
				streamReader.Close();
				if (!html.Equals(string.Empty)) {
					OnServerLoginAccountCallBack(html, type, userkey, password);
				} else {
					ACTDebug.LogError("登录失败！");
				}
			} else {
				ACTDebug.LogError("无法连接文件服务器");
				string script = System.Convert.ToString(callBackInfo[FailCbScript]);
				string function = System.Convert.ToString(callBackInfo[FailCbFunction]);
				LuaTable param = (LuaTable)callBackInfo[FailCbFunctionParam];
				string StrError = System.Convert.ToString(param[PlatformMsgCBParam]);
				Util.CallMethod(script, function, StrError);
			}
		}

		/// <summary>
		/// Creates the login account post http response.
		/// </summary>
		/// <returns>The login account post http response.</returns>
		/// <param name="parameters">Parameters.</param>
		private HttpWebResponse CreateLoginAccountPostHttpResponse(IDictionary<string, string> parameters) {
			// The only account builder that guards GetResponse as well as the body write. Each
			// failure logs its message and returns null.
			HttpWebRequest request = (HttpWebRequest)HttpWebRequest.Create(new System.Uri(LoginAccountUrl));
			
			request.Timeout = DefaultTimeoutValue;
			request.Method = PostRequestType;
			request.ContentType = DefauleContentType;
			
			if (parameters != null && parameters.Count > 0) {
				StringBuilder buffer = new StringBuilder();
				int i = 0;
				foreach (string key in parameters.Keys) {
					if (i > 0) {
						buffer.AppendFormat(ContinueAppendParamStr, Uri.EscapeDataString(key), Uri.EscapeDataString(parameters[key] ?? string.Empty));
					} else {
						buffer.AppendFormat(BeginAppendParamStr, Uri.EscapeDataString(key), Uri.EscapeDataString(parameters[key] ?? string.Empty));
					}
					i++;
				}
				byte[] data = Encoding.GetEncoding(defaultEncodingStyle).GetBytes(buffer.ToString());
				request.ContentLength = data.Length;
				try {
					using (Stream stream = request.GetRequestStream()) {
						stream.Write(data, 0, data.Length);
					}
				} catch (System.Exception ex) {
					ACTDebug.LogError(ex.Message);
					return null;
				}
			}
			
			HttpWebResponse tmpResponse = null;
			try {
				tmpResponse = request.GetResponse() as HttpWebResponse;
			} catch (System.Exception ex) {
				ACTDebug.LogError(ex.Message);
				return null;
			}
			return tmpResponse;
		}

		/// <summary>
		/// 账户登录服务器响应
		/// </summary>
		/// <param name="data">Data.</param>
		private void OnServerLoginAccountCallBack(System.Object data, string type, string userkey, string password) {
			// On ok, reads access_token, account_id, account_ip and account_port from result and
			// saves them to PlayerPrefs. It then calls the complete pair with them plus
			// accountType. A non-ok msg is logged and sent to the fail pair.
			if (data != null) {
				LitJson.JsonData jd = LitJson.JsonMapper.ToObject(data.ToString());
				string msg = jd["msg"].ToString();
				
				if (msg == "ok") {
					LitJson.JsonData result = jd["result"];
					string access_token = result["access_token"].ToString();
					string account_id = result["account_id"].ToString();
					string account_ip = result["account_ip"].ToString();

					string  account_port = result["account_port"].ToString();
					// accountType is 1 only when type is exactly Y; any other value, including
					// null-safe strings like M, gives 2.
					int accountType = 0;
					if (type.Equals("Y")) {
						accountType = 1;
					} else {
						accountType = 2;
					}

					// PlayerPrefs key userkey holds the server's account_id, while key accountId
					// holds the userkey typed in, so readers of these keys must follow this
					// crossed mapping. Key accountType stores the raw type string, not the 1 or 2
					// passed to Lua.
					PlayerPrefs.SetString("userkey", account_id);//"userkey"用户ID是这个数据改为.account_id 别的错了
					PlayerPrefs.SetString("token",access_token);//access_token
					PlayerPrefs.SetString("accountId", userkey);//手机
					PlayerPrefs.SetString("password", password);
					PlayerPrefs.SetString("ip", account_ip);
					PlayerPrefs.SetString("port", account_port);
					PlayerPrefs.SetString("accountType", type);

					string script = System.Convert.ToString(callBackInfo[CompleteCbScript]);
					string function = System.Convert.ToString(callBackInfo[CompleteCbFunction]);
					Util.CallMethod(script, function, account_id, access_token, account_ip, account_port, accountType);
				} else {
					ACTDebug.LogError("获取服务器列表失败____" + msg);
					string script = System.Convert.ToString(callBackInfo[FailCbScript]);
					string function = System.Convert.ToString(callBackInfo[FailCbFunction]);
					Util.CallMethod(script, function, msg);
				}
			}
		}

		/// <summary>
		/// Logs in against the getUrlY endpoint, run immediately rather than through a coroutine.
		/// Success stores the same PlayerPrefs keys as OnServerLoginAccountCallBack, with
		/// accountType fixed to Y, and always passes 1 as the last callback argument.
		/// </summary>
		public void YOnUpLoginAccount(string userkey, string password, LuaTable callback) {
			callBackInfo = callback;
			LitJson.JsonData data = new LitJson.JsonData();
			data["userkey"] = userkey;
			data["password"] = password;
			
			string jsondata = data.ToJson();
			Dictionary<string, string> dic = new Dictionary<string, string>();
			dic.Add("jsonData", jsondata);
			
			HttpWebResponse tmpResponse = CreateLoginYAccountPostHttpResponse(dic);
			if (tmpResponse != null) {
				Stream stream = tmpResponse.GetResponseStream();
				StreamReader streamReader = new StreamReader(stream, Encoding.GetEncoding(defaultEncodingStyle));
				string html = streamReader.ReadToEnd();
				
				stream.Close();
				streamReader.Close();
				if (!html.Equals(string.Empty)) {
					OnServerLoginYAccountCallBack(html, userkey, password);
				} else {
					ACTDebug.LogError("登录失败！");
				}
			} else {
				ACTDebug.LogError("无法连接文件服务器");
				string script = System.Convert.ToString(callBackInfo[FailCbScript]);
				string function = System.Convert.ToString(callBackInfo[FailCbFunction]);
				LuaTable param = (LuaTable)callBackInfo[FailCbFunctionParam];
				string StrError = System.Convert.ToString(param[PlatformMsgCBParam]);
				Util.CallMethod(script, function, StrError);
			}
		}

		/// <summary>
		/// Guards only the body write and uses the 20-second timeout. Errors from GetResponse
		/// propagate out of YOnUpLoginAccount.
		/// </summary>
		private HttpWebResponse CreateLoginYAccountPostHttpResponse(IDictionary<string, string> parameters) {
			HttpWebRequest request = (HttpWebRequest)HttpWebRequest.Create(new System.Uri(getUrlY));
			
			request.Timeout = DefaultTimeoutValue;
			request.Method = PostRequestType;
			request.ContentType = DefauleContentType;
			
			if (parameters != null && parameters.Count > 0) {
				StringBuilder buffer = new StringBuilder();
				int i = 0;
				foreach (string key in parameters.Keys) {
					if (i > 0) {
						buffer.AppendFormat(ContinueAppendParamStr, Uri.EscapeDataString(key), Uri.EscapeDataString(parameters[key] ?? string.Empty));
					} else {
						buffer.AppendFormat(BeginAppendParamStr, Uri.EscapeDataString(key), Uri.EscapeDataString(parameters[key] ?? string.Empty));
					}
					i++;
				}
				byte[] data = Encoding.GetEncoding(defaultEncodingStyle).GetBytes(buffer.ToString());
				request.ContentLength = data.Length;
				try {
					using (Stream stream = request.GetRequestStream()) {
						stream.Write(data, 0, data.Length);
					}
				} catch (System.Exception) {
					return null;
				}
			}
			return request.GetResponse() as HttpWebResponse;
		}

		/// <summary>
		/// 登陆账户信息
		/// </summary>
		/// <param name="data">Data.</param>
		private void OnServerLoginYAccountCallBack(System.Object data, string userkey, string password) {
			// Non-ok replies go to the fail pair without the log line that the account login
			// handler writes.
			if (data != null) {
				LitJson.JsonData jd = LitJson.JsonMapper.ToObject(data.ToString());
				string msg = jd["msg"].ToString();
				
				if (msg == "ok") {
					LitJson.JsonData result = jd["result"];
					string access_token = result["access_token"].ToString();
					string account_id = result["account_id"].ToString();
					string account_ip = result["account_ip"].ToString();
					
					string account_port = result["account_port"].ToString();
					PlayerPrefs.SetString("userkey", account_id);//"userkey"用户ID是这个数据改为.account_id 别的错了
					PlayerPrefs.SetString("token",access_token);//access_token
					PlayerPrefs.SetString("accountId", userkey);//手机
					PlayerPrefs.SetString("password", password);
					PlayerPrefs.SetString("ip", account_ip);
					PlayerPrefs.SetString("port", account_port);
					PlayerPrefs.SetString("accountType", "Y");
					
					string script = System.Convert.ToString(callBackInfo[CompleteCbScript]);
					string function = System.Convert.ToString(callBackInfo[CompleteCbFunction]);
					Util.CallMethod(script, function, account_id, access_token, account_ip, account_port, 1);
				} else {
					string script = System.Convert.ToString(callBackInfo[FailCbScript]);
					string function = System.Convert.ToString(callBackInfo[FailCbFunction]);
					Util.CallMethod(script, function, msg);
				}	
			}
		}

		/// <summary>
		/// 微信登录
		/// </summary>
		/// <param name="userkey">Userkey.微信 openid</param>
		/// <param name="type">Type.微信登录 “WX”</param>
		/// <param name="callback">Callback.参数1成功脚本 ,参数2成功函数, 参数3失败脚本 ,参数4失败函数, 参数5失败参数</param>
		public void OnWXLogin(string userkey, string type, LuaTable callback) {
			// Logs in with a Wx userkey and type. The response path matches YOnUpLoginAccount,
			// including the PlatformMsgCBParam message on connection failure.
			callBackInfo = callback;
			LitJson.JsonData data = new LitJson.JsonData();
			data["userkey"] = userkey;
			data["type"] = type;

			string jsondata = data.ToJson();
			Dictionary<string, string> dic = new Dictionary<string, string>();
			dic.Add("jsonData", jsondata);

			HttpWebResponse tmpResponse = CreateLoginWXHttpResponse(dic);
			if (tmpResponse != null) {
				Stream stream = tmpResponse.GetResponseStream();
				StreamReader streamReader = new StreamReader(stream, Encoding.GetEncoding(defaultEncodingStyle));
				string html = streamReader.ReadToEnd();

				stream.Close();
				streamReader.Close();
				if (!html.Equals(string.Empty)) {
					OnServerWXLoginYAccountCallBack(html, userkey);
				} else {
					ACTDebug.LogError("登录失败！");
				}
			} else {
				ACTDebug.LogError("无法连接文件服务器");
				string script = System.Convert.ToString(callBackInfo[FailCbScript]);
				string function = System.Convert.ToString(callBackInfo[FailCbFunction]);
				LuaTable param = (LuaTable)callBackInfo[FailCbFunctionParam];
				string StrError = System.Convert.ToString(param[PlatformMsgCBParam]);
				Util.CallMethod(script, function, StrError);
			}
		}

		/// <summary>
		/// 微信登陆
		/// </summary>
		/// <param name="parameters">Parameters.</param>
		private HttpWebResponse CreateLoginWXHttpResponse(IDictionary<string, string> parameters) {
			HttpWebRequest request = (HttpWebRequest)HttpWebRequest.Create(new System.Uri(WxLocalUrl));

			request.Timeout = DefaultTimeoutValue;
			request.Method = PostRequestType;
			request.ContentType = DefauleContentType;

			if (parameters != null && parameters.Count > 0) {
				StringBuilder buffer = new StringBuilder();
				int i = 0;
				foreach (string key in parameters.Keys) {
					if (i > 0) {
						buffer.AppendFormat(ContinueAppendParamStr, Uri.EscapeDataString(key), Uri.EscapeDataString(parameters[key] ?? string.Empty));
					} else {
						buffer.AppendFormat(BeginAppendParamStr, Uri.EscapeDataString(key), Uri.EscapeDataString(parameters[key] ?? string.Empty));
					}
					i++;
				}
				byte[] data = Encoding.GetEncoding(defaultEncodingStyle).GetBytes(buffer.ToString());
				request.ContentLength = data.Length;
				try {
					using (Stream stream = request.GetRequestStream()) {
						stream.Write(data, 0, data.Length);
					}
				} catch (System.Exception) {
					return null;
				}
			}
			return request.GetResponse() as HttpWebResponse;
		}

		/// <summary>
		/// 微信登陆账户信息
		/// </summary>
		/// <param name="data">Data.</param>
		private void OnServerWXLoginYAccountCallBack(System.Object data, string userkey) {
			// Success stores account_id, the token, the given userkey, ip, port and accountType
			// WX, but no password key, and passes 2 as the last callback argument. Any password
			// saved by an earlier login stays in PlayerPrefs.
			if (data != null) {
				LitJson.JsonData jd = LitJson.JsonMapper.ToObject(data.ToString());
				string msg = jd["msg"].ToString();

				if (msg == "ok") {
					LitJson.JsonData result = jd["result"];
					string access_token = result["access_token"].ToString();
					string account_id = result["account_id"].ToString();
					string account_ip = result["account_ip"].ToString();

					string account_port = result["account_port"].ToString();
					PlayerPrefs.SetString("userkey", account_id);//"userkey"用户ID是这个数据改为.account_id 别的错了
					PlayerPrefs.SetString("token",access_token);//access_token
					PlayerPrefs.SetString("accountId", userkey);//手机
					PlayerPrefs.SetString("ip", account_ip);
					PlayerPrefs.SetString("port", account_port);
					PlayerPrefs.SetString("accountType", "WX");
						
					string script = System.Convert.ToString(callBackInfo[CompleteCbScript]);
					string function = System.Convert.ToString(callBackInfo[CompleteCbFunction]);
					Util.CallMethod(script, function, account_id, access_token, account_ip, account_port, 2);
				} else {
					string script = System.Convert.ToString(callBackInfo[FailCbScript]);
					string function = System.Convert.ToString(callBackInfo[FailCbFunction]);
					Util.CallMethod(script, function, msg);
				}	
			}
		}

		/// <summary>
		/// 效验账户是否唯一
		/// </summary>
		/// <param name="userkey">Userkey.</param>
		/// <param name="callback">Callback.参数1成功脚本 ,参数2成功函数, 参数3失败脚本 ,参数4失败函数, 参数5失败参数</param>
		public void OnUpVerifyAccount(string userkey, LuaTable callback) {
			// Checks whether a userkey is taken. For userkey abc the body is
			// jsonData=%7B%22userkey%22%3A%22abc%22%7D. A network failure throws out of this call,
			// since neither the builder nor this method catches it.
			callBackInfo = callback;
			LitJson.JsonData data = new LitJson.JsonData();
			data["userkey"] = userkey;
			
			string jsondata = data.ToJson();
			Dictionary<string, string> dic = new Dictionary<string, string>();
			dic.Add("jsonData", jsondata);
			
			HttpWebResponse tmpResponse = CreateVerifyAccountPostHttpResponse(dic);
			
			Stream stream = tmpResponse.GetResponseStream();
			StreamReader streamReader = new StreamReader(stream, Encoding.GetEncoding(defaultEncodingStyle));
			string html = streamReader.ReadToEnd();
			stream.Close();
			streamReader.Close();
			if (!html.Equals(string.Empty)) {
				OnServerVerifyAccountCallBack(html);
			}
		}

		/// <summary>
		/// Creates the verify account post http response.效验账户是否唯一
		/// </summary>
		/// <returns>The verify account post http response.</returns>
		/// <param name="parameters">Parameters.</param>
		private HttpWebResponse CreateVerifyAccountPostHttpResponse(IDictionary<string, string> parameters) {
			HttpWebRequest request = (HttpWebRequest)HttpWebRequest.Create(new System.Uri(VerifyAccountUrl));
			request.Timeout = DefaultTimeoutValue;
			request.Method = PostRequestType;
			request.ContentType = DefauleContentType;
			if (parameters != null && parameters.Count > 0) {
				StringBuilder buffer = new StringBuilder();
				int i = 0;
				foreach (string key in parameters.Keys) {
					if (i > 0) {
						buffer.AppendFormat(ContinueAppendParamStr, Uri.EscapeDataString(key), Uri.EscapeDataString(parameters[key] ?? string.Empty));
					} else {
						buffer.AppendFormat(BeginAppendParamStr, Uri.EscapeDataString(key), Uri.EscapeDataString(parameters[key] ?? string.Empty));
					}
					i++;
				}
				byte[] data = Encoding.GetEncoding(defaultEncodingStyle).GetBytes(buffer.ToString());
				request.ContentLength = data.Length;
				using (Stream stream = request.GetRequestStream()) {
					stream.Write(data, 0, data.Length);
				}
			}
			return request.GetResponse() as HttpWebResponse;
		}

		/// <summary>
		/// 效验账户是否唯一回调
		/// </summary>
		/// <param name="data">Data.</param>
		private void OnServerVerifyAccountCallBack(System.Object data) {
			// Only a result printing True gives true. False or any other text leaves IsExist
			// false, and that bool is the complete callback's only argument.
			if (data != null) {
				LitJson.JsonData jd = LitJson.JsonMapper.ToObject(data.ToString());
				string msg = jd["msg"].ToString();
				
				if (msg == "ok") {
					string result = jd["result"].ToString();
					bool IsExist = false;
					if (result.Equals("True")) {
						IsExist = true;
					} else if (result.Equals("False")) {
						IsExist = false;
					}
					string script = System.Convert.ToString(callBackInfo[CompleteCbScript]);
					string function = System.Convert.ToString(callBackInfo[CompleteCbFunction]);
					Util.CallMethod(script, function, IsExist);
				} else {
					string script = System.Convert.ToString(callBackInfo[FailCbScript]);
					string function = System.Convert.ToString(callBackInfo[FailCbFunction]);
					Util.CallMethod(script, function, msg);
				}	
			}
		}

		/// <summary>
		/// 微信支付预支付订单,配置平台微信id和商户id
		/// </summary>
		/// <param name="PlayerId">Player identifier.CommonLib.Account.AccountData.Instance.PlayerId</param>
		/// <param name="AccountId">Account identifier.CommonLib.Account.AccountData.Instance.Userkey</param>
		/// <param name="userkey">Userkey. 账户名</param>
		/// <param name="goodID">Good I.d.商品ID</param>
		/// <param name="Amount">Amount. 数量</param>
		/// <param name="callback">Callback.参数1成功脚本 ,参数2成功函数, 参数3失败脚本 ,参数4失败函数, 参数5失败参数</param>
		public void OnWXPay(string PlayerId, string AccountId, string userkey, string goodID, string Amount, LuaTable callback) {
			// Requests a Wx prepay order, with Amount sent as a string inside jsonData like the
			// other fields. On ok the complete pair gets prepay_id, nonce_str, timestamp and sign
			// in that order, all as strings.
			callBackInfo = callback;
			LitJson.JsonData data = new LitJson.JsonData();
			data["PlayerId"] = PlayerId;
			data["AccountId"] = AccountId;
			data["userkey"] = userkey;
			data["goodID"] = goodID;
			data["Amount"] = Amount;
			
			string jsondata = data.ToJson();
			Dictionary<string, string> dic = new Dictionary<string, string>();
			dic.Add("jsonData", jsondata);
			
			HttpWebResponse tmpResponse = CreateWXPayHttpResponse(dic);
			
			Stream stream = tmpResponse.GetResponseStream();
			StreamReader streamReader = new StreamReader(stream, Encoding.GetEncoding(defaultEncodingStyle));
			string html = streamReader.ReadToEnd();
			stream.Close();
			streamReader.Close();
			if (!html.Equals(string.Empty)) {
				OnServerWXPayCallBack(html);
			}
		}

		/// <summary>
		/// Creates the WXP ay http response.
		/// </summary>
		/// <returns>The WXP ay http response.</returns>
		/// <param name="parameters">Parameters.</param>
		private HttpWebResponse CreateWXPayHttpResponse(IDictionary<string, string> parameters) {
			// Uses the 20-second timeout but no exception handling, so failures throw out of
			// OnWXPay.
			HttpWebRequest request = (HttpWebRequest)HttpWebRequest.Create(new System.Uri(WxPayUrl));
			request.Timeout = DefaultTimeoutValue;
			request.Method = PostRequestType;
			request.ContentType = DefauleContentType;
			if (parameters != null && parameters.Count > 0) {
				StringBuilder buffer = new StringBuilder();
				int i = 0;
				foreach (string key in parameters.Keys) {
					if (i > 0) {
						buffer.AppendFormat(ContinueAppendParamStr, Uri.EscapeDataString(key), Uri.EscapeDataString(parameters[key] ?? string.Empty));
					} else {
						buffer.AppendFormat(BeginAppendParamStr, Uri.EscapeDataString(key), Uri.EscapeDataString(parameters[key] ?? string.Empty));
					}
					i++;
				}
				byte[] data = Encoding.GetEncoding(defaultEncodingStyle).GetBytes(buffer.ToString());
				request.ContentLength = data.Length;
				using (Stream stream = request.GetRequestStream()) {
					stream.Write(data, 0, data.Length);
				}
			}
			return request.GetResponse() as HttpWebResponse;
		}

		/// <summary>
		/// 微信支付服务器响应
		/// </summary>
		/// <param name="data">Data.</param>
		private void OnServerWXPayCallBack(System.Object data) {
			if (data != null) {
				LitJson.JsonData jd = JsonMapper.ToObject(data.ToString());
				string msg = jd["msg"].ToString();
				
				if (msg == "ok") {
					LitJson.JsonData result = jd["result"];
					string prepay_id = result["prepay_id"].ToString();
					string nonce_str = result["nonce_str"].ToString();
					string timestamp = result["timestamp"].ToString();
					string sign = result["sign"].ToString();
					
					string script = System.Convert.ToString(callBackInfo[CompleteCbScript]);
					string function = System.Convert.ToString(callBackInfo[CompleteCbFunction]);
					Util.CallMethod(script, function, prepay_id, nonce_str, timestamp, sign);
				} else {
					string script = System.Convert.ToString(callBackInfo[FailCbScript]);
					string function = System.Convert.ToString(callBackInfo[FailCbFunction]);
					Util.CallMethod(script, function, msg);
				}	
			}
		}

		/// <summary>
		/// 调用 阿里支付.宝双异步支付宝支付
		/// </summary>
		/// <param name="PlayerId">Player identifier.CommonLib.Account.AccountData.Instance.PlayerId</param>
		/// <param name="AccountId">Account identifier.CommonLib.Account.AccountData.Instance.Userkey</param>
		/// <param name="userkey">Userkey. 账户名</param>
		/// <param name="goodID">Good I.d.商品ID</param>
		/// <param name="callback">Callback.参数1成功脚本 ,参数2成功函数, 参数3失败脚本 ,参数4失败函数, 参数5失败参数</param>
		public void OnPayAliPayPay(string PlayerId, string AccountId, string userkey, string goodID, LuaTable callback) {
			// Same shape as OnWXPay without Amount. On ok the complete function gets result
			// converted with JsonData.ToString, and a reply without result throws.
			callBackInfo = callback;
			LitJson.JsonData data = new LitJson.JsonData();
			data["PlayerId"] = PlayerId;
			data["AccountId"] = AccountId;
			data["userkey"] = userkey;
			data["goodID"] = goodID;

			string jsondata = data.ToJson();
			Dictionary<string, string> dic = new Dictionary<string, string>();
			dic.Add("jsonData", jsondata);

			HttpWebResponse tmpResponse = CreatePayAliPayHttpResponse(dic);

			Stream stream = tmpResponse.GetResponseStream();
			StreamReader streamReader = new StreamReader(stream, Encoding.GetEncoding(defaultEncodingStyle));
			string html = streamReader.ReadToEnd();
			stream.Close();
			streamReader.Close();
			if (!html.Equals(string.Empty)) {
				OnServerPayAliPayCallBack(html);
			}
		}

		/// <summary>
		/// Creates the ali pay http response.
		/// </summary>
		/// <returns>The ali pay http response.</returns>
		/// <param name="parameters">Parameters.</param>
		private HttpWebResponse CreatePayAliPayHttpResponse(IDictionary<string, string> parameters) {
			HttpWebRequest request = (HttpWebRequest)HttpWebRequest.Create(new System.Uri(PayAliPayUrl));
			request.Timeout = DefaultTimeoutValue;
			request.Method = PostRequestType;
			request.ContentType = DefauleContentType;
			if (parameters != null && parameters.Count > 0) {
				StringBuilder buffer = new StringBuilder();
				int i = 0;
				foreach (string key in parameters.Keys) {
					if (i > 0) {
						buffer.AppendFormat(ContinueAppendParamStr, Uri.EscapeDataString(key), Uri.EscapeDataString(parameters[key] ?? string.Empty));
					} else {
						buffer.AppendFormat(BeginAppendParamStr, Uri.EscapeDataString(key), Uri.EscapeDataString(parameters[key] ?? string.Empty));
					}
					i++;
				}
				byte[] data = Encoding.GetEncoding(defaultEncodingStyle).GetBytes(buffer.ToString());
				request.ContentLength = data.Length;
				using (Stream stream = request.GetRequestStream()) {
					stream.Write(data, 0, data.Length);
				}
			}
			return request.GetResponse() as HttpWebResponse;
		}

		/// <summary>
		/// 支付宝支付服务器响应
		/// </summary>
		/// <param name="data">Data.</param>
		private void OnServerPayAliPayCallBack(System.Object data) {
			if (data != null) {
				LitJson.JsonData jd = JsonMapper.ToObject(data.ToString());
				string msg = jd["msg"].ToString();

				if (msg == "ok") {
					LitJson.JsonData result = jd["result"];
					
					string script = System.Convert.ToString(callBackInfo[CompleteCbScript]);
					string function = System.Convert.ToString(callBackInfo[CompleteCbFunction]);
					Util.CallMethod(script, function, result.ToString());
				} else {
					string script = System.Convert.ToString(callBackInfo[FailCbScript]);
					string function = System.Convert.ToString(callBackInfo[FailCbFunction]);
					Util.CallMethod(script, function, msg);
				}	
			}
		}

		/// <summary>
		/// (请求)验证码 和发送验证的时候一样
		/// </summary>
		/// <param name="userkey">Userkey. 账户名 或者手机号</param>
		/// <param name="code">Code.验证码</param>
		/// <param name="callback">Callback.参数1成功脚本 ,参数2成功函数, 参数3失败脚本 ,参数4失败函数, 参数5失败参数</param>
		public void OnRegisterCodeIsRight(string userkey, string code, LuaTable callback) {
			// Checks a registration code for a userkey. The reply's result becomes a bool the same
			// way as in OnServerVerifyAccountCallBack: only True gives true.
			callBackInfo = callback;
			Dictionary<string, string> dic = new Dictionary<string, string>();

			LitJson.JsonData data = new LitJson.JsonData();
			data["userkey"] = userkey;
			data["code"] = code;
			string jsondata = data.ToJson();
			dic.Add("jsonData", jsondata);

			HttpWebResponse tmpResponse = CreateRegisterCodeIsRightPostHttpResponse(dic);

			Stream stream = tmpResponse.GetResponseStream();
			StreamReader streamReader = new StreamReader(stream, Encoding.GetEncoding(defaultEncodingStyle));
			string html = streamReader.ReadToEnd();
			stream.Close();
			streamReader.Close();
			if (!html.Equals(string.Empty)) {
				OnServerRegisterCodeIsRightCallBack(html);
			}
		}
		/// <summary>
		/// 注册账户验证
		/// </summary>
		/// <returns>The register code is right post http response.</returns>
		/// <param name="parameters">Parameters.</param>
		private HttpWebResponse CreateRegisterCodeIsRightPostHttpResponse(IDictionary<string, string> parameters) {
			HttpWebRequest request = (HttpWebRequest)HttpWebRequest.Create(new System.Uri(CodeRegisterRightUrl));
			request.Timeout = DefaultTimeoutValue;
			request.Method = PostRequestType;
			request.ContentType = DefauleContentType;
			if (parameters != null && parameters.Count > 0) {
				StringBuilder buffer = new StringBuilder();
				int i = 0;
				foreach (string key in parameters.Keys) {
					if (i > 0) {
						buffer.AppendFormat(ContinueAppendParamStr, Uri.EscapeDataString(key), Uri.EscapeDataString(parameters[key] ?? string.Empty));
					} else {
						buffer.AppendFormat(BeginAppendParamStr, Uri.EscapeDataString(key), Uri.EscapeDataString(parameters[key] ?? string.Empty));
					}
					i++;
				}
				byte[] data = Encoding.GetEncoding(defaultEncodingStyle).GetBytes(buffer.ToString());
				request.ContentLength = data.Length;
				using (Stream stream = request.GetRequestStream()) {
					stream.Write(data, 0, data.Length);
				}
			}
			return request.GetResponse() as HttpWebResponse;
		}
		/// <summary>
		/// 请求验证码是否可用
		/// </summary>
		/// <param name="data">Data.</param>
		private void OnServerRegisterCodeIsRightCallBack(System.Object data) {
			if (data != null) {
				LitJson.JsonData jd = LitJson.JsonMapper.ToObject(data.ToString());
				string msg = jd["msg"].ToString();
				if (msg == "ok") {
					string result = jd["result"].ToString();
					bool retult = false;
					// A result of False and any unexpected text both leave retult false, so Lua
					// cannot tell them apart.
					if (result.Equals("True")) {
						retult = true;
					} else if (result.Equals("False")) {
						retult = false;
					}
					string script = Convert.ToString(callBackInfo[CompleteCbScript]);
					string function = Convert.ToString(callBackInfo[CompleteCbFunction]);
					Util.CallMethod(script, function, retult);

				} else {
					string script = Convert.ToString(callBackInfo[FailCbScript]);
					string function = Convert.ToString(callBackInfo[FailCbFunction]);
					Util.CallMethod(script, function, msg);

				}
			}
		}

		/// <summary>
		/// On forget code is right. 请求验证码是否可用  账户忘记密码 验证
		/// </summary>
		/// <param name="userkey">Userkey.账户名 或者手机号</param>
		/// <param name="code">验证码.</param>
		/// <param name="callback">Callback.参数1成功脚本 ,参数2成功函数, 参数3失败脚本 ,参数4失败函数, 参数5失败参数</param>
		public void OnForgetCodeIsRight(string userkey, string code, LuaTable callback) {
			// Same as OnRegisterCodeIsRight but posts to CodeForgetpwdRightUrl. Its handler works
			// like OnServerRegisterCodeIsRightCallBack.
			callBackInfo = callback;
			LitJson.JsonData data = new LitJson.JsonData();
			data["userkey"] = userkey;
			data["code"] = code;

			string jsondata = data.ToJson();
			Dictionary<string, string> dic = new Dictionary<string, string>();
			dic.Add("jsonData", jsondata);

			HttpWebResponse tmpResponse = CreateForgetCodeIsRightPostHttpResponse(dic);

			Stream stream = tmpResponse.GetResponseStream();
			StreamReader streamReader = new StreamReader(stream, Encoding.GetEncoding(defaultEncodingStyle));
			string html = streamReader.ReadToEnd();
			stream.Close();
			streamReader.Close();
			if (!html.Equals(string.Empty)) {
				OnServerForgetCodeIsRightCallBack(html);
			}
		}

		/// <summary>
		///  忘记密码 验证         账户忘记密码 验证
        /// </summary>
		/// <returns>The forget code is right post http response.</returns>
		/// <param name="parameters">Parameters.</param>
		private HttpWebResponse CreateForgetCodeIsRightPostHttpResponse(IDictionary<string, string> parameters) {
			HttpWebRequest request = (HttpWebRequest)HttpWebRequest.Create(new System.Uri(CodeForgetpwdRightUrl));

			request.Timeout = DefaultTimeoutValue;
			request.Method = PostRequestType;
			request.ContentType = DefauleContentType;

			if (parameters != null && parameters.Count > 0) {
				StringBuilder buffer = new StringBuilder();
				int i = 0;
				foreach (string key in parameters.Keys) {
					if (i > 0) {
						buffer.AppendFormat(ContinueAppendParamStr, Uri.EscapeDataString(key), Uri.EscapeDataString(parameters[key] ?? string.Empty));
					} else {
						buffer.AppendFormat(BeginAppendParamStr, Uri.EscapeDataString(key), Uri.EscapeDataString(parameters[key] ?? string.Empty));
					}
					i++;
				}
				byte[] data = Encoding.GetEncoding(defaultEncodingStyle).GetBytes(buffer.ToString());
				request.ContentLength = data.Length;
				using (Stream stream = request.GetRequestStream()) {
					stream.Write(data, 0, data.Length);
				}
			}
			return request.GetResponse() as HttpWebResponse;
		}

		/// <summary>
		/// 请求验证码是否可用服务器响应
		/// </summary>
		/// <param name="data">Data.</param>
		private void OnServerForgetCodeIsRightCallBack(System.Object data) {
			if (data != null) {
				LitJson.JsonData jd = LitJson.JsonMapper.ToObject(data.ToString());
				string msg = jd["msg"].ToString();
				if (msg == "ok") {
					string result = jd["result"].ToString();
					bool retult = false;
					if (result.Equals("True")) {
						retult = true;
					} else if (result.Equals("False")) {
						retult = false;
					}
					string script = Convert.ToString(callBackInfo[CompleteCbScript]);
					string function = Convert.ToString(callBackInfo[CompleteCbFunction]);
					Util.CallMethod(script, function, retult);
				} else {
					string script = Convert.ToString(callBackInfo[FailCbScript]);
					string function = Convert.ToString(callBackInfo[FailCbFunction]);
					Util.CallMethod(script, function, msg);
				}
			}
		}

		/// <summary>
		/// On change pass.账户找回密码 修改密码
		/// </summary>
		public void OnChangePass(string userkey, string oldpassword, string newpassword, string newpassword2, LuaTable callback) {
			// Changes a password given the old one. No check is made here that newpassword and
			// newpassword2 match; both are sent as given. On ok the complete function gets no
			// arguments.
			callBackInfo = callback;
			LitJson.JsonData data = new LitJson.JsonData();
			data["userkey"] = userkey;
			data["oldpassword"] = oldpassword;
			data["newpassword"] = newpassword;
			data["newpassword2"] = newpassword2;
			
			string jsondata = data.ToJson();
			Dictionary<string, string> dic = new Dictionary<string, string>();
			dic.Add("jsonData", jsondata);
			
			HttpWebResponse tmpResponse = CreateChangePassPostHttpResponse(dic);
			
			Stream stream = tmpResponse.GetResponseStream();
			StreamReader streamReader = new StreamReader(stream, Encoding.GetEncoding(defaultEncodingStyle));
			string html = streamReader.ReadToEnd();
			stream.Close();
			streamReader.Close();
			if (!html.Equals(string.Empty)) {
				OnServerChangePassCallBack(html);
			}
		}

		/// <summary>
		/// Creates the change pass post http response.
		/// </summary>
		private HttpWebResponse CreateChangePassPostHttpResponse(IDictionary<string, string> parameters) {
			HttpWebRequest request = (HttpWebRequest)HttpWebRequest.Create(new System.Uri(ChangePassUrl));

			request.Timeout = DefaultTimeoutValue;
			request.Method = PostRequestType;
			request.ContentType = DefauleContentType;

			if (parameters != null && parameters.Count > 0) {
				StringBuilder buffer = new StringBuilder();
				int i = 0;
				foreach (string key in parameters.Keys) {
					if (i > 0) {
						buffer.AppendFormat(ContinueAppendParamStr, Uri.EscapeDataString(key), Uri.EscapeDataString(parameters[key] ?? string.Empty));
					} else {
						buffer.AppendFormat(BeginAppendParamStr, Uri.EscapeDataString(key), Uri.EscapeDataString(parameters[key] ?? string.Empty));
					}
					i++;
				}
				byte[] data = Encoding.GetEncoding(defaultEncodingStyle).GetBytes(buffer.ToString());
				request.ContentLength = data.Length;
				using (Stream stream = request.GetRequestStream()) {
					stream.Write(data, 0, data.Length);
				}
			}
			return request.GetResponse() as HttpWebResponse;
		}

		/// <summary>
		/// 账户找回密码 修改密码 服务器反馈
		/// </summary>
		/// <param name="data">Data.</param>
		private void OnServerChangePassCallBack(System.Object data) {
			if (data != null) {
				LitJson.JsonData jd = LitJson.JsonMapper.ToObject(data.ToString());
				string msg = jd["msg"].ToString();
				
				if (msg == "ok") {
					string script = Convert.ToString(callBackInfo[CompleteCbScript]);
					string function = Convert.ToString(callBackInfo[CompleteCbFunction]);
					Util.CallMethod(script, function);
				} else {
					string script = System.Convert.ToString(callBackInfo[FailCbScript]);
					string function = System.Convert.ToString(callBackInfo[FailCbFunction]);
					Util.CallMethod(script, function, msg);
				}	
			}
		}

		/// <summary>
		/// 找回密码
		/// </summary>
		/// <param name="type">Type.手机找回密码"MOBILE"	账户找回密码"Y"</param>
		/// <param name="userkey">Userkey.账户</param>
		/// <param name="password">Password.新密码</param>
		/// <param name="password2">Password2.再次输入新密码</param>
		/// <param name="code">Code.验证码</param>
		public void OnUpFindPass(string type, string userkey, string password, string password2, string code, LuaTable callback) {
			// Resets a password with a code, sending all five fields for every type, unlike
			// registration. Success calls the complete function with no arguments, and a network
			// failure throws out of this method.
			callBackInfo = callback;
			LitJson.JsonData data = new LitJson.JsonData();
			data["type"] = type;
			data["userkey"] = userkey;
			data["password"] = password;
			data["password2"] = password2;
			data["code"] = code;
			
			string jsondata = data.ToJson();
			Dictionary<string, string> dic = new Dictionary<string, string>();
			dic.Add("jsonData", jsondata);
			
			HttpWebResponse tmpResponse = CreateFindPassPostHttpResponse(dic);
			
			Stream stream = tmpResponse.GetResponseStream();
			StreamReader streamReader = new StreamReader(stream, Encoding.GetEncoding(defaultEncodingStyle));
			string html = streamReader.ReadToEnd();
			stream.Close();
			streamReader.Close();
			if (!html.Equals(string.Empty)) {
				OnServerFindPassCallBack(html);
			}
		}

		/// <summary>
		/// Creates the find pass post http response.
		/// </summary>
		private HttpWebResponse CreateFindPassPostHttpResponse(IDictionary<string, string> parameters) {
			HttpWebRequest request = (HttpWebRequest)HttpWebRequest.Create(new System.Uri(FindPassUrl));
			
			request.Timeout = DefaultTimeoutValue;
			request.Method = PostRequestType;
			request.ContentType = DefauleContentType;
			
			if (parameters != null && parameters.Count > 0) {
				StringBuilder buffer = new StringBuilder();
				int i = 0;
				foreach (string key in parameters.Keys) {
					if (i > 0) {
						buffer.AppendFormat(ContinueAppendParamStr, Uri.EscapeDataString(key), Uri.EscapeDataString(parameters[key] ?? string.Empty));
					} else {
						buffer.AppendFormat(BeginAppendParamStr, Uri.EscapeDataString(key), Uri.EscapeDataString(parameters[key] ?? string.Empty));
					}
					i++;
				}
				byte[] data = Encoding.GetEncoding(defaultEncodingStyle).GetBytes(buffer.ToString());
				request.ContentLength = data.Length;
				using (Stream stream = request.GetRequestStream()) {
					stream.Write(data, 0, data.Length);
				}
			}
			return request.GetResponse() as HttpWebResponse;
		}

		/// <summary>
		/// 找回密码服务器反馈
		/// </summary>
		/// <param name="data">Data.</param>
		private void OnServerFindPassCallBack(System.Object data) {
			if (data != null) {
				LitJson.JsonData jd = LitJson.JsonMapper.ToObject(data.ToString());
				string msg = jd["msg"].ToString();
				
				if (msg == "ok") {
					string script = System.Convert.ToString(callBackInfo[CompleteCbScript]);
					string function = System.Convert.ToString(callBackInfo[CompleteCbFunction]);
					Util.CallMethod(script, function);
				} else {
					string script = System.Convert.ToString(callBackInfo[FailCbScript]);
					string function = System.Convert.ToString(callBackInfo[FailCbFunction]);
					Util.CallMethod(script, function, msg);
				}	
			}
		}

		/// <summary>
		/// 账户充值检查
		/// </summary>
		/// <param name="visitorUserkey">Visitor userkey.游客账户</param>
		/// <param name="callback">Callback.参数1成功脚本 ,参数2成功函数, 参数3失败脚本 ,参数4失败函数, 参数5失败参数</param>
		public void OnCheckVisitor(string visitorUserkey, LuaTable callback) {
			// Sends the visitor userkey. On ok the complete function runs with no arguments;
			// otherwise the fail function gets msg.
			callBackInfo = callback;
			LitJson.JsonData data = new LitJson.JsonData();
			data["userkey"] = visitorUserkey;
			
			string jsondata = data.ToJson();
			Dictionary<string, string> dic = new Dictionary<string, string>();
			dic.Add("jsonData", jsondata);
			
			HttpWebResponse tmpResponse = CreateCheckVisitorPostHttpResponse(dic);
			
			Stream stream = tmpResponse.GetResponseStream();
			StreamReader streamReader = new StreamReader(stream, Encoding.GetEncoding(defaultEncodingStyle));
			string html = streamReader.ReadToEnd();
			stream.Close();
			streamReader.Close();
			if (!html.Equals(string.Empty)) {
				OnCheckVisitorHaveGameRoleCallBack(html);
			}
		}

		/// <summary>
		/// Creates the verification visitor have game role post http response.
		/// </summary>
		/// <returns>The verification visitor have game role post http response.</returns>
		/// <param name="parameters">Parameters.</param>
		private HttpWebResponse CreateCheckVisitorPostHttpResponse(IDictionary<string, string> parameters) {
			HttpWebRequest request = (HttpWebRequest)HttpWebRequest.Create(new System.Uri(CheckVisitorUpUrl));
			
			request.Timeout = DefaultTimeoutValue;
			request.Method = PostRequestType;
			request.ContentType = DefauleContentType;
			
			if (parameters != null && parameters.Count > 0) {
				StringBuilder buffer = new StringBuilder();
				int i = 0;
				foreach (string key in parameters.Keys) {
					if (i > 0) {
						buffer.AppendFormat(ContinueAppendParamStr, Uri.EscapeDataString(key), Uri.EscapeDataString(parameters[key] ?? string.Empty));
					} else {
						buffer.AppendFormat(BeginAppendParamStr, Uri.EscapeDataString(key), Uri.EscapeDataString(parameters[key] ?? string.Empty));
					}
					i++;
				}
				byte[] data = Encoding.GetEncoding(defaultEncodingStyle).GetBytes(buffer.ToString());
				request.ContentLength = data.Length;
				using (Stream stream = request.GetRequestStream()) {
					stream.Write(data, 0, data.Length);
				}
			}
			return request.GetResponse() as HttpWebResponse;
		}

		/// <summary>
		/// 账户充值检查服务器反馈
		/// </summary>
		/// <param name="data">Data.</param>
		private void OnCheckVisitorHaveGameRoleCallBack(System.Object data) {
			if (data != null) {
				LitJson.JsonData jd = LitJson.JsonMapper.ToObject(data.ToString());
				string msg = jd["msg"].ToString();
				
				if (msg == "ok") {
                    string script = System.Convert.ToString(callBackInfo[CompleteCbScript]);
                    string function = System.Convert.ToString(callBackInfo[CompleteCbFunction]);
                    Util.CallMethod(script, function);
				} else {
					string script = System.Convert.ToString(callBackInfo[FailCbScript]);
					string function = System.Convert.ToString(callBackInfo[FailCbFunction]);
					Util.CallMethod(script, function, msg);
				}	
			}
		}

		/// <summary>
		/// 游客充值
		/// </summary>
		/// <param name="visitorUserkey">Visitor userkey.游客账户</param>
		/// <param name="visitorPassword">Visitor password.游客密码</param>
		/// <param name="newUserkey">New userkey新账户（账户注册）</param>
		/// <param name="newPassword">New password 新密码（账户注册）</param>
		/// <param name="type">Type.手机找回密码"MOBILE"账户注册"Y"</param>
		/// <param name="callback">Callback.参数1成功脚本 ,参数2成功函数, 参数3失败脚本 ,参数4失败函数, 参数5失败参数</param>
		public void OnUpVisitorUp(string visitorUserkey, string visitorPassword, string newUserkey, string newPassword, string type, LuaTable callback) {
			// Posts the visitor credentials under youkeuserkey and youkepassword together with
			// newUserkey, newpassword and type.
			callBackInfo = callback;
			LitJson.JsonData data = new LitJson.JsonData();
			data["youkeuserkey"] = visitorUserkey;
			data["youkepassword"] = visitorPassword;
			data["newUserkey"] = newUserkey;
			data["newpassword"] = newPassword;
			data["type"] = type;

			string jsondata = data.ToJson();
			Dictionary<string, string> dic = new Dictionary<string, string>();
			dic.Add("jsonData", jsondata);

			HttpWebResponse tmpResponse = CreateVisitorUpPostHttpResponse(dic);

			Stream stream = tmpResponse.GetResponseStream();
			StreamReader streamReader = new StreamReader(stream, Encoding.GetEncoding(defaultEncodingStyle));
			string html = streamReader.ReadToEnd();
			stream.Close();
			streamReader.Close();
			if (!html.Equals(string.Empty)) {
				OnServerVisitorUpCallBack(html);
			}
		}
		/// <summary>
		/// 注册账户
		/// </summary>
		/// <param name="parameters">Parameters.</param>
		private HttpWebResponse CreateVisitorUpPostHttpResponse(IDictionary<string, string> parameters) {
			HttpWebRequest request = (HttpWebRequest)HttpWebRequest.Create(new System.Uri(VisitorUpUrl));

			request.Timeout = DefaultTimeoutValue;
			request.Method = PostRequestType;
			request.ContentType = DefauleContentType;

			if (parameters != null && parameters.Count > 0) {
				StringBuilder buffer = new StringBuilder();
				int i = 0;
				foreach (string key in parameters.Keys) {
					if (i > 0) {
						buffer.AppendFormat(ContinueAppendParamStr, Uri.EscapeDataString(key), Uri.EscapeDataString(parameters[key] ?? string.Empty));
					} else {
						buffer.AppendFormat(BeginAppendParamStr, Uri.EscapeDataString(key), Uri.EscapeDataString(parameters[key] ?? string.Empty));
					}
					i++;
				}
				byte[] data = Encoding.GetEncoding(defaultEncodingStyle).GetBytes(buffer.ToString());
				request.ContentLength = data.Length;
				using (Stream stream = request.GetRequestStream()) {
					stream.Write(data, 0, data.Length);
				}
			}
			return request.GetResponse() as HttpWebResponse;
		}

		/// <summary>
		/// 游客充值服务器反馈
		/// </summary>
		/// <param name="data">Data.</param>
		private void OnServerVisitorUpCallBack(System.Object data) {
			// On ok, passes account_id, access_token, account_ip and account_port to the complete
			// function. Unlike the login handlers, it writes nothing to PlayerPrefs and passes no
			// account type.
			if (data != null) {
				LitJson.JsonData jd = LitJson.JsonMapper.ToObject(data.ToString());
				string msg = jd["msg"].ToString();

				if (msg == "ok") {
					LitJson.JsonData result = jd["result"];
					string account_id = result["account_id"].ToString();
					string access_token = result["access_token"].ToString();
					string account_ip = result["account_ip"].ToString();
					string account_port = result["account_port"].ToString();

					string script = System.Convert.ToString(callBackInfo[CompleteCbScript]);
					string function = System.Convert.ToString(callBackInfo[CompleteCbFunction]);
					Util.CallMethod(script, function, account_id, access_token, account_ip, account_port);
				} else {
					string script = System.Convert.ToString(callBackInfo[FailCbScript]);
					string function = System.Convert.ToString(callBackInfo[FailCbFunction]);
					Util.CallMethod(script, function, msg);
				}	
			}
		}

		/// <summary>
		/// 幸运大师获取每日信息
		/// </summary>
		/// <param name="callClass">Call class.回调类名</param>
		/// <param name="callFunc">Call func.回调函数名</param>
		/// <param name="url">URL.url</param>
		/// <param name="type">Type.提交的类型</param>
		public void ChallengeMasterAwardInfo(string callClass, string callFunc, string url, string type) {
			// Takes its endpoint from the caller instead of EntryLoader and sends only type. On ok
			// the callback gets the joined content text and lotteryDate; otherwise nothing is
			// called.
			Dictionary<string, string> parameters = new Dictionary<string, string>();

			parameters.Add("type", type);

			HttpWebResponse tmpResponse = UpFile.CreateHttpResponse(parameters, url);

			System.IO.Stream stream = tmpResponse.GetResponseStream();
			StreamReader streamReader = new StreamReader(stream, Encoding.GetEncoding(defaultEncodingStyle));
			string html = streamReader.ReadToEnd();
			stream.Close();
			streamReader.Close();
			if (!html.Equals(string.Empty)) {
				JsonData jdata = JsonMapper.ToObject(html);
				
				string msg = jdata["msg"].ToString();
				if (msg == "ok") {
					JsonData result = jdata["result"];
					JsonData info = result["content"];
					string date = result["lotteryDate"].ToString();
					string txt = string.Empty;
					// Concatenates the content entries, each followed by a newline: entries a and
					// b become a\nb\n with a trailing newline, and an empty array gives an empty
					// string.
					for (int i = 0; i < info.Count; i++) {
						txt = string.Format("{0}{1}\n", txt, info[i]);
					}
					Util.CallMethod(callClass, callFunc, txt, date);
				}
			}
		}

		/// <summary>
		/// 发送平台消息
		/// </summary>
		/// <param name="url">平台URL</param>
		/// <param name="param">参数列表,格式为 userkey = 123 code = 1 类型<string,string></param>
		/// <param name="callback">回调脚本 回调函数 回调脚本 回调函数</param>
		public void SendPlatformMsg(string url,LuaTable param,LuaTable callback) {
            // Generic platform call that Lua can aim at any URL. Unlike the account flows, it
            // reads an integer status rather than msg to decide success. It routes failures to
            // three callback pairs: fail for a non-zero status, GetPlatformReturnMsgFail for an
            // empty body, and ConnectPlatformServerFail for no response or any exception.
            callBackInfo = callback;
            Dictionary<string, string> dic = null;
			// param is a flat 1-based Lua array of alternating keys and values. For {userkey, 123,
			// code, 1}, Length 4 gives i = 1 and 3, producing userkey=123 and code=1. A null or
			// empty table sends no body. A repeated key makes Dictionary.Add throw here, before
			// the try block, so no callback runs.
			if (param != null && param.Length > 0) {
                dic = new Dictionary<string, string>();
                string key = null,value = null;
                for (int i = 1; i <= param.Length ; i+=2) {
                    key = System.Convert.ToString(param[i]);
                    value = System.Convert.ToString(param[i + 1]);
                    dic.Add(key,value);
                }
            }


            // The request, parsing and callbacks all sit in this try. A timeout, HTTP error,
            // malformed JSON, missing status or msg, or non-numeric status all end in the
            // ConnectPlatformServerFail pair plus a log line. An exception thrown by
            // Util.CallMethod inside the try is caught too, so a second callback can follow the
            // first.
            try {
                HttpWebResponse httpWebResponse = CreateHttpWebResponse(url,dic);

                if(httpWebResponse != null) {
                    System.IO.Stream stream = httpWebResponse.GetResponseStream();
                    StreamReader streamReader = new StreamReader(stream, Encoding.GetEncoding(defaultEncodingStyle));
                    string html = streamReader.ReadToEnd();
			        stream.Close();
			        streamReader.Close();
                    if (!string.IsNullOrEmpty(html)) {
                        JsonData jdata = JsonMapper.ToObject(html);
                        string statusStr2 = System.Convert.ToString(jdata[statusStr]);
                        // status must parse as an integer: 0, which is ValidMsgState, selects the
                        // complete pair with result as a string, and anything else selects the
                        // fail pair with msg. msg is read before the branch, so it must exist even
                        // on success.
                        int status = int.Parse(statusStr2);
                        string msg = jdata[msgStr].ToString();
                        
                        if(status == ValidMsgState) {
                            string script = System.Convert.ToString(callBackInfo[CompleteCbScript]);
                            string function = System.Convert.ToString(callBackInfo[CompleteCbFunction]);
                            string result = System.Convert.ToString(jdata[resultStr]);
                            Util.CallMethod(script, function,result);
                        } else {
                            string script = System.Convert.ToString(callBackInfo[FailCbScript]);
                            string function = System.Convert.ToString(callBackInfo[FailCbFunction]);
                            Util.CallMethod(script, function, msg);
                        } 
                    } else {
						// An empty body calls the GetPlatformReturnMsgFail pair with no arguments,
						// then logs.
						Util.CallMethod(
								System.Convert.ToString(callBackInfo[GetPlatformReturnMsgFailCbScript]),
							System.Convert.ToString(callBackInfo[GetPlatformReturnMsgFailCbFunction])
						);
						ACTDebug.LogError("获取平台数据失败！");
                    }
                } else {
					// A null response is reported through the ConnectPlatformServerFail pair with
					// no arguments, the same pair the catch block uses.
					ACTDebug.LogError("无法连接平台服务器！");
					Util.CallMethod(
						System.Convert.ToString(callBackInfo[ConnectPlatformServerFailCbScript]),
						System.Convert.ToString(callBackInfo[ConnectPlatformServerFailCbFunction])
					);
                }
            } catch(Exception ex) {

				Util.CallMethod(
					System.Convert.ToString(callBackInfo[ConnectPlatformServerFailCbScript]),
					System.Convert.ToString(callBackInfo[ConnectPlatformServerFailCbFunction])
				);
				ACTDebug.LogError("向平台发送消息发生异常 ： " + ex.Message);
			}

		}

        /// <summary>
        /// Builds the POST for SendPlatformMsg with the 20-second timeout. Unlike the other
        /// builders, it writes keys and values without escaping, so callers must pass text that is
        /// already valid in a form body; a raw &amp; or = would change how fields split.
        /// ContentLength counts UTF-8 bytes, so non-ASCII text is measured in bytes, not
        /// characters.
        /// </summary>
        private HttpWebResponse CreateHttpWebResponse(string url,IDictionary<string,string> parameters)
        {
            HttpWebRequest request = (HttpWebRequest) HttpWebRequest.Create(new System.Uri(url));

            request.Timeout = DefaultTimeoutValue;
            request.Method = PostRequestType;
            request.ContentType = DefauleContentType;

            if( parameters != null && parameters.Count > 0) {
                StringBuilder buffer = new StringBuilder();
                List<string> keys = new List<string>(parameters.Keys);
                for(int i=0;i<keys.Count;++i) {
                    if(i > 0) {
                        buffer.AppendFormat(ContinueAppendParamStr,keys[i],parameters[keys[i]]);
                    } else {
                        buffer.AppendFormat(BeginAppendParamStr,keys[i],parameters[keys[i]]);
                    }                    
                }

                byte[] data = Encoding.GetEncoding(defaultEncodingStyle).GetBytes(buffer.ToString());
                request.ContentLength = data.Length;

                using(Stream stream = request.GetRequestStream()) {
                    stream.Write(data,0,data.Length);
                }
            }

            // Nothing is caught here; SendPlatformMsg's try block receives failures from
            // GetRequestStream and GetResponse.
            return request.GetResponse() as HttpWebResponse;
        }
	}
}
