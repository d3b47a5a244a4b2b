/*
 * Holds the whole state of one two-sided match on a 9 by 9 board and manages its life cycle.
 * Create takes an instance from a static pool and runs Init, while CreateGame builds a fresh
 * instance outside the pool. Init resets counters, wraps the stage message in StageDate, and sets
 * per-column drop state, caterpillars, belts and prop chests. It then builds one object per cell
 * in each of six layers before the target, AI and prop setup calls. Side A and side B keep their
 * own score, steps, props and targets in paired fields, and Destroy returns every pooled child and
 * empties the lists Init appends to, so the instance can be initialised again.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Msg;

namespace Core.Objects
{
    public partial class TG_Game
    {
        public static int Version = 33;
        public static long PreTick = 10000000L;
        public ILog logger = null;
        public TG_IHandle handle = null;
        TG_IAIHandle aiHandle = null;
        /// <summary>
        /// Built in Init from RandomSeed, so it is null until Init has run.
        /// </summary>
        private TG_Random Random;

        /// <summary>
        /// Each layer list gets one entry per cell, added by initGameData in row-major order, so a
        /// list index equals the cell index column + row * ColNum, from 0 to MaxIndex.
        /// </summary>
        public List<TG_Item> Items = new List<TG_Item>();
        public List<TG_Item> Buttons = new List<TG_Item>();
        public List<TG_Item> Ices = new List<TG_Item>();
        public List<TG_Item> Meshs = new List<TG_Item>();
        public List<TG_Item> Clouds = new List<TG_Item>();
        public List<TG_Item> Railings = new List<TG_Item>();

        public List<TG_Marked> Markeds = new List<TG_Marked>();
        private List<TG_ItemBird> birds = new List<TG_ItemBird>();
        private List<TG_Item> bulletChangeEffects = new List<TG_Item>();
        private List<int> birthPosYs = new List<int>();
        private List<int> peapits = new List<int>();

        public List<Msg.PbGameLogic> GameLogics = new List<Msg.PbGameLogic>();
        /// <summary>
        /// Props of each side keyed by an int; Destroy returns every value to the TG_Prop pool and
        /// clears both dictionaries.
        /// </summary>
        public Dictionary<int, TG_Prop> AProps = new Dictionary<int, TG_Prop>();
        public Dictionary<int, TG_Prop> BProps = new Dictionary<int, TG_Prop>();
        List<TG_Item> tempList = new List<TG_Item>();

        #region 任务目标
        public List<TG_ItemEffectParam> AsyncEffectParams = new List<TG_ItemEffectParam>();
        public List<TG_TaskTarget> ATaskTargets = new List<TG_TaskTarget>();
        public List<TG_TaskTarget> BTaskTargets = new List<TG_TaskTarget>();
        public List<TG_TaskTarget> ADefeatTaskTargets1 = new List<TG_TaskTarget>();
        public List<TG_TaskTarget> BDefeatTaskTargets1 = new List<TG_TaskTarget>();
        public List<TG_TaskTarget> ADefeatTaskTargets2 = new List<TG_TaskTarget>();
        public List<TG_TaskTarget> BDefeatTaskTargets2 = new List<TG_TaskTarget>();
        #endregion

        #region 滚动目标
        public List<TG_RollTarget> ARollTargets = new List<TG_RollTarget>();
        public List<TG_RollTarget> BRollTargets = new List<TG_RollTarget>();
        public List<TG_RollTarget> AutoRollTargets = new List<TG_RollTarget>();
        List<TG_Item> newGroups = new List<TG_Item>();
        List<TG_Item> downGroups = new List<TG_Item>();
        int aRollIndex = 0;
        int bRollIndex = 0;
        #endregion

        #region 道具宝箱

        public List<PropChest> PropChests = new List<PropChest>();
        #endregion

        #region 传送带（新流程）
        public List<TG_Caterpillar> Caterpillars = new List<TG_Caterpillar>();
        public List<TG_Belt> Belts = new List<TG_Belt>();
        /// <summary>
        /// Maps the first and last body cell of each belt that has an exit to a direction; filled
        /// by InitConveyorBelt and read through GetBeltsDoorDirection.
        /// </summary>
        private Dictionary<int, int> BeltsDoorDirection = new Dictionary<int, int>();
        #endregion

        #region 掉落
        /// <summary>
        /// One cursor per column, all starting at 0; Init appends ColNum entries without clearing,
        /// so the list must be empty beforehand, as it is after construction or Destroy.
        /// </summary>
        private List<int> dropCursor = new List<int>();
        /// <summary>
        /// One list per column, created empty by Init; Destroy empties each inner list before
        /// clearing the outer one.
        /// </summary>
        private List<List<int>> rollLeaveDrops = new List<List<int>>();
        List<int> eggTargetTemps = new List<int>();
        #endregion

        #region 分数
        public int AScore = 0;
        public int BScore = 0;
        public int AChuanran = 0;
        public int BChuanran = 0;
        #endregion

        #region 血瓶
        public int AStepNum = 0;
        public int BStepNum = 0;
        public int AUsedStepNum = 0;
        public int BUsedStepNum = 0;
        #endregion

        #region 地形中的基本色块
        /// <summary>
        /// initGameData reads the item id of every cell from here, so it needs a key for each index
        /// 0 to MaxIndex by then; a missing key throws KeyNotFoundException.
        /// </summary>
        public Dictionary<int, int> StageItemIdDic = new Dictionary<int, int>();
        public bool AChoosedProp = false;
        public bool BChoosedProp = false;
        public bool isChange = false;
        #endregion

        public bool isCombo = false;
        public bool isAFirst;
        public bool isFinishDrop;

        int m_Link = 0;
        bool m_FirstLink = false;
        bool m_FisrtMarkRemove = false;
        /// <summary>
        /// Only grows through SetDropDelay; Init resets it to TG_TimeDefine.NormalBomoDelay.
        /// </summary>
        public float MaxdropDelay = 0f;
        public float rollingTime;
        float exitGameDelay = 0f;
        bool isCreatItemEffect = false;
        bool needChangeRoundLogic = false;
        bool isReduceStep;
        bool isBlackPropagar = false; // 是否是黑缸的提示炸弹

        int combo = 0;  // 当前假想连消次数
        public bool isDetonatedVemon = false; //是否引爆了奥德彪
        bool cantRandomAllItem = false;   // 是否能够洗牌
        bool infiniteDrop = false;        // 是否能无限放置色块
        bool advanceEnd = false;          // 提前结束
        bool isChangeRandomColor = false;   // 可以改变随机生成色块的颜色 因为某些地形的生成色块可以改变颜色且会影响到色块的生成
        bool isConveyorBeltLogic = false;   // 传送带引发的连锁 传送带流程完全独立一套 之后需要会掉落流程合都
        bool isFlowIceLogic = false;        // 流冰的流程
        bool beginRoll = false;
        string beginRollKey = string.Empty;
        public bool IsClient = true;
        public bool IsServer = false;
        public bool IsNeedCheckMoved = false;
        public uint RandomSeed { get; set; }
        private int doCheckMovedNum { get; set; }

        private int round { get; set; }
        private int usedToolTimes { get; set; }
        private UseToolInfo useToolInfo;
        /// <summary>
        /// Shared by all games: Create takes instances from it and Release gives them back, and the
        /// create factory makes new ones when needed.
        /// </summary>
        private static TgObjPool<TG_Game> pool = new TgObjPool<TG_Game>(create);
        public List<int> DropModels = new List<int>();
        private long calSurplusTick = 0;
        private int curRollRow = 0;
        private int realRollRow = 0;
        int randomCount = 0;
        private List<int> canRandomColor = new List<int>();     // 可随机生成的色块颜色列表
        public bool IsPlayBack = false;
        public bool IsReplay = false;

        public TG_Ai AI { get; set; }

        public int RowNum { get; set; }
        public int ColNum { get; set; }
        /// <summary>
        /// Highest cell index, 80 for the 9 by 9 board set in Init.
        /// </summary>
        public int MaxIndex { get; set; }
        public bool Initing { get; set; }
        private int _explosiveType = 0;   // 是否炸出了宝石 0表示普通宝石 1表示彩虹宝石 2表示三连宝石爆炸产生的彩虹宝石

        private TG_Item _aItem = null;
        private TG_Item _bItem = null;
        private TG_Item _aExItem = null;
        private TG_Item _bExItem = null;

        public long AplayerId { get; set; }
        public long BplayerId { get; set; }

        public bool Aonline { get; set; }
        public bool Bonline { get; set; }
        public long AofflineTick { get; set; }
        public long BofflineTick { get; set; }
        
        private int msgSerial { get; set; }
        private bool isPlayerDoing { get; set; }    // 用于AI计算，计算之前置为true
        private int changeposA { get; set; }        // 用于Toolchange接口
        private int changeposB { get; set; }        // 用于Toolchange接口

        private float maxDropTime;
        public bool IsDetonateBlackHole = false;
        public bool curRoundHasBlack = false;       // 当前回合是否产生过黑洞缸 防止一个回合产生多个黑洞

        public Msg.VictoryType VictoryType { get; set; }
        public Msg.GameStatus m_Status { get; set; }
        public Msg.AILevel AiLevel { get; set; }
        public TG_Stage StageDate { get; set; }
        private long CreateGameTick { get; set; }
        private long StartGameTick { get; set; }
        private int LimitTime { get; set; }
        private int SurplusTime { get; set; }
        private long ChangeRoundTick { get; set; }
        private int birdIndex { get; set; }
        private TG_StageStory TheStoryData = null;

        /// <summary>
        /// Keeps the largest delay reported: with MaxdropDelay at 0.3, a call with 0.2 changes
        /// nothing and a call with 0.5 raises it to 0.5.
        /// </summary>
        public void SetDropDelay(float delay)
        {
            if (delay > MaxdropDelay)
            {
                MaxdropDelay = delay;
            }
        }

        /// <summary>
        /// Stores the reference as given; Init sets it back to null, so story data saved before
        /// Init is lost.
        /// </summary>
        public void SaveStageStoryData(TG_StageStory Data)
        {
            TheStoryData = Data;
        }

        /// <summary>
        /// Remaining steps of the side whose round it is, as decided by IsARound: AStepNum for side
        /// A, BStepNum otherwise.
        /// </summary>
        public int LeaveStep
        {
            get
            {
                return IsARound() ? AStepNum : BStepNum;
            }
        }

        /// <summary>
        /// Numeric value of VictoryType.
        /// </summary>
        public int mVictoryType
        {
            get
            {
                return (int)VictoryType;
            }
        }

        /// <summary>
        /// Takes an instance from the pool and initialises it. A null from the pool gives null.
        /// When Init returns false the instance goes back to the pool and null is returned. When
        /// Init throws, Destroy runs first so the children built so far are released, then the
        /// instance is pooled and the exception is rethrown unchanged.
        /// </summary>
        public static TG_Game Create(Msg.PbTGStage stage, long aId, long bId, ILog log, TG_IHandle cHandle, int randomSeek, TG_IAIHandle aiHandle, int aiLv = 1)
        {
            TG_Game game = pool.Create();
            if (game == null)
            {
                return null;
            }

            try
            {
                if (game.Init(stage, aId, bId, log, cHandle, randomSeek, aiHandle, aiLv) == false)
                {
                    pool.Release(ref game);
                    return null;
                }
                return game;
            }
            catch (Exception e)
            {
                game.Destroy();
                pool.Release(ref game);
                throw;
            }
        }

        /// <summary>
        /// Same as Create but with a newly built instance that never came from the pool; a false
        /// Init gives null, and a throwing Init runs Destroy before the rethrow.
        /// </summary>
        public static TG_Game CreateGame(Msg.PbTGStage stage, long aId, long bId, ILog log, TG_IHandle cHandle, int randomSeek, TG_IAIHandle aiHandle, int aiLv)
        {
            TG_Game game = create();
            try
            {
                if (game.Init(stage, aId, bId, log, cHandle, randomSeek, aiHandle, aiLv) == false)
                {
                    return null;
                }
                return game;
            }
            catch(Exception e)
            {
                game.Destroy();
                throw;
            }
        }

        /// <summary>
        /// Does nothing for null; otherwise Destroy runs before the pool takes the instance back,
        /// so pooled games hold no child objects.
        /// </summary>
        public static void Release(ref TG_Game game)
        {
            if (game != null)
            {
                game.Destroy();
                pool.Release(ref game);
            }
        }

        private static TG_Game create()
        {
            return new TG_Game();
        }

        /// <summary>
        /// Resets per-match state and builds the board from pbStage in a fixed order. The stage
        /// wrapper, random generator and per-column drop state come first. Caterpillars, belts and
        /// prop chests follow, then the cell layers, then target, AI and prop setup. Initing stays
        /// true for the whole run and is left true if any step throws; the shown code returns true
        /// once every step has finished.
        /// </summary>
        public bool Init(PbTGStage pbStage, long aId, long bId, ILog log, TG_IHandle handle, int randomSeek, TG_IAIHandle aiHandle, int aiLv = 1)
        {
            Initing = true;
            randomCount = 0;
            msgSerial = 0;
            AplayerId = aId;
            BplayerId = bId;
            Aonline = false;
            Bonline = false;
            AofflineTick = -1;
            BofflineTick = -1;
            logger = log;
            this.handle = handle;
            // The board size is fixed here, not read from the stage, and initGameData then reads
            // stage blocks 0 to 80.
            RowNum = 9;
            ColNum = 9;
            curRollRow = RowNum;
            MaxIndex = RowNum * ColNum - 1;
            AScore = 0;
            BScore = 0;
            AChuanran = 0;
            BChuanran = 0;
            // Both sides start with the same step budget from the stage, and the used counters
            // start at 0.
            AStepNum = pbStage.Step;
            BStepNum = pbStage.Step;
            AUsedStepNum = 0;
            BUsedStepNum = 0;

            m_Link = 0;
            m_FirstLink = false;
            m_FisrtMarkRemove = false;
            isReduceStep = true;
            isFinishDrop = true;
            m_Status = GameStatus.GS_PARPER;

            AiLevel = (AILevel)aiLv;
            birdIndex = 0;
            doCheckMovedNum = 0;
            // StageDate has to exist before LimitTime and the drop mode setup below read it.
            StageDate = TG_Stage.Create(pbStage);
            usedToolTimes = 0;
            TheStoryData = null;
            exitGameDelay = 0.0f;
            combo = 0;
            cantRandomAllItem = false;
            infiniteDrop = false;
            isDetonatedVemon = false;
            advanceEnd = false;
            isChangeRandomColor = false;
            isConveyorBeltLogic = false;
            isFlowIceLogic = false;

            LimitTime = StageDate.TimeLimitLength;
            // The seed is stored before logging and is the only input TG_Random.Create gets
            // further down.
            RandomSeed = (uint)randomSeek;
            logger.Debug("================================");
            logger.Debug("        this game begin");
            logger.Debug("================================");
            logger.Debug("玩家A：{0}", AplayerId);
            logger.Debug("玩家B：{0}", BplayerId);
            logger.Debug("对战开始，随机因子：{0}", randomSeek);
            // Joins the base colours starting from an empty string and putting a comma before each
            // one: colours 1, 3 and 5 give ",1,3,5".
            string baseColor = StageDate.SetColorNumElement.Aggregate<int, string>(String.Empty, (current, color) => current + "," + color);
            logger.Debug("基础色块：{0}", baseColor);
            Random = TG_Random.Create(RandomSeed);
            MaxdropDelay = TG_TimeDefine.NormalBomoDelay;
            IsNeedCheckMoved = false;
            isCreatItemEffect = false;
            needChangeRoundLogic = false;

            this.aiHandle = aiHandle;

            // create drops
            for (int i = 0; i < this.ColNum; ++i)
            {
                this.dropCursor.Add(0);
            }
            for (int i = 0; i < this.ColNum; ++i)
            {
                List<int> df = new List<int>();
                this.rollLeaveDrops.Add(df);
            }

            // DropModels 表示相应列的掉落模式，0表示填充掉落，1表示顺序掉落
            if (StageDate.DropModels.Count > 0)
            {
                // A per-column list from the stage is copied in order, one model per entry.
                foreach(int model in StageDate.DropModels)
                {
                    this.DropModels.Add(model);
                }
            }
            else
            {
                // Without such a list every column takes the stage-wide flag: 0 when DropModel is
                // false, 1 when it is true.
                for (int i = 0; i < this.ColNum; i++)
                {
                    this.DropModels.Add(StageDate.DropModel == false ? 0 : 1);
                }
            }

            // When the stage-wide flag is on but every column ended up as 0, the list is replaced
            // with nine 1 entries. Example: DropModel true with a stage list of nine 0s becomes
            // nine 1s, while a list holding even one 1 is kept. The count is the literal 9, which
            // matches ColNum here.
            if(StageDate.DropModel)
            {
                if(this.DropModels.All(model => model == 0))
                {
                    this.DropModels.Clear();
                    for (int i = 0; i < 9; i++)
                    {
                        this.DropModels.Add(StageDate.DropModel == false ? 0 : 1);
                    }
                }
            }

            // 时间关卡不计算步数
            if (pbStage.IsTimeLimit)
            {
                // In a time-limited stage the step limit is switched off on the stage the rules
                // read.
                StageDate.IsStepLimit = false;
            }

            // Caterpillars are created with no game and only get this game in initGameData, so
            // this call has to come before it.
            InitCaterpillar(pbStage);       // 初始化毛毛虫数据
            InitConveyorBelt(pbStage);      // 初始化传送带数据
            InitPropChest(pbStage);
            InitStageBlocks();          // 初始化地形类型

            
            // Builds the six cell layers; it uses the Caterpillars filled above, so it must follow
            // the stage-level setup.
            initGameData(StageDate);
            initPeapit();
            doChangeItemColor();    // 统一修改色块颜色 防止集中产生 默认调用初始化只有生成的色块回修改到合法颜色
            initBirthPos();
            initTaskTarget();       // 初始化任务目标
            initRollTarget();       // 初始化滚动目标
            initInfectTarget();     // 初始化扩散目标

            initAI();
            initProp();
            PrintBlockId();
            // Initing turns false only after every setup step; CreateGameTick then records the
            // local clock.
            Initing = false;
            CreateGameTick = DateTime.Now.Ticks;

            return true;
        }

        /// <summary>
        /// Walks the rows with i counting from RowNum down to 1 and row = RowNum - i, so i = 9
        /// gives row 0 with cells 0 to 8, and i = 1 gives row 8 with cells 72 to 80. Each cell's
        /// block supplies the ids for the button, ice, mesh, cloud and railing layers plus an extra
        /// value for the item. The item id itself comes from StageItemIdDic. All caterpillars get
        /// this game afterwards.
        /// </summary>
        private void initGameData(TG_Stage stage)
        {
            // VictoryType is copied by its numeric value from the stage's own enum.
            VictoryType = (VictoryType)(int)stage.StageVictoryType;
            for (int i = RowNum; i > 0; --i)
            {
                for (int j = 0; j < ColNum; ++j)
                {
                    int index = j + (RowNum - i) * ColNum;
                    Block bdate = CollectionUtil.At<Block>(stage.Blocks, index);
                    Vec2 coord = new Vec2(j, (RowNum - i));

                    TG_Item btn = TG_Creator.CreateButton(this, bdate.Id1, coord);
                    Buttons.Add(btn);

                    // The item id comes from StageItemIdDic rather than the block, and Id7 is
                    // passed along with the cell index.
                    TG_Item item = TG_Creator.CreateItem(this, StageItemIdDic[index], coord, index, bdate.Id7);
                    Items.Add(item);

                    TG_Item ice = TG_Creator.CreateIce(this, bdate.Id3, coord);
                    Ices.Add(ice);

                    // 雪地 毒套 地板 这些属于地形的内容（地形随机生成相关的）
                    TG_Item mesh = TG_Creator.CreateMesh(this, bdate.Id4, coord);
                    Meshs.Add(mesh);

                    TG_Item cloud = TG_Creator.CreateCloud(this, bdate.Id5, coord);
                    Clouds.Add(cloud);

                    TG_Item railing = TG_Creator.CreateRailing(this, bdate.Id6, coord);
                    Railings.Add(railing);
                }
            }

            foreach (var item in Caterpillars)
            {
                item.SetGame(this);
            }
        }

        /// <summary>
        /// Makes one chest per stage entry, keyed by its cell index. PropIds and PropNums are
        /// paired by position and the loop runs over PropIds, so PropNums needs at least as many
        /// entries.
        /// </summary>
        void InitPropChest(Msg.PbTGStage stageInfo)
        {
            foreach (var item in stageInfo.PropChests)
            {
                PropChest pc = new PropChest(item.Idx);
                for (int i = 0; i < item.PropIds.Count; i++)
                {
                    pc.AddProp(item.PropIds[i], item.PropNums[i]);
                }
                pc.SetHitTimes(item.HitTimes);
                pc.SetGetByRamdomState(item.GetByRamdom);
                PropChests.Add(pc);
            }
        }

        /// <summary>
        /// Copies each body's cell list into an array. The game reference passed here is null;
        /// initGameData sets it later.
        /// </summary>
        void InitCaterpillar(Msg.PbTGStage stageInfo)
        {
            foreach (var item in stageInfo.Caterpillars)
            {
                TG_Caterpillar newChaterpillar = TG_Caterpillar.Create(null);
                int[] body = new int[item.Body.Count];
                for (int i = 0; i < body.Length; i++)
                {
                    body[i] = item.Body[i];
                }
                newChaterpillar.SetBody(body);
                Caterpillars.Add(newChaterpillar);
            }
        }

        /// <summary>
        /// For each belt with an exit id above 0, stores two door directions. The last body cell
        /// gets the direction from the second-to-last cell to the last one. The first cell gets the
        /// direction from the second cell to the first. Such a belt needs at least two body cells,
        /// and no cell may be a door of two belts, since Dictionary.Add throws on a repeated key.
        /// </summary>
        void InitConveyorBelt(Msg.PbTGStage stageInfo)
        {
            // 先创建每条传送带的数据块

            BeltsDoorDirection.Clear();

            foreach (var item in stageInfo.Belts)
            {
                TG_Belt newBelt = TG_Belt.Create(item);
                Belts.Add(newBelt);
            }

            foreach (var item in Belts)
            {
               if(item.ExitId > 0)
               {
                   int ex = getDirection(item.Bodies[item.Bodies.Count - 2], item.Bodies[item.Bodies.Count - 1]);
                   BeltsDoorDirection.Add(item.Bodies[item.Bodies.Count - 1], ex);      // 传送带门的origin必放在body的最后一个格子
                   int en = getDirection(item.Bodies[1], item.Bodies[0]);
                   BeltsDoorDirection.Add(item.Bodies[0], en);
               }
            }
        }

        /// <summary>
        /// Returns -1 for any cell that is not a belt door.
        /// </summary>
        public int GetBeltsDoorDirection(int index)
        {
            if (BeltsDoorDirection.ContainsKey(index))
            {
                return BeltsDoorDirection[index];
            }
            return -1;
        }
        
        /// <summary>
        /// Concatenates all belt bodies in belt order into a new list on each call; a cell on two
        /// belts appears twice.
        /// </summary>
        public List<int> GetBeltsItem()
        {
            List<int> tiles = new List<int>();
            for (int i = 0; i < Belts.Count; i++)
            {
                tiles.AddRange(Belts[i].Bodies);
            }

            return tiles;
        }

        public bool GetIsAutoRollTarget()
        {
            return AutoRollTargets.Count > 0;
        }

        /// <summary>
        /// Only side A's roll targets are checked.
        /// </summary>
        public bool GetIsGoalRollTarget()
        {
            return ARollTargets.Count > 0;
        }

        /// <summary>
        /// This and the getters below return the live lists, not copies, so changes made by callers
        /// show up in the game.
        /// </summary>
        public List<TG_RollTarget> GetAutoRollTargets()
        {
            return AutoRollTargets;
        }

        public List<TG_RollTarget> GetARollTargets()
        {
            return ARollTargets;
        }

        public List<TG_TaskTarget> GetATaskTargets()
        {
            return ATaskTargets;
        }

        public List<TG_TaskTarget> GetBTaskTargets()
        {
            return BTaskTargets;
        }

        public List<TG_RollTarget> GetBRollTargets()
        {
            return BRollTargets;
        }

        /// <summary>
        /// Returns every pooled child to its pool and resets the state Init relies on. Each entry
        /// is copied to a local first, because a foreach variable cannot be passed by ref.
        /// </summary>
        public void Destroy()
        {

            foreach (var item in Buttons)
            {
                var l = item;
                onReleaseItem(ref l, true);
            }
            Buttons.Clear();

            foreach (var item in Items)
            {
                var l = item;
                onReleaseItem(ref l, true);
            }
            Items.Clear();

            foreach (var item in Ices)
            {
                var l = item;
                onReleaseItem(ref l, true);
            }
            Ices.Clear();

            // 版块、云块、雪块
            foreach (var item in Meshs)
            {
                var l = item;
                onReleaseItem(ref l, true);
            }
            Meshs.Clear();

            foreach (var item in Clouds)
            {
                var l = item;
                onReleaseItem(ref l, true);
            }
            Clouds.Clear();

            foreach (var item in Railings)
            {
                var l = item;
                onReleaseItem(ref l, true);
            }
            Railings.Clear();

            foreach (var item in birds)
            {
                var l = item;
                TG_ItemBird.Release(ref l);
            }
            birds.Clear();

            // Marks are released here, but the list itself is cleared further down, after the
            // props.
            foreach(TG_Marked mark in Markeds)
            {
                var l = mark;
                TG_Marked.Release(ref l);
            }
            foreach (var item in AProps.Values)
            {
                var l = item;
                TG_Prop.Release(ref l);
            }
            AProps.Clear();
            foreach (var item in BProps.Values)
            {
                var l = item;
                TG_Prop.Release(ref l);
            }
            BProps.Clear();

            Markeds.Clear();
            // useToolInfo is cleared in place rather than released.
            useToolInfo.Clear();

            PropChests.Clear();

            foreach (var item in Caterpillars)
            {
                var l = item;
                TG_Caterpillar.Release(ref l);
            }
            Caterpillars.Clear();

            foreach (var item in Belts)
            {
                var l = item;
                TG_Belt.Release(ref l);
            }
            Belts.Clear();

            birthPosYs.Clear();
            GameLogics.Clear();
            ATaskTargets.Clear();
            BTaskTargets.Clear();
            ADefeatTaskTargets1.Clear();
            BDefeatTaskTargets1.Clear();
            ADefeatTaskTargets2.Clear();
            BDefeatTaskTargets2.Clear();
            AsyncEffectParams.Clear();

            ARollTargets.Clear();
            BRollTargets.Clear();
            AutoRollTargets.Clear();

            bulletChangeEffects.Clear();

            aRollIndex = 0;
            bRollIndex = 0;

            // The status marks the instance as destroyed until the next Init sets GS_PARPER.
            m_Status = GameStatus.GS_Destroy;
            doCheckMovedNum = 0;
            round = 0;
            curRollRow = 0;
            AI = null;

            isPlayerDoing = false;
            changeposA = -1;
            changeposB = -1;

            newGroups.Clear();
            downGroups.Clear();
            tempList.Clear();
            AChoosedProp = false;
            BChoosedProp = false;
            // isReduceStep is set again further down to false, and false is the value it keeps
            // after Destroy.
            isReduceStep = true;

            // The per-column lists are emptied so the next Init can append ColNum fresh entries.
            this.dropCursor.Clear();
            foreach (var list in this.rollLeaveDrops)
            {
                list.Clear();
            }
            this.rollLeaveDrops.Clear();

            StageItemIdDic.Clear();
            this.DropModels.Clear();

            this.peapits.Clear();

            // The board size is zeroed, and Init sets it back to 9 by 9.
            ColNum = 0;
            RowNum = 0;
            isReduceStep = false;
            isAFirst = true;
            isFinishDrop = true;

            Aonline = false;
            Bonline = false;
            AofflineTick = -1;
            BofflineTick = -1;
            msgSerial = 0;
            AplayerId = -1;
            BplayerId = -1;
            AScore = 0;
            BScore = 0;
            CreateGameTick = 0;
            StartGameTick = 0;
            SurplusTime = 0;
            LimitTime = 0;
            calSurplusTick = 0;
            ChangeRoundTick = 0;
            exitGameDelay = 0.0f;
            combo = 0;
            cantRandomAllItem = false;
            infiniteDrop = false;
            advanceEnd = false;
            usedToolTimes = 0;
            AStepNum = 0;
            BStepNum = 0;
            AUsedStepNum = 0;
            BUsedStepNum = 0;
            m_Link = 0;
            m_FirstLink = false;
            m_FisrtMarkRemove = false;
            isCreatItemEffect = false;
            needChangeRoundLogic = false;
            RandomSeed = 0;
            randomCount = 0;
            birdIndex = 0;
            // StageDate is released through a local copy because a property cannot be passed by
            // ref, and it is then set to null.
            TG_Stage d = StageDate;
            isDetonatedVemon = false;
            IsReplay = false;
            isChangeRandomColor = false;
            isConveyorBeltLogic = false;
            isFlowIceLogic = false;
            TG_Stage.Release(ref d);
            StageDate = null;
            _aItem = null;
            _bItem = null;
            _aExItem = null;
            _bExItem = null;
        }
    }
}
