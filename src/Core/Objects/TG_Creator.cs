/*
 * Builds board items from element config ids by looking up each id's entry and choosing the
 * TG_Item subclass from its itemType. Each method accepts its own set of item types and falls back
 * to an empty TG_ItemNone for unmatched types or id 0, while a null game yields null. Unknown
 * non-zero ids never reach the fallback, because TG_Entry.GetEntry throws for them.
 */
using System.IO;

using Msg;
using UnityEngine;

namespace Core.Objects
{
	public class TG_Creator
	{
		public static TG_Item CreateItem(TG_Game game , int id , Vec2 pos, int blockIndex = 0 , int venonatId = 0)
		{
            if (game == null)
                return null;

			TG_Item item = null;

			TG_ElementEntry entry = TG_Entry.GetEntry(id);
			if (entry != null)
			{
				// Entries with color 9 get the id's last decimal digit replaced by the game's
				// random base color: id 1239 with a random color of 4 becomes 1230 + 4 = 1234. The
				// entry already fetched stays the original one, and the new id goes to the
				// subclass Create.
				if (entry.color == 9) 
				{
					id = id / 10 * 10 + game.GetRandomBaseColor();
				}

				TG_Item_Type itemType = (TG_Item_Type)entry.itemType;
				// The checks are separate ifs rather than an else chain, but itemType holds one
				// value, so at most one of them assigns item; types not listed leave it null for
				// the fallback below.
				if (itemType == TG_Item_Type.TG_ITEM_TYPE_NORMAL)
					item = TG_ItemNormal.Create(game , id , pos);
				if (itemType == TG_Item_Type.TG_ITEM_TYPE_EFFECT)
					item = TG_ItemEffect.Create(game , id , pos);
				if (itemType == TG_Item_Type.TG_ITEM_TYPE_GIFT)
					item = TG_ItemGift.Create(game , id , pos);
				if (itemType == TG_Item_Type.TG_ITEM_TYPE_NUST)
					item = TG_ItemNust.Create(game , id , pos);
				// Only toolbox items receive blockIndex.
				if (itemType == TG_Item_Type.TG_ITEM_TYPE_TOOLBOX)
				        item = TG_ItemToolBox.Create(game , id , pos , blockIndex);
				if (itemType == TG_Item_Type.TG_ITEM_TYPE_NONE)
					item = TG_ItemNone.Create(game, pos);
				if (itemType == TG_Item_Type.TG_ITEM_TYPE_NULL)
					item = TG_ItemNull.Create(game , id , pos);
				if (itemType == TG_Item_Type.TG_ITEM_TYPE_MAGICSTONE)
					item = TG_ItemMagicStone.Create(game , id , pos);
				if (itemType == TG_Item_Type.TG_ITEM_TYPE_EGG)
					item = TG_ItemEgg.Create(game , id , pos);
				if (itemType == TG_Item_Type.TG_ITEM_TYPE_VENOM)
					item = TG_ItemVenom.Create(game , id , pos);
				if (itemType == TG_Item_Type.TG_ITEM_TYPE_GEM)
					item = TG_ItemGem.Create(game , id , pos);
				if (itemType == TG_Item_Type.TG_ITEM_TYPE_PEA)
					item = TG_ItemPea.Create(game , id , pos);
				if (itemType == TG_Item_Type.TG_ITEM_TYPE_DISCOLOR)
					item = TG_ItemDisColor.Create(game , id , pos);
				// venonatId is applied only to a matched item and only when positive; the
				// TG_ItemNone fallback below never receives it.
				if (item != null && venonatId > 0)
					item.SetVenonatId(venonatId);
			}	

			if (item == null) 
			{
				item = TG_ItemNone.Create(game , pos);
			}
			return item;
		}

		/// <summary>
		/// Accepts the NONE, NULL, BLANK, CROSS, INFECT and PEAPIT types: BLANK and CROSS both
		/// build a TG_ItemBlank, PEAPIT builds a TG_ItemNull, and anything else falls back to
		/// TG_ItemNone.
		/// </summary>
		public static TG_Item CreateButton(TG_Game game , int id , Vec2 pos)
		{
            if (game == null)
                return null;

			TG_ElementEntry entry = TG_Entry.GetEntry(id);
			if (entry != null)
			{
				TG_Item_Type itemType = (TG_Item_Type)entry.itemType;
				if (itemType == TG_Item_Type.TG_ITEM_TYPE_NONE)
					return TG_ItemNone.Create(game, pos);
				if (itemType == TG_Item_Type.TG_ITEM_TYPE_NULL)
					return TG_ItemNull.Create(game , id , pos);
				if (itemType == TG_Item_Type.TG_ITEM_TYPE_BLANK)
					return TG_ItemBlank.Create(game , id , pos);
				if (itemType == TG_Item_Type.TG_ITEM_TYPE_CROSS)
					return TG_ItemBlank.Create(game , id , pos);
				if (itemType == TG_Item_Type.TG_ITEM_TYPE_INFECT)
					return TG_ItemInfect.Create(game , id , pos);
				if (itemType == TG_Item_Type.TG_ITEM_TYPE_PEAPIT)
					return TG_ItemNull.Create(game , id , pos);
			}
			return TG_ItemNone.Create(game, pos);
		}

		/// <summary>
		/// Accepts only the ICE and FLOWICE types; anything else, including id 0, gives
		/// TG_ItemNone.
		/// </summary>
		public static TG_Item CreateIce(TG_Game game , int id , Vec2 pos)
		{
            if (game == null)
                return null;

			TG_ElementEntry entry = TG_Entry.GetEntry(id);
			if (entry != null)
			{
				TG_Item_Type itemType = (TG_Item_Type)entry.itemType;
				if (itemType == TG_Item_Type.TG_ITEM_TYPE_ICE)
					return TG_ItemIce.Create(game , id , pos);
				if (itemType == TG_Item_Type.TG_ITEM_TYPE_FLOWICE)
					return TG_ItemFlowIce.Create(game , id , pos);
			}
			return TG_ItemNone.Create(game, pos);
		}

		/// <summary>
		/// Accepts only the MESH type, following the same lookup-and-fallback pattern as CreateIce.
		/// </summary>
		public static TG_Item CreateMesh(TG_Game game , int id , Vec2 pos)
		{
            if (game == null)
                return null;

			TG_ElementEntry entry = TG_Entry.GetEntry(id);
			if (entry != null)
			{
				TG_Item_Type itemType = (TG_Item_Type)entry.itemType;
				if (itemType == TG_Item_Type.TG_ITEM_TYPE_MESH)
					return TG_ItemMesh.Create(game , id , pos);
			}
			return TG_ItemNone.Create(game, pos);
		}

		public static TG_Item CreateCloud(TG_Game game , int id , Vec2 pos)
		{
            if (game == null)
                return null;

			TG_ElementEntry entry = TG_Entry.GetEntry(id);
			if (entry != null)
			{
				TG_Item_Type itemType = (TG_Item_Type)entry.itemType;
				if (itemType == TG_Item_Type.TG_ITEM_TYPE_CLOUD)
					return TG_ItemCloud.Create(game , id , pos);
			}
			return TG_ItemNone.Create(game, pos);
		}

		public static TG_Item CreateRailing(TG_Game game, int id, Vec2 pos)
		{
            if (game == null)
                return null;

            TG_ElementEntry entry = TG_Entry.GetEntry(id);
            if (entry != null)
            {
                TG_Item_Type itemType = (TG_Item_Type)entry.itemType;
                if (itemType == TG_Item_Type.TG_ITEM_TYPE_RAILING)
                    return TG_ItemRailing.Create(game,id,pos);
            }
            return TG_ItemNone.Create(game, pos);
        }
	}
}
