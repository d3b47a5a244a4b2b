/*
 * Holds an editable stage and converts it to and from the PbTGStage message. Init copies every
 * field and list of a message, ToPb builds a fresh message, and ToPbInfo keeps only summary fields
 * for lists. Instances come from a shared pool, so Create and Release bracket each use, and
 * Destroy returns a stage to a blank state. Init calls Destroy first because a pooled stage may
 * still hold old data. The remaining methods are what callers use to change one part: goals, props
 * and chests, element skins, board cells, scrolling goals and caterpillars.
 */
using System.Collections.Generic;
using System.Linq;
using LuaInterface;
using Msg;

namespace Core.Objects
{
    /// <summary>
    /// 关卡数据: the pooled model of a stage, read from and written to PbTGStage. Items maps a
    /// prop id to how many the stage allows; the message carries it as ItemIds and ItemNums.
    /// </summary>
    public class TG_Stage
    {
        public long StageId;
        public long CreateTime;
        public long UpdateTime;
        public string Name;
        public string Dec;
        public PbPlayer Author;
        public string TextureUrl;
        public int MoneyType;
        public int Cost;
        public string VoiceUrl;
        public int VoiceTime;
        public bool SingelModel;
        public int RuleType;
        public int StageVictoryType;
        public int StoryType;
        public int Time;
        public int FishNum;
        public int LinkNum;
        public int PropNum;
        public bool CanCreateFish;
        public bool IsTargetAdd;
        public bool RollTargetIsVictory;
        public bool IsCanUseProp;
        public bool IsUsePropInBag;
        public bool IsAddInfectJudge;
        public bool IsOfficial;
        public bool IsDefaultMotif;
        /// <summary>
        /// One Block per board cell, by index; ChangeBlocksLengh resizes it, and
        /// CaterpillarIsHidden reads it by cell number.
        /// </summary>
        public List<Block> Blocks = new List<Block>();
        public List<DropBlock> DropBlocks = new List<DropBlock>();
        public List<TG_TaskTarget> Targets1 = new List<TG_TaskTarget>();
        public List<TG_TaskTarget> Targets2 = new List<TG_TaskTarget>();
        public Dictionary<int, int> Items = new Dictionary<int, int>();
        public List<PropChest> PropChests = new List<PropChest>();
        public List<TG_RollTarget> ARollTargets = new List<TG_RollTarget>();
        public List<TG_RollTarget> BRollTargets = new List<TG_RollTarget>();
        public List<TG_RollTarget> AutoRollTargets = new List<TG_RollTarget>();
        public List<TG_Caterpillar> Caterpillars = new List<TG_Caterpillar>();
        /// <summary>
        /// Its count is what GetColorNumElementNum reports; Init copies the message's list as it
        /// is, without the uniqueness check AddColorNumElement applies.
        /// </summary>
        public List<int> SetColorNumElement = new List<int>();
        public List<TG_ItemMotif> ItemMotifs = new List<TG_ItemMotif>();
        public bool IsChangeedDropStage;
        /// <summary>
        /// Goal lists per rule kind, kept for the editor. Init does not fill them and ToPb does not
        /// send them; SetTheTargets copies the current rule's pair into Targets1 and Targets2.
        /// </summary>
        public List<TG_TaskTarget> TempXC_Targets1 = new List<TG_TaskTarget>();
        public List<TG_TaskTarget> TempSJ_Targets1 = new List<TG_TaskTarget>();
        public List<TG_TaskTarget> TempXC_Targets2 = new List<TG_TaskTarget>();
        public List<TG_TaskTarget> TempSJ_Targets2 = new List<TG_TaskTarget>();
        /// <summary>
        /// Fallback skins: lookups in ItemMotifs fall back to these by element id.
        /// </summary>
        public List<TG_ItemMotif> DefaultItemMotifs = new List<TG_ItemMotif>();
        public List<string> MotifTextures = new List<string>();
        /// <summary>
        /// May hold the same id more than once; RemoveAggsList removes one occurrence, and
        /// GetThelayerIdEggsCount counts them.
        /// </summary>
        public List<int> eggsList = new List<int>();
        public long ChallenageId;
        public string ChallenageKey;
        public bool IsSubmitShop;
        public bool IsSubmitPKShop;
        public bool IsStepLimit;
        public bool IsTimeLimit;
        public bool IsConditionLimit;
        public bool IsElementLimit1;
        public bool IsElementLimit2;
        public bool IsLimitUsePropCount;
        public int Step;
        public int TimeLimitLength;
        public List<TG_TaskTarget> ALimitTargets1 = new List<TG_TaskTarget>();
        public List<TG_TaskTarget> BLimitTargets1 = new List<TG_TaskTarget>();
        public List<TG_TaskTarget> ALimitTargets2 = new List<TG_TaskTarget>();
        public List<TG_TaskTarget> BLimitTargets2 = new List<TG_TaskTarget>();
        public bool IsSyncCollectTarget;
        public bool DropModel;
        /// <summary>
        /// Indexed by column; ChangeDropModelState grows it on demand.
        /// </summary>
        public List<int> DropModels = new List<int>();
        public long MotifGroupId;
        public string MotifGroupName;
        public List<TG_Belt> Belts = new List<TG_Belt>();

        /// <summary>
        /// The lambda is how the pool builds a new stage, and Release hands stages back to it for
        /// reuse.
        /// </summary>
        private static readonly TgObjPool<TG_Stage> m_Pool = new TgObjPool<TG_Stage>(() => new TG_Stage());

        /// <summary>
        /// An empty stage from the pool.
        /// </summary>
        public static TG_Stage Create()
        {
            return m_Pool.Create();
        }

        public static TG_Stage Create(PbTGStage pb)
        {
            TG_Stage stage = m_Pool.Create();
            // A stage that fails Init goes straight back to the pool, and the caller gets null.
            if (!stage.Init(pb))
            {
                Release(ref stage);
                return null;
            }
            return stage;
        }

        /// <summary>
        /// Destroy runs before the pool gets the stage back; null does nothing.
        /// </summary>
        public static void Release(ref TG_Stage stage)
        {
            if (null != stage)
            {
                // Destroy first releases the caterpillars and belts this stage owns and empties
                // every list, so the pooled instance carries nothing into its next use.
                stage.Destroy();
                m_Pool.Release(ref stage);
            }
        }

        /// <summary>
        /// Every field is copied, so the stage keeps no reference to the message.
        /// </summary>
        public bool Init(PbTGStage pb)
        {
            // A reused pooled stage may still hold lists from its last use; without this call the
            // copies below would append to them.
            Destroy();
            StageId = pb.StageId;
            CreateTime = pb.CreateTime;
            UpdateTime = pb.UpdateTime;
            Name = pb.Name;
            Dec = pb.Dec;
            Author = pb.Author;
            TextureUrl = pb.TextureUrl;
            MoneyType = pb.MoneyType;
            Cost = pb.Cost;
            VoiceUrl = pb.VoiceUrl;
            VoiceTime = pb.VoiceTime;
            SingelModel = pb.SingelModel;
            RuleType = pb.RuleType;
            StageVictoryType = pb.StageVictoryType;
            StoryType = pb.StoryType;
            Time = pb.Time;
            FishNum = pb.FishNum;
            LinkNum = pb.LinkNum;
            PropNum = pb.PropNum;
            CanCreateFish = pb.CanCreateFish;
            IsTargetAdd = pb.IsTargetAdd;
            RollTargetIsVictory = pb.RollTargetIsVictory;
            IsCanUseProp = pb.IsCanUseProp;
            IsUsePropInBag = pb.IsUsePropInBag;
            IsAddInfectJudge = pb.IsAddInfectJudge;
            IsOfficial = pb.IsOfficial;
            IsDefaultMotif = pb.IsDefaultMotif;
            foreach (var b in pb.Blocks)
                Blocks.Add(Block.Create(b));
            foreach (var d in pb.DropBlocks)
            {
                // Each drop column becomes a new DropBlock that holds its own copy of the
                // message's ids.
                DropBlock drop = new DropBlock();
                drop.DropIds.AddRange(d.DropIds);
                DropBlocks.Add(drop);
            }
            foreach (var t in pb.Targets1)
                Targets1.Add(TG_TaskTarget.Create(t));
            foreach (var t in pb.Targets2)
                Targets2.Add(TG_TaskTarget.Create(t));
            // ItemIds and ItemNums are parallel lists paired by index, and a repeated id keeps the
            // last number. Example: ids [3, 3] with nums [1, 5] leave Items[3] = 5.
            for (int i = 0; i < pb.ItemIds.Count; i++)
                Items[pb.ItemIds[i]] = pb.ItemNums[i];
            foreach (var c in pb.PropChests)
            {
                PropChest chest = new PropChest(c.Idx);
                chest.PropIds.AddRange(c.PropIds);
                chest.PropNums.AddRange(c.PropNums);
                chest.PropWeights.AddRange(c.PropWeights);
                chest.SetHitTimes(c.HitTimes);
                chest.SetGetByRamdomState(c.GetByRamdom);
                PropChests.Add(chest);
            }
            foreach (var r in pb.ARollTargets)
                ARollTargets.Add(TG_RollTarget.Create(r));
            foreach (var r in pb.BRollTargets)
                BRollTargets.Add(TG_RollTarget.Create(r));
            foreach (var r in pb.AutoRollTargets)
                AutoRollTargets.Add(TG_RollTarget.Create(r));
            foreach (var c in pb.Caterpillars)
            {
                // Built without a message, then filled by SetBody with an array copied from the
                // message's cell list.
                TG_Caterpillar caterpillar = TG_Caterpillar.Create(null);
                caterpillar.SetBody(c.Body.ToArray());
                Caterpillars.Add(caterpillar);
            }
            SetColorNumElement.AddRange(pb.SetColorNumElement);
            foreach (var m in pb.ItemMotifs)
                ItemMotifs.Add(TG_ItemMotif.Create(m));
            IsChangeedDropStage = pb.IsChangeedDropStage;
            foreach (var m in pb.DefaultItemMotifs)
                DefaultItemMotifs.Add(TG_ItemMotif.Create(m));
            MotifTextures.AddRange(pb.MotifTextures);
            eggsList.AddRange(pb.EggsList);
            ChallenageId = pb.ChallenageId;
            ChallenageKey = pb.ChallenageKey;
            IsSubmitShop = pb.IsSubmitShop;
            IsSubmitPKShop = pb.IsSubmitPKShop;
            IsStepLimit = pb.IsStepLimit;
            IsTimeLimit = pb.IsTimeLimit;
            IsConditionLimit = pb.IsConditionLimit;
            IsElementLimit1 = pb.IsElementLimit1;
            IsElementLimit2 = pb.IsElementLimit2;
            IsLimitUsePropCount = pb.IsLimitUsePropCount;
            Step = pb.Step;
            TimeLimitLength = pb.TimeLimitLength;
            foreach (var t in pb.ALimitTargets1)
                ALimitTargets1.Add(TG_TaskTarget.Create(t));
            foreach (var t in pb.BLimitTargets1)
                BLimitTargets1.Add(TG_TaskTarget.Create(t));
            foreach (var t in pb.ALimitTargets2)
                ALimitTargets2.Add(TG_TaskTarget.Create(t));
            foreach (var t in pb.BLimitTargets2)
                BLimitTargets2.Add(TG_TaskTarget.Create(t));
            IsSyncCollectTarget = pb.IsSyncCollectTarget;
            DropModel = pb.DropModel;
            DropModels.AddRange(pb.DropModels);
            MotifGroupId = pb.MotifGroupId;
            MotifGroupName = pb.MotifGroupName;
            foreach (var b in pb.Belts)
                Belts.Add(TG_Belt.Create(b));
            return true;
        }

        public PbTGStage ToPb()
        {
            // A new message on each call; nested lists are built from the stage's own objects
            // through their ToPb.
            PbTGStage pb = new PbTGStage();
            pb.StageId = StageId;
            pb.CreateTime = CreateTime;
            pb.UpdateTime = UpdateTime;
            pb.Name = Name;
            pb.Dec = Dec;
            pb.Author = Author;
            pb.TextureUrl = TextureUrl;
            pb.MoneyType = MoneyType;
            pb.Cost = Cost;
            pb.VoiceUrl = VoiceUrl;
            pb.VoiceTime = VoiceTime;
            pb.SingelModel = SingelModel;
            pb.RuleType = RuleType;
            pb.StageVictoryType = StageVictoryType;
            pb.StoryType = StoryType;
            pb.Time = Time;
            pb.FishNum = FishNum;
            pb.LinkNum = LinkNum;
            pb.PropNum = PropNum;
            pb.CanCreateFish = CanCreateFish;
            pb.IsTargetAdd = IsTargetAdd;
            pb.RollTargetIsVictory = RollTargetIsVictory;
            pb.IsCanUseProp = IsCanUseProp;
            pb.IsUsePropInBag = IsUsePropInBag;
            pb.IsAddInfectJudge = IsAddInfectJudge;
            pb.IsOfficial = IsOfficial;
            pb.IsDefaultMotif = IsDefaultMotif;
            foreach (var b in Blocks)
                pb.Blocks.Add(b.ToPb());
            foreach (var d in DropBlocks)
                pb.DropBlocks.Add(d.ToPb());
            foreach (var t in Targets1)
                pb.Targets1.Add(t.ToPb());
            foreach (var t in Targets2)
                pb.Targets2.Add(t.ToPb());
            // Splits Items back into the parallel ItemIds and ItemNums lists, in the dictionary's
            // enumeration order.
            foreach (var item in Items)
            {
                pb.ItemIds.Add(item.Key);
                pb.ItemNums.Add(item.Value);
            }
            foreach (var c in PropChests)
                pb.PropChests.Add(c.ToPb());
            foreach (var r in ARollTargets)
                pb.ARollTargets.Add(r.ToPb());
            foreach (var r in BRollTargets)
                pb.BRollTargets.Add(r.ToPb());
            foreach (var r in AutoRollTargets)
                pb.AutoRollTargets.Add(r.ToPb());
            foreach (var c in Caterpillars)
                pb.Caterpillars.Add(c.ToPb());
            pb.SetColorNumElement.AddRange(SetColorNumElement);
            foreach (var m in ItemMotifs)
                pb.ItemMotifs.Add(m.ToPb());
            pb.IsChangeedDropStage = IsChangeedDropStage;
            foreach (var m in DefaultItemMotifs)
                pb.DefaultItemMotifs.Add(m.ToPb());
            pb.MotifTextures.AddRange(MotifTextures);
            pb.EggsList.AddRange(eggsList);
            pb.ChallenageId = ChallenageId;
            pb.ChallenageKey = ChallenageKey;
            pb.IsSubmitShop = IsSubmitShop;
            pb.IsSubmitPKShop = IsSubmitPKShop;
            pb.IsStepLimit = IsStepLimit;
            pb.IsTimeLimit = IsTimeLimit;
            pb.IsConditionLimit = IsConditionLimit;
            pb.IsElementLimit1 = IsElementLimit1;
            pb.IsElementLimit2 = IsElementLimit2;
            pb.IsLimitUsePropCount = IsLimitUsePropCount;
            pb.Step = Step;
            pb.TimeLimitLength = TimeLimitLength;
            foreach (var t in ALimitTargets1)
                pb.ALimitTargets1.Add(t.ToPb());
            foreach (var t in BLimitTargets1)
                pb.BLimitTargets1.Add(t.ToPb());
            foreach (var t in ALimitTargets2)
                pb.ALimitTargets2.Add(t.ToPb());
            foreach (var t in BLimitTargets2)
                pb.BLimitTargets2.Add(t.ToPb());
            pb.IsSyncCollectTarget = IsSyncCollectTarget;
            pb.DropModel = DropModel;
            pb.DropModels.AddRange(DropModels);
            pb.MotifGroupId = MotifGroupId;
            pb.MotifGroupName = MotifGroupName;
            foreach (var b in Belts)
                pb.Belts.Add(b.ToPb());
            return pb;
        }

        // 只包含概要信息, 用于列表
        public PbTGStageInfo ToPbInfo()
        {
            return new PbTGStageInfo()
            {
                StageId = StageId,
                Name = Name,
                StageVictoryType = StageVictoryType,
                SingelModel = SingelModel,
                IsTimeLimit = IsTimeLimit,
                RuleType = RuleType,
            };
        }

        /// <summary>
        /// Empties every list and resets every value, so a pooled stage starts blank.
        /// </summary>
        public void Destroy()
        {
            // Chained assignments reset values to their defaults. Lists are emptied rather than
            // replaced, so lists handed out earlier, such as the one from GetMotifTextures, stay
            // attached to the stage.
            StageId = CreateTime = UpdateTime = ChallenageId = MotifGroupId = 0;
            Name = Dec = TextureUrl = VoiceUrl = ChallenageKey = MotifGroupName = null;
            Author = null;
            MoneyType = Cost = VoiceTime = RuleType = StageVictoryType = StoryType = 0;
            Time = FishNum = LinkNum = PropNum = Step = TimeLimitLength = 0;
            SingelModel = CanCreateFish = IsTargetAdd = RollTargetIsVictory = IsCanUseProp = false;
            IsUsePropInBag = IsAddInfectJudge = IsOfficial = IsDefaultMotif = IsChangeedDropStage = false;
            IsSubmitShop = IsSubmitPKShop = IsStepLimit = IsTimeLimit = IsConditionLimit = false;
            IsElementLimit1 = IsElementLimit2 = IsLimitUsePropCount = IsSyncCollectTarget = DropModel = false;
            Blocks.Clear();
            DropBlocks.Clear();
            Targets1.Clear();
            Targets2.Clear();
            Items.Clear();
            PropChests.Clear();
            ARollTargets.Clear();
            BRollTargets.Clear();
            AutoRollTargets.Clear();
            // Caterpillars and belts go back to their own pools before their lists are cleared;
            // entries in the other lists are only dropped.
            for (int i = 0; i < Caterpillars.Count; i++)
            {
                TG_Caterpillar caterpillar = Caterpillars[i];
                TG_Caterpillar.Release(ref caterpillar);
            }
            Caterpillars.Clear();
            SetColorNumElement.Clear();
            ItemMotifs.Clear();
            TempXC_Targets1.Clear();
            TempSJ_Targets1.Clear();
            TempXC_Targets2.Clear();
            TempSJ_Targets2.Clear();
            DefaultItemMotifs.Clear();
            MotifTextures.Clear();
            eggsList.Clear();
            ALimitTargets1.Clear();
            BLimitTargets1.Clear();
            ALimitTargets2.Clear();
            BLimitTargets2.Clear();
            DropModels.Clear();
            ClearBelts();
        }

        public int GetColorNumElementNum()
        {
            return SetColorNumElement.Count;
        }

        /// <summary>
        /// The chest at this board index, or null.
        /// </summary>
        public PropChest GetPropChest(int idx)
        {
            // Returns the first chest with this index. AddPropChest keeps one chest per index, but
            // Init copies chests from the message as they arrive.
            return PropChests.FirstOrDefault(chest => chest.Idx == idx);
        }

        public void AddAggsList(int id)
        {
            eggsList.Add(id);
        }
    
        public void AddBelts(TG_Belt belt)
        {
            Belts.Add(belt);
        }

        public void ClearBelts()
        {
            for (int i = 0; i < Belts.Count; i++)
            {
                TG_Belt belt = Belts[i];
                TG_Belt.Release(ref belt);
            }
            Belts.Clear();
        }

        public bool GetIsSyncCollectTarget()
        {
            return IsSyncCollectTarget;
        }

        // 基础颜色, 每种只记一次
        public void AddColorNumElement(int color)
        {
            if (!SetColorNumElement.Contains(color))
                SetColorNumElement.Add(color);
        }

        public bool GetIsConditionLimit()
        {
            return IsConditionLimit;
        }

        #region 任务目标 (isA: Targets1, else Targets2)

        /// <summary>
        /// Selects the list the isA flag names; the goal methods below find goals by their Target
        /// value.
        /// </summary>
        List<TG_TaskTarget> targetsOf(bool isA)
        {
            return isA ? Targets1 : Targets2;
        }

        public void SetTargetsNum(bool isA, int target, int num)
        {
            // Only the first goal with this target changes, and an absent target does nothing.
            TG_TaskTarget task = targetsOf(isA).FirstOrDefault(t => t.Target == target);
            if (task != null)
                task.Num = num;
        }

        public void AddOneElement(bool isA, int target)
        {
            // Adds a goal with only Target set, and only when that target is not listed yet.
            if (!targetsOf(isA).Any(t => t.Target == target))
                targetsOf(isA).Add(new TG_TaskTarget { Target = target });
        }

        public void DellOneElement(bool isA, int target)
        {
            // Removes every goal with this target, duplicates included.
            targetsOf(isA).RemoveAll(t => t.Target == target);
        }

        public void ChangeStageTargetElement(bool isA, int oldTarget, int newTarget)
        {
            TG_TaskTarget task = targetsOf(isA).FirstOrDefault(t => t.Target == oldTarget);
            if (task != null)
                task.Target = newTarget;
        }

        /// <summary>
        /// The editor keeps the goals of each rule apart: collect (RuleType 1) in the SJ lists,
        /// clearing in the XC lists. This puts the current rule's goals in place.
        /// </summary>
        public void SetTheTargets()
        {
            // Compares RuleType with the RT_Collect value of the Msg.RuleType enum.
            bool collect = RuleType == (int)Msg.RuleType.RT_Collect;
            // Cleared first so repeated calls do not pile up goals. AddRange adds the same goal
            // objects, so later edits through Targets1 or Targets2 also show in the temp lists.
            InitTargets();
            Targets1.AddRange(collect ? TempSJ_Targets1 : TempXC_Targets1);
            Targets2.AddRange(collect ? TempSJ_Targets2 : TempXC_Targets2);
        }

        public void InitTargets()
        {
            Targets1.Clear();
            Targets2.Clear();
        }

        public void InitTempTargets()
        {
            TempXC_Targets1.Clear();
            TempSJ_Targets1.Clear();
            TempXC_Targets2.Clear();
            TempSJ_Targets2.Clear();
        }

        public List<TG_TaskTarget> GetALimitTargets()
        {
            // Returns a new list with A's first failure goals followed by its second ones.
            // Changing the list leaves the stage alone, but the goal objects are shared.
            return ALimitTargets1.Concat(ALimitTargets2).ToList();
        }

        public List<TG_TaskTarget> GetBLimitTargets()
        {
            return BLimitTargets1.Concat(BLimitTargets2).ToList();
        }

        public void ChangeFailLimit1Target(bool isA, int oldTarget, int newTarget)
        {
            changeLimitTarget(isA ? ALimitTargets1 : BLimitTargets1, oldTarget, newTarget);
        }

        public void DeleteFailLimit1Target(bool isA, int target)
        {
            (isA ? ALimitTargets1 : BLimitTargets1).RemoveAll(t => t.Target == target);
        }

        public void ChangeFailLimit2Target(bool isA, int oldTarget, int newTarget)
        {
            changeLimitTarget(isA ? ALimitTargets2 : BLimitTargets2, oldTarget, newTarget);
        }

        public void DeleteFailLimit2Target(bool isA, int target)
        {
            (isA ? ALimitTargets2 : BLimitTargets2).RemoveAll(t => t.Target == target);
        }

        // 没有旧目标时新加一个
        static void changeLimitTarget(List<TG_TaskTarget> targets, int oldTarget, int newTarget)
        {
            // Example: with goals [11, 12], old 12 and new 15 give [11, 15]; old 13 and new 15
            // give [11, 12, 15].
            TG_TaskTarget task = targets.FirstOrDefault(t => t.Target == oldTarget);
            if (task != null)
                task.Target = newTarget;
            else
                targets.Add(new TG_TaskTarget { Target = newTarget });
        }

        #endregion

        #region 道具 (prop id -> 本局可用数量)

        public void AddItem(int id, int num)
        {
            // Overwrites rather than adds: AddItem(5, 2) after AddItem(5, 3) leaves 2.
            Items[id] = num;
        }

        public int GetItemNum(int id)
        {
            int num;
            // A prop the stage does not list reads as 0, the same as one allowed zero times;
            // IsHaveProp tells the two apart.
            return Items.TryGetValue(id, out num) ? num : 0;
        }

        /// <summary>
        /// Sets the number and gives back the one it replaced.
        /// </summary>
        public int ResetItemNum(int id, int num)
        {
            // Example: with Items[4] = 2, ResetItemNum(4, 6) returns 2 and leaves 6. For an absent
            // id it returns 0 and adds the id.
            int old = GetItemNum(id);
            Items[id] = num;
            return old;
        }

        public void ItemsClear()
        {
            Items.Clear();
        }

        public List<int> GetItemsID()
        {
            return Items.Keys.ToList();
        }

        public bool IsHaveProp(int id)
        {
            return Items.ContainsKey(id);
        }

        public int GetPropsNum()
        {
            return Items.Count;
        }

        #endregion

        #region 道具箱 (by board index)

        public PropChest AddPropChest(int idx)
        {
            // Gets or creates the chest. The setters below go through this, so setting a prop, hit
            // count or mode on an unused index creates that chest.
            PropChest chest = GetPropChest(idx);
            if (chest == null)
            {
                chest = new PropChest(idx);
                PropChests.Add(chest);
            }
            return chest;
        }

        public void ClearProp(int idx)
        {
            PropChest chest = GetPropChest(idx);
            // Empties the chest's props but keeps the chest at this index; RemovePropChest drops
            // the chest entirely.
            if (chest != null)
                chest.ClearProps();
        }

        public void RemovePropChest(int idx)
        {
            PropChests.RemoveAll(chest => chest.Idx == idx);
        }

        public void AddPropChestProp(int idx, int id, int num)
        {
            AddPropChest(idx).AddProp(id, num);
        }

        public void RemovePropChestProp(int idx, int id)
        {
            PropChest chest = GetPropChest(idx);
            if (chest != null)
                chest.RemoveProp(id);
        }

        public void SetPropChestHitTimes(int idx, int hitTimes)
        {
            AddPropChest(idx).SetHitTimes(hitTimes);
        }

        public void SetPropChestGetPropMode(int idx, bool isRandom)
        {
            AddPropChest(idx).SetGetByRamdomState(isRandom);
        }

        #endregion

        #region 作者

        public string GetAutherName()
        {
            // A stage without an author gives an empty name, an empty portrait and id 0 instead of
            // failing.
            return Author == null ? string.Empty : Author.Name;
        }

        public string GetAutherPortrait()
        {
            return Author == null ? string.Empty : Author.Avatar;
        }

        public long GetAutherId()
        {
            return Author == null ? 0 : Author.Id;
        }

        #endregion

        #region 元素皮肤 (ItemMotifs: the stage's, DefaultItemMotifs: the defaults)

        /// <summary>
        /// The stage uses the default skins when none of its own differs from the default.
        /// </summary>
        public bool IsDefaultItemMotif()
        {
            // Also stores the answer in IsDefaultMotif, which ToPb sends. An empty ItemMotifs
            // counts as default. An element with no default skin counts as different unless its
            // own texture is null too.
            IsDefaultMotif = ItemMotifs.All(m => m.Texture == getTexture(DefaultItemMotifs, m.Id));
            return IsDefaultMotif;
        }

        public void AddItemMotif(int id, string texture)
        {
            setTexture(ItemMotifs, id, texture);
        }

        public void AddDefaultItemMotif(int id, string texture)
        {
            setTexture(DefaultItemMotifs, id, texture);
        }

        public void UpdateItemMotif(int id, string texture)
        {
            // Changes only an existing skin; AddItemMotif also creates one.
            TG_ItemMotif motif = ItemMotifs.FirstOrDefault(m => m.Id == id);
            if (motif != null)
                motif.Texture = texture;
        }

        public bool IsSetedTheAtlas(string texture)
        {
            return ItemMotifs.Any(m => m.Texture == texture);
        }

        public string GetItemMotif(int id)
        {
            // Null when the stage has no skin of its own for this element; callers such as
            // GetAtlasTexture then fall back to the default.
            return getTexture(ItemMotifs, id);
        }

        public void ResetTheItemMotifTexture(int id)
        {
            // When a default exists, the element's skin is set back to it. With no default, the
            // stage's own entry is removed, so GetItemMotif then returns null.
            string texture = getTexture(DefaultItemMotifs, id);
            if (texture == null)
                ItemMotifs.RemoveAll(m => m.Id == id);
            else
                setTexture(ItemMotifs, id, texture);
        }

        public List<string> GetDefauleMotif()
        {
            return DefaultItemMotifs.Select(m => m.Texture).ToList();
        }

        public void ClearAllItemsMotif()
        {
            ItemMotifs.Clear();
        }

        public List<string> GetItemMotifs()
        {
            return ItemMotifs.Select(m => m.Texture).ToList();
        }

        /// <summary>
        /// The skin each listed element shows: the stage's own, else the default.
        /// </summary>
        public List<string> GetAtlasTexture(LuaTable ids)
        {
            List<string> textures = new List<string>();
            // The LuaTable is read from index 1, as Lua arrays are, and each entry is converted to
            // an int element id. An id with neither skin adds null, so positions stay aligned with
            // the ids.
            for (int i = 1; i <= ids.Length; i++)
            {
                int id = System.Convert.ToInt32(ids[i]);
                textures.Add(GetItemMotif(id) ?? getTexture(DefaultItemMotifs, id));
            }
            return textures;
        }

        public List<string> GetCurrItemMotifs()
        {
            // One entry per default element, in the defaults' order; elements that only the stage
            // skins are not listed.
            return DefaultItemMotifs.Select(m => GetItemMotif(m.Id) ?? m.Texture).ToList();
        }

        public void AddItemMotifTexture(string texture)
        {
            if (!MotifTextures.Contains(texture))
                MotifTextures.Add(texture);
        }

        public List<string> GetMotifTextures()
        {
            // Returns the stage's own list, not a copy, so a caller's changes show in the stage
            // and in ToPb.
            return MotifTextures;
        }

        static string getTexture(List<TG_ItemMotif> motifs, int id)
        {
            TG_ItemMotif motif = motifs.FirstOrDefault(m => m.Id == id);
            return motif == null ? null : motif.Texture;
        }

        static void setTexture(List<TG_ItemMotif> motifs, int id, string texture)
        {
            // Shared by the add and reset methods: updates in place when the id is present,
            // otherwise appends, so each id appears at most once when set this way.
            TG_ItemMotif motif = motifs.FirstOrDefault(m => m.Id == id);
            if (motif == null)
                motifs.Add(new TG_ItemMotif { Id = id, Texture = texture });
            else
                motif.Texture = texture;
        }

        #endregion

        #region 格子

        /// <summary>
        /// An empty 9x9 board to try the editor on.
        /// </summary>
        public bool InitTest()
        {
            Blocks.Clear();
            // Clearing first makes all 81 cells new Block instances instead of keeping the old
            // cells.
            ChangeBlocksLengh(81);
            return true;
        }

        public void RemoveAggsList(int id)
        {
            // Removes only the first occurrence of the id.
            eggsList.Remove(id);
        }

        public int GetThelayerIdEggsCount(int id)
        {
            return eggsList.Count(e => e == id);
        }

        // 格子数变多时补空格, 变少时从尾部去掉
        public void ChangeBlocksLengh(int length)
        {
            while (Blocks.Count < length)
                Blocks.Add(new Block());
            // Example: resizing 90 cells to 81 removes indexes 81 to 89 and keeps cells 0 to 80 in
            // place.
            if (Blocks.Count > length)
                Blocks.RemoveRange(length, Blocks.Count - length);
        }

        public bool IsHaveInBlocak_Id1(int id)
        {
            return Blocks.Any(b => b.Id1 == id);
        }

        public bool IsHadLayerIdInBlocks(int id)
        {
            // Checks all seven layer ids of every cell.
            return Blocks.Any(b => b.Id1 == id || b.Id2 == id || b.Id3 == id || b.Id4 == id || b.Id5 == id || b.Id6 == id || b.Id7 == id);
        }

        public bool IsHadLayerIdInDropBlocks(int id)
        {
            return DropBlocks.Any(d => d.DropIds.Contains(id));
        }

        // 颜色是id的个位
        public bool IsSameColorElement(int aId, int bId)
        {
            return GetColor(aId) == GetColor(bId);
        }

        public int GetColor(int id)
        {
            // Example: ids 25 and 35 both give 5, so IsSameColorElement(25, 35) is true.
            return id % 10;
        }

        public void ChangeDropModelState(int col, int model)
        {
            // Columns up to col that are missing take the stage-wide setting: 1 when DropModel is
            // set, else 0. Example: an empty list, DropModel true and col 2 give [1, 1, model].
            while (DropModels.Count <= col)
                DropModels.Add(DropModel ? 1 : 0);
            DropModels[col] = model;
        }

        #endregion

        #region 滚屏目标: Set* starts a new goal, Add*List adds a task to the last one

        public void SetARollTargets()
        {
            // Each call appends a fresh goal; the Add*List methods and AddTG_RollTargetToList then
            // act on the last one.
            ARollTargets.Add(new TG_RollTarget().Create());
        }

        public void SetBRollTargets()
        {
            BRollTargets.Add(new TG_RollTarget().Create());
        }

        public void SetAutoRollTargets()
        {
            AutoRollTargets.Add(new TG_RollTarget().Create());
        }

        public void AddRollATargetsList(int target, int num)
        {
            addRollTask(ARollTargets, target, num);
        }

        public void AddRollBTargetsList(int target, int num)
        {
            addRollTask(BRollTargets, target, num);
        }

        public void AddRollAutoTargetsList(int target, int num)
        {
            addRollTask(AutoRollTargets, target, num);
        }

        /// <summary>
        /// Sets the last goal of the list Type names: 1 A's, 2 B's, any other the automatic ones.
        /// </summary>
        public void AddTG_RollTargetToList(int type, int serchRow, int rollNum, bool isTargetAdd)
        {
            // Example: type 3 picks AutoRollTargets and stores 3 in Type.
            List<TG_RollTarget> targets = type == 1 ? ARollTargets : type == 2 ? BRollTargets : AutoRollTargets;
            if (targets.Count == 0)
                targets.Add(new TG_RollTarget().Create());
            TG_RollTarget roll = targets[targets.Count - 1];
            roll.Type = type;
            roll.SerchRow = serchRow;
            roll.RollNum = rollNum;
            roll.IsTargetAdd = isTargetAdd;
        }

        static void addRollTask(List<TG_RollTarget> targets, int target, int num)
        {
            if (targets.Count == 0)
                targets.Add(new TG_RollTarget().Create());
            // Tasks are appended without a duplicate check, so the same target can appear twice in
            // one goal.
            targets[targets.Count - 1].Targets.Add(new TG_TaskTarget { Target = target, Num = num });
        }

        #endregion

        #region 毛毛虫 (by its centre cell)

        public void AddCaterpillar(int body1, int body2, int body3)
        {
            addCaterpillar(new[] { body1, body2, body3 });
        }

        public void AddCaterpillar(int body1, int body2, int body3, int body4, int body5)
        {
            addCaterpillar(new[] { body1, body2, body3, body4, body5 });
        }

        void addCaterpillar(int[] body)
        {
            TG_Caterpillar caterpillar = TG_Caterpillar.Create(null);
            caterpillar.SetBody(body);
            // Caterpillars are keyed by centre cell. A second one with a taken centre goes back to
            // the pool, and the call leaves the stage unchanged.
            if (Caterpillars.Any(c => c.Center == caterpillar.Center))
                TG_Caterpillar.Release(ref caterpillar);
            else
                Caterpillars.Add(caterpillar);
        }

        public List<int> GetCaterpillarBody(int center)
        {
            TG_Caterpillar caterpillar = Caterpillars.FirstOrDefault(c => c.Center == center);
            // Returns the caterpillar's own list, not a copy, or null when no caterpillar has this
            // centre.
            return caterpillar == null ? null : caterpillar.Body;
        }

        public void RemoveCaterpillar(int center)
        {
            TG_Caterpillar caterpillar = Caterpillars.FirstOrDefault(c => c.Center == center);
            if (caterpillar != null)
            {
                // Taken out of the list before it goes back to the pool.
                Caterpillars.Remove(caterpillar);
                TG_Caterpillar.Release(ref caterpillar);
            }
        }

        public bool ExistCaterpillarBody(int index)
        {
            // True when any caterpillar covers this cell, whether or not the cell is its centre.
            return Caterpillars.Any(c => c.Body.Contains(index));
        }

        /// <summary>
        /// Hidden while ice covers every cell of it, as the game only catches it once uncovered.
        /// </summary>
        public bool CaterpillarIsHidden(int center)
        {
            List<int> body = GetCaterpillarBody(center);
            // A cell beyond Blocks counts as uncovered, so the caterpillar counts as shown. No
            // caterpillar at this centre gives false.
            return body != null && body.All(i => i < Blocks.Count && Blocks[i].Id3 > 0);
        }

        public bool IsCaterpillarCenter(int index)
        {
            return Caterpillars.Any(c => c.Center == index);
        }

        #endregion
}
}
