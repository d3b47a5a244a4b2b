using System.Collections.Generic;
using System.Linq;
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
        public List<int> SetColorNumElement = new List<int>();
        public List<TG_ItemMotif> ItemMotifs = new List<TG_ItemMotif>();
        public bool IsChangeedDropStage;
        public List<TG_TaskTarget> TempXC_Targets1 = new List<TG_TaskTarget>();
        public List<TG_TaskTarget> TempSJ_Targets1 = new List<TG_TaskTarget>();
        public List<TG_TaskTarget> TempXC_Targets2 = new List<TG_TaskTarget>();
        public List<TG_TaskTarget> TempSJ_Targets2 = new List<TG_TaskTarget>();
        public List<TG_ItemMotif> DefaultItemMotifs = new List<TG_ItemMotif>();
        public List<string> MotifTextures = new List<string>();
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
        public List<int> DropModels = new List<int>();
        public long MotifGroupId;
        public string MotifGroupName;
        public List<TG_Belt> Belts = new List<TG_Belt>();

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
                stage.Destroy();
                m_Pool.Release(ref stage);
            }
        }

        /// <summary>
        /// Every field is copied, so the stage keeps no reference to the message.
        /// </summary>
        public bool Init(PbTGStage pb)
        {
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
                DropBlock drop = new DropBlock();
                drop.DropIds.AddRange(d.DropIds);
                DropBlocks.Add(drop);
            }
            foreach (var t in pb.Targets1)
                Targets1.Add(TG_TaskTarget.Create(t));
            foreach (var t in pb.Targets2)
                Targets2.Add(TG_TaskTarget.Create(t));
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
            for (int i = 0; i < Belts.Count; i++)
            {
                TG_Belt belt = Belts[i];
                TG_Belt.Release(ref belt);
            }
            Belts.Clear();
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
            return PropChests.FirstOrDefault(chest => chest.Idx == idx);
        }

        public void AddAggsList(int id)
        {
            eggsList.Add(id);
        }
    }
}
