/*
 * Bridges the socket client and the Lua "Network" script. Awake hooks GameApplication's connection
 * callbacks, and each callback forwards to a matching Lua function. Incoming packets are queued by
 * the static AddEvent under a lock. Update drains that queue, passing each packet to the facade
 * and then calling the Lua ReceiveMsg function. Outgoing requests either carry raw bytes from Lua
 * or are protobuf messages built from game objects and sent through GameApplication. Each method
 * that sends a packet stamps mSendMsgTime, and Update compares that stamp against a 20 second
 * limit to call the Lua timeout handler set by InitTimeoutDeal.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using LuaInterface;
using Core.Objects;
using AltaZa;
using System.Text;

namespace LuaFramework {
    /// <summary>
    /// 与服务器通讯管理器,由c#实现,通过c#与lua之间的交互完成网络数据通讯
    /// </summary>
    public class NetworkManager : Manager {
        /// <summary>
        /// Name of the Lua script that receives the connection events and the notice for each
        /// inbound message.
        /// </summary>
        private const string LuaNetworkScript = "Network";
        private const string luaReceiveMsgFunc = "ReceiveMsg";

        /// <summary>
        /// Guards each enqueue and dequeue of mEvents, so AddEvent callers and Update never touch
        /// the queue at the same time.
        /// </summary>
        private static readonly object m_lockObject = new object();
        private static Queue<KeyValuePair<int, ByteBuffer>> mEvents =
            new Queue<KeyValuePair<int, ByteBuffer>>();

        /// <summary>
        /// Time.time of the latest outgoing packet. 0 means nothing has been sent since Init, and
        /// -1 means the timeout has already fired. Update checks for a timeout only while this is
        /// above 0.
        /// </summary>
        private float mSendMsgTime = 0;
        /// <summary>
        /// Seconds allowed after the latest send before Update calls the timeout handler. Later
        /// sends restamp the clock, but nothing else clears it.
        /// </summary>
        private float mTimeoutValue = 20f;
        /// <summary>
        /// Script and function called on timeout. Both stay empty until InitTimeoutDeal sets them.
        /// </summary>
        private string mTimeoutDealScript = string.Empty;
        private string mTimeoutDealFunc = string.Empty;

        /// <summary>
        /// Resets the send stamp, initialises GameApplication and hooks its connection callbacks.
        /// The hooks must be in place before SendConnect, or the connect results will not reach
        /// Lua.
        /// </summary>
        void Awake() {
            Init();
            GameApplication.Instance.Init();
            GameApplication.Instance.onConnected = OnConnected;
            GameApplication.Instance.onConnectedError = OnConnectError;
            GameApplication.Instance.onConnectClose = OnConnectClose;
        }

        void Init() {
            mSendMsgTime = 0;
        }

        /// <summary>
        /// 初始化网络超时处理信息
        /// </summary>
        public void InitTimeoutDeal(string dealScript, string dealFunc) {
            mTimeoutDealScript = dealScript;
            mTimeoutDealFunc = dealFunc;
        }

        /// <summary>
        /// 初始化网络消息绑定
        /// </summary>
        public void OnInit() {
            CallMethod("Start");
        }

        /// <summary>
        /// 清理网络消息绑定
        /// </summary>
        public void Unload() {
            CallMethod("Unload");
        }

        /// <summary>
        /// 执行lua方法，底层跳用
        /// </summary>
        public object[] CallMethod(string func, params object[] args) {
            // All Lua calls in this class that target the Network script use this script name
            // through Util.CallMethod.
            return Util.CallMethod(LuaNetworkScript, func, args);
        }

        /// <summary>
        /// 添加数据到队列
        /// </summary>
        public static void AddEvent(int _event, ByteBuffer data) {
            // Only enqueues the packet; it is handled later by Update, so AddEvent never runs Lua
            // itself.
            lock (m_lockObject) {
                mEvents.Enqueue(new KeyValuePair<int, ByteBuffer>(_event, data));
            }
        }

        /// <summary>
        /// 游戏每帧更新检测，short
        /// </summary>
        void Update() {
            // The unlocked count check skips the loop on empty frames. The loop rechecks under the
            // lock, so packets added during the drain are handled in the same frame.
            if (mEvents.Count > 0) {
                while (true) {
                    KeyValuePair<int, ByteBuffer> _event;
                    lock (m_lockObject) {
                        if (mEvents.Count == 0) break;
                        _event = mEvents.Dequeue();
                    }
                    // Dispatch runs outside the lock, so AddEvent callers are not held up while
                    // handlers run. Each packet first goes to the facade's DispatchMessage
                    // command, then Lua ReceiveMsg is called once for it.
                    facade.SendMessageCommand("DispatchMessage", _event);

                    //                游戏新框架调用方式
                    ReceiveMsg();
                }
            }
            //每30帧处理一次超时连接
            if (Time.frameCount % (10 * 3) == 0 && mSendMsgTime > 0 && Time.time - mSendMsgTime > mTimeoutValue) {
                // Example: a send at time 100 with the 20 second limit fires here on the first
                // frame divisible by 30 after time 120. Setting -1 stops repeats until the next
                // send restamps the time.
                Util.CallMethod(mTimeoutDealScript, mTimeoutDealFunc);
                mSendMsgTime = -1;
            }
        }

        /// <summary>
        /// 发送链接请求
        /// </summary>
        public void SendConnect() {
            // Calls Destroy(false) on the client before connecting to the address and port from
            // AppConst.
            GameApplication.Instance.Destroy(false);
            GameApplication.Instance.Connect(AppConst.SocketAddress, (short) AppConst.SocketPort);
        }

        public void SendConnectBattleServer(string ip, int port) {
            // Uses Destroy(true), as Disconnect does, unlike SendConnect. The int port is cast to
            // short for Connect.
            GameApplication.Instance.Destroy(true);
            GameApplication.Instance.Connect(ip, (short) port);
        }

        /// <summary>
        /// 主动断开链接请求
        /// </summary>
        public void Disconnect() {
            GameApplication.Instance.Destroy(true);
        }

        /// <summary>
        /// 发消息无返回
        /// </summary>
        public void SendMessage(int msgId, ByteBuffer bytes) {
            try {
                // The stamp is taken before sending, so the timeout clock runs even when the send
                // throws and the exception is only logged.
                mSendMsgTime = Time.time;
                GameApplication.Instance.SendLuaPakcet(msgId, bytes.ToBytes());
            } catch (Exception e) {
                ACTDebug.LogException(e);
            }
        }

        public void SendMessage(string msgId, object bytes) {
            try {
            } catch (Exception e) {
                ACTDebug.LogError(e.Message);
            }
        }

        void OnDestroy() {
            ACTDebug.Log("~NetworkManager was destroy");
        }

        /// <summary>
        /// Each connection callback logs, then calls the function of the same name in the Lua
        /// Network script.
        /// </summary>
        void OnConnected() {
            ACTDebug.Log("======================connect success ================================");
            Util.CallMethod(LuaNetworkScript, "OnConnected");
        }

        void OnConnectError() {
            ACTDebug.Log("======================connect error ================================");
            Util.CallMethod(LuaNetworkScript, "OnConnectError");
        }

        void OnConnectClose() {
            ACTDebug.Log("======================connect close ================================");
            Util.CallMethod(LuaNetworkScript, "OnConnectClose");
        }

        /// <summary>
        /// 调用此接口，执行lua中的回调绑定的消息
        /// </summary>
        private static void ReceiveMsg() {
            Util.CallMethod(LuaNetworkScript, luaReceiveMsgFunc);
        }

        /// <summary>
        /// 计算userId
        /// </summary>
        /// <param name="user"></param>
        /// <returns></returns>
        public int CalcAccountId(string user) {
            // The id is the CRC32 of the name's bytes in Encoding.Default, read as an int and made
            // non-negative, so the same name always gives the same id under one encoding.
            CRC32 crc = new CRC32();
            crc.update(Encoding.Default.GetBytes(user));
            int accountId = Math.Abs((int) crc.getIntValue());
            return accountId;
        }

        //添加关卡发往服务器
        public void AddStageToServer(TG_Stage stage) {
            try {
                // Each request below follows one pattern: stamp the send time, build the protobuf
                // message from the game object's converted form, send it with its MsgId, and log
                // any exception instead of rethrowing.
                mSendMsgTime = Time.time;
                Msg.NcAddStage pb = new Msg.NcAddStage();
                pb.Stage = stage.ToPb();
                GameApplication.Instance.SendPacket(((int) Msg.MsgId.N_AddStage), pb);
            } catch (Exception e) {
                ACTDebug.LogException(e);
            }
        }

        //更新关卡发往服务器
        public void UpdateStageToServer(TG_Stage stage) {
            try {
                mSendMsgTime = Time.time;
                Msg.NcUpdateStage pb = new Msg.NcUpdateStage();
                pb.Stage = stage.ToPb();
                GameApplication.Instance.SendPacket(((int) Msg.MsgId.N_UpdateStage), pb);
            } catch (Exception e) {
                ACTDebug.LogException(e);
            }
        }

        /// <summary>
        /// 小关战斗获取战斗信息
        /// </summary>
        public void OnNcStoryShopBattle(TG_Stage stage, int stageIndex, string StoryId, int storyType, int stageCount,
            int targetNum, List<Msg.PbPropData> propList) {
            try {
                mSendMsgTime = Time.time;
                Msg.NcStoryShopBattle pb = new Msg.NcStoryShopBattle();
                pb.Stage = stage.ToPb();
                pb.StageIndex = stageIndex;
                pb.StoryId = StoryId;
                pb.StoryType = storyType;
                pb.StageCount = stageCount;
                pb.TargetNum = targetNum;
                // propList must not be null; AddRange would throw, the catch would log it, and no
                // packet would be sent.
                pb.Props.AddRange(propList);
                GameApplication.Instance.SendPacket(((int) Msg.MsgId.N_StoryShopBattle), pb);
            } catch (Exception e) {
                ACTDebug.LogException(e);
            }
        }

        /// <summary>
        /// 添加多个关卡到标签
        /// </summary>
        public void OnNcAddStageToLabel(string labelname, LuaTable stageIds) {
            try {
                mSendMsgTime = Time.time;
                Msg.NcAddStageToLabel pb = new Msg.NcAddStageToLabel();
                pb.Label = labelname;
                // LuaTable indices start at 1, so the loop runs from 1 to Length inclusive. Each
                // entry is turned into a string and parsed as a long. A non-numeric entry throws,
                // the catch logs it, and no packet is sent.
                for (int i = 1; i <= stageIds.Length; i++) {
                    long id = long.Parse(Convert.ToString(stageIds[i]));
                    pb.StageIds.Add(id);
                }
                GameApplication.Instance.SendPacket(((int) Msg.MsgId.N_AddStageToLabel), pb);
            } catch (Exception e) {
                ACTDebug.LogException(e);
            }
        }

        /// <summary>
        /// Nc_添加大图
        /// </summary>
        /// <param name="tgMotif"></param>
        public void AddMotifToServer(TG_Motif tgMotif) {
            try {
                mSendMsgTime = Time.time;
                Msg.NcAddMotif pb = new Msg.NcAddMotif();
                pb.PbMotif = tgMotif.ToPb();
                GameApplication.Instance.SendPacket(((int) Msg.MsgId.N_AddMotif), pb);
            } catch (Exception e) {
                ACTDebug.LogException(e);
            }
        }

        /// <summary>
        /// 更新大图到服务器
        /// </summary>
        public void UpdateMotifToServer(TG_Motif tgMotif) {
            try {
                mSendMsgTime = Time.time;
                Msg.NcUpdateMotif pb = new Msg.NcUpdateMotif();
                pb.PbMotif = tgMotif.ToPb();
                GameApplication.Instance.SendPacket(((int) Msg.MsgId.N_UpdateMotif), pb);
            } catch (Exception e) {
                ACTDebug.LogException(e);
            }
        }

        /// <summary>
        /// 上传大图图片
        /// </summary>
        public void UpFileMotifToServer(TG_Motif tgMotif) {
            try {
                mSendMsgTime = Time.time;
                Msg.NcSubmitMotif pb = new Msg.NcSubmitMotif();
                // Uses the same ToPb form as AddMotifToServer, but puts it in the message's Motif
                // field instead of PbMotif.
                pb.Motif = tgMotif.ToPb();
                GameApplication.Instance.SendPacket(((int) Msg.MsgId.N_SubmitMotif), pb);
            } catch (Exception e) {
                ACTDebug.LogException(e);
            }
        }

        /// <summary>
        /// 更新MotifGroup
        /// </summary>
        public void OnNcUpdateMotifGroup(TG_MotifGroup motifGroup) {
            try {
                mSendMsgTime = Time.time;
                Msg.NcUpdateMotifGroup pb = new Msg.NcUpdateMotifGroup();
                pb.Group = motifGroup.ToPb();
                GameApplication.Instance.SendPacket(((int) Msg.MsgId.N_UpdateMotifGroup), pb);
            } catch (Exception e) {
                ACTDebug.LogException(e);
            }
        }

        /// <summary>
        /// 保存故事
        /// </summary>
        public void NcSaveStory(TG_StageStory story) {
            try {
                mSendMsgTime = Time.time;
                Msg.NcSaveStory pb = new Msg.NcSaveStory();
                pb.Strory = story.ToPbStory(story);
                // After conversion, StageCount is overwritten with the entry count of
                // DoStageInThisStory. The PK submit below skips this step and keeps whatever
                // ToPbStory produced.
                pb.Strory.StageCount = story.DoStageInThisStory.Count;
                GameApplication.Instance.SendPacket(((int) Msg.MsgId.N_SaveStory), pb);
            } catch (Exception e) {
                ACTDebug.LogException(e);
            }
        }

        /// <summary>
        /// 展示的时候PK
        /// </summary>
        public void NcSubmitPKStoryToServer(TG_StageStory story) {
            try {
                mSendMsgTime = Time.time;
                Msg.NcSubmitPkStory pb = new Msg.NcSubmitPkStory();
                pb.Strory = story.ToPbStory(story);
                GameApplication.Instance.SendPacket(((int) Msg.MsgId.N_SubmitPkStory), pb);
            } catch (Exception e) {
                ACTDebug.LogException(e);
            }
        }

        /// <summary>
        /// 提交故事到服务器
        /// </summary>
        public void NcSubmitStoryToServer(TG_StageStory story) {
            try {
                mSendMsgTime = Time.time;
                Msg.NcSubmitStory pb = new Msg.NcSubmitStory();
                pb.Strory = story.ToPbStory(story);
                pb.Strory.StageCount = story.DoStageInThisStory.Count;
                GameApplication.Instance.SendPacket(((int) Msg.MsgId.N_SubmitStory), pb);
            } catch (Exception e) {
                ACTDebug.LogException(e);
            }
        }

        /// <summary>
        /// 保存故事记录
        /// </summary>
        public void OnNcSaveStoryRecord(TG_StageStory story) {
            try {
                mSendMsgTime = Time.time;
                Msg.NcSaveStoryRecord pb = new Msg.NcSaveStoryRecord();
                // Sends the record form from ToPbStoryRecord rather than the full story.
                pb.Record = story.ToPbStoryRecord();
                GameApplication.Instance.SendPacket(((int) Msg.MsgId.N_SaveStoryRecord), pb);
            } catch (Exception e) {
                ACTDebug.LogException(e);
            }
        }

        /// <summary>
        /// 初始化筛选关卡
        /// </summary>
        public void OnNcInitMyStageConditionLimit(int sort, int offset, int count, int mode, int storyTarget,
            TG_StageStory story, int storyType) {
            try {
                mSendMsgTime = Time.time;
                Msg.NcInitMyStageConditionLimit pb = new Msg.NcInitMyStageConditionLimit();
                pb.SortMode = sort;
                pb.Offset = offset;
                pb.Count = count;
                pb.Model = mode;
                // The two target lists come from the story's protobuf form, while the condition
                // and element flags come straight from the story object. Sort, offset, count and
                // mode are passed through unchanged.
                for (int i = 0; i < story.ToPbStory(story).ALimitTargets1.Count; i++) {
                    pb.ALimitTargets1.Add(story.ToPbStory(story).ALimitTargets1[i]);
                }
                for (int i = 0; i < story.ToPbStory(story).ALimitTargets2.Count; i++) {
                    pb.ALimitTargets2.Add(story.ToPbStory(story).ALimitTargets2[i]);
                }
                pb.IsConditionLimit = story.IsConditionLimit;
                pb.StoryTarget = storyTarget;
                pb.IsElementLimit1 = story.IsElementLimit1;
                pb.IsElementLimit2 = story.IsElementLimit2;
                pb.StoryType = storyType;

                GameApplication.Instance.SendPacket(((int) Msg.MsgId.N_InitMyStageWithCondition), pb);
            } catch (Exception e) {
                ACTDebug.LogException(e);
            }
        }

        /// <summary>
        /// 初始化筛选关卡
        /// </summary>
        public void OnNcInitMyStageLabelConditionLimit(int offset, int count, int storyTarget, TG_StageStory story,
            int storyType) {
            try {
                mSendMsgTime = Time.time;
                Msg.NcInitMyStageLabelConditionLimit pb = new Msg.NcInitMyStageLabelConditionLimit();
                pb.Offset = offset;
                pb.Count = count;
                // Builds the same request as OnNcInitMyStageConditionLimit but without sort order
                // or mode, and sends it under the label variant of the message id.
                for (int i = 0; i < story.ToPbStory(story).ALimitTargets1.Count; i++) {
                    pb.ALimitTargets1.Add(story.ToPbStory(story).ALimitTargets1[i]);
                }
                for (int i = 0; i < story.ToPbStory(story).ALimitTargets2.Count; i++) {
                    pb.ALimitTargets2.Add(story.ToPbStory(story).ALimitTargets2[i]);
                }
                pb.IsConditionLimit = story.IsConditionLimit;
                pb.StoryTarget = storyTarget;
                pb.IsElementLimit1 = story.IsElementLimit1;
                pb.IsElementLimit2 = story.IsElementLimit2;
                pb.StoryType = storyType;

                GameApplication.Instance.SendPacket(((int) Msg.MsgId.N_InitMyStageLabelWithCondition), pb);
            } catch (Exception e) {
                ACTDebug.LogException(e);
            }
        }
    }
}
