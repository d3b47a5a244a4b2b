/*
 * Abstract base for each element placed on the board. Init looks up the TG_ElementEntry for an id
 * through TG_Entry and copies its type, color, effect and ability flags into the item. Destroy
 * detaches the item from its game and puts the fields back to empty values. The item keeps its
 * grid cell in SitePos, turns it into a flat index using the game's ColNum, and records movement
 * in DropPaths and ActionPaths. The Is* predicates compare ItemType or EffectType with fixed enum
 * values, the Check* methods combine the item's own ability flags with board tests made by
 * TG_Game, and the explosion and target hooks are virtual with empty or fixed defaults.
 */
using System.Collections.Generic;
using System.Linq;
using Msg;
using UnityEngine;

namespace Core.Objects {
    /// <summary>
    /// 游戏元素
    /// </summary>
    public abstract class TG_Item {
        /// <summary>
        /// 游戏实体
        /// </summary>
        /// 
        public TG_Game Game;

        /// <summary>
        /// Cleared by Destroy but not set by Init.
        /// </summary>
        public bool IsCalDropPath;
        /// <summary>
        /// Set to true by AbsordedDyBlack before the game explodes the item, and cleared by Init,
        /// Destroy and OnlyExplodeWithoutLogic.
        /// </summary>
        public bool isAbsordedDyBlack;
        /// <summary>
        /// Reset together with isAbsordedDyBlack in Init, Destroy and OnlyExplodeWithoutLogic.
        /// </summary>
        public bool isEffectExchangeWithBlack;

        /// <summary>
        /// 黑洞位置
        /// </summary>
        public Vec2 BlackHolePos;

        /// <summary>
        /// 位置
        /// </summary>
        public Vec2 SitePos = new Vec2(-1, -1);     //物品的位置

        /// <summary>
        /// 下落路径
        /// </summary>
        public List<Vec2> DropPaths = new List<Vec2>();

        /// <summary>
        /// 动作路径
        /// </summary>
        public List<Vec2> ActionPaths = new List<Vec2>();
        /// <summary>
        /// Cleared only by Destroy; Init leaves it as it was.
        /// </summary>
        public List<int> MarkedCache = new List<int>();

        /// <summary>
        /// 元素的属性
        /// </summary>

        public TG_ElementEntry Entry {
            get;
            set;
        }

        public int BlockId {
            // Read-only view of the protected blockId, which Init, SetBlockId and SetInfect can
            // change.
            get { return blockId; }
        }

        /// <summary>
        /// 初始化ID是ele编号
        /// </summary>
        protected int blockId {
            get;
            set;
        }

        public int NextId {
            // Taken from Entry.nextId in Init and reset to 0 by Destroy.
            get { return nextId; }
        }

        protected int nextId {
            get;
            set;
        }

        public virtual int ExternalId {
            // A positive VenonatId takes over as the external id, and 0 or less falls back to
            // blockId. Example: VenonatId 0 with blockId 15 gives 15, while VenonatId 31 gives 31.
            get { return VenonatId <= 0 ? blockId : VenonatId; }
        }

        /// <summary>
        /// 物品类型
        /// 0: None;
        /// 1:Null;
        /// 2:Blank;
        /// 3:Cross;
        /// 10: Normal;
        /// 11.0: SecondBoom;
        /// 11.01:SuperBoom;
        /// 11.02:LinkBoom;
        /// </summary>
        public int ItemType { get; protected set; }
        public EffectType EffectType { get; protected set; }

        /// <summary>
        /// 方块颜色
        /// 0:none;
        /// 1~8:different kind of colors of items
        /// 9:random different kind of color
        /// </summary>
        public int Color { get; protected set; }

        /// <summary>
        /// ExtendType and ExtandParam are copied from the entry's extendType and extendParam, and
        /// Destroy sets both to -1.
        /// </summary>
        public int ExtendType { get; protected set; }
        public int ExtandParam { get; protected set; }

        /// <summary>
        /// 是否可以变成特殊方块
        /// </summary>
        public bool CanAddMark { get; protected set; }

        /// <summary>
        /// 可以增加掉落
        /// </summary>
        public bool CanFallDown {
            get; set;
        }

        /// <summary>
        /// 可以被交换移动位置
        /// </summary>
        public bool CanSwapMove { get; protected set; }
        /// <summary>
        /// Item是否可以消除
        /// </summary>
        public bool CanExplode { get; protected set; }

        /// <summary>
        /// 是否需要在掉落时被穿过
        /// </summary>
        public bool CanFallThrough { get; protected set; }

        /// <summary>
        /// 是否可以被周围的物体减血
        /// </summary>
        public bool CanAroundDetonate { get; protected set; }

        /// <summary>
        /// 感染值
        /// </summary>
        public int Infect { get; protected set; }

        public bool MoveItem { get; private set; }

        //TG_Item加入的标记
        public int MarkedHor { get; private set; }
        public int MarkedVel { get; private set; }
        public bool Moving { get; private set; }
        public bool Exploding { get; private set; }
        public bool Exploded { get; private set; }
        /// <summary>
        /// Changed only through SetIsBirdTarget, and cleared by Init and Destroy.
        /// </summary>
        public bool IsBirdTarget { get; private set; }
        public bool IsEggTarget { get; private set; }
        public bool MarkedForExplodingCallfunc {
            get;
            set;
        }

        /// <summary>
        /// Has a public setter, and CheckMatchSpecial rejects any item with this flag set.
        /// </summary>
        public bool MarkedAlready { get; set; }
        public bool IsCompoundEffect { get; set; }
        public bool IsBlackPropagar { get; set; }
        public bool CellFocus { get; private set; }

        /// <summary>
        /// 检测引爆的颜色
        /// </summary>
        public int DetonateColor { get; private set; }

        /// <summary>
        /// 毒粉
        /// </summary>
        public int VenonatId { get; private set; }

        public bool IsActiveVenonatSplit {
            get; set;
        }

        public bool IsVenonatMoved {
            get; set;
        }


        public int Index {
            get {
                // A detached item reports -1; otherwise the index is row times ColNum plus column.
                // Example: X 4, Y 1 and ColNum 9 give 13.
                return Game == null ? -1 : this.SitePos.Y * Game.ColNum + this.SitePos.X;
            }
        }

        public int LastIndex {
            get {
                // Uses the first drop point, the cell the item started from, and returns -1 when
                // no drop path exists; Game must be set whenever a path exists.
                if (DropPaths.Count > 0)
                    return DropPaths[0].Y * Game.ColNum + DropPaths[0].X;

                return -1;
            }
        }

        public bool isDetonate;
        public bool isDropRemove;
        /// <summary>
        /// Handed to the view by TG_Game's refresh calls, and reset to 0 by both Init and Destroy.
        /// </summary>
        public float DelayExplode;
        public float DelayDrop;
        public bool IsAsyncExplode;

        //方法
        protected TG_Item() {
        }

        /// <summary>
        /// When TG_Entry has no entry for id, Entry is left null and false is returned before any
        /// other field changes.
        /// </summary>
        public virtual bool Init(TG_Game game, int id, Vec2 pos) {
            Entry = TG_Entry.GetEntry(id);
            if (Entry == null)
                return false;

            // Game must be assigned before the color step, because an entry color of 9 draws a
            // random base color from the game.
            Game = game;
            blockId = id;
            MoveItem = false;
            // Marks start at 1 in each direction, the same value Destroy restores.
            MarkedHor = 1;
            MarkedVel = 1;
            Infect = -1;

            Moving = false;
            Exploding = false;
            Exploded = false;
            IsBirdTarget = false;
            CellFocus = false;
            MarkedAlready = false;
            IsCompoundEffect = false;
            IsBlackPropagar = false;
            MarkedForExplodingCallfunc = false;
            
            SitePos.X = pos.X;
            SitePos.Y = pos.Y;

            isDetonate = false;
            isDropRemove = false;
            VenonatId = 0;
            IsActiveVenonatSplit = false;
            DelayExplode = 0;
            DelayDrop = 0;
            // The paths are emptied here, but DetonateColor, MarkedCache, IsCalDropPath and
            // IsAsyncExplode keep whatever values they already had.
            ActionPaths.Clear();
            DropPaths.Clear();
            IsVenonatMoved = false;
            IsEggTarget = false;

            isAbsordedDyBlack = false;
            isEffectExchangeWithBlack = false;
            if (Entry != null)
            {
                // An entry color of 9 is replaced by Game.GetRandomBaseColor(); any other entry
                // color is copied as it is.
                Color = Entry.color == 9 ? Game.GetRandomBaseColor() : Entry.color;
                ExtendType = Entry.extendType;
                ExtandParam = Entry.extendParam;
                ItemType = Entry.itemType;
                EffectType = (EffectType)Entry.effectType;
                CanAddMark = Entry.canAddMark;
                CanFallDown = Entry.canFallDown;
                CanSwapMove = Entry.canSwapMove;
                CanExplode = Entry.canExplode;
                CanFallThrough = Entry.canFallThrough;
                CanAroundDetonate = Entry.canAroundDetonate;
                nextId = Entry.nextId;
            }

            return true;
        }

        /// <summary>
        /// Detaches the item from its game and entry and resets the fields; afterwards Index
        /// returns -1 because Game is null.
        /// </summary>
        public virtual void Destroy() {
            Entry = null;
            Game = null;

            blockId = 0;
            VenonatId = 0;
            ItemType = 0;
            EffectType = EffectType.ET_None;
            // Empty values differ by field: Color, ExtendType, ExtandParam, Infect, DetonateColor
            // and SitePos use -1, while ids use 0 and the flags use false.
            Color = -1;
            ExtendType = -1;
            ExtandParam = -1;
            CanAddMark = false;
            CanFallDown = false;
            CanSwapMove = false;
            CanExplode = false;
            CanFallThrough = false;
            CanAroundDetonate = false;
            nextId = 0;

            Infect = -1;
            SitePos.X = -1;
            SitePos.Y = -1;

            MoveItem = false;
            MarkedHor = 1;
            MarkedVel = 1;
            Moving = false;
            Exploding = false;
            Exploded = false;
            IsBirdTarget = false;
            IsEggTarget = false;
            MarkedForExplodingCallfunc = false;
            MarkedAlready = false;
            IsCompoundEffect = false;
            IsBlackPropagar = false;
            CellFocus = false;

            DetonateColor = -1;

            DropPaths.Clear();
            IsCalDropPath = false;

            IsActiveVenonatSplit = false;
            IsVenonatMoved = false;

            ActionPaths.Clear();
            MarkedCache.Clear();

            isAbsordedDyBlack = false;
            isEffectExchangeWithBlack = false;
            isDetonate = false;
            isDropRemove = false;

            DelayExplode = 0;
            DelayDrop = 0;
            IsAsyncExplode = false;
        }

        /// <summary>
        /// Copies the coordinates into SitePos instead of storing the Vec2 passed in.
        /// </summary>
        public void SetSitPos(Vec2 pos) {
            this.SitePos.X = pos.X;
            this.SitePos.Y = pos.Y;
        }

        public void SetSitPos(int x, int y) {
            this.SitePos.X = x;
            this.SitePos.Y = y;
        }

        public Vec2 GetSitPos() {
            return SitePos;
        }

        /// <summary>
        /// Has the same effect as SetMarkedHor, and setMarkedVel below likewise matches
        /// SetMarkedVel.
        /// </summary>
        public void setMarkedHor(int hor) {
            this.MarkedHor = hor;
        }
        public void setMarkedVel(int vel) {
            this.MarkedVel = vel;
        }
        public void SetMarkedHor(int num) {
            this.MarkedHor = num;
        }

        public int GetMarkedHor() {
            return MarkedHor;
        }

        public void SetMarkedVel(int num) {
            this.MarkedVel = num;
        }

        public int GetMarkedVel() {
            return MarkedVel;
        }

        public bool GetExploding() {
            return Exploding;
        }

        public void SetIsBirdTarget(bool flag) {
            this.IsBirdTarget = flag;
        }

        public bool GetIsBirdTarget() {
            return this.IsBirdTarget;
        }

        public void SetIsEggTarget(bool flag) {
            IsEggTarget = flag;
        }

        /// <summary>
        /// 方块是否是鸡蛋目标
        /// </summary>
        /// <returns></returns>
        public bool GetIsEggTarget() {
            return this.IsEggTarget;
        }


        public void SetMoveItem(bool flag) {
            this.MoveItem = flag;
        }

        public bool GetMoveItem() {
            return this.MoveItem;
        }

        /// <summary>
        /// Unlike Index, this takes the column count as an argument, so it also works for an item
        /// without a Game; TG_Game's view refresh calls pass their ColNum.
        /// </summary>
        public int GetItemIndex(int colNum) {
            return this.SitePos.Y * colNum + this.SitePos.X;
        }
        public void SetExploding(bool flag) {
            Exploding = flag;
        }
        public void SetExploded(bool flag) {
            this.Exploded = flag;
        }

        public void SetAsyncExplode(bool flag) {
            IsAsyncExplode = flag;
        }

        public void SetDetonate(bool flag) {
            this.isDetonate = flag;
        }
        public void SetBlockId(int id) {
            this.blockId = id;
        }
        public void SetColorType(int color) {
            this.Color = color;
        }
        public int GetColorType() {
            return this.Color;
        }
        public void SetDetonateColor(int color) {
            this.DetonateColor = color;
        }
        public int GetDetonateColor() {
            return this.DetonateColor;
        }

        public virtual void SetInfect(int infect) {
            Infect = infect;
            // Also rewrites blockId as 1000 plus the infect value, so BlockId changes with it.
            // Example: infect 3 gives blockId 1003.
            blockId = 1000 + infect;
        }

        public int GetInfect() {
            return this.Infect;
        }
        public void SetEffectType(EffectType type) {
            this.EffectType = type;
        }
        public EffectType GetEffectType() {
            return this.EffectType;
        }
        public void SetDropRemove(bool flag) {
            this.isDropRemove = flag;
        }

        public void SetVenonatId(int venonatId) {
            this.VenonatId = venonatId;
        }

        public bool IsDropRemove() {
            return this.isDropRemove;
        }

        public void AddDropPath(Vec2 vec2) {
            // A point already in the path is not added again, so AddDropPath never lists a cell
            // twice.
            if (!DropPaths.Contains(vec2))
                DropPaths.Add(vec2);
        }

        public void ClearActionPath() {
            ActionPaths.Clear();
        }

        public void AddActionPath(Vec2 vec2) {
            // Unlike AddDropPath, this allows duplicate points.
            ActionPaths.Add(vec2);
        }

        public void AddActionPathToo() {
            // Repeats the item's latest action point, or the first drop point when no action point
            // exists yet; DropPaths must be non-empty in that case.
            if (ActionPaths.Count <= 0)
                ActionPaths.Add(DropPaths.First());
            else
                ActionPaths.Add(ActionPaths[ActionPaths.Count - 1]);
        }

        public Vec2 GetAcitonPos() {
            // Makes the same choice as AddActionPathToo: the last action point, or else the first
            // drop point.
            if (ActionPaths.Count <= 0)
                return DropPaths.First();
            else
                return ActionPaths[ActionPaths.Count - 1];
        }

        public void ClearDropPath() {
            DropPaths.Clear();
        }

        /********* 判断各类型方法 *********/
        
        /// <summary>
        /// 是否是黑洞
        /// </summary>
        /// <returns></returns>
        public bool IsEffectBlack() {
            // Each effect predicate first requires the item to be of the effect type, so an
            // EffectType left on a non-effect item does not match.
            return IsItemEffect() && EffectType == EffectType.ET_Black;
        }
        /// <summary>
        /// 是否是跳跳
        /// </summary>
        /// <returns></returns>
        public bool IsEffectVel() {
            return IsItemEffect() && EffectType == EffectType.ET_Vel;
        }
        /// <summary>
        /// 是否是金币
        /// </summary>
        /// <returns></returns>
        public bool IsEffectGold() {
            return IsItemEffect() && EffectType == EffectType.ET_Gold;
        }
        /// <summary>
        /// 是否是间谍鸟
        /// </summary>
        /// <returns></returns>
        public bool IsEffectBird() {
            return IsItemEffect() && EffectType == EffectType.ET_Bird;
        }
        /// <summary>
        /// 是否是横块

        /// </summary>
        /// <returns></returns>
        public bool IsEffectHor() {
            return IsItemEffect() && EffectType == EffectType.ET_Hor;
        }
        /// <summary>
        /// 是否是第二炸弹
        /// </summary>
        /// <returns></returns>
        public bool IsItemSecondBoom() {
            if (IsItemEffect()) {
                // SecondBoom and SuperBoom both count as a second boom.
                return EffectType == EffectType.ET_SecondBoom || EffectType == EffectType.ET_SuperBoom;
            }
            return false;
        }
        /// <summary>
        /// 是否是特效
        /// </summary>
        /// <returns></returns>
        public bool IsItemEffect() {
            return ItemType == (int)TG_Item_Type.TG_ITEM_TYPE_EFFECT;
        }
        /// <summary>
        /// 是否是空
        /// </summary>
        /// <returns></returns>
        public bool IsItemNull() {
            return ItemType == (int)TG_Item_Type.TG_ITEM_TYPE_NULL;
        }
        /// <summary>
        /// 是否是无物品
        /// </summary>
        /// <returns></returns>
        public bool IsItemNone() {
            return ItemType == (int)TG_Item_Type.TG_ITEM_TYPE_NONE;
        }
        /// <summary>
        /// 是否是礼物
        /// </summary>
        /// <returns></returns>
        public bool IsItemGift() {
            return ItemType == (int)TG_Item_Type.TG_ITEM_TYPE_GIFT;
        }
        /// <summary>
        /// 是否是道具盒
        /// </summary>
        /// <returns></returns>
        public bool IsItemToolBox() {
            return ItemType == (int)TG_Item_Type.TG_ITEM_TYPE_TOOLBOX;
        }
        /// <summary>
        /// 是否是正常物品
        /// </summary>
        /// <returns></returns>
        public bool IsItemNormal() {
            return ItemType == (int)TG_Item_Type.TG_ITEM_TYPE_NORMAL;
        }
        /// <summary>
        /// 是否是空物品
        /// </summary>
        /// <returns></returns>
        public bool IsItemBlank() {
            return ItemType == (int)TG_Item_Type.TG_ITEM_TYPE_BLANK;
        }
        /// <summary>
        /// 是否是十字物品
        /// </summary>
        /// <returns></returns>
        public bool IsItemCross() {
            return ItemType == (int)TG_Item_Type.TG_ITEM_TYPE_CROSS;
        }
        /// <summary>
        /// 是否必须生成物品
        /// </summary>
        /// <returns></returns>
        public bool IsItemNust() {
            return ItemType == (int)TG_Item_Type.TG_ITEM_TYPE_NUST;
        }
        /// <summary>
        /// 是否是冰块
        /// </summary>
        /// <returns></returns>
        public bool IsItemIce() {
            return ItemType == (int)TG_Item_Type.TG_ITEM_TYPE_ICE;
        }
        /// <summary>
        /// 是否是流动冰块
        /// </summary>
        /// <returns></returns>
        public bool IsItemFlowIce() {
            return ItemType == (int)TG_Item_Type.TG_ITEM_TYPE_FLOWICE;
        }
        /// <summary>
        /// 是否是网块
        /// </summary>
        /// <returns></returns>
        public bool IsItemMesh() {
            return ItemType == (int)TG_Item_Type.TG_ITEM_TYPE_MESH;
        }
        /// <summary>
        /// 是否是毒粉
        /// </summary>
        /// <returns></returns>
        public bool IsItemVenom() {
            return ItemType == (int)TG_Item_Type.TG_ITEM_TYPE_VENOM;
        }
        /// <summary>
        /// 是否是云块
        /// </summary>
        /// <returns></returns>
        public bool IsItemCloud() {
            return ItemType == (int)TG_Item_Type.TG_ITEM_TYPE_CLOUD;
        }
        /// <summary>
        /// 是否是感染块
        /// </summary>
        /// <returns></returns>
        public bool IsItemInfect() {
            return ItemType == (int)TG_Item_Type.TG_ITEM_TYPE_INFECT;
        }
        /// <summary>
        /// 是否是栅栏块
        /// </summary>
        /// <returns></returns>
        public bool IsItemRailing() {
            return ItemType == (int)TG_Item_Type.TG_ITEM_TYPE_RAILING;
        }
        /// <summary>
        /// 是否是神奇石头
        /// </summary>
        /// <returns></returns>
        public bool IsItemMagicStone() {
            return ItemType == (int)TG_Item_Type.TG_ITEM_TYPE_MAGICSTONE;
        }

        /// <summary>
        /// 是否是鸡蛋
        /// </summary>
        /// <returns></returns>
        public bool IsItemEgg() {
            return ItemType == (int)TG_Item_Type.TG_ITEM_TYPE_EGG;
        }

        /// <summary>
        /// 是否是宝石
        /// </summary>
        /// <returns></returns>
        public bool IsItemGem() {
            return ItemType == (int)TG_Item_Type.TG_ITEM_TYPE_GEM;
        }

        public bool IsItemPea() {
            return ItemType == (int)TG_Item_Type.TG_ITEM_TYPE_PEA;
        }

        /// <summary>
        /// 是否是爆豆坑
        /// </summary>
        /// <returns></returns>
        public bool IsItemPeaPit() {
            return ItemType == (int)TG_Item_Type.TG_ITEM_TYPE_PEAPIT;
        }

        /// <summary>
        /// 是否是变色块
        /// </summary>
        /// <returns></returns>
        public bool IsItemDisColor() {
            return ItemType == (int)TG_Item_Type.TG_ITEM_TYPE_DISCOLOR;
        }

        /// <summary>
        /// 是否存在毒粉
        /// </summary>
        /// <returns></returns>
        public bool ExistVenonat() {
            return this.VenonatId > 0;
        }

        public bool ExistLightVenonat() {
            // Tests only the last decimal digit of VenonatId: 1 and 21 pass, while 0 and 20 fail.
            return this.VenonatId % 10 == 1;
        }

        public bool IsItemExtend() {
            // An item with no Entry, such as one after Destroy, is never counted as extended.
            if (Entry == null) {
                return false;
            }
            return Entry.extendType > 0;
        }

        public bool IsItemBlock() {
            // True for eight item types: gift, nust, tool box, egg, venom, gem, magic stone and
            // pea.
            return ItemType == (int)TG_Item_Type.TG_ITEM_TYPE_GIFT || ItemType == (int)TG_Item_Type.TG_ITEM_TYPE_NUST || ItemType == (int)TG_Item_Type.TG_ITEM_TYPE_TOOLBOX || ItemType == (int)TG_Item_Type.TG_ITEM_TYPE_EGG ||
                 ItemType == (int)TG_Item_Type.TG_ITEM_TYPE_VENOM || ItemType == (int)TG_Item_Type.TG_ITEM_TYPE_GEM || ItemType == (int)TG_Item_Type.TG_ITEM_TYPE_MAGICSTONE || ItemType == (int)TG_Item_Type.TG_ITEM_TYPE_PEA;
        }

        public bool IsCanEnterButton() {
            // True for blank, pea pit and infect cells.
            return ItemType == (int)TG_Item_Type.TG_ITEM_TYPE_BLANK || ItemType == (int)TG_Item_Type.TG_ITEM_TYPE_PEAPIT || ItemType == (int)TG_Item_Type.TG_ITEM_TYPE_INFECT;
        }

        public bool IsCanAroundDetonate() {
            return CanAroundDetonate;
        }

        public bool IsCanDetonateIce() {
            // Reads Entry directly, so Init must have succeeded before this is called.
            return Entry.isDetonateIce;
        }

        /// <summary>
        /// 普通消除
        /// </summary>
        public virtual void DoExplode(float delay = 0, bool createEffect = false, EffectType et = EffectType.ET_Hor) {

        }

        /// <summary>
        /// 异步消除
        /// </summary>
        public virtual void DoAsyncExplode(float delay = 0, bool createEffect = false, EffectType et = EffectType.ET_Hor) {

        }
        /// <summary>
        /// 雷消
        /// </summary>
        public virtual void DoDetonate(float delay = 0, bool createEffect = false, EffectType et = EffectType.ET_Hor) {
            // Skips items that are detached, already exploding or without an entry. isDetonate is
            // set before DoExplode, so an override can tell a detonation apart from a plain
            // explosion.
            if (Game == null || Exploding || this.Entry == null) {
                return;
            }
            SetDetonate(true);
            DoExplode(delay, createEffect, et);
        }
        /// <summary>
        /// 冲击爆炸消除
        /// </summary>
        public virtual void DoSuperExplode() {

        }

        /// <summary>
        /// 改变块的颜色
        /// </summary>
        public virtual void DoChangeColor() {

        }

        /// <summary>
        /// 处理被黑洞吸收的情况
        /// </summary>
        public virtual void AbsordedDyBlack() {
            // Exploding is set before Game.DoExplode is called, so a second absorb of the same
            // item stops at this guard.
            if (Game == null || Exploding) {
                return;
            }
            isAbsordedDyBlack = true;
            SetExploding(true);
            Game.DoExplode(this, false, EffectType.ET_Hor);
        }

        /// <summary>
        /// 客户端直接消失
        /// </summary>
        public void OnlyExplodeWithoutLogic() {
            if (Game == null)
                return;

            // Clears both black-hole flags, hits the neighbours through Game.DoAroundDetonate at
            // this cell with this BlockId, and then fills the cell with a none item through
            // CreateNoneItemAndInsert(-1, SitePos).
            isAbsordedDyBlack = false;
            isEffectExchangeWithBlack = false;
            Game.DoAroundDetonate(SitePos, BlockId);
            Game.CreateNoneItemAndInsert(-1, SitePos);
        }

        /// <summary>
        /// 添加路径中的点
        /// </summary>
        /// <param name="point">路经上的一个点</param>
        public virtual void AddPathPoint(Vec2 point) {
        }

        /// <summary>
        /// 对自己进行垂直检查
        /// </summary>
        /// <returns>是否真的有垂直掉落</returns>
        public virtual bool CheckCellVerticalFallDown() {
            // The && short-circuits, so the game is asked only when the item can fall at all.
            return CanFallDown && Game.CheckCellVerticalFallDown(this);
        }

        /// <summary>
        /// 对自己进行检查
        /// </summary>
        /// <returns>是否真的有垂直或者斜上方掉落</returns>
        public virtual bool CheckCellFallDown() {
            return CanFallDown && Game.CheckCellFallDown(this);
        }

        /// <summary>
        /// 检查有没有异空间通道
        /// </summary>
        public virtual bool CheckCellThrough() {
            // Tests no ability flag and leaves the decision entirely to the game.
            return Game.CheckCellThrough(this);
        }

        /// <summary>
        /// 对自己进行检查自己能不能移动
        /// </summary>
        /// <returns>是否能移动</returns>
        public virtual bool CheckCellCouldMove() {
            // Items that cannot swap never reach the game's move test.
            return CanSwapMove && Game.CheckCellCouldMove(this);
        }

        /// <summary>
        /// 对自己进行检查自己要不要变成特殊方块
        /// </summary>
        /// <returns>是否变成特殊方块</returns>
        public virtual bool CheckAddMark() {
            // The game's mark test runs only for items whose entry allows a mark.
            return CanAddMark && Game.CheckAddMark(this);
        }

        /// <summary>
        /// 棋盘线处理
        /// </summary>
        /// <returns>是否能移动</returns>
        public virtual bool CheckStopMove(int direction) {
            // Returns false for every direction unless a subclass overrides it.
            return false;
        }

        /// <summary>
        /// 中心点自检

        /// </summary>
        /// <returns>自己有没有特殊消除效果</returns>
        public bool CheckMatchSpecial() {
            // An item qualifies only if it can explode, is not already exploding and has not
            // already been marked.
            if (!this.CanExplode || Exploding || MarkedAlready) {
                return false;
            }
            return true;
        }

        /// <summary>
        /// 检查网块
        /// </summary>
        /// <returns></returns>
        public bool CheckMesh() {

            // index  x + y * Game.ColNum
            TG_Item meshItem = CollectionUtil.At(Game.Meshs, Index);

            // CollectionUtil.At reads the mesh layer at this item's Index, and only a mesh found
            // there is exploded, with no delay and no new effect.
            if (!meshItem.IsItemMesh())
                    return false;

            //消除
            meshItem.DoExplode(0, false, EffectType.ET_Hor);
            return true;
        }

        /// <summary>
        /// 是否是黑洞的目标, 可以被特效吸走
        /// </summary>
        /// <returns></returns>
        public virtual bool IsBlackTarget() {
            // Defaults to false, like IsCanVenom, IsEggPriorityTarget and IsVenonatCouldMove
            // below.
            return false;
        }

        /// <summary>
        /// 是否是小鸟优先目标
        /// </summary>
        /// <returns></returns>
        public virtual bool IsBirdPriorityTarget() {
            // Defaults to true, unlike the other target tests here.
            return true;
        }

        /// <summary>
        /// 是否可以中毒
        /// </summary>
        /// <returns></returns>
        public virtual bool IsCanVenom() {
            return false;
        }

        public virtual bool IsEggPriorityTarget() {
            return false;
        }

        /// <summary>
        /// 是否是可以移动的毒粉
        /// </summary>
        /// <returns></returns>
        public virtual bool IsVenonatCouldMove() {
            return false;
        }
    }

}
