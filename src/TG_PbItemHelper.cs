/*
 * Turns Lua tables into PbItem protocol objects, either one at a time or from a Lua array of item
 * tables. The list builder calls the single-item builder once for each array element.
 */
using System;
using System.Collections.Generic;
using Msg;
using LuaInterface;

public class TG_PbItemHelper
{
    /// <summary>
    /// These are the Lua table keys read for each PbItem field.
    /// </summary>
    private const string Id = "Id";
    private const string CfgId = "CfgId";
    private const string Num = "Num";
    private const string Smisc = "Smisc";
      
    public TG_PbItemHelper()
    {
    }
    /// <summary>
    /// 根据lualbe创建
    /// </summary>
    /// <param name="table"></param>
    /// <returns></returns>
    public static PbItem CreatePbItem(LuaInterface.LuaTable table)
    {
        PbItem item = new PbItem();
        item.Id = Convert.ToInt64(table[Id]);
        item.CfgId = Convert.ToInt32(table[CfgId]);
        item.Num = Convert.ToInt32(table[Num]);
        item.Smisc = Convert.ToString(table[Smisc]);

        return item;
    }

    /// <summary>
    /// 根据lualist创建
    /// </summary>
    /// <param name="table"></param>
    /// <returns></returns>
    public static List<PbItem> CreatePbItemList(LuaInterface.LuaTable table)
    {
        List<PbItem> pbItemList = new List<PbItem>();
        // Lua arrays start at 1, so indices run from 1 to table.Length inclusive. Each element
        // must be a LuaTable or the cast throws.
        for (int i = 1; i <= table.Length; i++)
        {
            LuaInterface.LuaTable pbItemTable = (LuaInterface.LuaTable)table[i];
            PbItem itemRaw = TG_PbItemHelper.CreatePbItem(pbItemTable);
            pbItemList.Add(itemRaw);
        }
        return pbItemList;
    }
}
