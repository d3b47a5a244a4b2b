/*
 * Loads the game's XML tables from per-platform asset bundles under the persistent data path into
 * dictionaries and lists, and answers lookups on them. StartParse starts the ParseMain coroutine,
 * which calls ParseEntry once per table with a row parser; ParseEntry gets the root node from
 * LoadXml, hands each non-comment child to the parser and reports progress through the UILoading
 * callback. Row parsers read attributes through the Attribute helpers, which fall back to a
 * default for a missing or empty value, and store each row under its id; some tables are also
 * split into extra dictionaries by type, layer or flag. After the last table, InitTGEntry reloads
 * the element and item bundles for TG_Entry and isParseOver becomes true. Collections fill one
 * table at a time while parsing runs, so lookups made before isParseOver may find nothing, and
 * most getters return null for an unknown id.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Text;
using System.Xml;
using AltaZa;
using Core.Objects;
using LuaFramework;
using UnityEngine;

/// <summary>
/// A Manager subclass: StartParse calls StartCoroutine through it. No collection here is ever
/// cleared. A second StartParse on the same instance would feed ids that are already stored into
/// Dictionary.Add, which throws on a duplicate key.
/// </summary>
public class EntryLoader : Manager
{
    /// <summary>
    /// Empty base for every row class. It adds no members and only gives the entry types a common
    /// ancestor.
    /// </summary>
    public class BaeConfig
    {
    }

    /// <summary>
    /// One row of the commodity table, filled by ParseCommodityConfigEntry. item, firstReward and
    /// cost default to 0, and the three strings default to empty, when their attribute is missing.
    /// </summary>
    public class CommodityConfigEntry : BaeConfig
    {
        public int id;
        public int item;
        public int firstReward;
        public int cost;
        public string tradeName;
        public string notice;
        public string icon;
    }

    /// <summary>
    /// Commodity rows keyed by id. A repeated id throws in Dictionary.Add and ends the parse
    /// coroutine.
    /// </summary>
    private Dictionary<int, CommodityConfigEntry> _commodityConfigDic = new Dictionary<int, CommodityConfigEntry>();
    /// <summary>
    /// Function switches from the functionManager table keyed by id, read by CheckFunctionIsOpen.
    /// </summary>
    private Dictionary<int, FunctionManagerEntry> functionOpenInfo = new Dictionary<int, FunctionManagerEntry>();

    #region xmls

    /// <summary>
    /// Bundle names indexed by ConfigType. InitAssetsBundleConfig casts the enum value to an int
    /// and reads this array, so position N must match the Nth ConfigType member: ELEMENTCONFIG is 0
    /// and maps to main.elementConfig, ITEMCONFIG is 7 and maps to main.itemConfig. ParseMain
    /// passes its table names as literals and does not read this array.
    /// </summary>
    private readonly string[] configFiles =
    {
        "main.elementConfig",
        "main.editTypeConfig",
        "main.randomNameConfig",
        "main.ServerIPConfig",
        "main.BattleParameter",
        "main.battleChatConfig",
        "main.caterpillarConfig",
        "main.itemConfig",
        "main.shopConfig",
        "main.commodityConfig",
        "main.LadderConfig",
        "main.LadderMapConfig",
        "main.MapConfig",
        "main.messageConfig",
        "main.sysHeadConfig",
        "main.ShirldingCharacters",
        "main.Knockout",
        "main.RobotConfig",
        "main.AIsystem",
        "main.officialMatchConfig",
        "main.officialStoryConfig",
        "main.lootConfig",
        "main.costConfig",
        "main.GuideConfig",
        "main.TranslateConfig",
        "main.AudioConfig",
        "main.NationalityConfig",
        "main.Avater",
        "main.lotteryDrawConfig",
        "main.storyBackGround",
        "main.systemParamsConfig",
        "main.UrlConfig",
        "main.UserAgreementConfig",
		"main.homeLabel",
		"main.userManual"
    };
    #endregion
    /// <summary>
    /// Callback passed to StartParse. ParseEntry calls it after each table with the fraction done
    /// and does not check it for null, so it has to be set before ParseMain runs.
    /// </summary>
    private UILoading.UpdateLoadingProgress updateLoadingProgress;
    private string dataPath = string.Empty;
    /// <summary>
    /// False from StartParse until ParseMain has parsed every table and run InitTGEntry, so callers
    /// can poll it. It stays false if any parser throws, because the exception ends the coroutine
    /// before the final assignment.
    /// </summary>
    public bool isParseOver;
    public float ParsingConfigProgress;

    /// <summary>
    /// Divisor for the progress fraction in ParseEntry. With curXmlIndex starting at 1, the first
    /// finished table reports 1/33, about 0.03. It is a float so the division is not an integer
    /// division.
    /// </summary>
    private const float xmlCount = 33;
    /// <summary>
    /// The numbers 32 to 35 held by these four constants are exactly the battle-parameter ids that
    /// InitTimeDefine does not read.
    /// </summary>
    public const int IntegralParameterID = 32;
    public const int OneStarParameter = 33;
    public const int TwoStarParameter = 34;
    public const int ThreeStarParameter = 35;
    /// <summary>
    /// Ids into the url table, passed to GetUrl. Many come in pairs on consecutive numbers with the
    /// Local name first, such as LocalLoginUrl 41 and InternetLoginUrl 42. Some numbers, for
    /// example 17 to 32 and 53 to 64, have no constant here.
    /// </summary>
    public const int LocalDownloadUrl = 1;
    public const int InternetDownloadUrl = 2;
    public const int OldLocalDownloadUrl = 3;
    public const int OldInternetLocalDownloadUrl = 4;
    public const int LocalUploadUrl = 5;
    public const int InternetUploadUrl = 6;
    public const int OldLocalUploadUrl = 7;
    public const int OldInternetUploadUrl = 8;
    public const int LocalPCUpdataResUrl = 9;
    public const int InternetPCUpdataResUrl = 10;
    public const int InternetAndroidUpdataResUrl = 11;
    public const int InternetIOSUpdataResUrl = 12;
    public const int LocalHomePageRecommendUrl = 13;
    public const int InternetHomePageRecommendUrl = 14;
    public const int LocalNoticesUrl = 15;
    public const int InternetNoticesUrl = 16;
    public const int LocalRegisterVerifiUrl = 33;
    public const int InternetRegisterVerifiUrl = 34;
    public const int LocalFindPasswordUrl = 35;
    public const int InternetFindPasswordUrl = 36;
    public const int LocalRigisterWithoutInvitUrl = 37;
    public const int InternetRigisterWithoutInvitUrl = 38;
    public const int LocalRigisterUrl = 39;
    public const int InternetRigisterUrl = 40;
    public const int LocalLoginUrl = 41;
    public const int InternetLoginUrl = 42;
    public const int LocalVerifyAccountUrl = 43;
    public const int InternetVerifyAccountUrl = 44;
    public const int LocalCheckVerificationUrl = 45;
    public const int InternetCheckVerificationUrl = 46;
    public const int LocalRetrievePasswordUrl = 47;
    public const int InternetRetrievePasswordUrl = 48;
    public const int LocalVisitorBindingUrl = 49;
    public const int InternetVisitorBindingUrl = 50;
    public const int LocalVisitorLoginUrl = 51;
    public const int InternetVisitorLoginUrl = 52;
    public const int InternetPayUrl = 65;
    public const int AliyunDownloadTextureUrl = 66;
    public const int AliyunDownloadRecodUrl = 67;
    public const int AliyunDownloadStoryUrl = 68;
    public const int RequestUUIDFromPlatformUrl = 69;
    public const int RequestTokenUrl = 70;
    public const int LocalReportStoryUrl = 71;
    public const int InternetReportStoryUrl = 72;
    public const int LocalGetStoryCommentListUrl = 73;
    public const int InternetGetStoryCommentListUrl = 74;
    public const int LocalAddStoryCommentListUrl = 75;
    public const int InternetAddStoryCommentListUrl = 76;
    public const int LocalStoryCommentLikeUrl = 77;
    public const int InternetStoryCommentLikeUrl = 78;
    public const int LocalGetStoryCommentReplyListUrl = 79;
    public const int InternetGetStoryCommentReplyListUrl = 80;
    public const int LocalAddStoryCommentReplyUrl = 81;
    public const int InternetAddStoryCommentReplyUrl = 82;
    public const int LocalStoryLikeOrDislikeUrl = 83;
    public const int InternetStoryLikeOrDislikeUrl = 84;
    public const int LocalVerifyFindPassCodeUrl = 85;
    public const int InternetVerifyFindPassCodeUrl = 86;
    public const int LocalChangeAccountPasswordUrl = 87;
    public const int InternetChangeAccountPasswordUrl = 88;
    public const int ALiYunBucket = 89;
    public const int ALiYunEndPoint = 90;
    public const int StoryPlayerZanOrCaiUrl = 91;
    public const int internetStoryPlayerZanOrCaiUrl = 92;
    public const int LocalDownloadMotifUrl = 93;
    public const int InternetDownloadMotifUrl = 94;
    public const int UpFileUpdateUrl = 95;
    public const int AliyunDownloadStoryShopUrl = 96;
    public const int AliyunDownloadPKStoryShopUrl = 97;
    public const int LocalGetUpFileUUIDUrl = 98;
    public const int LocalGetUpFileUrl = 99;
    public const int LocalGetDownLoadFileUrl = 100;
    public const int AliyunDownloadStoryBattlesUrl = 102;
    public const int GoToTieBaURL = 103;
    public const int LocalStoryMyComment = 104;
    public const int AliyunStoryMyComment = 105;
    public const int LocalStageCommentsCount = 108;
    public const int AliyunStageCommentsCount = 109;
    public const int LocalFeedback = 110;
    public const int InternetFeedback = 111;
    public const int LocalWXPay = 117;
    public const int LocalWXLogin = 118;
    public const int LocalPayAliPayLogin = 119;
    public const int LocalCheckVisitorUrl = 120;
    public const int InternetCheckVisitorUrl = 121;
    public const int StoryOrStageIconSize = 8;
    public const int HeadIconSize = 6;
    public const int BattleIconSize = 7;
    public const int PlotIconSize = 9;
    /// <summary>
    /// One-based count of finished tables, advanced by ParseEntry after it reports progress. It is
    /// never reset, so a repeated StartParse would keep counting from where the last run stopped.
    /// </summary>
    private float curXmlIndex = 1;
    /// <summary>
    /// Positions in configFiles for the tables InitAssetsBundleConfig reloads. The member order has
    /// to stay aligned with that array.
    /// </summary>
    private enum ConfigType
    {
        ELEMENTCONFIG,
        EDITTYPECONFIG,
        RANDOMNAMECONFIG,
        SERVERIPCONFIG,
        BATTLEPARAMETER,
        BATTLECHATCONFIG,
        CATERPILLARCONFIG,
        ITEMCONFIG,
        SHOPCONFIG,
        COMMODITYCONFIG,
        LADDERCONFIG,
        LADDERMAPCONFIG,
        MAPCONFIG,
        MESSAGECONFIG,
        SYSHEADCONFIG,
        SHIRLDINGCHARACTERS,
        KNOCKOUT,
        ROBOTCONFIG,
        AISYSTEM,
        OFFICIALMATCHCONFIG,
        OFFICIALSTORYCONFIG,
        LOOTCONFIG,
        COSTCONFIG,
        GUIDECONFIG,
        TRANSLATECONFIG,
        AUDIOCONFIG,
        NATIONALITYCONFIG,
        AVATER,
        LOTTERYDRAWCONFIG,
        STORYBACKGROUND,
        SYSTEMPARAMSCONFIG,
        URLCONFIG,
        USERAGREEMENTCONFIG,
		HOMELABEL
    }

    /// <summary>
    /// One AI row. myTarget and enemyTarget come from the mygoal and enemygoal attributes, and
    /// every field defaults to -1 when its attribute is missing.
    /// </summary>
    public class AIConfigEntry : BaeConfig
    {
        public int id;
        public int level;
        public int myTarget;
        public int enemyTarget;
        public int noInfect;
        public int hasInfect;
        public int noInfectEnd;
        public int hasInfectEnd;
    }

    /// <summary>
    /// One audio row. audioClip and when default to empty strings.
    /// </summary>
    public class AudioConfigEntry : BaeConfig
    {
        public int id;
        public string audioClip;
        public string when;
    }

    /// <summary>
    /// One battle chat row. dialogueType is read from the row's type attribute.
    /// </summary>
    public class BattleChatConfigEntry : BaeConfig
    {
        public int id;
        public string content;
        public string spriteName;
        public int dialogueType;
    }

    /// <summary>
    /// One battle parameter. value is parsed by AttributeFloat and defaults to 0. InitTimeDefine
    /// copies these values by id into TG_TimeDefine.
    /// </summary>
    public class BattleParameterConfigEntry : BaeConfig
    {
        public int id;
        public float value;
    }

    /// <summary>
    /// One caterpillar shape. bodyList holds the points of the link attribute in written order, so
    /// "(0,0)|(1,0)" gives (0,0) and then (1,0).
    /// </summary>
    public class CaterpillarConfigEntry : BaeConfig
    {
        public int id;
        public string name;
        public List<Vector2> bodyList;
    }
    /// <summary>
    /// One row of the converyorBelt table. flipAngle defaults to -1 and isVerticalFlipping to 0
    /// when the attribute is absent.
    /// </summary>
    public class EntryLoaderConveryorBeltConfig : BaeConfig
    {
        public int id;
        public string desc;
        public int flipAngle;
        public int isVerticalFlipping;
    }

    /// <summary>
    /// itemsId and counts stay as raw '|'-separated text. GetCostItemsId and GetCostItemsCounts
    /// split them when asked.
    /// </summary>
    public class CostConfigEntry : BaeConfig
    {
        public int id;
        public string itemsId;
        public string counts;
    }

    /// <summary>
    /// One editor category. name and image default to empty strings and target to -1.
    /// </summary>
    public class EditTypeConfig : BaeConfig
    {
        public int id;
        public string name;
        public string image;
        public int target;
    }

    /// <summary>
    /// One element row. edittype groups entries for the editor lists in _elementListDic. id,
    /// edittype, layer and layerid together decide which layerid-keyed dictionary
    /// ParseElementConfigEntry uses.
    /// </summary>
    public class ElementConfigEntry : BaeConfig
    {
        public int id;
        public string name;
        public int edittype;
        public int layer;
        public int layerid;
        public int layer1;
        public int layer2;
        public int layer3;
        /// <summary>
        /// The image attribute split on '|'. An absent attribute still yields one empty string.
        /// </summary>
        public string[] image;
        public string imagename;
        public int target;
        /// <summary>
        /// Comma-separated child ids. The value "-1" stores the single element -1 here, while
        /// childrenCount is set to 0.
        /// </summary>
        public int[] children;
        public int childrenCount;
        /// <summary>
        /// Comma-separated ids. When the attribute is missing this defaults to the single value -1.
        /// </summary>
        public int[] fatherElement;
        public int checkType;
        public int[] specialCheckpoint;
        public int isSetMotif;
        public int isSetLimitElement;
        public int isSetTarget;
        public string portalColor;
        public int setDrop;
        public int availableMode;
        public int nextId;
        public int itemType;
        public int effectType;
        public int color;
        public int extendType;
        public int extendParam;
        /// <summary>
        /// A nonzero value lets GetElementListByEditType list the entry. The default of 0 hides it.
        /// </summary>
        public int editorVisible;
    }

    /// <summary>
    /// isFunctionOpen is true only when the row's value attribute parses to a number above 0.
    /// </summary>
    public class FunctionManagerEntry : BaeConfig
    {
        public int id;
        public bool isFunctionOpen;
    }

    /// <summary>
    /// Guide steps for one UI panel. The first row seen for a uiPanelId creates the entry and
    /// supplies isForced and showPanel. Later rows with the same uiPanelId only append to
    /// guideInfo.
    /// </summary>
    public class GuideStepInfoConfigEntry : BaeConfig
    {
        public int uiPanelId;
        public int isForced;
        public string showPanel;
        public List<GuideInfo> guideInfo;
    }

    /// <summary>
    /// One guide step, built from one GuideConfig row.
    /// </summary>
    public class GuideInfo
    {
        public int stepid;
        public string des;
        /// <summary>
        /// Built from the despos attribute written as "x|y". For example, "120.5|-40" gives (120.5,
        /// -40).
        /// </summary>
        public Vector2 despos;
        /// <summary>
        /// The buttonPath attribute split on '|'.
        /// </summary>
        public string[] buttonPath;
        /// <summary>
        /// The four movePos fields are read from "up|down|left|right". All four are 0 when movePos
        /// is -1.
        /// </summary>
        public int movePosUp;
        public int movePosDown;
        public int movePosLeft;
        public int movePosRight;
        /// <summary>
        /// The '|' parts of the line attribute. When the attribute is -1, the list holds that
        /// single "-1".
        /// </summary>
        public List<string> line;
        public string sound;
        public string icon2;
        public string systemModule;
        public int systemModuleIsOver;
        public int operationType;
        /// <summary>
        /// luaf, fun and parameter are the first three '|' parts of operationFunc. A missing part
        /// leaves its field null. All three are empty when operationFunc is -1 or empty.
        /// </summary>
        public string luaf;
        public string fun;
        public string parameter;
    }

    /// <summary>
    /// desc keeps backslash-n pairs as written until GetHomeTagsById turns them into line breaks.
    /// </summary>
    public class HomeTagsConfigEntry : BaeConfig
    {
        public int id;
        public string desc;
    }

    /// <summary>
    /// One knockout row. The strings default to empty and the ints to -1.
    /// </summary>
    public class KnockoutConfigEntry : BaeConfig
    {
        public int id;
        public string name;
        public string rule;
        public string des;
        public int costtype;
        public int costnumber;
    }

    /// <summary>
    /// One ladder rank. ladderType comes from the type attribute.
    /// </summary>
    public class LadderConfigEntry : BaeConfig
    {
        public int id;
        public string rankname;
        public string iconname;
        public int starnum;
        public int protect;
        public int promotion;
        public int ladderType;
    }

    /// <summary>
    /// icon is read from the iconname attribute. map and mapweight stay as unsplit strings.
    /// </summary>
    public class LadderMapConfigEntry : BaeConfig
    {
        public int id;
        public string name;
        public string map;
        public string mapweight;
        public string icon;
    }

    /// <summary>
    /// All four strings stay as '|'-separated text. The GetLootItems methods split them on request.
    /// </summary>
    public class LootConfigEntry : BaeConfig
    {
        public int id;
        public string itemsId;
        public string maxCounts;
        public string minCounts;
        public string weight;
    }

    public class MapConfigEntry : BaeConfig
    {
        public int id;
        public string name;
        public int fighttype;
        public int gamemode;
        public string mapres;
    }

    /// <summary>
    /// test holds the row's text attribute.
    /// </summary>
    public class MessageConfigEntry : BaeConfig
    {
        public int id;
        public string test;
    }

    public class NationalityConfigEntry : BaeConfig
    {
        public int id;
        public string name;
        public string initials;
        public string IconName;
    }

    /// <summary>
    /// reward is the reward attribute split on '|'. openTime and closeTime stay as unparsed
    /// strings.
    /// </summary>
    public class OfficialMatchConfigEntry : BaeConfig
    {
        public int id;
        public string name;
        public string openTime;
        public string closeTime;
        public int findPlayerTime;
        public int createRobotTime;
        public int map;
        public int cost;
        public int playerNum;
        public int round;
        public string[] reward;
    }

    /// <summary>
    /// The three times are raw strings that GetSignUpTime, GetOpenTime and GetCloseTime split on
    /// ':'. The numeric fields default to 0.
    /// </summary>
    public class OfficialStoryConfigEntry : BaeConfig
    {
        public int id;
        public string name;
        public string signUpTime;
        public string openTime;
        public string closeTime;
        public string storyUrl;
        public int findPlayerTime;
        public int createRobotTime;
        public int storyType;
        public int cost;
        public int maxPlayerNum;
        public int battlePlayerNum;
        public int round;
        public int reward;
        public int resetCost;
        public int resetNum;
    }

    /// <summary>
    /// singleReduceStep and doubleReduceStep come from the srs and drs attributes, and itemType
    /// comes from type. An itemingame value of 1 also puts the entry into the battle collections.
    /// </summary>
    public class PropsConfigEntry : BaeConfig
    {
        public int id;
        public string name;
        public string itemname;
        public int quality;
        public int itemingame;
        public int iteminbag;
        public int singleReduceStep;
        public int doubleReduceStep;
        public string itemdesc;
        public string desc;
        public string itemimagepath;
        /// <summary>
        /// xiaoitem and xiaoitemnum are the '|' splits of their attributes. An absent attribute
        /// gives one empty string.
        /// </summary>
        public string[] xiaoitem;
        public string[] xiaoitemnum;
        public int itemType;
        public int itemSettingReward;
        public int stackCount;
        public int price;
        public int extendType;
    }

    /// <summary>
    /// The id encodes which part of a name this is. ParseRandomNameConfigEntry sorts rows by (id /
    /// 100000) % 330 into prefix, middle and suffix lists.
    /// </summary>
    public class RandomNameConfig : BaeConfig
    {
        public int id;
        public string name;
    }

    /// <summary>
    /// One server address row. port defaults to -1. There is no id: rows are kept in a list in file
    /// order.
    /// </summary>
    public class SeverIPConfig : BaeConfig
    {
        public string ip;
        public int port;
        public string name;
    }

    public class ShirldingCharactersEntry : BaeConfig
    {
        public int id;
        public string maskword;
    }

    /// <summary>
    /// One shop row. Every int defaults to 0. booth and shoptype select rows in GetShopItemsByBooth
    /// and GetShopItemsFromType.
    /// </summary>
    public class ShopConfigEntry : BaeConfig
    {
        public int id;
        public int shoptype;
        public int booth;
        public int itemid;
        public int count;
        public int iteminbag;
        public int moneyId;
        public int cost;
        public int preCost;
        public int rewardCountid;
        public int rewardCountnum;
        public int firstreward;
        public int isHot;
    }

    /// <summary>
    /// Kept in a list, not a dictionary, so duplicate ids are allowed. Lookups return the first
    /// such row in file order.
    /// </summary>
    public class StoryBackGround : BaeConfig
    {
        public int id;
        public string imageName;
        public string positions;
    }

    public class SysHeadConfigEntry : BaeConfig
    {
        public int id;
        public string image;
        public int islock;
        public int needcointype;
        public int consume;
    }

    /// <summary>
    /// Ten text columns, language1 to language10. GetTextLanguage returns only language1.
    /// </summary>
    public class TransLateConfigEntry : BaeConfig
    {
        public int id;
        public string language1;
        public string language2;
        public string language3;
        public string language4;
        public string language5;
        public string language6;
        public string language7;
        public string language8;
        public string language9;
        public string language10;
    }

    /// <summary>
    /// Filled from the id and url attributes and looked up by GetUrl with the class's url
    /// constants.
    /// </summary>
    public class UrlConfigEntry : BaeConfig
    {
        public int Id;
        public string Url;
    }

    /// <summary>
    /// A type of 1 to 4 chooses one of four extra dictionaries in UserManualConfigEntry.
    /// functionIndex comes from the function attribute.
    /// </summary>
    public class EntryLoaderUserManualConfig : BaeConfig
    {
        public int id;
        public int type;
        public int functionIndex;
        public string atlasName;
        public string functionIcon;
        public string functionName;
        public string functionExplain;
        public string animationName;
    }

    /// <summary>
    /// itemID and itemNum are parsed from comma-separated integer attributes. Both attributes must
    /// be present, because an empty value cannot be parsed.
    /// </summary>
    public class LotteryDrawConfigEntry : BaeConfig
    {
        public int id;
        public string name;
        public string icon;
        public int price;
        public int[] itemID;
        public int[] itemNum;
    }

    /// <summary>
    /// value stays a string. Callers convert it as they need.
    /// </summary>
    public class SystemParamsConfigEntry : BaeConfig
    {
        public int id;
        public string value;
    }

    public class UserAgreementConfigEntry : BaeConfig
    {
        public int id;
        public string text;
    }

    /// <summary>
    /// Read from capitalized attributes such as IconName and AvaterType. GetAvaterDepth and
    /// GetAvaterTypeList filter on avaterSex and avaterType.
    /// </summary>
    public class AvaterConfigEntry : BaeConfig
    {
        public int id;
        public string iconName;
        public string bundelName;
        public int avaterType;
        public string avaterName;
        public int avaterSex;
        public int avaterDepth;
        public string avaterDefaultWear;
    }

    /// <summary>
    /// avaterSex comes from the sex attribute and avatars from clothingId. avatars stays unsplit.
    /// </summary>
    public class RobotConfigEntry : BaeConfig
    {
        public int id;
        public int robotLevel;
        public int avaterSex;
        public string avatars;
    }

    /// <summary>
    /// Caterpillar shapes keyed by id.
    /// </summary>
    private Dictionary<int, CaterpillarConfigEntry> caterpillarConfigDic = new Dictionary<int, CaterpillarConfigEntry>();
    private Dictionary<int, AIConfigEntry> _aiConfigDic = new Dictionary<int, AIConfigEntry>();
    private Dictionary<int, AudioConfigEntry> audioConfigDic = new Dictionary<int, AudioConfigEntry>();
    private Dictionary<int, BattleChatConfigEntry> _battleChatConfigDic = new Dictionary<int, BattleChatConfigEntry>();
    /// <summary>
    /// Battle parameters keyed by id. Unlike most tables, a repeated id keeps the first row instead
    /// of throwing.
    /// </summary>
    private Dictionary<int, BattleParameterConfigEntry> _paramConfigDic = new Dictionary<int, BattleParameterConfigEntry>();
    private Dictionary<int, EntryLoaderConveryorBeltConfig> _converyorBeltConfigDic = new Dictionary<int, EntryLoaderConveryorBeltConfig>();
    private Dictionary<int, CostConfigEntry> _costConfigDic = new Dictionary<int, CostConfigEntry>();
    private Dictionary<int, EditTypeConfig> _editConfigDic = new Dictionary<int, EditTypeConfig>();
    /// <summary>
    /// Every element row keyed by id, including a row with id -1.
    /// </summary>
    private Dictionary<int, ElementConfigEntry> _elementConfigDic = new Dictionary<int, ElementConfigEntry>();
    /// <summary>
    /// Element rows grouped by edittype in file order for the editor lists. A row with id -1 is
    /// removed from its group right after it is added.
    /// </summary>
    private Dictionary<int, List<ElementConfigEntry>> _elementListDic = new Dictionary<int, List<ElementConfigEntry>>();
    /// <summary>
    /// This dictionary and the seven below it are keyed by layerid, not id. Each layerid keeps only
    /// its first entry. ParseElementConfigEntry picks the dictionary from id, edittype and layer.
    /// </summary>
    private Dictionary<int, ElementConfigEntry> _buttonDic = new Dictionary<int, ElementConfigEntry>();
    private Dictionary<int, ElementConfigEntry> _itemDic = new Dictionary<int, ElementConfigEntry>();
    private Dictionary<int, ElementConfigEntry> _iceDic = new Dictionary<int, ElementConfigEntry>();
    private Dictionary<int, ElementConfigEntry> _meshDic = new Dictionary<int, ElementConfigEntry>();
    private Dictionary<int, ElementConfigEntry> _cloudDic = new Dictionary<int, ElementConfigEntry>();
    private Dictionary<int, ElementConfigEntry> _handrailDic = new Dictionary<int, ElementConfigEntry>();
    private Dictionary<int, ElementConfigEntry> _venonatDic = new Dictionary<int, ElementConfigEntry>();
    private Dictionary<int, ElementConfigEntry> _caterpillarDic = new Dictionary<int, ElementConfigEntry>();
    /// <summary>
    /// Guide entries keyed by uiPanelId.
    /// </summary>
    private Dictionary<int, GuideStepInfoConfigEntry> _guideStepInfoDic = new Dictionary<int, GuideStepInfoConfigEntry>();
    private Dictionary<int, HomeTagsConfigEntry> _homeTagsDic = new Dictionary<int, HomeTagsConfigEntry>();
    private Dictionary<int, KnockoutConfigEntry> _knockoutConfigDic = new Dictionary<int, KnockoutConfigEntry>();
    private Dictionary<int, LadderConfigEntry> _ladderConfigDic = new Dictionary<int, LadderConfigEntry>();
    private Dictionary<int, LadderMapConfigEntry> _ladderMapConfigDic = new Dictionary<int, LadderMapConfigEntry>();
    private Dictionary<int, LootConfigEntry> _lootConfigDic = new Dictionary<int, LootConfigEntry>();
    private Dictionary<int, MapConfigEntry> _mapConfigDic = new Dictionary<int, MapConfigEntry>();
    private Dictionary<int, MessageConfigEntry> _messageConfigDic = new Dictionary<int, MessageConfigEntry>();
    private Dictionary<int, NationalityConfigEntry> _nationalityConfigDic = new Dictionary<int, NationalityConfigEntry>();
    private Dictionary<int, OfficialMatchConfigEntry> _officialMatchConfigDic = new Dictionary<int, OfficialMatchConfigEntry>();
    private Dictionary<int, OfficialStoryConfigEntry> _officialStoryConfigDic = new Dictionary<int, OfficialStoryConfigEntry>();
    private Dictionary<int, PropsConfigEntry> _propsConfigDic = new Dictionary<int, PropsConfigEntry>();
    /// <summary>
    /// Items whose itemingame is 1, keyed by id. _battlePropsList holds the same entries in file
    /// order.
    /// </summary>
    private Dictionary<int, PropsConfigEntry> _battlePropsConfigDic = new Dictionary<int, PropsConfigEntry>();
    private List<PropsConfigEntry> _battlePropsList = new List<PropsConfigEntry>(); 

    /// <summary>
    /// Name parts sorted by the id rule in ParseRandomNameConfigEntry. GetPlayerName picks one
    /// entry from each of the three lists.
    /// </summary>
    private List<RandomNameConfig> _preNameList = new List<RandomNameConfig>();
    private List<RandomNameConfig> _middleNameList = new List<RandomNameConfig>();
    private List<RandomNameConfig> _behindNameList = new List<RandomNameConfig>();
    /// <summary>
    /// On Android and iPhone builds, each server row's name is compared with these two strings.
    /// Only rows matching one of them are kept there.
    /// </summary>
    private string severName = "外网";
    private string testSeverName = "外网测试服";
    /// <summary>
    /// Server rows kept by ParseSeverIPConfigEntry, in file order.
    /// </summary>
    private List<SeverIPConfig> _ipConfigList = new List<SeverIPConfig>();
    /// <summary>
    /// Cursor into _ipConfigList shared by GetOneSeverIP and GetCurrSeverIP. It starts at 0 and is
    /// -1 after wrapping over an empty list.
    /// </summary>
    private int index;
    private Dictionary<int, ShirldingCharactersEntry> _shirldingCharactersDic = new Dictionary<int, ShirldingCharactersEntry>();
    private Dictionary<int, ShopConfigEntry> _shopConfigDic = new Dictionary<int, ShopConfigEntry>();
    private List<StoryBackGround> _storyBackList = new List<StoryBackGround>();
    private Dictionary<int, SysHeadConfigEntry> _sysHeadConfigDic = new Dictionary<int, SysHeadConfigEntry>();
    private Dictionary<int, TransLateConfigEntry> _transLateConfigDic = new Dictionary<int, TransLateConfigEntry>();
    private Dictionary<int, UrlConfigEntry> urlConfigDic = new Dictionary<int, UrlConfigEntry>();
    /// <summary>
    /// Every user-manual row keyed by id. The four dictionaries after it hold the rows of type 1,
    /// 2, 3 and 4.
    /// </summary>
    private Dictionary<int, EntryLoaderUserManualConfig> _userManualConfigDic = new Dictionary<int, EntryLoaderUserManualConfig>();
    private Dictionary<int, EntryLoaderUserManualConfig> _gamePlayConfigDic = new Dictionary<int, EntryLoaderUserManualConfig>();
    private Dictionary<int, EntryLoaderUserManualConfig> _normalElementConfigDic = new Dictionary<int, EntryLoaderUserManualConfig>();
    private Dictionary<int, EntryLoaderUserManualConfig> _propConfigDic = new Dictionary<int, EntryLoaderUserManualConfig>();
    private Dictionary<int, EntryLoaderUserManualConfig> _effectElementConfigDic = new Dictionary<int, EntryLoaderUserManualConfig>();
    private Dictionary<int, LotteryDrawConfigEntry> _lotteryDrawDic = new Dictionary<int, LotteryDrawConfigEntry>();
    private Dictionary<int, SystemParamsConfigEntry> _systemParamsDic = new Dictionary<int, SystemParamsConfigEntry>();
    private Dictionary<int, UserAgreementConfigEntry> _userAgreementDic = new Dictionary<int, UserAgreementConfigEntry>();
    private Dictionary<int, AvaterConfigEntry> _avaterConfigDic = new Dictionary<int, AvaterConfigEntry>();
    private Dictionary<int, RobotConfigEntry> _robotConfigDic = new Dictionary<int, RobotConfigEntry>();

    /// <summary>
    /// Reads one commodity row and stores it under its id. A missing id falls back to -1, so a
    /// second row without id collides on -1 and Add throws.
    /// </summary>
    public bool ParseCommodityConfigEntry(XmlNode xmlNode)
    {
        CommodityConfigEntry entry = new CommodityConfigEntry();
        entry.id = AttributeInt(xmlNode, "id");
        entry.item = AttributeInt(xmlNode, "item", 0);
        entry.firstReward = AttributeInt(xmlNode, "firstReward", 0);
        entry.cost = AttributeInt(xmlNode, "cost", 0);
        entry.tradeName = AttributeString(xmlNode, "tradeName", string.Empty);
        entry.notice = AttributeString(xmlNode, "notice", string.Empty);
        entry.icon = AttributeString(xmlNode, "icon", string.Empty);

        _commodityConfigDic.Add(entry.id, entry);
        return true;
    }

    /// <summary>
    /// Returns the stored entry itself, so a caller's changes are seen by every later lookup.
    /// Returns null for an unknown id.
    /// </summary>
    public CommodityConfigEntry GetCommodityConfigEntry(int id)
    {
        if (_commodityConfigDic.ContainsKey(id))
        {
            return _commodityConfigDic[id];
        }
        return null;
    }

    public int GetCommodityConfigGoodsCount()
    {
        return _commodityConfigDic.Count;
    }

    /// <summary>
    /// Builds a new array of all commodity entries in dictionary enumeration order. The array is
    /// new, but the entries in it are shared with the dictionary. Contains scans the growing list,
    /// so the work grows with the square of the count.
    /// </summary>
    public CommodityConfigEntry[] GetCommoditysGoods()
    {
        List<CommodityConfigEntry> temPoints = new List<CommodityConfigEntry>();
        foreach (CommodityConfigEntry centerEntry in _commodityConfigDic.Values)
        {
            if (!temPoints.Contains(centerEntry))
            {
                temPoints.Add(centerEntry);
            }
        }
        return temPoints.ToArray();
    }
    
    #region 解析功能开放表

    /// <summary>
    /// id defaults to 0 here rather than -1. The value attribute defaults to -1, so a row without
    /// it is stored as closed.
    /// </summary>
    public bool ParseFunctionManagerConfigEntry(XmlNode xmlNode)
    {
        FunctionManagerEntry functionManagerEntry = new FunctionManagerEntry();
        functionManagerEntry.id = AttributeInt(xmlNode, "id", 0);
        functionManagerEntry.isFunctionOpen = AttributeInt(xmlNode, "value")>0;

        functionOpenInfo.Add(functionManagerEntry.id, functionManagerEntry);
        return true;
    }

    /// <summary>
    /// Returns false for an id the table does not list, so an unlisted function counts as closed.
    /// </summary>
    public bool CheckFunctionIsOpen(int id)
    {
        return functionOpenInfo.ContainsKey(id) && functionOpenInfo[id].isFunctionOpen;
    }
    #endregion
    /// <summary>
    /// Resets the progress and done flag, stores the callback and starts ParseMain. It returns at
    /// once; parsing ends in a later frame, which isParseOver signals.
    /// </summary>
    public void StartParse(UILoading.UpdateLoadingProgress updateLoadingProgress)
    {
        ParsingConfigProgress = 0;
        isParseOver = false;
        dataPath = Util.DataPath;
        this.updateLoadingProgress = updateLoadingProgress;
        StartCoroutine(ParseMain());
    }

    /// <summary>
    /// Parses the tables one at a time, each within a single frame, and waits 0.1 s between them so
    /// the loading screen can redraw. The element table comes first. A bundle that cannot be
    /// created makes ParseEntry skip that table. An exception from any parser or from
    /// Dictionary.Add ends the coroutine before isParseOver is set.
    /// </summary>
    IEnumerator ParseMain()
    {
        ACTDebug.Log("开始解析配置文件");
        // One WaitForSeconds instance is reused for every pause.
        var wait = new WaitForSeconds(0.1f);
        ParseEntry<ElementConfigEntry>("main.elementConfig", ParseElementConfigEntry);
        yield return wait;
        ParseEntry<EditTypeConfig>("main.editTypeConfig", ParseEditConfigEntry);
        yield return wait;
        ParseEntry<RandomNameConfig>("main.randomNameConfig", ParseRandomNameConfigEntry);
        yield return wait;
        ParseEntry<SeverIPConfig>("main.ServerIPConfig", ParseSeverIPConfigEntry);
        yield return wait;
        ParseEntry<BattleParameterConfigEntry>("main.BattleParameter", ParseBattleParameterConfigEntry);
        yield return wait;
        ParseEntry<BattleChatConfigEntry>("main.battleChatConfig", ParseBattleChatConfigEntry);
        yield return wait;
        ParseEntry<CaterpillarConfigEntry>("main.caterpillarConfig", ParseCaterpillarConfigEntry);
        yield return wait;
        ParseEntry<PropsConfigEntry>("main.itemConfig", ParsePropsConfigEntry);
        yield return wait;
        ParseEntry<ShopConfigEntry>("main.shopConfig", ParseShopConfigEntry);
        yield return wait;
        ParseEntry<CommodityConfigEntry>("main.commodityConfig", ParseCommodityConfigEntry);
        yield return wait;
        ParseEntry<LadderConfigEntry>("main.LadderConfig", ParseLadderConfigEntry);
        yield return wait;
        ParseEntry<LadderMapConfigEntry>("main.LadderMapConfig", ParseLadderMapConfigEntry);
        yield return wait;
        ParseEntry<MapConfigEntry>("main.MapConfig", ParseMapConfigEntry);
        yield return wait;
        ParseEntry<MessageConfigEntry>("main.messageConfig", ParseMessageConfigEntry);
        yield return wait;
        ParseEntry<SysHeadConfigEntry>("main.sysHeadConfig", ParseSysHeadConfigEntry);
        yield return wait;
        ParseEntry<ShirldingCharactersEntry>("main.ShirldingCharacters", ParseShirldingCharactersEntry);
        yield return wait;
        ParseEntry<KnockoutConfigEntry>("main.Knockout", ParseKnockoutConfigEntry);
        yield return wait;
        ParseEntry<RobotConfigEntry>("main.RobotConfig", ParseRobotConfigEntry);
        yield return wait;
        ParseEntry<AIConfigEntry>("main.AIsystem", ParseAIConfigEntry);
        yield return wait;
        ParseEntry<OfficialMatchConfigEntry>("main.officialMatchConfig", ParseOfficalMatchConfigEntry);
        yield return wait;
        ParseEntry<OfficialStoryConfigEntry>("main.officialStoryConfig", ParseOfficialStoryConfigEntry);
        yield return wait;
        ParseEntry<LootConfigEntry>("main.lootConfig", ParseLootConfigEntry);
        yield return wait;
        ParseEntry<CostConfigEntry>("main.costConfig", ParseCostConfigEntry);
        yield return wait;
        ParseEntry<GuideStepInfoConfigEntry>("main.GuideConfig", ParseGuideConfigEntry);
        yield return wait;
        ParseEntry<TransLateConfigEntry>("main.TranslateConfig", ParseTransLateConfigEntry);
        yield return wait;
        ParseEntry<AudioConfigEntry>("main.AudioConfig", ParseAudioConfigEntry);
        yield return wait;
        ParseEntry<NationalityConfigEntry>("main.NationalityConfig", ParseNationalityConfigEntry);
        yield return wait;
        ParseEntry<AvaterConfigEntry>("main.Avater", ParseAvaterConfigEntry);
        yield return wait;
        ParseEntry<LotteryDrawConfigEntry>("main.lotteryDrawConfig", ParseLotteryDrawConfigEntry);
        yield return wait;
        ParseEntry<StoryBackGround>("main.storyBackGround", ParseStoryBackGroundEntry);
        yield return wait;
        ParseEntry<SystemParamsConfigEntry>("main.systemParamsConfig", ParseSystemParamsConfigEntry);
        yield return wait;
        ParseEntry<UrlConfigEntry>("main.UrlConfig", ParseUrlConfigEntry);
        yield return wait;
        ParseEntry<UserAgreementConfigEntry>("main.UserAgreementConfig", ParseUserAgreementConfigEntry);
        yield return wait;
        ParseEntry<HomeTagsConfigEntry>("main.homeLabel", ParseHomeTagsConfigEntry);
        yield return wait;
        ParseEntry<EntryLoaderUserManualConfig>("main.userManual", UserManualConfigEntry);
        yield return wait;
        ParseEntry<EntryLoaderConveryorBeltConfig>("main.converyorBelt", ConveryorBeltConfigEntry);
        yield return wait;
        // The last table has no pause after it before InitTGEntry runs.
        ParseEntry<FunctionManagerEntry>("main.functionManager", ParseFunctionManagerConfigEntry);

        // Reloads the element and item bundles from disk and passes them to TG_Entry. It does not
        // reuse the dictionaries filled above.
        InitTGEntry();
        

        // Set only after every ParseEntry call and InitTGEntry have returned.
        isParseOver = true;
    }

    /// <summary>
    /// Loads one table's root node and feeds each child to parser, skipping XML comments. With
    /// childNodeName set, rows are read from that named child of the root instead. Afterwards it
    /// reports curXmlIndex / xmlCount; the third table reports 3/33, about 0.09. A null root
    /// returns early, so neither the callback nor the counter moves for that table.
    /// </summary>
    private void ParseEntry<T>(string fileName, Func<XmlNode, T> parser, string childNodeName = null)
    {
        var xmlNode = LoadXml(fileName, childNodeName);
        if (xmlNode == null)
            return;
        for (int i = 0; i < xmlNode.ChildNodes.Count; i++)
        {
            // Attributes is null for a comment node, so passing one on would throw inside the
            // Attribute helpers.
            if (xmlNode.ChildNodes[i].NodeType == XmlNodeType.Comment)
                continue;
            // The parser's bool result is discarded, so returning false does not stop the loop.
            parser(xmlNode.ChildNodes[i]);
        }
        float value = curXmlIndex / xmlCount;
        // The callback is invoked without a null check, so StartParse must have stored one.
        updateLoadingProgress(value);
        curXmlIndex++;
    }

    /// <summary>
    /// Nested delegate that hides System.Func inside this class. Its first type parameter is named
    /// XmlNode, so within the declaration that name is a type parameter, not System.Xml.XmlNode. It
    /// always returns bool, so T plays no part in the signature. ParseEntry instantiates it with
    /// the real XmlNode, and each parse method fits because it takes an XmlNode and returns bool.
    /// </summary>
    public delegate bool Func<in XmlNode, T>(XmlNode xmlNode);

    /// <summary>
    /// Reads the table's bundle, takes its TextAsset, writes the text to a temporary .xml file,
    /// loads that file into an XmlDocument and deletes it again. For fileName main.itemConfig, it
    /// reads persistentDataPath/luaframework/(platform folder from
    /// Util.GetCurPlatform)/itemConfig.unity3d, loads the asset main.itemConfig and uses
    /// persistentDataPath/main.itemConfig.xml as the temporary file.
    /// </summary>
    private XmlNode LoadXml(string fileName, string childNodeName)
    {
        // load asset bundle
        string name = fileName.Replace("main.", string.Empty);
        string filePath = string.Format("{0}/{1}/{2}/{3}.unity3d",
                                    UnityEngine.Application.persistentDataPath,
                                     "LuaFramework".ToLower(),
                                    Util.GetCurPlatform(),
                                    name);
        // Throws if the bundle file does not exist. The null check below only covers bytes from
        // which no bundle can be created.
        byte[] file = File.ReadAllBytes(filePath);
        // Builds the bundle synchronously from the bytes, so the frame waits for it.
        AssetBundle assetBundle = AssetBundle.CreateFromMemoryImmediate(file);

        if (null == assetBundle)
        {
            ACTDebug.Log(string.Format("加载资源失败====  {0}", filePath));
            return null;
        }

        // load asset
        TextAsset textAsset = assetBundle.Load(fileName, typeof(TextAsset)) as TextAsset;

        // The temporary file is named after the full fileName, main. prefix included.
        string filePathStoryTable = string.Format("{0}/{1}.xml", Application.persistentDataPath, fileName);
        // write file
        StreamWriter textWriter = new StreamWriter(filePathStoryTable, false, Encoding.UTF8);
        textWriter.Write(textAsset.text);
        textWriter.Close();
        // parse xml

        var doc = new XmlDocument();
        // With no resolver, the document loads without fetching any external DTD or entity.
        doc.XmlResolver = null;
        doc.Load(filePathStoryTable);
      
        // Unload(false) frees the bundle but keeps objects already loaded from it. The temporary
        // file only has to outlive doc.Load, which has already run.
        assetBundle.Unload(false);
        File.Delete(filePathStoryTable);
        // Steps past the first child, expected to be the XML declaration, and treats the next
        // sibling as the root whose children are rows. A document without that leading node would
        // make this pick the node after the root element.
        var xmlNode = doc.FirstChild.NextSibling;
        if (!String.IsNullOrEmpty(childNodeName))
        {
            // Returns the first child element with that name, or null if there is none; ParseEntry
            // then treats the table as missing.
            xmlNode = xmlNode[childNodeName];
        }
        return xmlNode;
    }

    /// <summary>
    /// Returns defaultValue, -1 unless given, for a missing attribute, an empty value, or text that
    /// int.TryParse rejects. Only the last case logs an error. "12" gives 12, while "1.5" logs and
    /// gives the default.
    /// </summary>
    public int AttributeInt(XmlNode node, string key, int defaultValue = -1)
    {
        // node.Attributes is null for any node that is not an element, so every row passed in has
        // to be an element.
        var att = node.Attributes[key];
        if (att == null) return defaultValue;
        string textStr = att.Value;
        if (string.IsNullOrEmpty(textStr)) return defaultValue;

        int temp = defaultValue;
        if (!int.TryParse(textStr, out temp))
        {
            ACTDebug.LogError(string.Format("Parse attribute {0} failed!", key));
            return defaultValue;
        }

        return temp;
    }

    /// <summary>
    /// Same rules as AttributeInt but for long, covering values beyond the int range such as
    /// 3000000000.
    /// </summary>
    public long AttributeLong(XmlNode node, string key, long defaultValue = -1)
    {
        var att = node.Attributes[key];
        if (att == null) return defaultValue;
        string textStr = att.Value;
        if (string.IsNullOrEmpty(textStr)) return defaultValue;

        long temp = defaultValue;
        if (!long.TryParse(textStr, out temp))
        {
            ACTDebug.LogError(string.Format("Parse attribute {0} failed!", key));
            return defaultValue;
        }

        return temp;
    }

    /// <summary>
    /// float.TryParse uses the invariant culture, so the table's decimal separator is a dot
    /// whatever the device locale.
    /// </summary>
    public float AttributeFloat(XmlNode node, string key, float defaultValue = 0)
    {
        var att = node.Attributes[key];
        if (att == null) return defaultValue;
        string textStr = att.Value;
        if (string.IsNullOrEmpty(textStr)) return defaultValue;

        float temp = defaultValue;
        // AllowThousands lets ',' act as a group separator, so "1,000.5" gives 1000.5. Text that
        // still fails logs an error and returns defaultValue, 0 unless given.
        if (!float.TryParse(textStr, NumberStyles.Float | NumberStyles.AllowThousands, CultureInfo.InvariantCulture, out temp))
        {
            ACTDebug.LogError(string.Format("Parse attribute {0} failed!", key));
            return defaultValue;
        }

        return temp;
    }

    /// <summary>
    /// A missing attribute and an empty value both return defaultValue, so an explicitly empty
    /// attribute cannot be told apart from an absent one. ParseElementConfigEntry relies on this to
    /// turn a missing fatherElement into "-1".
    /// </summary>
    public string AttributeString(XmlNode node, string key, string defaultValue = "")
    {
        var att = node.Attributes[key];
        if (att == null) return defaultValue;
        string textStr = att.Value;
        if (string.IsNullOrEmpty(textStr)) return defaultValue;

        return textStr;
    }

    /// <summary>
    /// Parses "r,g,b" or "r,g,b,a" with 0 to 255 per channel and scales each into 0..1. "255,128,0"
    /// gives (1, about 0.502, 0), with alpha kept from defaultValue. Fewer than three parts, or any
    /// part that is not an integer, logs and returns defaultValue.
    /// </summary>
    public Color AttributeColor(XmlNode node, string key, Color defaultValue)
    {
        var att = node.Attributes[key];
        if (att == null) return defaultValue;
        string textStr = att.Value;
        if (string.IsNullOrEmpty(textStr)) return defaultValue;

        var components = textStr.Split(new char[]{','});
        if (components.Length < 3)
        {
            ACTDebug.LogError(string.Format("Invalid color attribute format! key = {0}", key));
            return defaultValue;
        }

        Color color = defaultValue;
        for (int i = 0; i < components.Length; i++)
        {
            int temp = 0;
            if (!int.TryParse(components[i], out temp))
            {
                ACTDebug.LogError(string.Format("Parse attribute {0} failed!", key));
                return defaultValue;
            }

            // Color's indexer maps 0 to 3 onto r, g, b and a. Values are not clamped, so 510
            // becomes 2.0.
            color[i] = (float)temp/255.0f;
        }

        return color;
    }
    
    /// <summary>
    /// Copies battle parameters into the static TG_TimeDefine fields by fixed id. An id absent from
    /// the table sets 0 through GetBattleParameterValue. It must run after the BattleParameter
    /// table is parsed, and ParseMain does not call it. The assignments are not in id order: 38 and
    /// 39 come between 22 and 23.
    /// </summary>
    public void InitTimeDefine()
    {
        TG_TimeDefine.NextDropDelay = GetBattleParameterValue(1);
        TG_TimeDefine.BlackBomoDelay = GetBattleParameterValue(2);
        TG_TimeDefine.NormalBomoDelay = GetBattleParameterValue(3);
        TG_TimeDefine.ReyFlyDelay = GetBattleParameterValue(4);
        TG_TimeDefine.ReyAlteDelay = GetBattleParameterValue(5);
        TG_TimeDefine.RefreshStage = GetBattleParameterValue(6);
        TG_TimeDefine.FlowIceMoveTime = GetBattleParameterValue(7);
        TG_TimeDefine.FreeFallAcceleration = GetBattleParameterValue(8);
        TG_TimeDefine.SingleRowRollDelay = GetBattleParameterValue(9);
        TG_TimeDefine.EggPopupTargetTime = GetBattleParameterValue(10);
        TG_TimeDefine.ReceiveTargetItems = GetBattleParameterValue(11);
        TG_TimeDefine.ItemExchangeAnimTime = GetBattleParameterValue(12);
        TG_TimeDefine.VenomInfectTime = GetBattleParameterValue(13);
        TG_TimeDefine.VenonatMoveTime = GetBattleParameterValue(14);
        TG_TimeDefine.VenonatSplitTime = GetBattleParameterValue(15);
        TG_TimeDefine.BirdFlyInterval = GetBattleParameterValue(16);
        TG_TimeDefine.BirdFlyTime = GetBattleParameterValue(17);
        TG_TimeDefine.CaterpillarFleeTime = GetBattleParameterValue(18);
        TG_TimeDefine.HorizontalExplodeInterval = GetBattleParameterValue(19);
        TG_TimeDefine.VerticalExplodeInterval = GetBattleParameterValue(20);
        TG_TimeDefine.CompoundEffectMoveTime = GetBattleParameterValue(21);
        TG_TimeDefine.UsePongToolTime = GetBattleParameterValue(22);
        TG_TimeDefine.UseGoldToolTime = GetBattleParameterValue(38);
        TG_TimeDefine.UseResetToolTime = GetBattleParameterValue(39);
        TG_TimeDefine.UseHorToolTime = GetBattleParameterValue(23);
        TG_TimeDefine.UseVerToolTime = GetBattleParameterValue(24);
        TG_TimeDefine.UseAdd3StepToolTime = GetBattleParameterValue(25);
        TG_TimeDefine.UseAdd5StepToolTime = GetBattleParameterValue(26);
        TG_TimeDefine.BlockHoleItemLargenTime = GetBattleParameterValue(27);
        TG_TimeDefine.BlockHoleItemRotationTime = GetBattleParameterValue(28);
        TG_TimeDefine.BlockHoleItemDisappearTime = GetBattleParameterValue(29);
        TG_TimeDefine.BeDisoriganziedTime = GetBattleParameterValue(30);
        TG_TimeDefine.HandReadyMoveTime = GetBattleParameterValue(31);
        TG_TimeDefine.BlockHoleExchangeEffectTime = GetBattleParameterValue(36);
        TG_TimeDefine.DelayCreateBulletTime = GetBattleParameterValue(37);
        TG_TimeDefine.PeaToTargetTime = GetBattleParameterValue(40);
        TG_TimeDefine.PeaToTargetWaitTime = GetBattleParameterValue(41);
        TG_TimeDefine.PeaToTargetMove = GetBattleParameterValue(42);
        TG_TimeDefine.BlockHoleItemSpeed = GetBattleParameterValue(43);
        TG_TimeDefine.BlockHoleItemRotateTime = GetBattleParameterValue(44);
        TG_TimeDefine.DropDiffValue = GetBattleParameterValue(45);
        TG_TimeDefine.DropDiffDownTime = GetBattleParameterValue(46);
        TG_TimeDefine.DropDiffUpTime = GetBattleParameterValue(47);
        TG_TimeDefine.CompoundEffectScaleTime = GetBattleParameterValue(48);
        TG_TimeDefine.CompoundEffectInScaleTime = GetBattleParameterValue(49);
        TG_TimeDefine.CompoundEffectOutScaleTime = GetBattleParameterValue(50);
        TG_TimeDefine.BirdRotateLoopTime = GetBattleParameterValue(51);
        TG_TimeDefine.GlodBoomWaitDropTime = GetBattleParameterValue(52);
        TG_TimeDefine.BoomAndHContinueTime = GetBattleParameterValue(53);
        TG_TimeDefine.BoomAndVContinueTime = GetBattleParameterValue(54);
        TG_TimeDefine.BoomAndHVIntervalTime = GetBattleParameterValue(55);
        TG_TimeDefine.BoomAndHVScaleTime = GetBattleParameterValue(56);
        TG_TimeDefine.TargetReceiveTime = GetBattleParameterValue(57);
        TG_TimeDefine.TargetReceiveFromScale = GetBattleParameterValue(58);
        TG_TimeDefine.TargetReceiveToScale = GetBattleParameterValue(59);
        TG_TimeDefine.MagicStoneStartTime = GetBattleParameterValue(60);
        TG_TimeDefine.MagicStoneInterval = GetBattleParameterValue(61);
        TG_TimeDefine.MagicStoneDifferenceInterval = GetBattleParameterValue(62);
        TG_TimeDefine.MagicStoneFourthInterval = GetBattleParameterValue(63);
        TG_TimeDefine.MagicStoneFifthInterval = GetBattleParameterValue(64);
        TG_TimeDefine.MagicStoneAllTime = GetBattleParameterValue(65);
        TG_TimeDefine.TargetReceiveAllTime = GetBattleParameterValue(66);
        TG_TimeDefine.TargetReceiveAlphaInterval = GetBattleParameterValue(67);
        TG_TimeDefine.TargetReceiveAlphaTime = GetBattleParameterValue(68);
        TG_TimeDefine.TargetReceiveScaleMagnify = GetBattleParameterValue(69);
        TG_TimeDefine.ItemNotExchangeAnimTime = GetBattleParameterValue(70);
        TG_TimeDefine.VenonatShakeFlutuante = GetBattleParameterValue(71);
        TG_TimeDefine.VenonatMoveFlutuante = GetBattleParameterValue(72);
        TG_TimeDefine.VenonatZonaFlutuante = GetBattleParameterValue(73);
        TG_TimeDefine.VenonatEstirarFlutuante = GetBattleParameterValue(74);
        TG_TimeDefine.VenonatUmScaleTime = GetBattleParameterValue(75);
        TG_TimeDefine.VenonatUmMoveTime = GetBattleParameterValue(76);
        TG_TimeDefine.VenonatJumpHeight = GetBattleParameterValue(77);
        TG_TimeDefine.VenonatJumpDiference = GetBattleParameterValue(78);
        TG_TimeDefine.EggFlyLOrRFlutuante = GetBattleParameterValue(79);
        TG_TimeDefine.EggFlyUpFlutuante = GetBattleParameterValue(80);
        TG_TimeDefine.EggFlyDownFlutuante = GetBattleParameterValue(81);
        TG_TimeDefine.EggFlyUpTime = GetBattleParameterValue(82);
        TG_TimeDefine.EggFlyDownTime = GetBattleParameterValue(83);
        TG_TimeDefine.BoxOneScale = GetBattleParameterValue(84);
        TG_TimeDefine.BoxTwoScale = GetBattleParameterValue(85);
        TG_TimeDefine.BoxThreeScale = GetBattleParameterValue(86);
        TG_TimeDefine.BoxOneScaleTime = GetBattleParameterValue(87);
        TG_TimeDefine.BoxTwoScaleTime = GetBattleParameterValue(88);
        TG_TimeDefine.BoxThreeScaleTime = GetBattleParameterValue(89);
        TG_TimeDefine.BoxAlphaDelayTime = GetBattleParameterValue(90);
        TG_TimeDefine.BoxAlphaTime = GetBattleParameterValue(91);
        TG_TimeDefine.BarragemWaitTime = GetBattleParameterValue(92);
        TG_TimeDefine.DesColorTime = GetBattleParameterValue(93);
        TG_TimeDefine.BeltMoveTime = GetBattleParameterValue(94);
        TG_TimeDefine.BeltScaleTime = GetBattleParameterValue(95);
        TG_TimeDefine.BeltAllTime = GetBattleParameterValue(96);
        TG_TimeDefine.DropWaitBeltAllTime = GetBattleParameterValue(97);
        TG_TimeDefine.DropVenonatMoveAllTime = GetBattleParameterValue(98);
    }

    /// <summary>
    /// Runs once all tables are parsed. The element bundle is handled before the item bundle.
    /// </summary>
    private void InitTGEntry()
    {
        InitAssetsBundleConfig(ConfigType.ELEMENTCONFIG);
        InitAssetsBundleConfig(ConfigType.ITEMCONFIG);
    }

    /// <summary>
    /// Loads the bundle named by configFiles[config], writes its text to a temporary file and gives
    /// TG_Entry that path, the plural name and the plain name. For ITEMCONFIG, that is bundle
    /// itemConfig.unity3d, asset main.itemConfig, file itemConfig.xml and messageName itemConfigs.
    /// A bundle that cannot be created is logged and skipped.
    /// </summary>
    private void InitAssetsBundleConfig(ConfigType config)
    {
        // The enum value indexes configFiles. Stripping the main. prefix gives the bundle file
        // name.
        string name = configFiles[(int)config].Replace("main.", string.Empty);
        string filePath = string.Format("{0}/{1}/{2}/{3}.unity3d",
                                    UnityEngine.Application.persistentDataPath,
                                    "LuaFramework".ToLower(),
                                    Util.GetCurPlatform(),
                                    name);
        byte[] file = File.ReadAllBytes(filePath);
        AssetBundle assetBundle = AssetBundle.CreateFromMemoryImmediate(file);
        if (null == assetBundle)
        {
            ACTDebug.Log(string.Format("加载资源失败====  {0}", filePath));
            return;
        }

        // load asset
        string assetName = string.Format("main.{0}", name);
        // The asset inside the bundle keeps the main. prefix.
        TextAsset textAsset = assetBundle.Load(assetName, typeof(TextAsset)) as TextAsset;
        // Unlike LoadXml, the temporary file name drops the main. prefix, for example
        // elementConfig.xml.
        string filePathTable = string.Format("{0}/{1}.xml", Application.persistentDataPath, name);
        // write file
        StreamWriter textWriter = new StreamWriter(filePathTable, false, Encoding.UTF8);
        textWriter.Write(textAsset.text);
        textWriter.Close();

        var doc = new XmlDocument();
        doc.XmlResolver = null;
        doc.Load(filePathTable);
        // Plural table name, for example elementConfigs.
        string messageName = string.Format("{0}s", name);
        // Only ELEMENTCONFIG goes to ParseElementEntry. Every other value goes to ParseItemEntry,
        // and InitTGEntry passes only ITEMCONFIG besides it.
        if (config == ConfigType.ELEMENTCONFIG)
        {
            TG_Entry.ParseElementEntry(filePathTable, messageName, name);
        }
        else
        {
           TG_Entry.ParseItemEntry(filePathTable, messageName, name);
        }

        // The temporary file is deleted as soon as TG_Entry returns, so TG_Entry has to read it
        // during the call.
        assetBundle.Unload(false);
        File.Delete(filePathTable);
    }
    
    #region 解析 AI AudioConfig 表
    /// <summary>
    /// Reads one AI row and stores it under its id. A duplicate id throws in Add and ends the parse
    /// coroutine.
    /// </summary>
    public bool ParseAIConfigEntry(XmlNode xmlNode)
    {
        AIConfigEntry configEntry = new AIConfigEntry();
        configEntry.id = AttributeInt(xmlNode, "id");
        configEntry.level = AttributeInt(xmlNode, "level");
        configEntry.myTarget = AttributeInt(xmlNode, "mygoal");
        configEntry.enemyTarget = AttributeInt(xmlNode, "enemygoal");
        configEntry.noInfect = AttributeInt(xmlNode, "noInfect");
        configEntry.hasInfect = AttributeInt(xmlNode, "hasInfect");
        configEntry.noInfectEnd = AttributeInt(xmlNode, "noInfectEnd");
        configEntry.hasInfectEnd = AttributeInt(xmlNode, "hasInfectEnd");

        _aiConfigDic.Add(configEntry.id, configEntry);
        return true;
    }

    /// <summary>
    /// Returns the shared entry, or null for an unknown id. The other single-id getters in this
    /// class follow the same pattern.
    /// </summary>
    public AIConfigEntry GetAiConfigEntry(int id)
    {
        if (_aiConfigDic.ContainsKey(id))
        {
            return _aiConfigDic[id];
        }
        return null;
    }
    public bool ParseAudioConfigEntry(XmlNode xmlNode)
    {
        AudioConfigEntry configEntry = new AudioConfigEntry();
        configEntry.id = AttributeInt(xmlNode, "id");
        configEntry.audioClip = AttributeString(xmlNode, "audioClip", string.Empty);
        configEntry.when = AttributeString(xmlNode, "when", string.Empty);

        audioConfigDic.Add(configEntry.id, configEntry);
        return true;
    }

    public AudioConfigEntry GetAudioEntry(int id)
    {
        if (audioConfigDic.ContainsKey(id))
        {
            return audioConfigDic[id];
        }
        return null;
    }
    #endregion

    #region 解析BattleChatConfigEntry表

    public bool ParseBattleChatConfigEntry(XmlNode xmlNode)
    {
        BattleChatConfigEntry configEntry = new BattleChatConfigEntry();
        configEntry.id = AttributeInt(xmlNode, "id");
        configEntry.content = AttributeString(xmlNode, "content", string.Empty);
        configEntry.spriteName = AttributeString(xmlNode, "spriteName", string.Empty);
        configEntry.dialogueType = AttributeInt(xmlNode, "type");
        _battleChatConfigDic.Add(configEntry.id, configEntry);
        return true;
    }

    public BattleChatConfigEntry GetBattleChatConfigEntry(int id)
    {
        if (_battleChatConfigDic.ContainsKey(id))
        {
            return _battleChatConfigDic[id];
        }
        return null;
    }
    #endregion

    // 配置参数
    public bool ParseBattleParameterConfigEntry(XmlNode xmlNode)
    {
        BattleParameterConfigEntry configEntry = new BattleParameterConfigEntry();
        configEntry.id = AttributeInt(xmlNode, "id");
        configEntry.value = AttributeFloat(xmlNode, "value");
        // Keeps the first row for a repeated id and ignores later ones instead of throwing.
        if (!_paramConfigDic.ContainsKey(configEntry.id))
        {
            _paramConfigDic.Add(configEntry.id, configEntry);
        }
        return true;
    }

    /// <summary>
    /// Returns 0 for an unknown id, so a missing parameter becomes a zero value in InitTimeDefine.
    /// </summary>
    public float GetBattleParameterValue(int id)
    {
        if (_paramConfigDic.ContainsKey(id))
        {
            return _paramConfigDic[id].value;
        }
        return 0;
    }

    #region 解析 CaterpillarConfig 表

    /// <summary>
    /// Reads the link attribute as '|'-separated "(x,y)" pairs, so "(0,0)|(1,0)|(1,1)" gives three
    /// points. Every piece must hold a comma and two integers. An empty or missing link leaves one
    /// piece with no comma, and Substring with index -1 throws.
    /// </summary>
    public bool ParseCaterpillarConfigEntry(XmlNode xmlNode)
    {
        CaterpillarConfigEntry configEntry = new CaterpillarConfigEntry();
        configEntry.id = AttributeInt(xmlNode, "id");
        configEntry.name = AttributeString(xmlNode, "name", string.Empty);
        configEntry.bodyList = new List<Vector2>();

        string numStr = string.Empty;
        // Vector2 is a struct, so each Add stores a copy. Changing temPoint afterwards does not
        // alter points already in the list.
        Vector2 temPoint = new Vector2();
        var cData = AttributeString(xmlNode, "link", string.Empty).Split(new[] { '|' });
        // This local hides the field of the same name, so the server cursor is left untouched.
        int index = 0;
        for (int j = 0; j < cData.Length; j++)
        {
            // The brackets are stripped first, turning "(3,4)" into "3,4" before the split at the
            // comma.
            cData[j] = cData[j].Replace("(", string.Empty);
            cData[j] = cData[j].Replace(")", string.Empty);
            index = cData[j].IndexOf(',');
            numStr = cData[j].Substring(0, index);
            temPoint.x = int.Parse(numStr);
            // Everything after the first comma is the y part. A second comma would remain in it
            // and make int.Parse throw.
            numStr = cData[j].Substring(index + 1, cData[j].Length - index - 1);
            temPoint.y = int.Parse(numStr);
            configEntry.bodyList.Add(temPoint);
        }

        caterpillarConfigDic.Add(configEntry.id, configEntry);
        return true;
    }

    public CaterpillarConfigEntry GetCaterpillarConfigEntry(int id)
    {
        if (caterpillarConfigDic.ContainsKey(id))
        {
            return caterpillarConfigDic[id];
        }
        return null;
    }

    /// <summary>
    /// Returns a new array of all caterpillar entries in dictionary enumeration order. The entries
    /// themselves are shared with the dictionary.
    /// </summary>
    public CaterpillarConfigEntry[] GetCaterpillarArray()
    {
        var entryList = new List<CaterpillarConfigEntry>(caterpillarConfigDic.Values);
        var trram = entryList.ToArray();
        return trram;
    }
    #endregion

    #region 解析 赛道 表

    /// <summary>
    /// Reads one converyorBelt row and stores it under its id. A duplicate id throws in Add.
    /// </summary>
    public bool ConveryorBeltConfigEntry(XmlNode xmlNode)
    {
        EntryLoaderConveryorBeltConfig configEntry = new EntryLoaderConveryorBeltConfig();
        configEntry.id = AttributeInt(xmlNode, "id");
        configEntry.desc = AttributeString(xmlNode, "desc", string.Empty);
        configEntry.flipAngle = AttributeInt(xmlNode, "flipAngle");
        configEntry.isVerticalFlipping = AttributeInt(xmlNode, "isVerticalFlipping", 0);

        _converyorBeltConfigDic.Add(configEntry.id, configEntry);

        return true;
    }
    public EntryLoaderConveryorBeltConfig GetConveryorBeltConfigEntry(int id)
    {
        if (_converyorBeltConfigDic.ContainsKey(id))
        {
            return _converyorBeltConfigDic[id];
        }
        return null;
    }
    #endregion

    #region 解析 CostConfig 表

    /// <summary>
    /// Stores itemsId and counts unsplit. The two getters below split them on request.
    /// </summary>
    public bool ParseCostConfigEntry(XmlNode xmlNode)
    {
        CostConfigEntry configEntry = new CostConfigEntry();
        configEntry.id = AttributeInt(xmlNode, "id");
        configEntry.itemsId = AttributeString(xmlNode, "itemsId", string.Empty);
        configEntry.counts = AttributeString(xmlNode, "counts", string.Empty);

        _costConfigDic.Add(configEntry.id, configEntry);
        return true;
    }
    public CostConfigEntry GetCostConfigEntry(int id)
    {
        if (_costConfigDic.ContainsKey(id))
        {
            return _costConfigDic[id];
        }
        return null;
    }

    public int GetCostConfigEntryCount()
    {
        return _costConfigDic.Count;
    }

    // 返回兑换项的物品ID
    public List<string> GetCostItemsId(int id)
    {
        // Splits itemsId on '|', so "101|205" gives ["101", "205"]. An empty itemsId gives a list
        // with one empty string. Returns null for an unknown id. The ids stay strings for the
        // caller to convert.
        if (_costConfigDic.ContainsKey(id))
        {
            string[] ids = _costConfigDic[id].itemsId.Split(new[] { '|' });
            return new List<string>(ids);
        }
        return null;
    }

    // 返回兑换项的物品个数
    public List<string> GetCostItemsCounts(int id)
    {
        // Same split for counts. Its parts pair by position with GetCostItemsId only if the table
        // writes them in matching order.
        if (_costConfigDic.ContainsKey(id))
        {
            string[] ids = _costConfigDic[id].counts.Split(new[] { '|' });
            return new List<string>(ids);
        }
        return null;
    }
    #endregion

    #region 解析编辑器 EditType 表
    /// <summary>
    /// name and image default to empty through AttributeString's default parameter.
    /// </summary>
    public bool ParseEditConfigEntry(XmlNode xmlNode)
    {
        EditTypeConfig configEntry = new EditTypeConfig();
        configEntry.id = AttributeInt(xmlNode, "id");
        configEntry.name = AttributeString(xmlNode, "name");
        configEntry.image = AttributeString(xmlNode, "image");
        configEntry.target = AttributeInt(xmlNode, "target");

        _editConfigDic.Add(configEntry.id, configEntry);
        return true;
    }

    public EditTypeConfig GetEditConfigEntry(int id)
    {
        if (_editConfigDic.ContainsKey(id))
        {
            return _editConfigDic[id];
        }
        return null;
    }
    #endregion

    #region 解析 ElementConfig 表

    /// <summary>
    /// Reads one element row and files it three ways: into _elementListDic by edittype, into one
    /// layerid-keyed dictionary, and into _elementConfigDic by id. The children attribute must be
    /// present, because an empty value splits into one empty string that int.Parse rejects.
    /// fatherElement and specialCheckpoint default to "-1" and so always parse.
    /// </summary>
    public bool ParseElementConfigEntry(XmlNode xmlNode)
    {
        ElementConfigEntry configEntry = new ElementConfigEntry();
        configEntry.id = AttributeInt(xmlNode, "id");
        configEntry.name = AttributeString(xmlNode, "name", string.Empty);
        // edittype defaults to 1, so rows without it join the edittype 1 group.
        configEntry.edittype = AttributeInt(xmlNode, "edittype", 1);
        configEntry.layer = AttributeInt(xmlNode, "layer");
        configEntry.layerid = AttributeInt(xmlNode, "layerid");
        configEntry.layer1 = AttributeInt(xmlNode, "layer1");
        configEntry.layer2 = AttributeInt(xmlNode, "layer2");
        configEntry.layer3 = AttributeInt(xmlNode, "layer3");
        configEntry.image = AttributeString(xmlNode, "image", string.Empty).Split(new[] { '|' });
        configEntry.imagename = AttributeString(xmlNode, "imagename");
        configEntry.target = AttributeInt(xmlNode, "target");
        string[] children = AttributeString(xmlNode, "children", string.Empty).Split(new[] { ',' });
        configEntry.children = new int[children.Length];
        for (int i = 0; i < children.Length; i++)
        {
            int eventId = int.Parse(children[i]);
            configEntry.children[i] = eventId;
        }
        // Reads the raw children text again only to detect "-1". "-1" gives childrenCount 0 even
        // though children holds one element, while "3,7" gives 2.
        string temsSetId = AttributeString(xmlNode, "children", string.Empty);
        if (temsSetId != "-1")
        {
            configEntry.childrenCount = children.Length;
        }
        else
        {
            configEntry.childrenCount = 0;     
        }
        configEntry.color = AttributeInt(xmlNode, "color");
        configEntry.itemType = AttributeInt(xmlNode, "itemType");
        configEntry.effectType = AttributeInt(xmlNode, "effectType");
        configEntry.extendType = AttributeInt(xmlNode, "extendType");
        configEntry.extendParam = AttributeInt(xmlNode, "extendParam");            
        configEntry.setDrop = AttributeInt(xmlNode, "setDrop");
        configEntry.availableMode = AttributeInt(xmlNode, "availableMode");
        configEntry.nextId = AttributeInt(xmlNode, "nextId");
        configEntry.editorVisible = AttributeInt(xmlNode, "editorVisible", 0);
        string fatherEventsStr = AttributeString(xmlNode, "fatherElement", "-1");
        string[] fatherEvents = fatherEventsStr.Split(new[] { ',' });
        configEntry.fatherElement = new int[fatherEvents.Length];
        for (int i = 0; i < fatherEvents.Length; i++)
        {
            int eventId = int.Parse(fatherEvents[i]);
            configEntry.fatherElement[i] = eventId;
        }
        configEntry.checkType = AttributeInt(xmlNode, "checkType");
        string specialCheckStr = AttributeString(xmlNode, "specialCheckpoint", "-1");
        string[] specialCheck = specialCheckStr.Split(new[] { ',' });
        configEntry.specialCheckpoint = new int[specialCheck.Length];
        for (int i = 0; i < specialCheck.Length; i++)
        {
            int eventId = int.Parse(specialCheck[i]);
            configEntry.specialCheckpoint[i] = eventId;
        }
        configEntry.isSetMotif = AttributeInt(xmlNode, "isSetMotif", 0);
        configEntry.isSetLimitElement = AttributeInt(xmlNode, "isSetLimitElement", 0);
        configEntry.isSetTarget = AttributeInt(xmlNode, "isSetTarget", 0);
        configEntry.portalColor = AttributeString(xmlNode, "portalColor", string.Empty);
        // Creates the group list on the first row of each edittype. Later rows append, so each
        // list keeps file order.
        if (_elementListDic.ContainsKey(configEntry.edittype))
        {
            _elementListDic[configEntry.edittype].Add(configEntry);
        }
        else
        {
            var list = new List<ElementConfigEntry>();
            list.Add(configEntry);
            _elementListDic.Add(configEntry.edittype, list);
        }

        // A row with id -1 is taken out of its edittype group again, so the editor lists never
        // show it. It still reaches the layer dictionaries and _elementConfigDic below.
        if (configEntry.id == -1)
        {
            _elementListDic[configEntry.edittype].Remove(configEntry);
        }

        // Ids up to 5 go to _buttonDic whatever their edittype; this includes id -1 and rows
        // without id. Among the rest, edittype 4 is split by layer (2 to _itemDic, 3 ice, 4 mesh,
        // 5 cloud, 6 handrail, 7 venonat, any other layer to none), edittype 7 goes to
        // _caterpillarDic, and other edittypes go to _itemDic. Id 12, edittype 4, layer 3, layerid
        // 40 lands in _iceDic under 40.
        if (configEntry.id <= 5)
        {
            // A second row with the same layerid is only logged. The first row keeps the slot, and
            // the later row stays reachable through _elementConfigDic.
            if (!_buttonDic.ContainsKey(configEntry.layerid))
            {
                _buttonDic.Add(configEntry.layerid, configEntry);
            }
            else
            {
                UnityEngine.Debug.LogError("= have same key in buttons" + configEntry.layerid);
            }
        }
        else if (configEntry.edittype == 4)
        {
            if (configEntry.layer == 2)
            {
                if (!_itemDic.ContainsKey(configEntry.layerid))
                {
                    _itemDic.Add(configEntry.layerid, configEntry);
                }
                else
                {
                    UnityEngine.Debug.LogError("= have same key in IceLayers" + configEntry.layerid);
                }
            }
            else if (configEntry.layer == 3)
            {
                if (!_iceDic.ContainsKey(configEntry.layerid))
                {
                    _iceDic.Add(configEntry.layerid, configEntry);
                }
                else
                {
                    UnityEngine.Debug.LogError("= have same key in IceLayers" + configEntry.layerid);
                }
            }
            else if (configEntry.layer == 4)
            {
                if (!_meshDic.ContainsKey(configEntry.layerid))
                {
                    _meshDic.Add(configEntry.layerid, configEntry);
                }
                else
                {
                    UnityEngine.Debug.LogError("= have same key in MeshLayers" + configEntry.layerid);
                }
            }
            else if (configEntry.layer == 5)
            {
                if (!_cloudDic.ContainsKey(configEntry.layerid))
                {
                    _cloudDic.Add(configEntry.layerid, configEntry);
                }
                else
                {
                    UnityEngine.Debug.LogError("= have same key in CloudLayers" + configEntry.layerid);
                }
            }
            else if (configEntry.layer == 6)
            {
                if (!_handrailDic.ContainsKey(configEntry.layerid))
                {
                    _handrailDic.Add(configEntry.layerid, configEntry);
                }
                else
                {
                    UnityEngine.Debug.LogError("= have same key in HandrailLayers" + configEntry.layerid);
                }
            }
            else if (configEntry.layer == 7)
            {
                if (!_venonatDic.ContainsKey(configEntry.layerid))
                {
                    _venonatDic.Add(configEntry.layerid, configEntry);
                }
                else
                {
                    UnityEngine.Debug.LogError("= have same key in _venonatLayers" + configEntry.layerid);
                }
            }
        }
        else if (configEntry.edittype == 7)
        {
            if (!_caterpillarDic.ContainsKey(configEntry.layerid))
            {
                _caterpillarDic.Add(configEntry.layerid, configEntry);
            }
            else
            {
                UnityEngine.Debug.LogError("= have same key in Items" + configEntry.layerid);
            }
        }
        else
        {
            if (!_itemDic.ContainsKey(configEntry.layerid))
            {
                _itemDic.Add(configEntry.layerid, configEntry);
            }
            else
            {
                UnityEngine.Debug.LogError("= have same key in Items" + configEntry.layerid);
            }
        }

        // Added last, so a duplicate id throws only after the entry has already been placed in the
        // other collections.
        _elementConfigDic.Add(configEntry.id, configEntry);
        return true;
    }

    /// <summary>
    /// Returns a new list of element ids in dictionary enumeration order.
    /// </summary>
    public List<int> GetElementKeyList()
    {
        return new List<int>(_elementConfigDic.Keys);
    }

    public ElementConfigEntry GetElementConfigEntry(int id)
    {
        if (_elementConfigDic.ContainsKey(id))
        {
            return _elementConfigDic[id];
        }
        return null;
    }

    /// <summary>
    /// Scans all elements for the layerid and returns the first match in enumeration order. Unlike
    /// the layer dictionaries, it can return a row that lost its layerid slot to an earlier row.
    /// </summary>
    public ElementConfigEntry GetElementConfigEntryByLayerId(int layerId)
    {
        foreach (ElementConfigEntry entry in _elementConfigDic.Values)
        {
            if (entry.layerid == layerId)
            {
                return entry;
            }
        }
        return null;
    }

    /// <summary>
    /// Checks the layerid dictionaries in a fixed order and returns the first hit: item, ice, mesh,
    /// cloud, handrail, button, venonat, caterpillar. If layerid 3 is in both _itemDic and _iceDic,
    /// the item entry is returned.
    /// </summary>
    public ElementConfigEntry GetElementConfigEntryByType(int layerId)
    {
        if (_itemDic.ContainsKey(layerId)) return _itemDic[layerId];
        if (_iceDic.ContainsKey(layerId)) return _iceDic[layerId];
        if (_meshDic.ContainsKey(layerId)) return _meshDic[layerId];
        if (_cloudDic.ContainsKey(layerId)) return _cloudDic[layerId];
        if (_handrailDic.ContainsKey(layerId)) return _handrailDic[layerId];
        if (_buttonDic.ContainsKey(layerId)) return _buttonDic[layerId];
        if (_venonatDic.ContainsKey(layerId)) return _venonatDic[layerId];
        if (_caterpillarDic.ContainsKey(layerId)) return _caterpillarDic[layerId];
        return null;
    }

    public ElementConfigEntry GetIceElementConfigEntry(int id)
    {
        if (_iceDic.ContainsKey(id))
        {
            return _iceDic[id];
        }
        return null;
    }
    public ElementConfigEntry GetMeshElementConfigEntry(int id)
    {
        if (_meshDic.ContainsKey(id))
        {
            return _meshDic[id];
        }
        return null;
    }
    public ElementConfigEntry GetCloudElementConfigEntry(int id)
    {
        if (_cloudDic.ContainsKey(id))
        {
            return _cloudDic[id];
        }
        return null;
    }
    public ElementConfigEntry GetHandrailElementConfigEntry(int id)
    {
        if (_handrailDic.ContainsKey(id))
        {
            return _handrailDic[id];
        }
        return null;
    }
    public ElementConfigEntry GetVenonatElementConfigEntry(int id)
    {
        if (_venonatDic.ContainsKey(id))
        {
            return _venonatDic[id];
        }
        return null;
    }

    public ElementConfigEntry GetCaterpillarElementConfigEntry(int id)
    {
        if (_caterpillarDic.ContainsKey(id))
        {
            return _caterpillarDic[id];
        }
        return null;
    }

    /// <summary>
    /// Same kind of search as GetElementConfigEntryByType, but ice comes first, _itemDic comes late
    /// and _buttonDic is not checked. For a layerid in both _itemDic and _iceDic, this returns the
    /// ice entry.
    /// </summary>
    public ElementConfigEntry GetObstacleElementConfigEntry(int id)
    {
        if (_iceDic.ContainsKey(id))
            return _iceDic[id];
        if (_meshDic.ContainsKey(id))
            return _meshDic[id];
        if (_cloudDic.ContainsKey(id))
            return _cloudDic[id];
        if (_handrailDic.ContainsKey(id))
            return _handrailDic[id];
        if (_venonatDic.ContainsKey(id))
            return _venonatDic[id];
        if (_itemDic.ContainsKey(id))
            return _itemDic[id];
        if (_caterpillarDic.ContainsKey(id))
            return _caterpillarDic[id];

        return null;
    }

    /// <summary>
    /// Returns only entries with a nonzero editorVisible, in file order. A known edittype with
    /// nothing visible gives an empty array; an unknown edittype gives null.
    /// </summary>
    public ElementConfigEntry[] GetElementListByEditType(int type)
    {
        var temvalue = new List<ElementConfigEntry>();
        if (_elementListDic.ContainsKey(type))
        {
            for (int i = 0; i < _elementListDic[type].Count; i++)
            {
                if (_elementListDic[type][i].editorVisible != 0)
                {
                    temvalue.Add(_elementListDic[type][i]);
                }
            }
            return temvalue.ToArray();
        }
        return null;
    }

    //获取所有的元素
    public ElementConfigEntry[] GetElementListByEditTypeForSetMotif(int type)
    {
        // Same as GetElementListByEditType without the editorVisible filter. It returns every
        // entry of the group except a removed id -1 row, or null for an unknown edittype.
        var temvalue = new List<ElementConfigEntry>();
        if (_elementListDic.ContainsKey(type))
        {
            for (int i = 0; i < _elementListDic[type].Count; i++)
            {
                temvalue.Add(_elementListDic[type][i]);
            }
            return temvalue.ToArray();
        }
        return null;
    }
    #endregion

    #region 解析 GuideConfig 表

    /// <summary>
    /// Builds one GuideInfo from the row and attaches it to its panel's entry, creating the entry
    /// on the panel's first row. Rows of one panel may be spread through the file; their steps are
    /// appended in file order. Each step also goes to GuideManager: a new panel through
    /// SaveGuideDataDic, a further step through SaveGuideInfoTOGuideDataDic.
    /// </summary>
    public bool ParseGuideConfigEntry(XmlNode xmlNode)
    {
        // Created for every row but stored only when the panel is new.
        GuideStepInfoConfigEntry entry = new GuideStepInfoConfigEntry();
        // A missing uiPanelId falls back to -1, so all such rows share the panel key -1.
        int uiPanelId = AttributeInt(xmlNode, "uiPanelId");

        var guideInfo = new GuideInfo();
        guideInfo.stepid = AttributeInt(xmlNode, "stepid");
        guideInfo.des = AttributeString(xmlNode, "des", string.Empty);
        string despos = AttributeString(xmlNode, "despos", string.Empty);
        // despos must hold two '|'-separated numbers. A missing or single value leaves poss with
        // one element, and reading poss[1] throws.
        var poss = despos.Split(new[] {'|'});
        // Invariant culture, so the decimal point is '.' whatever the device locale. "0.5|-1.25"
        // gives (0.5, -1.25).
        guideInfo.despos = new Vector2(float.Parse(poss[0], CultureInfo.InvariantCulture), float.Parse(poss[1], CultureInfo.InvariantCulture));
        string tempButtonPath = AttributeString(xmlNode, "buttonPath", string.Empty);
        guideInfo.buttonPath = tempButtonPath.Split(new [] {'|'});

        string movePos = AttributeString(xmlNode, "movePos", string.Empty);
        // -1 means no offset. Otherwise exactly four integers are expected, so "10|0|5|5" gives up
        // 10, down 0, left 5 and right 5. An empty movePos is not "-1" and fails int.Parse.
        if (movePos.Equals("-1"))
        {
            guideInfo.movePosUp = 0;
            guideInfo.movePosDown = 0;
            guideInfo.movePosLeft = 0;
            guideInfo.movePosRight = 0;
        }
        else
        {
            var temPos = movePos.Split(new[] {'|'});
            guideInfo.movePosUp = int.Parse(temPos[0]);
            guideInfo.movePosDown = int.Parse(temPos[1]);
            guideInfo.movePosLeft = int.Parse(temPos[2]);
            guideInfo.movePosRight = int.Parse(temPos[3]);
        }
        guideInfo.line = new List<string>();
        string tempLine = AttributeString(xmlNode, "line", string.Empty);
        if (tempLine.Equals("-1"))
        {
            guideInfo.line.Add(tempLine);
        }
        else
        {
            var temPos = tempLine.Split(new[] {'|'});
            for (int i = 0; i < temPos.Length; i++)
            {
                guideInfo.line.Add(temPos[i]);
            }
        }
      
        guideInfo.sound = AttributeString(xmlNode, "sound", string.Empty);
        guideInfo.icon2 = AttributeString(xmlNode, "icon2", string.Empty);
        guideInfo.systemModule = AttributeString(xmlNode, "systemModule", string.Empty);
        guideInfo.systemModuleIsOver = AttributeInt(xmlNode, "systemModuleIsOver");
        guideInfo.operationType = AttributeInt(xmlNode, "operationType");

        string tempFunStr = AttributeString(xmlNode, "operationFunc", string.Empty);
        // Parts are assigned by position. "GuideLua|Open" leaves parameter null, and a fourth part
        // is ignored.
        if (tempFunStr == "-1" || tempFunStr==string.Empty)
        {
            guideInfo.luaf = string.Empty;
            guideInfo.fun = string.Empty;
            guideInfo.parameter = string.Empty;
        }
        else
        {
           var temPos = tempFunStr.Split(new[] {'|'});
            for (int i = 0; i < temPos.Length; i++)
            {
                if (i == 0)guideInfo.luaf = temPos[i];
                else if (i == 1)guideInfo.fun = temPos[i];
                else if (i == 2)guideInfo.parameter = temPos[i];
            }
        }
        // isForced and showPanel are read only from a panel's first row. On later rows those
        // attributes have no effect.
        if (_guideStepInfoDic.ContainsKey(uiPanelId))
        {
            _guideStepInfoDic[uiPanelId].guideInfo.Add(guideInfo);
            GuideManager.GetInstance().SaveGuideInfoTOGuideDataDic(uiPanelId,guideInfo);
        }
        else
        {
            entry.uiPanelId = uiPanelId;
            entry.isForced = AttributeInt(xmlNode, "isForced");
            entry.showPanel = AttributeString(xmlNode, "showPanel", string.Empty);
            entry.guideInfo = new List<GuideInfo>();
            entry.guideInfo.Add(guideInfo);
            _guideStepInfoDic.Add(entry.uiPanelId, entry);
            GuideManager.GetInstance().SaveGuideDataDic(entry);
        }
        return true;
    }
    /// <summary>
    /// Returns the live dictionary, so a caller's changes alter the loader's own state.
    /// </summary>
    public Dictionary<int, GuideStepInfoConfigEntry> GetGuideStepInfoDic()
    {
        return _guideStepInfoDic;
    }

    #endregion
    
    #region 解析 HomeTagDic 表
    /// <summary>
    /// id defaults to 0 here, so a row without id is stored under 0.
    /// </summary>
    public bool ParseHomeTagsConfigEntry(XmlNode xmlNode)
    {
        HomeTagsConfigEntry entry = new HomeTagsConfigEntry();
        entry.id = AttributeInt(xmlNode, "id", 0);
        entry.desc = AttributeString(xmlNode, "desc", string.Empty);
        _homeTagsDic.Add(entry.id, entry);
        return true;
    }
    /// <summary>
    /// Walks the keys instead of indexing, then rewrites the stored desc, turning each backslash-n
    /// pair into a line break. The change is kept, so later calls find nothing left to replace.
    /// Returns null for an unknown id.
    /// </summary>
    public HomeTagsConfigEntry GetHomeTagsById(int id)
    {
        foreach (int tag in _homeTagsDic.Keys)
        {
            if (tag == id)
            {
                _homeTagsDic[tag].desc = _homeTagsDic[tag].desc.Replace("\\n", "\n");
                return _homeTagsDic[tag];
            }
        }
        return null;
    }
    public int GetHomeTagsCount()
    {
        return _homeTagsDic.Count;
    }
    #endregion

    #region 解析 Knockout 表

    /// <summary>
    /// Reads one knockout row and stores it under its id. A duplicate id throws in Add.
    /// </summary>
    public bool ParseKnockoutConfigEntry(XmlNode xmlNode)
    {
        KnockoutConfigEntry configEntry = new KnockoutConfigEntry();
        configEntry.id = AttributeInt(xmlNode, "id");
        configEntry.name = AttributeString(xmlNode, "name");
        configEntry.rule = AttributeString(xmlNode, "rule");
        configEntry.des = AttributeString(xmlNode, "des");
        configEntry.costtype = AttributeInt(xmlNode, "costtype");
        configEntry.costnumber = AttributeInt(xmlNode, "costnumber");
        _knockoutConfigDic.Add(configEntry.id, configEntry);

        return true;
    }

    public KnockoutConfigEntry GetKnockoutConfigEntry(int id)
    {
        if (_knockoutConfigDic.ContainsKey(id))
        {
            return _knockoutConfigDic[id];
        }
        return null;
    }

    public int GetKnockoutConfigEntryCount()
    {
        return _knockoutConfigDic.Count;
    }
    #endregion
    
    #region 解析 Ladderconfig表
    /// <summary>
    /// ladderType is read from the type attribute. A duplicate id throws in Add.
    /// </summary>
    public bool ParseLadderConfigEntry(XmlNode xmlNode)
    {
        LadderConfigEntry configEntry = new LadderConfigEntry();
        configEntry.id = AttributeInt(xmlNode, "id");
        configEntry.rankname = AttributeString(xmlNode, "rankname");
        configEntry.iconname = AttributeString(xmlNode, "iconname");
        configEntry.starnum = AttributeInt(xmlNode, "starnum");
        configEntry.protect = AttributeInt(xmlNode, "protect");
        configEntry.promotion = AttributeInt(xmlNode, "promotion");
        configEntry.ladderType = AttributeInt(xmlNode, "type");
        _ladderConfigDic.Add(configEntry.id, configEntry);

        return true;
    }
    public LadderConfigEntry GetLadderConfigEntry(int id)
    {
        if (_ladderConfigDic.ContainsKey(id))
        {
            return _ladderConfigDic[id];
        }
        return null;
    }
    public int GetLadderConfigEntryCount()
    {
        return _ladderConfigDic.Count;
    }
    #endregion
    
    #region 解析 Ladder ，地图相关配置表

    public bool ParseLadderMapConfigEntry(XmlNode xmlNode)
    {
        LadderMapConfigEntry configEntry = new LadderMapConfigEntry();
        configEntry.id = AttributeInt(xmlNode, "id");
        configEntry.name = AttributeString(xmlNode, "name", string.Empty);
        configEntry.map = AttributeString(xmlNode, "map", string.Empty);
        configEntry.mapweight = AttributeString(xmlNode, "mapweight", string.Empty);
        configEntry.icon = AttributeString(xmlNode, "iconname", string.Empty);

        _ladderMapConfigDic.Add(configEntry.id, configEntry);

        return true;
    }

    public LadderMapConfigEntry GetLadderMapConfigEntry(int id)
    {
        if (_ladderMapConfigDic.ContainsKey(id))
        {
            return _ladderMapConfigDic[id];
        }
        return null;
    }
    
    public int GetLadderMapConfigEntryCount()
    {
        return _ladderMapConfigDic.Count;
    }

    #endregion
    
    #region 解析 LootConfig 表

    /// <summary>
    /// Stores the four strings unsplit. The GetLootItems methods split them on '|' when asked.
    /// </summary>
    public bool ParseLootConfigEntry(XmlNode xmlNode)
    {
        LootConfigEntry configEntry = new LootConfigEntry();
        configEntry.id = AttributeInt(xmlNode, "id");
        configEntry.itemsId = AttributeString(xmlNode, "itemsId", string.Empty);
        configEntry.maxCounts = AttributeString(xmlNode, "maxCounts", string.Empty);
        configEntry.minCounts = AttributeString(xmlNode, "minCounts", string.Empty);
        configEntry.weight = AttributeString(xmlNode, "weight", string.Empty);

        _lootConfigDic.Add(configEntry.id, configEntry);
        return true;
    }
    public LootConfigEntry GetLootConfigEntry(int id)
    {
        if (_lootConfigDic.ContainsKey(id))
        {
            return _lootConfigDic[id];
        }
        return null;
    }
    public int GetLootConfigEntryCount()
    {
        return _lootConfigDic.Count;
    }

    //返回物品ID
    public List<string> GetLootItemsId(int id)
    {
        // itemsId "1|2|3" gives ["1", "2", "3"], and an unknown id gives null. The MaxCounts,
        // MinCounts and Weight getters below split their strings the same way.
        if (_lootConfigDic.ContainsKey(id))
        {
            string[] ids = _lootConfigDic[id].itemsId.Split(new[] { '|' });
            return new List<string>(ids);
        }
        return null;
    }

    //返回物品最大个数 
    public List<string> GetLootItemsMaxCounts(int id)
    {
        if (_lootConfigDic.ContainsKey(id))
        {
            string[] ids = _lootConfigDic[id].maxCounts.Split(new[] { '|' });
            return new List<string>(ids);
        }
        return null;
    }
    //返回物品最小个数
    public List<string> GetLootItemsMinCounts(int id)
    {
        if (_lootConfigDic.ContainsKey(id))
        {
            string[] ids = _lootConfigDic[id].minCounts.Split(new[] { '|' });
            return new List<string>(ids);
        }
        return null;
    }
    //返回物品权重
    public List<string> GetLootItemsWeight(int id)
    {
        if (_lootConfigDic.ContainsKey(id))
        {
            string[] ids = _lootConfigDic[id].weight.Split(new[] { '|' });
            return new List<string>(ids);
        }
        return null;
    }

    #endregion

    #region 解析 MapConfig 表

    public bool ParseMapConfigEntry(XmlNode xmlNode)
    {
        MapConfigEntry configEntry = new MapConfigEntry();
        configEntry.id = AttributeInt(xmlNode, "id");
        configEntry.name = AttributeString(xmlNode, "name", string.Empty);
        configEntry.fighttype = AttributeInt(xmlNode, "fighttype");
        configEntry.gamemode = AttributeInt(xmlNode, "gamemode");
        configEntry.mapres = AttributeString(xmlNode, "mapres", string.Empty);

        _mapConfigDic.Add(configEntry.id, configEntry);
        return true;
    }
    public MapConfigEntry GetMapConfigEntry(int id)
    {
        if (_mapConfigDic.ContainsKey(id))
        {
            return _mapConfigDic[id];
        }
        return null;
    }
    public int GetMapConfigEntryCount()
    {
        return _mapConfigDic.Count;
    }
    #endregion

    #region 解析错误提示消息 MessageConfig 表

    public bool ParseMessageConfigEntry(XmlNode xmlNode)
    {
        MessageConfigEntry configEntry = new MessageConfigEntry();
        configEntry.id = AttributeInt(xmlNode, "id");
        configEntry.test = AttributeString(xmlNode, "text", string.Empty);
        // A repeated message id keeps the first text and is skipped instead of throwing.
        if (!_messageConfigDic.ContainsKey(configEntry.id))
        {
            _messageConfigDic.Add(configEntry.id, configEntry);
        }
       
        return true;
    }
    public MessageConfigEntry GetMessageConfigEntry(int id)
    {
        if (_messageConfigDic.ContainsKey(id))
        {
            // Turns backslash-n pairs into line breaks in the stored text itself, so every later
            // caller sees the converted text.
            _messageConfigDic[id].test = _messageConfigDic[id].test.Replace("\\n", "\n");
            return _messageConfigDic[id];
        }
        return null;
    }
    public int GetMessageConfigEntryCount()
    {
        return _messageConfigDic.Count;
    }

    #endregion

    #region 解析 nationality 表

    public bool ParseNationalityConfigEntry(XmlNode xmlNode)
    {
        NationalityConfigEntry configEntry = new NationalityConfigEntry();
        configEntry.id = AttributeInt(xmlNode, "id");
        configEntry.name = AttributeString(xmlNode, "name", string.Empty);
        configEntry.initials = AttributeString(xmlNode, "initials", string.Empty);
        configEntry.IconName = AttributeString(xmlNode, "IconName", string.Empty);
        _nationalityConfigDic.Add(configEntry.id, configEntry);
        return true;
    }
    public NationalityConfigEntry GetNationalityConfigEntry(int id)
    {
        if(_nationalityConfigDic.ContainsKey(id))
        {
            return _nationalityConfigDic[id];
        }
        return null;
    }
    public int GetNationalityConfigDicCount()
    {
        return _nationalityConfigDic.Count;
    }

    #endregion

    #region 解析官方赛 表

    /// <summary>
    /// Reads one official match row. reward is split on '|', and an absent attribute gives one
    /// empty string. A duplicate id throws in Add.
    /// </summary>
    public bool ParseOfficalMatchConfigEntry(XmlNode xmlNode)
    {
        OfficialMatchConfigEntry officialMatchEntry = new OfficialMatchConfigEntry();
        officialMatchEntry.id = AttributeInt(xmlNode, "id");
        officialMatchEntry.name = AttributeString(xmlNode, "name", string.Empty);
        officialMatchEntry.openTime = AttributeString(xmlNode, "openTime", string.Empty);
        officialMatchEntry.closeTime = AttributeString(xmlNode, "closeTime", string.Empty);
        officialMatchEntry.findPlayerTime = AttributeInt(xmlNode, "findPlayerTime", 0);
        officialMatchEntry.createRobotTime = AttributeInt(xmlNode, "createRobotTime", 0);
        officialMatchEntry.map = AttributeInt(xmlNode, "map", 0);
        officialMatchEntry.cost= AttributeInt(xmlNode, "cost", 0);
        officialMatchEntry.playerNum = AttributeInt(xmlNode, "playerNum", 0);
        officialMatchEntry.round = AttributeInt(xmlNode, "round", 0);
        officialMatchEntry.reward = AttributeString(xmlNode, "reward", string.Empty).Split(new[] { '|' });
        _officialMatchConfigDic.Add(officialMatchEntry.id, officialMatchEntry);
        return true;
    }

    public OfficialMatchConfigEntry GetOfficialMatchConfigEntry(int id)
    {
        if (_officialMatchConfigDic.ContainsKey(id))
        {
            return _officialMatchConfigDic[id];
        }
        return null;
    }

    public int GetOfficialMatchConfigEntryCount()
    {
        return _officialMatchConfigDic.Count;
    }
    #endregion 

    #region 解析 官方赛 表

    public bool ParseOfficialStoryConfigEntry(XmlNode xmlNode)
    {
        
        OfficialStoryConfigEntry officialMatchEntry = new OfficialStoryConfigEntry();
        officialMatchEntry.id = AttributeInt(xmlNode, "id");
        officialMatchEntry.name = AttributeString(xmlNode, "name", string.Empty);
        officialMatchEntry.signUpTime = AttributeString(xmlNode, "signUpTime", string.Empty);
        officialMatchEntry.openTime = AttributeString(xmlNode, "openTime", string.Empty);
        officialMatchEntry.closeTime = AttributeString(xmlNode, "closeTime", string.Empty);
        officialMatchEntry.storyUrl = AttributeString(xmlNode, "storyUrl", string.Empty);
        officialMatchEntry.findPlayerTime = AttributeInt(xmlNode, "findPlayerTime", 0);
        officialMatchEntry.createRobotTime = AttributeInt(xmlNode, "createRobotTime", 0);
        officialMatchEntry.storyType = AttributeInt(xmlNode, "storyType", 0);
        officialMatchEntry.cost = AttributeInt(xmlNode, "cost", 0);
        officialMatchEntry.maxPlayerNum = AttributeInt(xmlNode, "maxPlayerNum", 0);
        officialMatchEntry.battlePlayerNum = AttributeInt(xmlNode, "battlePlayerNum", 0);
        officialMatchEntry.round = AttributeInt(xmlNode, "round", 0);
        officialMatchEntry.reward = AttributeInt(xmlNode, "reward", 0);
        officialMatchEntry.resetCost = AttributeInt(xmlNode, "resetCost", 0);
        officialMatchEntry.resetNum = AttributeInt(xmlNode, "resetNum", 0);
        _officialStoryConfigDic.Add(officialMatchEntry.id, officialMatchEntry);
        return true;
    }

    public OfficialStoryConfigEntry GetOfficialStoryConfigEntry(int id)
    {
        if (_officialStoryConfigDic.ContainsKey(id))
        {
            return _officialStoryConfigDic[id];
        }
        return null;
    }

    public int GetOfficialStoryConfigEntryCount()
    {
        return _officialStoryConfigDic.Count;
    }

    /// <summary>
    /// Returns one entry per distinct round: the first entry of each round in enumeration order.
    /// Rounds 1, 1 and 2 give two entries.
    /// </summary>
    public List<OfficialStoryConfigEntry> GetOfficialStorys()
    {
        Dictionary<int ,OfficialStoryConfigEntry> dic= new Dictionary<int, OfficialStoryConfigEntry>();
        foreach (OfficialStoryConfigEntry entry in _officialStoryConfigDic.Values)
        {
            if (!dic.ContainsKey(entry.round))
            {
                dic.Add(entry.round, entry);
            }
        }
        return new List<OfficialStoryConfigEntry>(dic.Values);
    }
    /// <summary>
    /// Splits signUpTime on ':', so "20:30" gives ["20", "30"]. An empty time gives one empty
    /// string, and an unknown id gives null.
    /// </summary>
    public List<string> GetSignUpTime(int id)
    {
        if (_officialStoryConfigDic.ContainsKey(id))
        {
            return new List<string>(_officialStoryConfigDic[id].signUpTime.Split(new[] { ':' }));

        }
        return null;

    }

    /// <summary>
    /// Same ':' split applied to openTime.
    /// </summary>
    public List<string> GetOpenTime(int id)
    {
        if (_officialStoryConfigDic.ContainsKey(id))
        {
            return new List<string>(_officialStoryConfigDic[id].openTime.Split(new[] { ':' }));

        }
        return null;

    }

    /// <summary>
    /// Same ':' split applied to closeTime.
    /// </summary>
    public List<string> GetCloseTime(int id)
    {
        if (_officialStoryConfigDic.ContainsKey(id))
        {
            return new List<string>(_officialStoryConfigDic[id].closeTime.Split(new[] { ':' }));

        }
        return null;

    }

    #endregion 

    #region 解析 PropConfig 表

    /// <summary>
    /// Adds every item to _propsConfigDic, and items with itemingame 1 also to the battle
    /// dictionary and list. A duplicate id throws at the first Add, before the battle collections
    /// are touched.
    /// </summary>
    public bool ParsePropsConfigEntry(XmlNode xmlNode)
    {
        PropsConfigEntry configEntry = new PropsConfigEntry();
        configEntry.id = AttributeInt(xmlNode, "id");
        configEntry.name = AttributeString(xmlNode, "name", string.Empty);
        configEntry.itemname = AttributeString(xmlNode, "itemname", string.Empty);
        // quality defaults to 1 and extendType to -1. The other ints default to 0.
        configEntry.quality = AttributeInt(xmlNode, "quality", 1);
        configEntry.desc = AttributeString(xmlNode, "desc", string.Empty);
        configEntry.itemingame = AttributeInt(xmlNode, "itemingame", 0);
        configEntry.iteminbag = AttributeInt(xmlNode, "iteminbag", 0);
        configEntry.singleReduceStep = AttributeInt(xmlNode, "srs", 0);
        configEntry.doubleReduceStep = AttributeInt(xmlNode, "drs", 0);
        configEntry.itemdesc = AttributeString(xmlNode, "itemdesc", string.Empty);
        configEntry.itemimagepath = AttributeString(xmlNode, "itemimagepath", string.Empty);
        configEntry.xiaoitem = AttributeString(xmlNode, "xiaoitem", string.Empty).Split(new[] { '|' });
        configEntry.xiaoitemnum = AttributeString(xmlNode, "xiaoitemnum", string.Empty).Split(new[] { '|' });
        configEntry.itemType = AttributeInt(xmlNode, "type", 0);
        configEntry.itemSettingReward = AttributeInt(xmlNode, "itemSettingReward", 0);
        configEntry.stackCount = AttributeInt(xmlNode, "stackCount", 0);
        configEntry.price = AttributeInt(xmlNode, "price", 0);
        configEntry.extendType = AttributeInt(xmlNode, "extendType", -1);
        _propsConfigDic.Add(configEntry.id, configEntry);
        if (configEntry.itemingame == 1)
        {
            _battlePropsConfigDic.Add(configEntry.id, configEntry);
            _battlePropsList.Add(configEntry);
        }

        return true;
    }
    /// <summary>
    /// Returns the live list in file order, shared with the loader.
    /// </summary>
    public List<PropsConfigEntry> GetBattlePropList()
    {
        return _battlePropsList;
    }
    public PropsConfigEntry GetPropsConfigEntry(int id)
    {
        if (_propsConfigDic.ContainsKey(id)) return _propsConfigDic[id];
        return null;
    }
    public PropsConfigEntry GetBattlePropsConfigEntry(int id)
    {
        if (_battlePropsConfigDic.ContainsKey(id)) return _battlePropsConfigDic[id];
        return null;
    }

    public List<int> GetPropsConfigIDs()
    {
        List<int> ids = new List<int>(_propsConfigDic.Keys);
        return ids;
    }

    /// <summary>
    /// Returns a new list of battle item ids. GetBattlePropIDList below builds the same list.
    /// </summary>
    public List<int> GetBattlePropsID()
    {
        List<int> ids = new List<int>(_battlePropsConfigDic.Keys);
        return ids;
    }

    public int GetPropsConfigEntryCount()
    {
        return _propsConfigDic.Count;
    }

    public int GetBattlePropsConfigEntryCount()
    {
        return _battlePropsConfigDic.Count;
    }
    public List<int> GetBattlePropIDList()
    {
        List<int> temID = new List<int>(_battlePropsConfigDic.Keys);
        return temID;
    }

    /// <summary>
    /// True only for a battle item whose srs value is above 0. A non-battle or unknown id gives
    /// false.
    /// </summary>
    public bool GetPropSrs(int propId)
    {
        return _battlePropsConfigDic.ContainsKey(propId) && _battlePropsConfigDic[propId].singleReduceStep > 0;
    }

    /// <summary>
    /// Same test on the drs value.
    /// </summary>
    public bool GetPropDrs(int propId)
    {
        return _battlePropsConfigDic.ContainsKey(propId) && _battlePropsConfigDic[propId].doubleReduceStep > 0;
    }

    #endregion

    #region 解析 RandomName表
    /// <summary>
    /// Sorts a name part by its id, using (id / 100000) % 330 to pick the list. 100001 gives 1
    /// (prefix), 212345 gives 2 (middle) and 300007 gives 3 (suffix). Any other result, such as 0
    /// for id 99999 or id -1, drops the row.
    /// </summary>
    public bool ParseRandomNameConfigEntry(XmlNode xmlNode)
    {
        RandomNameConfig configEntry = new RandomNameConfig();
        configEntry.id = AttributeInt(xmlNode, "id");
        configEntry.name = AttributeString(xmlNode, "name", string.Empty);
        int type = (configEntry.id/100000)%330;
        if (type == 1)
        {
            _preNameList.Add(configEntry);
        }
        else if (type == 2)
        {
            _middleNameList.Add(configEntry);
        }
        else if (type == 3)
        {
            _behindNameList.Add(configEntry);
        }

        return true;
    }

    /// <summary>
    /// Joins one random part from each list, so parts "A", "B" and "C" give "ABC". Integer
    /// Random.Range excludes its upper bound, so indices stay in range; each list needs at least
    /// one row for the indexing to succeed.
    /// </summary>
    public string GetPlayerName()
    {
        string tempName = string.Empty;
        string preName = _preNameList[UnityEngine.Random.Range(0, _preNameList.Count)].name;
        string middleName = _middleNameList[UnityEngine.Random.Range(0, _middleNameList.Count)].name;
        string behindName = _behindNameList[UnityEngine.Random.Range(0, _behindNameList.Count)].name;
        tempName = string.Format("{0}{1}{2}", preName, middleName, behindName);
        return tempName;
    }

    /// <summary>
    /// Thin wrappers over PlayerPrefs. GetLocalUser returns an empty string for a key that was
    /// never set.
    /// </summary>
    public void SetLocalUser(string type, string value)
    {
        PlayerPrefs.SetString(type, value);
    }

    public string GetLocalUser(string type)
    {
        return PlayerPrefs.GetString(type);
    }
    #endregion 

    #region 解析服务器IP配置表

    /// <summary>
    /// On Android and iPhone, only rows whose name equals severName or testSeverName are kept. On
    /// every other platform, the editor included, all rows are kept in file order.
    /// </summary>
    public bool ParseSeverIPConfigEntry(XmlNode xmlNode)
    {
        SeverIPConfig configEntry = new SeverIPConfig();
        configEntry.ip = AttributeString(xmlNode, "ip", string.Empty);
        configEntry.port = AttributeInt(xmlNode, "port");
        configEntry.name = AttributeString(xmlNode, "name", string.Empty);
        if (UnityEngine.Application.platform == UnityEngine.RuntimePlatform.Android ||
            UnityEngine.Application.platform == UnityEngine.RuntimePlatform.IPhonePlayer)
        {
            if (string.Equals(severName, configEntry.name) || string.Equals(testSeverName, configEntry.name))
            {
                _ipConfigList.Add(configEntry);
            }
        }
        else
        {
            _ipConfigList.Add(configEntry);
        }
       

        return true;
    }
    public List<SeverIPConfig> GetSeverIpConfigList()
    {
        return _ipConfigList;
    }

    /// <summary>
    /// Advances the cursor and returns the entry there, wrapping to 0 past the end. The cursor
    /// starts at 0 and is incremented first, so with three entries successive calls return entries
    /// 1, 2, 0, 1 and so on. With an empty list it sets index to -1 and returns a new empty
    /// SeverIPConfig instead of null.
    /// </summary>
    public SeverIPConfig GetOneSeverIP()
    {
        index++;
        SeverIPConfig serverIp = new SeverIPConfig();
      
        if (index < _ipConfigList.Count && index >= 0)
        {
            // A null slot leaves serverIp as the new empty config.
            if (_ipConfigList[index] != null)
            {
                serverIp = _ipConfigList[index];
            }
        }
        else
        {
            index = -1;
            if (_ipConfigList.Count == 0)
            {
                return serverIp;
            }
            // This recursion runs once at most. After index is set to -1, the nested call
            // increments it to 0, which is in range because the list is not empty.
            serverIp = GetOneSeverIP();
        }
        return serverIp;
    }
    /// <summary>
    /// Returns the entry last handed out by GetOneSeverIP, or null when the cursor is -1 or out of
    /// range.
    /// </summary>
    public SeverIPConfig GetCurrSeverIP()
    {
        if (index<_ipConfigList.Count && index>=0 && _ipConfigList[index]!=null)
        {
            return _ipConfigList[index];
        }
        return null;
    }
    #endregion 

    #region 解析 ShirldingCharacters表
    public bool ParseShirldingCharactersEntry(XmlNode xmlNode)
    {
        ShirldingCharactersEntry configEntry = new ShirldingCharactersEntry();
        configEntry.id = AttributeInt(xmlNode, "id");
        configEntry.maskword = AttributeString(xmlNode, "maskword");
        _shirldingCharactersDic.Add(configEntry.id, configEntry);

        return true;
    }
    public ShirldingCharactersEntry GetShirldingCharactersEntry(int id)
    {
        if (_shirldingCharactersDic.ContainsKey(id))
        {
            return _shirldingCharactersDic[id];
        }
        return null;
    }
    public int GetShirldingCharactersEntryCount()
    {
        return _shirldingCharactersDic.Count;
    }
    #endregion

    #region 解析 商店商品表

    /// <summary>
    /// Every int defaults to 0. A duplicate id throws in Add.
    /// </summary>
    public bool ParseShopConfigEntry(XmlNode xmlNode)
    {
        ShopConfigEntry configEntry = new ShopConfigEntry();
        configEntry.id = AttributeInt(xmlNode, "id");
        configEntry.shoptype = AttributeInt(xmlNode, "shoptype", 0);
        configEntry.booth = AttributeInt(xmlNode, "booth", 0);       
        configEntry.itemid = AttributeInt(xmlNode, "itemid", 0);
        configEntry.count = AttributeInt(xmlNode, "count", 0);
        configEntry.moneyId = AttributeInt(xmlNode, "moneyId", 0);
        configEntry.cost = AttributeInt(xmlNode, "cost", 0);
        configEntry.preCost = AttributeInt(xmlNode, "preCost", 0);
        configEntry.isHot = AttributeInt(xmlNode, "isHot", 0);
        configEntry.rewardCountid = AttributeInt(xmlNode, "rewardCountid", 0);
        configEntry.rewardCountnum = AttributeInt(xmlNode, "rewardCountnum", 0);
        configEntry.firstreward = AttributeInt(xmlNode, "firstreward", 0);
        _shopConfigDic.Add(configEntry.id, configEntry);
        return true;
    }

    public ShopConfigEntry GetShopGoodsConfigEntry(int id)
    {
        if (_shopConfigDic.ContainsKey(id))
        {
            return _shopConfigDic[id];
        }
        return null;
    }

    /// <summary>
    /// Copies the values into a list and returns the first entry whose itemid matches, in
    /// enumeration order. Returns null if none matches.
    /// </summary>
    public ShopConfigEntry GetShopGoodsByItemID(int propID)
    {
        List<ShopConfigEntry> tempList = new List<ShopConfigEntry>(_shopConfigDic.Values);
        for (int i = 0; i < tempList.Count; i++)
        {
            if (tempList[i].itemid == propID)
            {
                return tempList[i];
            }
        }
        return null;
    }
    /// <summary>
    /// Collects all shop rows of one shoptype in enumeration order. An unmatched type gives an
    /// empty list, not null.
    /// </summary>
    public List<ShopConfigEntry> GetShopItemsFromType(int type)
    {
        List<ShopConfigEntry> tempList = new List<ShopConfigEntry>();
        foreach (ShopConfigEntry temEntry in _shopConfigDic.Values)
        {
            if (temEntry.shoptype == type && !tempList.Contains(temEntry))
            {
                tempList.Add(temEntry);
            }
        }
        return tempList;
    }

    /// <summary>
    /// Same collection for one booth value. An unmatched booth gives an empty list.
    /// </summary>
    public List<ShopConfigEntry> GetShopItemsByBooth(int booth)
    {
        List<ShopConfigEntry> configEntryList = new List<ShopConfigEntry>();
        foreach (ShopConfigEntry temEntry in _shopConfigDic.Values)
        {
            if (temEntry.booth == booth && !configEntryList.Contains(temEntry))
            {
                configEntryList.Add(temEntry);
            }
        }
        return configEntryList;
    }
    #endregion 

    #region 解析按背景配置表
    /// <summary>
    /// Appends to the list, so rows with the same id are all kept.
    /// </summary>
    public bool ParseStoryBackGroundEntry(XmlNode xmlNode)
    {
        StoryBackGround configEntry = new StoryBackGround();
        configEntry.id = AttributeInt(xmlNode, "id");
        configEntry.imageName = AttributeString(xmlNode, "imageName");
        configEntry.positions = AttributeString(xmlNode, "positions");
        _storyBackList.Add(configEntry);
        return true;
    }

    /// <summary>
    /// Returns the first row in file order with that id, or null.
    /// </summary>
    public StoryBackGround GetStoryBackGroundConfig(int id)
    {
        for (int i = 0; i < _storyBackList.Count; i++)
        {
            if(id == _storyBackList[i].id)
            {
                return _storyBackList[i];
            }
        }
        return null;
    }

    /// <summary>
    /// Same search, but returns the imageName or an empty string.
    /// </summary>
    public string GetStoryBackImgById(int id)
    {
        for (int i = 0; i < _storyBackList.Count; i++)
        {
            if (id == _storyBackList[i].id)
            {
                return _storyBackList[i].imageName;
            }
        }
        return string.Empty;
    }

    public int GetStoryBackCount()
    {
        return _storyBackList.Count;
    }
    #endregion

    #region 解析玩家头像配置表

    public bool ParseSysHeadConfigEntry(XmlNode xmlNode)
    {
        SysHeadConfigEntry configEntry = new SysHeadConfigEntry();
        configEntry.id = AttributeInt(xmlNode, "id");
        configEntry.image = AttributeString(xmlNode, "image");
        configEntry.islock = AttributeInt(xmlNode, "islock");
        configEntry.needcointype = AttributeInt(xmlNode, "needcointype");
        configEntry.consume = AttributeInt(xmlNode, "consume");
        _sysHeadConfigDic.Add(configEntry.id, configEntry);
        return true;
    }
    public SysHeadConfigEntry GetSysHeadConfigEntry(int id)
    {
        if (_sysHeadConfigDic.ContainsKey(id))
        {
            return _sysHeadConfigDic[id];
        }
        return null;
    }
    public int GetSysHeadConfigEntryCount()
    {
        return _sysHeadConfigDic.Count;
    }
    #endregion

    #region 解析多语言配置
    /// <summary>
    /// Reads all ten language columns, each defaulting to empty. A duplicate id throws in Add.
    /// </summary>
    public bool ParseTransLateConfigEntry(XmlNode xmlNode)
    {
        TransLateConfigEntry configEntry = new TransLateConfigEntry();
        configEntry.id = AttributeInt(xmlNode, "id");
        configEntry.language1 = AttributeString(xmlNode, "language1");
        configEntry.language2 = AttributeString(xmlNode, "language2");
        configEntry.language3 = AttributeString(xmlNode, "language3");
        configEntry.language4 = AttributeString(xmlNode, "language4");
        configEntry.language5 = AttributeString(xmlNode, "language5");
        configEntry.language6 = AttributeString(xmlNode, "language6");
        configEntry.language7 = AttributeString(xmlNode, "language7");
        configEntry.language8 = AttributeString(xmlNode, "language8");
        configEntry.language9 = AttributeString(xmlNode, "language9");
        configEntry.language10 = AttributeString(xmlNode, "language10");
        _transLateConfigDic.Add(configEntry.id, configEntry);
        return true;
    }
    public TransLateConfigEntry GetTransLateConfigEntry(int id)
    {
        if (_transLateConfigDic.ContainsKey(id))
        {
            return _transLateConfigDic[id];
        }
        return null;
    }
    /// <summary>
    /// Returns only language1, and null for an unknown id.
    /// </summary>
    public string GetTextLanguage(int id)
    {
        if (_transLateConfigDic.ContainsKey(id))
        {
            return _transLateConfigDic[id].language1;
        }
        return null;
    }
    public int GetTransLateConfigEntryCount()
    {
        return _transLateConfigDic.Count;
    }
    #endregion

    #region 解析url
    /// <summary>
    /// A duplicate id throws in Add, and a row without id is stored under -1.
    /// </summary>
    public bool ParseUrlConfigEntry(XmlNode xmlNode)
    {
        UrlConfigEntry configEntry = new UrlConfigEntry();
        configEntry.Id = AttributeInt(xmlNode, "id");
        configEntry.Url = AttributeString(xmlNode, "url");
        urlConfigDic.Add(configEntry.Id,configEntry);
        return true;
    }

    /// <summary>
    /// Returns an empty string, not null, for an id without a row.
    /// </summary>
    public string GetUrl(int id)
    {
        if(urlConfigDic.ContainsKey(id))
        {
            var url = urlConfigDic[id];
            if (url != null)
            {
                return urlConfigDic[id].Url;
            }
        }
        return string.Empty;
    }
    #endregion 
    
    #region 解析玩法改进知道表
    /// <summary>
    /// Adds each row to _userManualConfigDic and, for type 1 to 4, to the matching extra
    /// dictionary: 1 game play, 2 normal element, 3 prop, 4 effect element. Other types are kept
    /// only in the combined dictionary. A duplicate id throws in whichever Add comes first.
    /// </summary>
    public bool UserManualConfigEntry(XmlNode xmlNode)
    {
        EntryLoaderUserManualConfig configEntry = new EntryLoaderUserManualConfig();
        configEntry.id = AttributeInt(xmlNode, "id");
        configEntry.type = AttributeInt(xmlNode, "type");
        configEntry.functionIndex = AttributeInt(xmlNode, "function");
        configEntry.atlasName = AttributeString(xmlNode, "atlasName");
        configEntry.functionIcon = AttributeString(xmlNode, "functionIcon");
        configEntry.functionName = AttributeString(xmlNode, "functionName");
        configEntry.functionExplain = AttributeString(xmlNode, "functionExplain");
        configEntry.animationName = AttributeString(xmlNode, "animationName");

        if (configEntry.type == 1)
        {
            _gamePlayConfigDic.Add(configEntry.id, configEntry);
        }
        else if (configEntry.type == 2)
        {
            _normalElementConfigDic.Add(configEntry.id, configEntry);
        }
        else if (configEntry.type == 3)
        {
            _propConfigDic.Add(configEntry.id, configEntry);
        }
        else if (configEntry.type == 4)
        {
            _effectElementConfigDic.Add(configEntry.id, configEntry);
        }

        _userManualConfigDic.Add(configEntry.id, configEntry);
        return true;
    }
    public EntryLoaderUserManualConfig GetUserManualConfigEntry(int id)
    {
        if (_userManualConfigDic.ContainsKey(id))
        {
            return _userManualConfigDic[id];
        }
        return null;
    }

    public EntryLoaderUserManualConfig GetUserManualConfigEntryByGamePlayConfigDic(int id)
    {
        if (_gamePlayConfigDic.ContainsKey(id))
        {
            return _gamePlayConfigDic[id];
        }
        return null;
    }

    public EntryLoaderUserManualConfig GetUserManualConfigEntryByNormalElementConfigDic(int id)
    {
        if (_normalElementConfigDic.ContainsKey(id))
        {
            return _normalElementConfigDic[id];
        }
        return null;
    }

    public EntryLoaderUserManualConfig GetUserManualConfigEntryByPropConfigDic(int id)
    {
        if (_propConfigDic.ContainsKey(id))
        {
            return _propConfigDic[id];
        }
        return null;
    }

    public EntryLoaderUserManualConfig GetUserManualConfigEntryByEffectElementConfigDic(int id)
    {
        if (_effectElementConfigDic.ContainsKey(id))
        {
            return _effectElementConfigDic[id];
        }
        return null;
    }

    public int GetUserManualConfigEntryCount()
    {
        return _userManualConfigDic.Count;
    }
    /// <summary>
    /// Returns the count of one type's dictionary, or 0 for a type outside 1 to 4.
    /// </summary>
    public int GetUserManualConfigEntryCountByType(int type)
    {
        int temValue = 0;
        if (type == 1)
        {
            temValue = _gamePlayConfigDic.Count;
        }
        else if (type == 2)
        {
            temValue = _normalElementConfigDic.Count;
        }
        else if(type == 3)
        {
            temValue = _propConfigDic.Count;
        }
        else if (type == 4)
        {
            temValue = _effectElementConfigDic.Count;
        }
        return temValue;
    }
    /// <summary>
    /// Returns a new list of type 1 rows in enumeration order. The three getters after it do the
    /// same for types 2, 3 and 4.
    /// </summary>
    public List<EntryLoaderUserManualConfig> GetGamePlayConfigList()
    {
        List<EntryLoaderUserManualConfig> tempList = new List<EntryLoaderUserManualConfig>();
        foreach (EntryLoaderUserManualConfig temEntry in _gamePlayConfigDic.Values)
        {
            tempList.Add(temEntry);
        }
        return tempList;
    }

    public List<EntryLoaderUserManualConfig> GetNormalElementConfigList()
    {
        List<EntryLoaderUserManualConfig> tempList = new List<EntryLoaderUserManualConfig>();
        foreach (EntryLoaderUserManualConfig temEntry in _normalElementConfigDic.Values)
        {
            tempList.Add(temEntry);
        }
        return tempList;
    }

    public List<EntryLoaderUserManualConfig> GetPropConfigList()
    {
        List<EntryLoaderUserManualConfig> tempList = new List<EntryLoaderUserManualConfig>();
        foreach (EntryLoaderUserManualConfig temEntry in _propConfigDic.Values)
        {
            tempList.Add(temEntry);
        }
        return tempList;
    }

    public List<EntryLoaderUserManualConfig> GetEffectElementConfigList()
    {
        List<EntryLoaderUserManualConfig> tempList = new List<EntryLoaderUserManualConfig>();
        foreach (EntryLoaderUserManualConfig temEntry in _effectElementConfigDic.Values)
        {
            tempList.Add(temEntry);
        }
        return tempList;
    }

    #endregion

    #region 解析抽奖表
    /// <summary>
    /// Parses itemID and itemNum as comma-separated ints, so "5,8,12" gives [5, 8, 12]. price
    /// defaults to 1. An empty value, or an empty piece as in "1,,2", fails int.Parse.
    /// </summary>
    public bool ParseLotteryDrawConfigEntry(XmlNode xmlNode)
    {
        LotteryDrawConfigEntry configEntry = new LotteryDrawConfigEntry();
        configEntry.id = AttributeInt(xmlNode, "id");
        configEntry.name = AttributeString(xmlNode, "name");
        configEntry.icon = AttributeString(xmlNode, "icon");
        configEntry.price = AttributeInt(xmlNode, "price", 1);
        string[] arrayStr = AttributeString(xmlNode, "itemID").Split(',');
        configEntry.itemID = new int[arrayStr.Length];
        for (int i = 0; i < arrayStr.Length; i++)
        {
            configEntry.itemID[i] = int.Parse(arrayStr[i]);
        }

        arrayStr = AttributeString(xmlNode, "itemNum").Split(',');
        configEntry.itemNum = new int[arrayStr.Length];
        for (int i = 0; i < arrayStr.Length; i++)
        {
            configEntry.itemNum[i] = int.Parse(arrayStr[i]);
        }

        _lotteryDrawDic.Add(configEntry.id, configEntry);
        return true;
    }
    public LotteryDrawConfigEntry GetLotteryDrawItem(int id)
    {
        if (_lotteryDrawDic.ContainsKey(id))
        {
            return _lotteryDrawDic[id];
        }
        return null;
    }
    public int GetLotteryDrawDicCount()
    {
        return _lotteryDrawDic.Count;
    }
    #endregion 

    #region 解析系统参数表

    public bool ParseSystemParamsConfigEntry(XmlNode xmlNode)
    {
        SystemParamsConfigEntry configEntry = new SystemParamsConfigEntry();
        // id defaults to 0 here, so a row without id is stored under 0.
        configEntry.id = AttributeInt(xmlNode, "id", 0);
        configEntry.value = AttributeString(xmlNode, "value");
        _systemParamsDic.Add(configEntry.id, configEntry);
        return true;
    }
    /// <summary>
    /// Walks the keys to find the id instead of indexing. Returns null if the id is absent.
    /// </summary>
    public SystemParamsConfigEntry GetSystemParamById(int id)
    {
        foreach (int temid in _systemParamsDic.Keys)
        {
            if (temid == id)
            {
                return _systemParamsDic[temid];
            }
        }
        return null;
    }

    #endregion

    #region 解析用户协议
    public bool ParseUserAgreementConfigEntry(XmlNode xmlNode)
    {
        UserAgreementConfigEntry configEntry = new UserAgreementConfigEntry();
        // id defaults to 0, and text to empty.
        configEntry.id = AttributeInt(xmlNode, "id", 0);
        configEntry.text = AttributeString(xmlNode, "text", string.Empty);
        _userAgreementDic.Add(configEntry.id, configEntry);
        return true;
    }

    /// <summary>
    /// Like GetHomeTagsById, it converts backslash-n pairs in the stored text on the first lookup
    /// and returns the live entry.
    /// </summary>
    public UserAgreementConfigEntry GetUserAgreementById(int id)
    {
        foreach (int tag in _userAgreementDic.Keys)
        {
            if (tag == id)
            {
                _userAgreementDic[tag].text = _userAgreementDic[tag].text.Replace("\\n", "\n");
                return _userAgreementDic[tag];
            }
        }
        return null;
    }
    #endregion 

    #region 形象配置表

    /// <summary>
    /// Reads one avatar row from capitalized attributes and stores it under its id. A duplicate id
    /// throws in Add.
    /// </summary>
    public bool ParseAvaterConfigEntry(XmlNode xmlNode)
    {
        AvaterConfigEntry configEntry = new AvaterConfigEntry();
        configEntry.id = AttributeInt(xmlNode, "id");
        configEntry.iconName = AttributeString(xmlNode, "IconName");
        configEntry.bundelName = AttributeString(xmlNode, "bundelName");
        configEntry.avaterType = AttributeInt(xmlNode, "AvaterType");
        configEntry.avaterName = AttributeString(xmlNode, "AvaterName");
        configEntry.avaterSex = AttributeInt(xmlNode, "AvaterSex");
        configEntry.avaterDepth = AttributeInt(xmlNode, "AvaterDepth");
        configEntry.avaterDefaultWear = AttributeString(xmlNode, "AvaterDefaultWear");
        _avaterConfigDic.Add(configEntry.id, configEntry);
        return true;
    }
    public AvaterConfigEntry GetAvaterConfigEntry(int id)
    {
        if (_avaterConfigDic.ContainsKey(id))
        {
            return _avaterConfigDic[id];
        }
        return null;
    }

    /// <summary>
    /// Returns the depth of the first entry in enumeration order that matches both sex and type, or
    /// -1 when none matches.
    /// </summary>
    public int GetAvaterDepth(int sex,int type)
    {
        foreach (var item in _avaterConfigDic)
        {
            if ((item.Value.avaterSex == sex)&&(item.Value.avaterType == type))
            {
                return item.Value.avaterDepth;
            }
        }
        return -1;
    }

    /// <summary>
    /// Returns all entries of one avaterType in enumeration order, or an empty list when none
    /// match.
    /// </summary>
    public List<AvaterConfigEntry> GetAvaterTypeList(int type)
    {
        List<AvaterConfigEntry> typeList = new List<AvaterConfigEntry>();
        foreach (var item in _avaterConfigDic)
        {
            if(item.Value.avaterType == type)
            {
               typeList.Add(item.Value);
            }
        }
        return typeList;
    }

    #endregion

    #region 人物配置表
    /// <summary>
    /// avatars keeps the clothingId text unsplit. A duplicate id throws in Add.
    /// </summary>
    public bool ParseRobotConfigEntry(XmlNode xmlNode)
    {
        RobotConfigEntry configEntry = new RobotConfigEntry();
        configEntry.id = AttributeInt(xmlNode, "id");
        configEntry.robotLevel = AttributeInt(xmlNode, "robotLevel");
        configEntry.avaterSex = AttributeInt(xmlNode, "sex");
        configEntry.avatars = AttributeString(xmlNode, "clothingId");
        _robotConfigDic.Add(configEntry.id, configEntry);
        return true;
    }

    public RobotConfigEntry GetRandomRobotConfigEntry()
    {
        // Integer Random.Range excludes its upper bound, so the id is 1 to 8. The method returns
        // null when that id has no row.
        int tmpid = UnityEngine.Random.Range(1,9);
        if (_robotConfigDic.ContainsKey(tmpid))
        {
            return _robotConfigDic[tmpid];
        }
        return null;
    }


    public RobotConfigEntry GetRobotConfigEntry(int id)
    {
        if (_robotConfigDic.ContainsKey(id))
        {
            return _robotConfigDic[id];
        }
        return null;
    }
    #endregion 

}
