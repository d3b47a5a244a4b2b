/*
 * Compile-time string constants naming the framework's managers and services, so every caller that
 * refers to one uses the same spelling. Because they are const, the values are built into each
 * calling assembly, and changing one needs those callers rebuilt.
 */
namespace LuaFramework {
		public class ManagerName {
				/// <summary>
				/// The values differ from the field names in many cases, so search for the string
				/// value when tracing uses.
				/// </summary>
				public const string Lua = "LuaScriptMgr";
				public const string Game = "GameManager";
				public const string Timer = "TimeManager";
				public const string Sound = "SoundManager";
				public const string Panel = "PanelManager";
				public const string Network = "NetworkManager";
				public const string Resource = "ResourceManager";
				public const string Thread = "ThreadManager";
				public const string ObjectPool = "ObjectPoolManager";
				public const string Entry = "EntryLoader";
				public const string Effect = "EffectManager";
				public const string Channel = "ChannelManager";
				public const string UpFile = "UpFile";
				public const string PlatformMsg = "PlatformMsgManager";
				public const string DownLoadFile = "DownLoadFile";
				public const string DownLoadAllStoryFile = "DownLoadAllStoryFile";
				public const string GuideManager = "GuideManager";
				public const string HttpClient = "HttpClient";
				public const string HttpClientApplication = "HttpClientApplication";
				public const string ShareInterface = "ShareInterface";
				public const string WeChatLogin = "WeChatLogin";
		}
}
