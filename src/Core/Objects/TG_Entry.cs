/*
 * Loads element and item definitions from XML files into two static dictionaries and serves
 * lookups from them. ParseElementEntry and ParseItemEntry open a file, find the named root and
 * turn each matching child into an entry. Absent optional attributes get defaults, and missing
 * required ones throw. Element entries are keyed by layerid rather than id, item entries by Id,
 * and in both the first entry for a key wins. GetEntry throws when the element data is empty or
 * lacks the key, while GetItemEntry returns null.
 */
using System;
using System.Collections.Generic;

using System.Xml;
using System.Xml.Linq;

namespace Core.Objects
{
    /// <summary>
    /// One row of element configuration. Integer fields default to -1 when their attribute is
    /// absent, except edittype, score and the score limits, and booleans are true only when the
    /// attribute parses to 1.
    /// </summary>
    public class TG_ElementEntry
    {
        public int id;
        public string name;
        public int edittype;
        public int layer;
        public int layerid;
        public int layer1;
        public int layer2;
        public int layer3;
        public string[] image;
        public string imagename;
        public int target;
        public int score;
        public int score_limit6;
        public int score_limit5;
        public int score_limit4;
        public int itemType;
        public int effectType;
        public int color;

        public int extendType;
        public int extendParam;

        public int nextId;

        public bool canAddMark;
        public bool canFallDown;
        public bool canSwapMove;
        public bool canExplode;
        public bool canFallThrough;
        public bool canAroundDetonate;
        public bool editorVisible;
        public bool detonateTop;
        public bool detonateButtom;
        public bool detonateLeft;
        public bool detonateRight;
        public bool isDetonateIce;
        public bool isAdvanceEnd;
        /// <summary>
        /// Filled from the optional comma-separated fatherElement attribute; it stays empty when
        /// that attribute is absent.
        /// </summary>
        public List<int> fatherElements = new List<int>();

    }

    /// <summary>
    /// One row of item configuration; Gifts maps a gift id to its count and is built from two
    /// parallel attribute lists.
    /// </summary>
    public class TG_ItemEntry
    {
        public int Id;
        public string Name;

        public bool ItemInGame;
        public bool ItemInBag;
        public int BirthAwards;
        public bool SingleReduceStep;
        public bool DoubleReduceStep;

        public bool CanUse;
        public int PrizeId;
        public int StackCount;

        public int ExtendType;
        public int Parameter;
        public int Price;

        public Dictionary<int, int> Gifts = new Dictionary<int, int>();
    }


    public static class TG_Entry
    {

        /// <summary>
        /// Keyed by layerid, so GetEntry expects layerid values even though each entry also carries
        /// its own id.
        /// </summary>
        static Dictionary<int, TG_ElementEntry> elementConfigs = new Dictionary<int, TG_ElementEntry>();
        static Dictionary<int, TG_ItemEntry> itemConfigs = new Dictionary<int, TG_ItemEntry>();
        public static int SingleRetireRaceTime = 300;

        /// <summary>
        /// DTDs are ignored and the resolver is null, so no external DTD or entity is fetched; the
        /// reader is disposed once the document is loaded.
        /// </summary>
        private static XDocument LoadDocument(string patch)
        {
            XmlReaderSettings settings = new XmlReaderSettings();
            settings.DtdProcessing = DtdProcessing.Ignore;
            settings.XmlResolver = null;
            using (XmlReader reader = XmlReader.Create(patch, settings))
            {
                return XDocument.Load(reader);
            }
        }

        /// <summary>
        /// Returns false only when the root element is missing. A child with a bad or missing
        /// required attribute throws partway through the loop, and the entries parsed before it
        /// stay stored.
        /// </summary>
        public static bool ParseElementEntry(string patch, string rootName, string entryName)
        {
            XDocument xdoc = LoadDocument(patch);

            XElement root = xdoc.Element(rootName);
            if (root == null)
            {
                return false;
            }

            var elements = root.Elements(entryName);
            foreach (XElement element in elements)
            {
                ParseElementEntry(element);
            }

            return true;

        }

        public static bool ParseItemEntry(string patch, string rootName, string entryName)
        {
            XDocument xdoc = LoadDocument(patch);

            XElement root = xdoc.Element(rootName);
            if (root == null)
            {
                return false;
            }

            var elements = root.Elements(entryName);
            foreach (XElement element in elements)
            {
                ParseItemEntry(element);
            }
            return true;
        }

        /// <summary>
        /// A present attribute wins even when its value is empty; otherwise a non-null def is
        /// returned. A null def marks the attribute as required, so its absence throws
        /// KeyNotFoundException naming the element and attribute, and passing string.Empty as def
        /// makes an attribute optional.
        /// </summary>
        public static string GetAttributeEx(this XElement em, string att , string def = null)
        {
            XAttribute xa = em.Attribute(att);
            if (xa != null)
            {
                return xa.Value;
            }
            if (def != null)
            {
                return def;
            }

            string msg = string.Format("em:{0}  att:{1} not found", em.ToString(), att);
            throw new KeyNotFoundException(msg);
        }

        public static bool HasAttributeEx(this XElement em, string att)
        {
            XAttribute xa = em.Attribute(att);
            if (xa != null)
            {
                return true;
            }
            return false;      
        }

        public static bool ParseElementEntry(XElement em)
        {
            TG_ElementEntry element = new TG_ElementEntry();
            // id and name have no default and so are required; Convert.ToInt32 throws
            // FormatException on non-numeric text.
            element.id                  = Convert.ToInt32(GetAttributeEx(em, "id"));
            element.name                = Convert.ToString(GetAttributeEx(em, "name"));
            element.edittype            = Convert.ToInt32(GetAttributeEx(em, "edittype" , "1"));
            element.layer               = Convert.ToInt32(GetAttributeEx(em, "layer", "-1"));
            element.layerid             = Convert.ToInt32(GetAttributeEx(em, "layerid", "-1"));
            element.layer1              = Convert.ToInt32(GetAttributeEx(em, "layer1", "-1"));
            element.layer2              = Convert.ToInt32(GetAttributeEx(em, "layer2", "-1"));
            element.layer3              = Convert.ToInt32(GetAttributeEx(em, "layer3", "-1"));
            element.target              = Convert.ToInt32(GetAttributeEx(em, "target", "-1"));
            element.color               = Convert.ToInt32(GetAttributeEx(em, "color", "-1"));
            element.itemType            = Convert.ToInt32(GetAttributeEx(em, "itemType", "-1"));
            element.effectType          = Convert.ToInt32(GetAttributeEx(em, "effectType", "-1"));
            element.extendType          = Convert.ToInt32(GetAttributeEx(em, "extendType", "-1"));
            element.nextId              = Convert.ToInt32(GetAttributeEx(em, "nextID", "-1"));

            element.extendParam         = Convert.ToInt32(GetAttributeEx(em, "extendParam", "-1"));

            // A flag is true only when its value parses to exactly 1, so "2" reads as false.
            element.canAddMark          = Convert.ToInt32(GetAttributeEx(em, "canAddMark", "0")) == 1;
            element.canFallDown         = Convert.ToInt32(GetAttributeEx(em, "canFallDown", "0")) == 1;
            element.canSwapMove         = Convert.ToInt32(GetAttributeEx(em, "canSwapMove", "0")) == 1;
            element.canExplode          = Convert.ToInt32(GetAttributeEx(em, "canExplode", "0")) == 1;
            element.canFallThrough      = Convert.ToInt32(GetAttributeEx(em, "canFallThrough", "0")) == 1;
            element.canAroundDetonate   = Convert.ToInt32(GetAttributeEx(em, "canAroundDetonate", "0")) == 1;
            element.editorVisible       = Convert.ToInt32(GetAttributeEx(em, "editorVisible", "1")) == 1;

            // Split on '|', so "a|b" gives two names and an absent attribute gives a one-element
            // array.
            element.image               = GetAttributeEx(em, "image", string.Empty).Split('|');
            element.score               = Convert.ToInt32(GetAttributeEx(em, "score" , "0"));
            // The score limits read attributes whose names differ from the field names.
            element.score_limit6        = Convert.ToInt32(GetAttributeEx(em, "isLimitRewardSix" , "0"));
            element.score_limit5        = Convert.ToInt32(GetAttributeEx(em, "isLimitRewardFive" , "0"));
            element.score_limit4        = Convert.ToInt32(GetAttributeEx(em, "isLimitRewardFour" , "0"));
            element.isDetonateIce       = Convert.ToInt32(GetAttributeEx(em, "isDetonateIce" , "0")) == 1;


            // detonateDirection is required and must hold at least four comma-separated numbers in
            // the order top, bottom, left, right: "1,0,0,1" sets top and right, and fewer parts
            // throw IndexOutOfRangeException.
            string s                    = Convert.ToString(GetAttributeEx(em, "detonateDirection"));
            string[] args               = s.Split(',');

            element.detonateTop         = Convert.ToInt32(args[0]) == 1;
            element.detonateButtom      = Convert.ToInt32(args[1]) == 1;
            element.detonateLeft        = Convert.ToInt32(args[2]) == 1;
            element.detonateRight       = Convert.ToInt32(args[3]) == 1;


            // Checked first because GetAttributeEx with no default would throw for this optional
            // attribute; a value of "3,5" adds 3 and 5.
            if (HasAttributeEx(em, "fatherElement"))
            {
                string str              = Convert.ToString(GetAttributeEx(em, "fatherElement"));
                string[] string_args    = str.Split(',');
                foreach (string arg in string_args)
                {
                    element.fatherElements.Add(Convert.ToInt32(arg));
                }
            }

            element.isAdvanceEnd = Convert.ToInt32(GetAttributeEx(em , "isAdvanceEnd" , "0")) == 1;

            // A duplicate layerid silently keeps the first entry; elements without a layerid all
            // map to -1, so only the first of them is stored.
            if (!elementConfigs.ContainsKey(element.layerid))
            {
                elementConfigs.Add(element.layerid, element);
            }
            return true;
        }

        public static bool ParseItemEntry(XElement em)
        {
            TG_ItemEntry element = new TG_ItemEntry();
            element.Id                  = Convert.ToInt32(GetAttributeEx(em , "id" ));
            element.Name                = Convert.ToString(GetAttributeEx(em, "name" ));

            // Unlike most flags, these two default to true when absent.
            element.ItemInGame          = Convert.ToInt32(GetAttributeEx(em, "itemingame", "1")) == 1;
            element.ItemInBag           = Convert.ToInt32(GetAttributeEx(em, "iteminbag", "1")) == 1;
            element.BirthAwards         = Convert.ToInt32(GetAttributeEx(em, "birthAwards", "0"));
            element.SingleReduceStep    = Convert.ToInt32(GetAttributeEx(em, "srs", "0")) == 1;
            element.DoubleReduceStep    = Convert.ToInt32(GetAttributeEx(em, "drs", "0")) == 1;

            // Gift ids and counts pair by position, so "101|102" with "2|5" gives {101: 2, 102:
            // 5}. Both lists must be non-empty, a shorter count list throws
            // IndexOutOfRangeException, and a repeated gift id throws ArgumentException from
            // Dictionary.Add.
            string gifts                = Convert.ToString(GetAttributeEx(em , "xiaoitem" , string.Empty));
            string numbers              = Convert.ToString(GetAttributeEx(em , "xiaoitemnum" , string.Empty));
            if (!string.IsNullOrEmpty(gifts) && !string.IsNullOrEmpty(numbers))
            {
                string[] Gifts = gifts.Split('|');
                string[] Numbers = numbers.Split('|');
                for (int i = 0; i < Gifts.Length; ++i)
                {
                    element.Gifts.Add(Convert.ToInt32(Gifts[i]), Convert.ToInt32(Numbers[i]));
                }
            }

            element.CanUse              = Convert.ToInt32(GetAttributeEx(em, "canUse", "0")) == 1;
            element.PrizeId             = Convert.ToInt32(GetAttributeEx(em , "prizeId" , "-1"));
            // stackCount defaults to 1 and prizeId to -1; the other numeric attributes here
            // default to 0.
            element.StackCount          = Convert.ToInt32(GetAttributeEx(em , "stackCount" , "1"));
            element.ExtendType          = Convert.ToInt32(GetAttributeEx(em , "extendType" , "0"));
            element.Parameter           = Convert.ToInt32(GetAttributeEx(em , "parameter" , "0"));
            element.Price               = Convert.ToInt32(GetAttributeEx(em, "price", "0"));

            // Duplicate ids keep the first entry.
            if (!itemConfigs.ContainsKey(element.Id))
            {
                itemConfigs.Add(element.Id, element);
            }
            return true;
        }

        /// <summary>
        /// Returns null for id 0 before any lookup. An empty table or an absent key throws
        /// ArgumentNullException with that message instead of returning null.
        /// </summary>
        public static TG_ElementEntry GetEntry(int id)
        {
            if (id == 0)
                return null;
            if (elementConfigs == null)
                return null;

            if (elementConfigs.Count <= 0)
            {
                throw new ArgumentNullException("Invalid TG_ElementConfig not init.");
            }
            if (!elementConfigs.ContainsKey(id))
            {
                throw new ArgumentNullException("Invalid TG_ElementConfig not contain..");
            }

			return elementConfigs.GetValue(id);
        }

        /// <summary>
        /// Returns null for an unknown id instead of throwing, via the GetValue extension.
        /// </summary>
        public static TG_ItemEntry GetItemEntry(int id)
        {
            return itemConfigs.GetValue(id);
        }
    }
}
