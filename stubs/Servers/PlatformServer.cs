// Stand-in for the game's platform API (sign-in, social, billing and uploads; not its code). It
// answers each URL of main.UrlConfig, named by the last part of its path, in the shape the client
// parses: JSON {"msg": "ok" or the error, "result": ...}. Accounts and comments are kept in memory,
// plain uploads in the server's folder.
// Log-in answers the game server's address and port. Billing answers unpaid, unless a test's own
// call sets paid.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using System.Text.Json.Nodes;
using Microsoft.AspNetCore.WebUtilities;
using Microsoft.Net.Http.Headers;

namespace Servers
{
    /// <summary>
    /// Routes each request by its path. The upload route reads a multipart body; every other route
    /// parses the form and goes through Answer while holding the lock on passwords. Each reply is
    /// written as UTF-8 with a JSON content type. Comments and replies draw ids from one counter,
    /// so no two share an id within a run, and all of this state is lost when the process ends.
    /// </summary>
    public class PlatformServer : HttpServer
    {
        readonly string gameAddress;
        readonly int gamePort;
        readonly Dictionary<string, string> passwords = new Dictionary<string, string>();
        readonly List<JsonObject> comments = new List<JsonObject>();
        readonly Dictionary<string, List<JsonObject>> replies = new Dictionary<string, List<JsonObject>>();
        readonly Dictionary<string, HashSet<string>> likes = new Dictionary<string, HashSet<string>>();
        readonly string uploads;
        int nextId;

        /// <summary>
        /// Whether billing answers a paid order; only a test sets it.
        /// </summary>
        public bool paid;

        /// <summary>
        /// uploads is the folder a plain upload is kept in, as its folder/file name.
        /// </summary>
        public PlatformServer(string prefix, string gameAddress, int gamePort, string uploads)
        {
            this.gameAddress = gameAddress;
            this.gamePort = gamePort;
            this.uploads = uploads;
            Start(prefix);
        }

        protected override void Respond(HttpListenerRequest request, HttpListenerResponse response)
        {
            string route = request.Url.AbsolutePath.Trim('/');
            string reply;
            if (route == "LocalGetUpFileUrl")
                reply = Upload(request);
            else
                lock (passwords)
                    reply = Answer(route, Parse(new StreamReader(request.InputStream, Encoding.UTF8).ReadToEnd()));
            byte[] bytes = Encoding.UTF8.GetBytes(reply);
            response.ContentType = "application/json; charset=utf-8";
            response.ContentLength64 = bytes.Length;
            response.OutputStream.Write(bytes, 0, bytes.Length);
        }

        /// <summary>
        /// A plain upload: a multipart form of the folder ("path") and the file, which is kept.
        /// </summary>
        string Upload(HttpListenerRequest request)
        {
            MultipartReader reader = new MultipartReader(HeaderUtilities.RemoveQuotes(MediaTypeHeaderValue.Parse(request.ContentType).Boundary).Value, request.InputStream);
            string folder = string.Empty;
            MultipartSection section;
            while ((section = reader.ReadNextSectionAsync().Result) != null)
            {
                ContentDispositionHeaderValue disposition = ContentDispositionHeaderValue.Parse(section.ContentDisposition);
                if (HeaderUtilities.RemoveQuotes(disposition.Name) == "path")
                    folder = new StreamReader(section.Body).ReadToEnd();
                if (!disposition.FileName.HasValue)
                    continue;
                string file = Path.Combine(uploads, folder, HeaderUtilities.RemoveQuotes(disposition.FileName).Value);
                Directory.CreateDirectory(Path.GetDirectoryName(file));
                using (FileStream stored = File.Create(file))
                    section.Body.CopyTo(stored);
                return Ok("");
            }
            return Error("no file");
        }

        /// <summary>
        /// The form the client posts, URL-encoded: jsonData=JSON, or plain key=value pairs.
        /// </summary>
        static JsonObject Parse(string body)
        {
            if (body.StartsWith("jsonData="))
                return JsonNode.Parse(WebUtility.UrlDecode(body.Substring("jsonData=".Length))).AsObject();
            JsonObject form = new JsonObject();
            foreach (string pair in body.Split('&').Where(p => p.Length > 0))
            {
                int equals = pair.IndexOf('=');
                form[WebUtility.UrlDecode(equals < 0 ? pair : pair.Substring(0, equals))] = equals < 0 ? "" : WebUtility.UrlDecode(pair.Substring(equals + 1));
            }
            return form;
        }

        static string Ok(JsonNode result)
        {
            return new JsonObject { ["msg"] = "ok", ["result"] = result, ["status"] = 0 }.ToJsonString();
        }

        static string Error(string msg)
        {
            return new JsonObject { ["msg"] = msg, ["status"] = 1 }.ToJsonString();
        }

        static string Field(JsonObject request, string key)
        {
            JsonNode value = request[key];
            return value == null ? string.Empty : value.ToString();
        }

        string LogIn(string userkey)
        {
            // account_id comes from string.GetHashCode, which .NET randomizes per process, so one
            // userkey can get a different id on each run of the servers; the token is new on every
            // log-in.
            return Ok(new JsonObject
            {
                ["access_token"] = Guid.NewGuid().ToString("N"),
                ["account_id"] = Math.Abs(userkey.GetHashCode() % 1000000).ToString(),
                ["account_ip"] = gameAddress,
                ["account_port"] = gamePort.ToString(),
            });
        }

        static JsonObject Page(List<JsonObject> datas)
        {
            return new JsonObject
            {
                ["datas"] = new JsonArray(datas.Select(d => (JsonNode)d.DeepClone()).ToArray()),
                ["firstResult"] = 0, ["lastResult"] = datas.Count, ["nextPage"] = 1, ["pageNo"] = 1, ["pageSize"] = datas.Count,
                ["pageUrl"] = "", ["totalCount"] = datas.Count, ["totalPage"] = 1, ["upPage"] = 1,
                ["currentDate"] = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"),
            };
        }

        string Answer(string route, JsonObject request)
        {
            string userkey = Field(request, "userkey");
            switch (route)
            {
                case "LocalRegisterVerifiUrl":
                case "LocalFindPasswordUrl":
                    return Ok(new JsonObject { ["status"] = 0 });
                case "LocalCheckVerificationUrl":
                case "LocalVerifyFindPassCodeUrl":
                    // Any non-empty code passes; no code is sent or stored here to check against.
                    return Ok(Field(request, "code").Length > 0);
                case "LocalRigisterWithoutInvitUrl":
                case "LocalRigisterUrl":
                    if (passwords.ContainsKey(userkey))
                        return Error("account exists");
                    passwords[userkey] = Field(request, "password");
                    return Ok(new JsonObject { ["register"] = true });
                case "LocalVerifyAccountUrl":
                    return Ok(passwords.ContainsKey(userkey));
                case "LocalLoginUrl":
                    string password;
                    if (!passwords.TryGetValue(userkey, out password) || password != Field(request, "password"))
                        return Error("wrong account or password");
                    return LogIn(userkey);
                case "LocalVisitorLoginUrl":
                case "LocalWXLogin":
                    return LogIn(userkey);
                case "LocalChangeAccountPasswordUrl":
                    if (!passwords.TryGetValue(userkey, out password) || password != Field(request, "oldpassword"))
                        return Error("wrong password");
                    passwords[userkey] = Field(request, "newpassword");
                    return Ok("");
                case "LocalRetrievePasswordUrl":
                    passwords[userkey] = Field(request, "password");
                    return Ok("");
                case "LocalCheckVisitorUrl":
                    return Ok("");
                case "LocalVisitorBindingUrl":
                    passwords[Field(request, "newUserkey")] = Field(request, "newpassword");
                    return LogIn(Field(request, "newUserkey"));
                case "LocalWXPay":
                    return paid ? Ok(new JsonObject { ["prepay_id"] = Guid.NewGuid().ToString("N"), ["nonce_str"] = "n", ["timestamp"] = DateTimeOffset.Now.ToUnixTimeSeconds().ToString(), ["sign"] = "s" }) : Error("unpaid");
                case "LocalPayAliPayLogin":
                    return paid ? Ok(new JsonObject { ["order"] = Guid.NewGuid().ToString("N") }) : Error("unpaid");
                case "InternetPayUrl":
                    // The result here is the object's JSON text as a string, not a nested object.
                    return paid ? Ok(new JsonObject { ["mweb_url"] = "" }.ToJsonString()) : Error("unpaid");
                case "LocalAddStoryCommentListUrl":
                    JsonObject comment = new JsonObject
                    {
                        ["id"] = (++nextId).ToString(), ["content"] = Field(request, "content"), ["create_date"] = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"),
                        ["current_player_ispraise"] = false, ["isRecommend"] = 0, ["player_id"] = Field(request, "player_id"), ["player_img"] = Field(request, "player_img"),
                        ["player_name"] = Field(request, "player_name"), ["praisecnt"] = 0, ["replycnt"] = 0, ["third_player_name"] = "",
                        ["commentsReplysDtoLst"] = new JsonArray(), ["comment_parent_id"] = Field(request, "comment_parent_id"),
                    };
                    comments.Add(comment);
                    return Ok(comment["id"].ToString());
                case "LocalGetStoryCommentListUrl":
                    return Ok(Page(comments.Where(c => c["comment_parent_id"].ToString() == Field(request, "comment_parent_id")).ToList()));
                case "LocalStoryMyComment":
                    return Ok(Page(comments.Where(c => c["player_id"].ToString() == Field(request, "player_id")).ToList()));
                case "LocalStageCommentsCount":
                    return Ok(comments.Count(c => c["comment_parent_id"].ToString() == Field(request, "comment_parent_id")));
                case "LocalStoryCommentLikeUrl":
                    JsonObject liked = comments.FirstOrDefault(c => c["id"].ToString() == Field(request, "comments_id"));
                    if (liked == null)
                        return Error("no such comment");
                    HashSet<string> likers;
                    if (!likes.TryGetValue(Field(request, "comments_id"), out likers))
                        likes[Field(request, "comments_id")] = likers = new HashSet<string>();
                    // Liking again takes the like back.
                    string liker = Field(request, "player_id");
                    bool praised = !likers.Remove(liker);
                    if (praised)
                        likers.Add(liker);
                    liked["praisecnt"] = likers.Count;
                    return Ok(new JsonObject { ["praise_status"] = praised });
                case "LocalAddStoryCommentReplyUrl":
                    string commentId = Field(request, "comments_id");
                    JsonObject parent = comments.FirstOrDefault(c => c["id"].ToString() == commentId);
                    if (parent == null)
                        return Error("no such comment");
                    if (!replies.ContainsKey(commentId))
                        replies[commentId] = new List<JsonObject>();
                    JsonObject reply = new JsonObject
                    {
                        ["_id"] = (++nextId).ToString(), ["content"] = Field(request, "content"), ["create_date"] = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"),
                        ["player_id"] = Field(request, "player_id"), ["player_img"] = Field(request, "player_img"), ["player_name"] = Field(request, "player_name"), ["comment_parent_type"] = 0,
                    };
                    replies[commentId].Add(reply);
                    JsonObject shown = (JsonObject)reply.DeepClone();
                    shown["id"] = reply["_id"].ToString();
                    parent["commentsReplysDtoLst"].AsArray().Add(shown);
                    parent["replycnt"] = (int)parent["replycnt"] + 1;
                    parent["third_player_name"] = Field(request, "player_name");
                    return Ok(nextId.ToString());
                case "LocalGetStoryCommentReplyListUrl":
                    List<JsonObject> list;
                    return Ok(Page(replies.TryGetValue(Field(request, "comments_id"), out list) ? list : new List<JsonObject>()));
                case "LocalStoryLikeOrDislikeUrl":
                case "StoryPlayerZanOrCaiUrl":
                case "LocalReportStoryUrl":
                case "LocalFeedback":
                    return Ok("");
                case "RequestTokenUrl":
                    // This reply has only the flat sts.* keys, without the msg/status envelope
                    // that Ok and Error add.
                    return new JsonObject
                    {
                        ["sts.code"] = "1", ["sts.msg"] = "ok", ["sts.accessKeyId"] = Guid.NewGuid().ToString("N"), ["sts.accessKeySecret"] = Guid.NewGuid().ToString("N"),
                        ["sts.securityToken"] = Guid.NewGuid().ToString("N"), ["sts.credentialsExpirationNumStr"] = "3600",
                    }.ToJsonString();
                case "RequestUUIDFromPlatformUrl":
                    // A bare 32-hex-digit id, not JSON, although the content type says JSON.
                    return Guid.NewGuid().ToString("N");
                default:
                    return Error("unknown " + route);
            }
        }
    }
}
