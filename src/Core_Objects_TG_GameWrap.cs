using System;
using LuaInterface;

public partial class Core_Objects_TG_GameWrap
{
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int _CreateCore_Objects_TG_Game(IntPtr L)
	{
		try
		{
			int count = LuaDLL.lua_gettop(L);

			if (count == 0)
			{
				Core.Objects.TG_Game obj = new Core.Objects.TG_Game();
				ToLua.PushObject(L, obj);
				return 1;
			}
			else
			{
				return LuaDLL.luaL_throw(L, "invalid arguments to ctor method: Core.Objects.TG_Game.New");
			}
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int AddCaterpillar(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			Core.Objects.TG_Game obj = (Core.Objects.TG_Game)ToLua.CheckObject(L, 1, typeof(Core.Objects.TG_Game));
			Core.Objects.TG_Caterpillar arg0 = (Core.Objects.TG_Caterpillar)ToLua.CheckObject(L, 2, typeof(Core.Objects.TG_Caterpillar));
			obj.AddCaterpillar(arg0);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int AddScore(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 3);
			Core.Objects.TG_Game obj = (Core.Objects.TG_Game)ToLua.CheckObject(L, 1, typeof(Core.Objects.TG_Game));
			int arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
			int arg1 = (int)LuaDLL.luaL_checknumber(L, 3);
			obj.AddScore(arg0, arg1);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int BirdMoveOverCallback(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			Core.Objects.TG_Game obj = (Core.Objects.TG_Game)ToLua.CheckObject(L, 1, typeof(Core.Objects.TG_Game));
			Core.Objects.TG_ItemBird arg0 = (Core.Objects.TG_ItemBird)ToLua.CheckObject(L, 2, typeof(Core.Objects.TG_ItemBird));
			obj.BirdMoveOverCallback(arg0);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int BulletMoveCallbackAtItem(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 8);
			Core.Objects.TG_Game obj = (Core.Objects.TG_Game)ToLua.CheckObject(L, 1, typeof(Core.Objects.TG_Game));
			Core.Objects.TG_ItemBlackRay arg0 = (Core.Objects.TG_ItemBlackRay)ToLua.CheckObject(L, 2, typeof(Core.Objects.TG_ItemBlackRay));
			Core.Objects.TG_Item arg1 = (Core.Objects.TG_Item)ToLua.CheckObject(L, 3, typeof(Core.Objects.TG_Item));
			Msg.EffectType arg2 = (Msg.EffectType)ToLua.CheckObject(L, 4, typeof(Msg.EffectType));
			Core.Objects.Vec2 arg3 = (Core.Objects.Vec2)ToLua.CheckObject(L, 5, typeof(Core.Objects.Vec2));
			bool arg4 = LuaDLL.luaL_checkboolean(L, 6);
			int arg5 = (int)LuaDLL.luaL_checknumber(L, 7);
			float arg6 = (float)LuaDLL.luaL_checknumber(L, 8);
			obj.BulletMoveCallbackAtItem(arg0, arg1, arg2, arg3, arg4, arg5, arg6);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int BulletMoveCallbackExplode(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 3);
			Core.Objects.TG_Game obj = (Core.Objects.TG_Game)ToLua.CheckObject(L, 1, typeof(Core.Objects.TG_Game));
			Core.Objects.TG_ItemBlackRay arg0 = (Core.Objects.TG_ItemBlackRay)ToLua.CheckObject(L, 2, typeof(Core.Objects.TG_ItemBlackRay));
			Core.Objects.Vec2 arg1 = (Core.Objects.Vec2)ToLua.CheckObject(L, 3, typeof(Core.Objects.Vec2));
			obj.BulletMoveCallbackExplode(arg0, arg1);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int CaterpillarValidAroundBody(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 4);
			Core.Objects.TG_Game obj = (Core.Objects.TG_Game)ToLua.CheckObject(L, 1, typeof(Core.Objects.TG_Game));
			int arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
			int arg1 = (int)LuaDLL.luaL_checknumber(L, 3);
			System.Collections.Generic.List<int> arg2 = (System.Collections.Generic.List<int>)ToLua.CheckObject(L, 4, typeof(System.Collections.Generic.List<int>));
			System.Collections.Generic.List<int> o = obj.CaterpillarValidAroundBody(arg0, arg1, arg2);
			ToLua.PushObject(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int CheckAddMark(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			Core.Objects.TG_Game obj = (Core.Objects.TG_Game)ToLua.CheckObject(L, 1, typeof(Core.Objects.TG_Game));
			Core.Objects.TG_Item arg0 = (Core.Objects.TG_Item)ToLua.CheckObject(L, 2, typeof(Core.Objects.TG_Item));
			bool o = obj.CheckAddMark(arg0);
			LuaDLL.lua_pushboolean(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int CheckBird(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 3);
			Core.Objects.TG_Game obj = (Core.Objects.TG_Game)ToLua.CheckObject(L, 1, typeof(Core.Objects.TG_Game));
			int arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
			int arg1 = (int)LuaDLL.luaL_checknumber(L, 3);
			bool o = obj.CheckBird(arg0, arg1);
			LuaDLL.lua_pushboolean(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int CheckCanDropIn(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			Core.Objects.TG_Game obj = (Core.Objects.TG_Game)ToLua.CheckObject(L, 1, typeof(Core.Objects.TG_Game));
			Core.Objects.TG_Item arg0 = (Core.Objects.TG_Item)ToLua.CheckObject(L, 2, typeof(Core.Objects.TG_Item));
			bool o = obj.CheckCanDropIn(arg0);
			LuaDLL.lua_pushboolean(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int CheckCanSildeRigh(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			Core.Objects.TG_Game obj = (Core.Objects.TG_Game)ToLua.CheckObject(L, 1, typeof(Core.Objects.TG_Game));
			Core.Objects.TG_Item arg0 = (Core.Objects.TG_Item)ToLua.CheckObject(L, 2, typeof(Core.Objects.TG_Item));
			bool o = obj.CheckCanSildeRigh(arg0);
			LuaDLL.lua_pushboolean(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int CheckCellCouldMove(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			Core.Objects.TG_Game obj = (Core.Objects.TG_Game)ToLua.CheckObject(L, 1, typeof(Core.Objects.TG_Game));
			Core.Objects.TG_Item arg0 = (Core.Objects.TG_Item)ToLua.CheckObject(L, 2, typeof(Core.Objects.TG_Item));
			bool o = obj.CheckCellCouldMove(arg0);
			LuaDLL.lua_pushboolean(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int CheckCellFallDown(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			Core.Objects.TG_Game obj = (Core.Objects.TG_Game)ToLua.CheckObject(L, 1, typeof(Core.Objects.TG_Game));
			Core.Objects.TG_Item arg0 = (Core.Objects.TG_Item)ToLua.CheckObject(L, 2, typeof(Core.Objects.TG_Item));
			bool o = obj.CheckCellFallDown(arg0);
			LuaDLL.lua_pushboolean(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int CheckCellVerticalFallDown(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			Core.Objects.TG_Game obj = (Core.Objects.TG_Game)ToLua.CheckObject(L, 1, typeof(Core.Objects.TG_Game));
			Core.Objects.TG_Item arg0 = (Core.Objects.TG_Item)ToLua.CheckObject(L, 2, typeof(Core.Objects.TG_Item));
			bool o = obj.CheckCellVerticalFallDown(arg0);
			LuaDLL.lua_pushboolean(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int CheckIsBlackTarget(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			Core.Objects.TG_Game obj = (Core.Objects.TG_Game)ToLua.CheckObject(L, 1, typeof(Core.Objects.TG_Game));
			Core.Objects.TG_Item arg0 = (Core.Objects.TG_Item)ToLua.CheckObject(L, 2, typeof(Core.Objects.TG_Item));
			bool o = obj.CheckIsBlackTarget(arg0);
			LuaDLL.lua_pushboolean(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int CheckPositionItemIsNone(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			Core.Objects.TG_Game obj = (Core.Objects.TG_Game)ToLua.CheckObject(L, 1, typeof(Core.Objects.TG_Game));
			int arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
			int o = obj.CheckPositionItemIsNone(arg0);
			LuaDLL.lua_pushinteger(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int Create(IntPtr L)
	{
		try
		{
			int count = LuaDLL.lua_gettop(L);

			if (count == 7)
			{
				Msg.PbTGStage arg0 = (Msg.PbTGStage)ToLua.CheckObject(L, 1, typeof(Msg.PbTGStage));
				long arg1 = LuaDLL.tolua_checkint64(L, 2);
				long arg2 = LuaDLL.tolua_checkint64(L, 3);
				Core.Objects.ILog arg3 = (Core.Objects.ILog)ToLua.CheckObject(L, 4, typeof(Core.Objects.ILog));
				Core.Objects.TG_IHandle arg4 = (Core.Objects.TG_IHandle)ToLua.CheckObject(L, 5, typeof(Core.Objects.TG_IHandle));
				int arg5 = (int)LuaDLL.luaL_checknumber(L, 6);
				Core.Objects.TG_IAIHandle arg6 = (Core.Objects.TG_IAIHandle)ToLua.CheckObject(L, 7, typeof(Core.Objects.TG_IAIHandle));
				Core.Objects.TG_Game o = Core.Objects.TG_Game.Create(arg0, arg1, arg2, arg3, arg4, arg5, arg6);
				ToLua.PushObject(L, o);
				return 1;
			}
			else if (count == 8)
			{
				Msg.PbTGStage arg0 = (Msg.PbTGStage)ToLua.CheckObject(L, 1, typeof(Msg.PbTGStage));
				long arg1 = LuaDLL.tolua_checkint64(L, 2);
				long arg2 = LuaDLL.tolua_checkint64(L, 3);
				Core.Objects.ILog arg3 = (Core.Objects.ILog)ToLua.CheckObject(L, 4, typeof(Core.Objects.ILog));
				Core.Objects.TG_IHandle arg4 = (Core.Objects.TG_IHandle)ToLua.CheckObject(L, 5, typeof(Core.Objects.TG_IHandle));
				int arg5 = (int)LuaDLL.luaL_checknumber(L, 6);
				Core.Objects.TG_IAIHandle arg6 = (Core.Objects.TG_IAIHandle)ToLua.CheckObject(L, 7, typeof(Core.Objects.TG_IAIHandle));
				int arg7 = (int)LuaDLL.luaL_checknumber(L, 8);
				Core.Objects.TG_Game o = Core.Objects.TG_Game.Create(arg0, arg1, arg2, arg3, arg4, arg5, arg6, arg7);
				ToLua.PushObject(L, o);
				return 1;
			}
			else
			{
				return LuaDLL.luaL_throw(L, "invalid arguments to method: Core.Objects.TG_Game.Create");
			}
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int CreateGame(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 8);
			Msg.PbTGStage arg0 = (Msg.PbTGStage)ToLua.CheckObject(L, 1, typeof(Msg.PbTGStage));
			long arg1 = LuaDLL.tolua_checkint64(L, 2);
			long arg2 = LuaDLL.tolua_checkint64(L, 3);
			Core.Objects.ILog arg3 = (Core.Objects.ILog)ToLua.CheckObject(L, 4, typeof(Core.Objects.ILog));
			Core.Objects.TG_IHandle arg4 = (Core.Objects.TG_IHandle)ToLua.CheckObject(L, 5, typeof(Core.Objects.TG_IHandle));
			int arg5 = (int)LuaDLL.luaL_checknumber(L, 6);
			Core.Objects.TG_IAIHandle arg6 = (Core.Objects.TG_IAIHandle)ToLua.CheckObject(L, 7, typeof(Core.Objects.TG_IAIHandle));
			int arg7 = (int)LuaDLL.luaL_checknumber(L, 8);
			Core.Objects.TG_Game o = Core.Objects.TG_Game.CreateGame(arg0, arg1, arg2, arg3, arg4, arg5, arg6, arg7);
			ToLua.PushObject(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int CreateNoneCloudAndInsert(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 3);
			Core.Objects.TG_Game obj = (Core.Objects.TG_Game)ToLua.CheckObject(L, 1, typeof(Core.Objects.TG_Game));
			int arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
			Core.Objects.Vec2 arg1 = (Core.Objects.Vec2)ToLua.CheckObject(L, 3, typeof(Core.Objects.Vec2));
			obj.CreateNoneCloudAndInsert(arg0, arg1);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int CreateNoneIceAndInsert(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 3);
			Core.Objects.TG_Game obj = (Core.Objects.TG_Game)ToLua.CheckObject(L, 1, typeof(Core.Objects.TG_Game));
			int arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
			Core.Objects.Vec2 arg1 = (Core.Objects.Vec2)ToLua.CheckObject(L, 3, typeof(Core.Objects.Vec2));
			obj.CreateNoneIceAndInsert(arg0, arg1);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int CreateNoneItemAndInsert(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 3);
			Core.Objects.TG_Game obj = (Core.Objects.TG_Game)ToLua.CheckObject(L, 1, typeof(Core.Objects.TG_Game));
			int arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
			Core.Objects.Vec2 arg1 = (Core.Objects.Vec2)ToLua.CheckObject(L, 3, typeof(Core.Objects.Vec2));
			obj.CreateNoneItemAndInsert(arg0, arg1);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int CreateNoneMeshAndInsert(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 3);
			Core.Objects.TG_Game obj = (Core.Objects.TG_Game)ToLua.CheckObject(L, 1, typeof(Core.Objects.TG_Game));
			int arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
			Core.Objects.Vec2 arg1 = (Core.Objects.Vec2)ToLua.CheckObject(L, 3, typeof(Core.Objects.Vec2));
			obj.CreateNoneMeshAndInsert(arg0, arg1);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int CreateNormalItemAndInsert(IntPtr L)
	{
		try
		{
			int count = LuaDLL.lua_gettop(L);

			if (count == 4)
			{
				Core.Objects.TG_Game obj = (Core.Objects.TG_Game)ToLua.CheckObject(L, 1, typeof(Core.Objects.TG_Game));
				int arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
				int arg1 = (int)LuaDLL.luaL_checknumber(L, 3);
				Core.Objects.Vec2 arg2 = (Core.Objects.Vec2)ToLua.CheckObject(L, 4, typeof(Core.Objects.Vec2));
				obj.CreateNormalItemAndInsert(arg0, arg1, arg2);
				return 0;
			}
			else if (count == 5)
			{
				Core.Objects.TG_Game obj = (Core.Objects.TG_Game)ToLua.CheckObject(L, 1, typeof(Core.Objects.TG_Game));
				int arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
				int arg1 = (int)LuaDLL.luaL_checknumber(L, 3);
				Core.Objects.Vec2 arg2 = (Core.Objects.Vec2)ToLua.CheckObject(L, 4, typeof(Core.Objects.Vec2));
				int arg3 = (int)LuaDLL.luaL_checknumber(L, 5);
				obj.CreateNormalItemAndInsert(arg0, arg1, arg2, arg3);
				return 0;
			}
			else
			{
				return LuaDLL.luaL_throw(L, "invalid arguments to method: Core.Objects.TG_Game.CreateNormalItemAndInsert");
			}
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int Destroy(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			Core.Objects.TG_Game obj = (Core.Objects.TG_Game)ToLua.CheckObject(L, 1, typeof(Core.Objects.TG_Game));
			obj.Destroy();
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int DoAddMark(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			Core.Objects.TG_Game obj = (Core.Objects.TG_Game)ToLua.CheckObject(L, 1, typeof(Core.Objects.TG_Game));
			bool o = obj.DoAddMark();
			LuaDLL.lua_pushboolean(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int DoAroundDetonate(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 3);
			Core.Objects.TG_Game obj = (Core.Objects.TG_Game)ToLua.CheckObject(L, 1, typeof(Core.Objects.TG_Game));
			Core.Objects.Vec2 arg0 = (Core.Objects.Vec2)ToLua.CheckObject(L, 2, typeof(Core.Objects.Vec2));
			int arg1 = (int)LuaDLL.luaL_checknumber(L, 3);
			obj.DoAroundDetonate(arg0, arg1);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int DoCaterpillarBeCatched(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			Core.Objects.TG_Game obj = (Core.Objects.TG_Game)ToLua.CheckObject(L, 1, typeof(Core.Objects.TG_Game));
			Core.Objects.TG_Caterpillar arg0 = (Core.Objects.TG_Caterpillar)ToLua.CheckObject(L, 2, typeof(Core.Objects.TG_Caterpillar));
			obj.DoCaterpillarBeCatched(arg0);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int DoCaterpillarFlee(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			Core.Objects.TG_Game obj = (Core.Objects.TG_Game)ToLua.CheckObject(L, 1, typeof(Core.Objects.TG_Game));
			Core.Objects.TG_Caterpillar arg0 = (Core.Objects.TG_Caterpillar)ToLua.CheckObject(L, 2, typeof(Core.Objects.TG_Caterpillar));
			obj.DoCaterpillarFlee(arg0);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int DoCheck2FloorExplode(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			Core.Objects.TG_Game obj = (Core.Objects.TG_Game)ToLua.CheckObject(L, 1, typeof(Core.Objects.TG_Game));
			Core.Objects.TG_Item arg0 = (Core.Objects.TG_Item)ToLua.CheckObject(L, 2, typeof(Core.Objects.TG_Item));
			bool o = obj.DoCheck2FloorExplode(arg0);
			LuaDLL.lua_pushboolean(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int DoCheckGameStatus(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			Core.Objects.TG_Game obj = (Core.Objects.TG_Game)ToLua.CheckObject(L, 1, typeof(Core.Objects.TG_Game));
			Msg.GameStatus o = obj.DoCheckGameStatus();
			ToLua.Push(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int DoCheckTaskTarget(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			Core.Objects.TG_Game obj = (Core.Objects.TG_Game)ToLua.CheckObject(L, 1, typeof(Core.Objects.TG_Game));
			int arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
			obj.DoCheckTaskTarget(arg0);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int DoCloudExplode(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			Core.Objects.TG_Game obj = (Core.Objects.TG_Game)ToLua.CheckObject(L, 1, typeof(Core.Objects.TG_Game));
			Core.Objects.TG_Item arg0 = (Core.Objects.TG_Item)ToLua.CheckObject(L, 2, typeof(Core.Objects.TG_Item));
			obj.DoCloudExplode(arg0);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int DoEggExplode(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			Core.Objects.TG_Game obj = (Core.Objects.TG_Game)ToLua.CheckObject(L, 1, typeof(Core.Objects.TG_Game));
			Core.Objects.TG_Item arg0 = (Core.Objects.TG_Item)ToLua.CheckObject(L, 2, typeof(Core.Objects.TG_Item));
			obj.DoEggExplode(arg0);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int DoExchange(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 3);
			Core.Objects.TG_Game obj = (Core.Objects.TG_Game)ToLua.CheckObject(L, 1, typeof(Core.Objects.TG_Game));
			int arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
			int arg1 = (int)LuaDLL.luaL_checknumber(L, 3);
			obj.DoExchange(arg0, arg1);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int DoExplode(IntPtr L)
	{
		try
		{
			int count = LuaDLL.lua_gettop(L);

			if (count == 2)
			{
				Core.Objects.TG_Game obj = (Core.Objects.TG_Game)ToLua.CheckObject(L, 1, typeof(Core.Objects.TG_Game));
				Core.Objects.TG_Item arg0 = (Core.Objects.TG_Item)ToLua.CheckObject(L, 2, typeof(Core.Objects.TG_Item));
				obj.DoExplode(arg0);
				return 0;
			}
			else if (count == 3)
			{
				Core.Objects.TG_Game obj = (Core.Objects.TG_Game)ToLua.CheckObject(L, 1, typeof(Core.Objects.TG_Game));
				Core.Objects.TG_Item arg0 = (Core.Objects.TG_Item)ToLua.CheckObject(L, 2, typeof(Core.Objects.TG_Item));
				bool arg1 = LuaDLL.luaL_checkboolean(L, 3);
				obj.DoExplode(arg0, arg1);
				return 0;
			}
			else if (count == 4)
			{
				Core.Objects.TG_Game obj = (Core.Objects.TG_Game)ToLua.CheckObject(L, 1, typeof(Core.Objects.TG_Game));
				Core.Objects.TG_Item arg0 = (Core.Objects.TG_Item)ToLua.CheckObject(L, 2, typeof(Core.Objects.TG_Item));
				bool arg1 = LuaDLL.luaL_checkboolean(L, 3);
				Msg.EffectType arg2 = (Msg.EffectType)ToLua.CheckObject(L, 4, typeof(Msg.EffectType));
				obj.DoExplode(arg0, arg1, arg2);
				return 0;
			}
			else
			{
				return LuaDLL.luaL_throw(L, "invalid arguments to method: Core.Objects.TG_Game.DoExplode");
			}
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int DoFinishRound(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			Core.Objects.TG_Game obj = (Core.Objects.TG_Game)ToLua.CheckObject(L, 1, typeof(Core.Objects.TG_Game));
			obj.DoFinishRound();
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int DoForceWin(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			Core.Objects.TG_Game obj = (Core.Objects.TG_Game)ToLua.CheckObject(L, 1, typeof(Core.Objects.TG_Game));
			long arg0 = LuaDLL.tolua_checkint64(L, 2);
			obj.DoForceWin(arg0);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int DoGemExplode(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			Core.Objects.TG_Game obj = (Core.Objects.TG_Game)ToLua.CheckObject(L, 1, typeof(Core.Objects.TG_Game));
			Core.Objects.TG_Item arg0 = (Core.Objects.TG_Item)ToLua.CheckObject(L, 2, typeof(Core.Objects.TG_Item));
			obj.DoGemExplode(arg0);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int DoIceExplode(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			Core.Objects.TG_Game obj = (Core.Objects.TG_Game)ToLua.CheckObject(L, 1, typeof(Core.Objects.TG_Game));
			Core.Objects.TG_Item arg0 = (Core.Objects.TG_Item)ToLua.CheckObject(L, 2, typeof(Core.Objects.TG_Item));
			obj.DoIceExplode(arg0);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int DoIceFlow(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			Core.Objects.TG_Game obj = (Core.Objects.TG_Game)ToLua.CheckObject(L, 1, typeof(Core.Objects.TG_Game));
			Core.Objects.TG_Item arg0 = (Core.Objects.TG_Item)ToLua.CheckObject(L, 2, typeof(Core.Objects.TG_Item));
			obj.DoIceFlow(arg0);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int DoItemAroundDetonate(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			Core.Objects.TG_Game obj = (Core.Objects.TG_Game)ToLua.CheckObject(L, 1, typeof(Core.Objects.TG_Game));
			int arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
			obj.DoItemAroundDetonate(arg0);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int DoItemExtendEffect(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			Core.Objects.TG_Game obj = (Core.Objects.TG_Game)ToLua.CheckObject(L, 1, typeof(Core.Objects.TG_Game));
			Core.Objects.TG_Item arg0 = (Core.Objects.TG_Item)ToLua.CheckObject(L, 2, typeof(Core.Objects.TG_Item));
			obj.DoItemExtendEffect(arg0);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int DoMagicStoneExplode(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			Core.Objects.TG_Game obj = (Core.Objects.TG_Game)ToLua.CheckObject(L, 1, typeof(Core.Objects.TG_Game));
			Core.Objects.TG_ItemMagicStone arg0 = (Core.Objects.TG_ItemMagicStone)ToLua.CheckObject(L, 2, typeof(Core.Objects.TG_ItemMagicStone));
			obj.DoMagicStoneExplode(arg0);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int DoMeshExplode(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			Core.Objects.TG_Game obj = (Core.Objects.TG_Game)ToLua.CheckObject(L, 1, typeof(Core.Objects.TG_Game));
			Core.Objects.TG_Item arg0 = (Core.Objects.TG_Item)ToLua.CheckObject(L, 2, typeof(Core.Objects.TG_Item));
			obj.DoMeshExplode(arg0);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int DoPlayerLogin(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			Core.Objects.TG_Game obj = (Core.Objects.TG_Game)ToLua.CheckObject(L, 1, typeof(Core.Objects.TG_Game));
			long arg0 = LuaDLL.tolua_checkint64(L, 2);
			obj.DoPlayerLogin(arg0);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int DoPlayerLogoff(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			Core.Objects.TG_Game obj = (Core.Objects.TG_Game)ToLua.CheckObject(L, 1, typeof(Core.Objects.TG_Game));
			long arg0 = LuaDLL.tolua_checkint64(L, 2);
			obj.DoPlayerLogoff(arg0);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int DoRetireRace(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			Core.Objects.TG_Game obj = (Core.Objects.TG_Game)ToLua.CheckObject(L, 1, typeof(Core.Objects.TG_Game));
			long arg0 = LuaDLL.tolua_checkint64(L, 2);
			obj.DoRetireRace(arg0);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int DoSwapItem(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 3);
			Core.Objects.TG_Game obj = (Core.Objects.TG_Game)ToLua.CheckObject(L, 1, typeof(Core.Objects.TG_Game));
			int arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
			int arg1 = (int)LuaDLL.luaL_checknumber(L, 3);
			obj.DoSwapItem(arg0, arg1);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int DoToolBoxExplode(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			Core.Objects.TG_Game obj = (Core.Objects.TG_Game)ToLua.CheckObject(L, 1, typeof(Core.Objects.TG_Game));
			Core.Objects.TG_ItemToolBox arg0 = (Core.Objects.TG_ItemToolBox)ToLua.CheckObject(L, 2, typeof(Core.Objects.TG_ItemToolBox));
			obj.DoToolBoxExplode(arg0);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int DoUseTools(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			Core.Objects.TG_Game obj = (Core.Objects.TG_Game)ToLua.CheckObject(L, 1, typeof(Core.Objects.TG_Game));
			obj.DoUseTools();
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int DoVenomExplode(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			Core.Objects.TG_Game obj = (Core.Objects.TG_Game)ToLua.CheckObject(L, 1, typeof(Core.Objects.TG_Game));
			Core.Objects.TG_Item arg0 = (Core.Objects.TG_Item)ToLua.CheckObject(L, 2, typeof(Core.Objects.TG_Item));
			obj.DoVenomExplode(arg0);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int DoVenomInfect(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			Core.Objects.TG_Game obj = (Core.Objects.TG_Game)ToLua.CheckObject(L, 1, typeof(Core.Objects.TG_Game));
			Core.Objects.TG_Item arg0 = (Core.Objects.TG_Item)ToLua.CheckObject(L, 2, typeof(Core.Objects.TG_Item));
			int o = obj.DoVenomInfect(arg0);
			LuaDLL.lua_pushinteger(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int DoVenonatExplode(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			Core.Objects.TG_Game obj = (Core.Objects.TG_Game)ToLua.CheckObject(L, 1, typeof(Core.Objects.TG_Game));
			Core.Objects.TG_Item arg0 = (Core.Objects.TG_Item)ToLua.CheckObject(L, 2, typeof(Core.Objects.TG_Item));
			obj.DoVenonatExplode(arg0);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int DoVenonatMove(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			Core.Objects.TG_Game obj = (Core.Objects.TG_Game)ToLua.CheckObject(L, 1, typeof(Core.Objects.TG_Game));
			Core.Objects.TG_Item arg0 = (Core.Objects.TG_Item)ToLua.CheckObject(L, 2, typeof(Core.Objects.TG_Item));
			int o = obj.DoVenonatMove(arg0);
			LuaDLL.lua_pushinteger(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int FindBirdEffect(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			Core.Objects.TG_Game obj = (Core.Objects.TG_Game)ToLua.CheckObject(L, 1, typeof(Core.Objects.TG_Game));
			Core.Objects.TG_Item arg0 = (Core.Objects.TG_Item)ToLua.CheckObject(L, 2, typeof(Core.Objects.TG_Item));
			bool o = obj.FindBirdEffect(arg0);
			LuaDLL.lua_pushboolean(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int FindBlack(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			Core.Objects.TG_Game obj = (Core.Objects.TG_Game)ToLua.CheckObject(L, 1, typeof(Core.Objects.TG_Game));
			Core.Objects.TG_Item arg0 = (Core.Objects.TG_Item)ToLua.CheckObject(L, 2, typeof(Core.Objects.TG_Item));
			bool o = obj.FindBlack(arg0);
			LuaDLL.lua_pushboolean(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int FindGold(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			Core.Objects.TG_Game obj = (Core.Objects.TG_Game)ToLua.CheckObject(L, 1, typeof(Core.Objects.TG_Game));
			Core.Objects.TG_Item arg0 = (Core.Objects.TG_Item)ToLua.CheckObject(L, 2, typeof(Core.Objects.TG_Item));
			bool o = obj.FindGold(arg0);
			LuaDLL.lua_pushboolean(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int FindHorEffect(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			Core.Objects.TG_Game obj = (Core.Objects.TG_Game)ToLua.CheckObject(L, 1, typeof(Core.Objects.TG_Game));
			Core.Objects.TG_Item arg0 = (Core.Objects.TG_Item)ToLua.CheckObject(L, 2, typeof(Core.Objects.TG_Item));
			bool o = obj.FindHorEffect(arg0);
			LuaDLL.lua_pushboolean(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int FindVelEffect(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			Core.Objects.TG_Game obj = (Core.Objects.TG_Game)ToLua.CheckObject(L, 1, typeof(Core.Objects.TG_Game));
			Core.Objects.TG_Item arg0 = (Core.Objects.TG_Item)ToLua.CheckObject(L, 2, typeof(Core.Objects.TG_Item));
			bool o = obj.FindVelEffect(arg0);
			LuaDLL.lua_pushboolean(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int FinishTimeLimitGame(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			Core.Objects.TG_Game obj = (Core.Objects.TG_Game)ToLua.CheckObject(L, 1, typeof(Core.Objects.TG_Game));
			obj.FinishTimeLimitGame();
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetACanUsePropCount(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			Core.Objects.TG_Game obj = (Core.Objects.TG_Game)ToLua.CheckObject(L, 1, typeof(Core.Objects.TG_Game));
			int arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
			bool o = obj.GetACanUsePropCount(arg0);
			LuaDLL.lua_pushboolean(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetAChargePropsNum(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			Core.Objects.TG_Game obj = (Core.Objects.TG_Game)ToLua.CheckObject(L, 1, typeof(Core.Objects.TG_Game));
			int arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
			Core.Objects.TG_Prop o = obj.GetAChargePropsNum(arg0);
			ToLua.PushObject(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetAChuanranProgress(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			Core.Objects.TG_Game obj = (Core.Objects.TG_Game)ToLua.CheckObject(L, 1, typeof(Core.Objects.TG_Game));
			float o = obj.GetAChuanranProgress();
			LuaDLL.lua_pushnumber(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetADefeatTaskTargets(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			Core.Objects.TG_Game obj = (Core.Objects.TG_Game)ToLua.CheckObject(L, 1, typeof(Core.Objects.TG_Game));
			System.Collections.Generic.List<Core.Objects.TG_TaskTarget> o = obj.GetADefeatTaskTargets();
			ToLua.PushObject(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetAFreePropsNum(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			Core.Objects.TG_Game obj = (Core.Objects.TG_Game)ToLua.CheckObject(L, 1, typeof(Core.Objects.TG_Game));
			int arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
			Core.Objects.TG_Prop o = obj.GetAFreePropsNum(arg0);
			ToLua.PushObject(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetARollTargets(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			Core.Objects.TG_Game obj = (Core.Objects.TG_Game)ToLua.CheckObject(L, 1, typeof(Core.Objects.TG_Game));
			System.Collections.Generic.List<Core.Objects.TG_RollTarget> o = obj.GetARollTargets();
			ToLua.PushObject(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetATaskTargets(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			Core.Objects.TG_Game obj = (Core.Objects.TG_Game)ToLua.CheckObject(L, 1, typeof(Core.Objects.TG_Game));
			System.Collections.Generic.List<Core.Objects.TG_TaskTarget> o = obj.GetATaskTargets();
			ToLua.PushObject(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetAUsedPropCount(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			Core.Objects.TG_Game obj = (Core.Objects.TG_Game)ToLua.CheckObject(L, 1, typeof(Core.Objects.TG_Game));
			int o = obj.GetAUsedPropCount();
			LuaDLL.lua_pushinteger(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetAiMoveIndex(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			Core.Objects.TG_Game obj = (Core.Objects.TG_Game)ToLua.CheckObject(L, 1, typeof(Core.Objects.TG_Game));
			obj.GetAiMoveIndex();
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetAutoRollTargets(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			Core.Objects.TG_Game obj = (Core.Objects.TG_Game)ToLua.CheckObject(L, 1, typeof(Core.Objects.TG_Game));
			System.Collections.Generic.List<Core.Objects.TG_RollTarget> o = obj.GetAutoRollTargets();
			ToLua.PushObject(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetBCanUsePropCount(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			Core.Objects.TG_Game obj = (Core.Objects.TG_Game)ToLua.CheckObject(L, 1, typeof(Core.Objects.TG_Game));
			int arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
			bool o = obj.GetBCanUsePropCount(arg0);
			LuaDLL.lua_pushboolean(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetBChargePropsNum(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			Core.Objects.TG_Game obj = (Core.Objects.TG_Game)ToLua.CheckObject(L, 1, typeof(Core.Objects.TG_Game));
			int arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
			Core.Objects.TG_Prop o = obj.GetBChargePropsNum(arg0);
			ToLua.PushObject(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetBDefeatTaskTargets(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			Core.Objects.TG_Game obj = (Core.Objects.TG_Game)ToLua.CheckObject(L, 1, typeof(Core.Objects.TG_Game));
			System.Collections.Generic.List<Core.Objects.TG_TaskTarget> o = obj.GetBDefeatTaskTargets();
			ToLua.PushObject(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetBFreePropsNum(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			Core.Objects.TG_Game obj = (Core.Objects.TG_Game)ToLua.CheckObject(L, 1, typeof(Core.Objects.TG_Game));
			int arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
			Core.Objects.TG_Prop o = obj.GetBFreePropsNum(arg0);
			ToLua.PushObject(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetBRollTargets(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			Core.Objects.TG_Game obj = (Core.Objects.TG_Game)ToLua.CheckObject(L, 1, typeof(Core.Objects.TG_Game));
			System.Collections.Generic.List<Core.Objects.TG_RollTarget> o = obj.GetBRollTargets();
			ToLua.PushObject(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetBTaskTargets(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			Core.Objects.TG_Game obj = (Core.Objects.TG_Game)ToLua.CheckObject(L, 1, typeof(Core.Objects.TG_Game));
			System.Collections.Generic.List<Core.Objects.TG_TaskTarget> o = obj.GetBTaskTargets();
			ToLua.PushObject(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetBUsedPropCount(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			Core.Objects.TG_Game obj = (Core.Objects.TG_Game)ToLua.CheckObject(L, 1, typeof(Core.Objects.TG_Game));
			int o = obj.GetBUsedPropCount();
			LuaDLL.lua_pushinteger(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetBeltsDoorDirection(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			Core.Objects.TG_Game obj = (Core.Objects.TG_Game)ToLua.CheckObject(L, 1, typeof(Core.Objects.TG_Game));
			int arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
			int o = obj.GetBeltsDoorDirection(arg0);
			LuaDLL.lua_pushinteger(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetBeltsItem(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			Core.Objects.TG_Game obj = (Core.Objects.TG_Game)ToLua.CheckObject(L, 1, typeof(Core.Objects.TG_Game));
			System.Collections.Generic.List<int> o = obj.GetBeltsItem();
			ToLua.PushObject(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetBottomItem(IntPtr L)
	{
		try
		{
			int count = LuaDLL.lua_gettop(L);

			if (count == 2)
			{
				Core.Objects.TG_Game obj = (Core.Objects.TG_Game)ToLua.CheckObject(L, 1, typeof(Core.Objects.TG_Game));
				int arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
				int o = obj.GetBottomItem(arg0);
				LuaDLL.lua_pushinteger(L, o);
				return 1;
			}
			else if (count == 3)
			{
				Core.Objects.TG_Game obj = (Core.Objects.TG_Game)ToLua.CheckObject(L, 1, typeof(Core.Objects.TG_Game));
				int arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
				bool arg1 = LuaDLL.luaL_checkboolean(L, 3);
				int o = obj.GetBottomItem(arg0, arg1);
				LuaDLL.lua_pushinteger(L, o);
				return 1;
			}
			else
			{
				return LuaDLL.luaL_throw(L, "invalid arguments to method: Core.Objects.TG_Game.GetBottomItem");
			}
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetBottomLeftItem(IntPtr L)
	{
		try
		{
			int count = LuaDLL.lua_gettop(L);

			if (count == 2)
			{
				Core.Objects.TG_Game obj = (Core.Objects.TG_Game)ToLua.CheckObject(L, 1, typeof(Core.Objects.TG_Game));
				int arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
				int o = obj.GetBottomLeftItem(arg0);
				LuaDLL.lua_pushinteger(L, o);
				return 1;
			}
			else if (count == 3)
			{
				Core.Objects.TG_Game obj = (Core.Objects.TG_Game)ToLua.CheckObject(L, 1, typeof(Core.Objects.TG_Game));
				int arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
				bool arg1 = LuaDLL.luaL_checkboolean(L, 3);
				int o = obj.GetBottomLeftItem(arg0, arg1);
				LuaDLL.lua_pushinteger(L, o);
				return 1;
			}
			else
			{
				return LuaDLL.luaL_throw(L, "invalid arguments to method: Core.Objects.TG_Game.GetBottomLeftItem");
			}
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetBottomRightItem(IntPtr L)
	{
		try
		{
			int count = LuaDLL.lua_gettop(L);

			if (count == 2)
			{
				Core.Objects.TG_Game obj = (Core.Objects.TG_Game)ToLua.CheckObject(L, 1, typeof(Core.Objects.TG_Game));
				int arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
				int o = obj.GetBottomRightItem(arg0);
				LuaDLL.lua_pushinteger(L, o);
				return 1;
			}
			else if (count == 3)
			{
				Core.Objects.TG_Game obj = (Core.Objects.TG_Game)ToLua.CheckObject(L, 1, typeof(Core.Objects.TG_Game));
				int arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
				bool arg1 = LuaDLL.luaL_checkboolean(L, 3);
				int o = obj.GetBottomRightItem(arg0, arg1);
				LuaDLL.lua_pushinteger(L, o);
				return 1;
			}
			else
			{
				return LuaDLL.luaL_throw(L, "invalid arguments to method: Core.Objects.TG_Game.GetBottomRightItem");
			}
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetCanFillPos(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			Core.Objects.TG_Game obj = (Core.Objects.TG_Game)ToLua.CheckObject(L, 1, typeof(Core.Objects.TG_Game));
			System.Collections.Generic.List<int> o = obj.GetCanFillPos();
			ToLua.PushObject(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetChargePropsAIDs(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			Core.Objects.TG_Game obj = (Core.Objects.TG_Game)ToLua.CheckObject(L, 1, typeof(Core.Objects.TG_Game));
			System.Collections.Generic.List<int> o = obj.GetChargePropsAIDs();
			ToLua.PushObject(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetChargePropsBIDs(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			Core.Objects.TG_Game obj = (Core.Objects.TG_Game)ToLua.CheckObject(L, 1, typeof(Core.Objects.TG_Game));
			System.Collections.Generic.List<int> o = obj.GetChargePropsBIDs();
			ToLua.PushObject(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetEffectValue(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 3);
			Core.Objects.TG_Game obj = (Core.Objects.TG_Game)ToLua.CheckObject(L, 1, typeof(Core.Objects.TG_Game));
			Core.Objects.TG_Item arg0 = (Core.Objects.TG_Item)ToLua.CheckObject(L, 2, typeof(Core.Objects.TG_Item));
			Core.Objects.TG_Item arg1 = (Core.Objects.TG_Item)ToLua.CheckObject(L, 3, typeof(Core.Objects.TG_Item));
			int o = obj.GetEffectValue(arg0, arg1);
			LuaDLL.lua_pushinteger(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetFreePropsAIDs(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			Core.Objects.TG_Game obj = (Core.Objects.TG_Game)ToLua.CheckObject(L, 1, typeof(Core.Objects.TG_Game));
			System.Collections.Generic.List<int> o = obj.GetFreePropsAIDs();
			ToLua.PushObject(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetFreePropsBIDs(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			Core.Objects.TG_Game obj = (Core.Objects.TG_Game)ToLua.CheckObject(L, 1, typeof(Core.Objects.TG_Game));
			System.Collections.Generic.List<int> o = obj.GetFreePropsBIDs();
			ToLua.PushObject(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetGameStatus(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			Core.Objects.TG_Game obj = (Core.Objects.TG_Game)ToLua.CheckObject(L, 1, typeof(Core.Objects.TG_Game));
			Msg.GameStatus o = obj.GetGameStatus();
			ToLua.Push(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetGameUesdTime(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			Core.Objects.TG_Game obj = (Core.Objects.TG_Game)ToLua.CheckObject(L, 1, typeof(Core.Objects.TG_Game));
			int o = obj.GetGameUesdTime();
			LuaDLL.lua_pushinteger(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetIndexByPos(IntPtr L)
	{
		try
		{
			int count = LuaDLL.lua_gettop(L);

			if (count == 2)
			{
				Core.Objects.TG_Game obj = (Core.Objects.TG_Game)ToLua.CheckObject(L, 1, typeof(Core.Objects.TG_Game));
				Core.Objects.Vec2 arg0 = (Core.Objects.Vec2)ToLua.CheckObject(L, 2, typeof(Core.Objects.Vec2));
				int o = obj.GetIndexByPos(arg0);
				LuaDLL.lua_pushinteger(L, o);
				return 1;
			}
			else if (count == 3)
			{
				Core.Objects.TG_Game obj = (Core.Objects.TG_Game)ToLua.CheckObject(L, 1, typeof(Core.Objects.TG_Game));
				int arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
				int arg1 = (int)LuaDLL.luaL_checknumber(L, 3);
				int o = obj.GetIndexByPos(arg0, arg1);
				LuaDLL.lua_pushinteger(L, o);
				return 1;
			}
			else
			{
				return LuaDLL.luaL_throw(L, "invalid arguments to method: Core.Objects.TG_Game.GetIndexByPos");
			}
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetInfectByIndex(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			Core.Objects.TG_Game obj = (Core.Objects.TG_Game)ToLua.CheckObject(L, 1, typeof(Core.Objects.TG_Game));
			int arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
			int o = obj.GetInfectByIndex(arg0);
			LuaDLL.lua_pushinteger(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetInfectByPos(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			Core.Objects.TG_Game obj = (Core.Objects.TG_Game)ToLua.CheckObject(L, 1, typeof(Core.Objects.TG_Game));
			Core.Objects.Vec2 arg0 = (Core.Objects.Vec2)ToLua.CheckObject(L, 2, typeof(Core.Objects.Vec2));
			int o = obj.GetInfectByPos(arg0);
			LuaDLL.lua_pushinteger(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetIsAutoRollTarget(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			Core.Objects.TG_Game obj = (Core.Objects.TG_Game)ToLua.CheckObject(L, 1, typeof(Core.Objects.TG_Game));
			bool o = obj.GetIsAutoRollTarget();
			LuaDLL.lua_pushboolean(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetIsGoalRollTarget(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			Core.Objects.TG_Game obj = (Core.Objects.TG_Game)ToLua.CheckObject(L, 1, typeof(Core.Objects.TG_Game));
			bool o = obj.GetIsGoalRollTarget();
			LuaDLL.lua_pushboolean(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetLeftItem(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			Core.Objects.TG_Game obj = (Core.Objects.TG_Game)ToLua.CheckObject(L, 1, typeof(Core.Objects.TG_Game));
			int arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
			int o = obj.GetLeftItem(arg0);
			LuaDLL.lua_pushinteger(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetMinIndex(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			Core.Objects.TG_Game obj = (Core.Objects.TG_Game)ToLua.CheckObject(L, 1, typeof(Core.Objects.TG_Game));
			System.Collections.Generic.List<int> arg0 = (System.Collections.Generic.List<int>)ToLua.CheckObject(L, 2, typeof(System.Collections.Generic.List<int>));
			int o = obj.GetMinIndex(arg0);
			LuaDLL.lua_pushinteger(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetNormalBlockIndex(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			Core.Objects.TG_Game obj = (Core.Objects.TG_Game)ToLua.CheckObject(L, 1, typeof(Core.Objects.TG_Game));
			System.Collections.Generic.Dictionary<int, System.Collections.Generic.List<int>> o = obj.GetNormalBlockIndex();
			ToLua.PushObject(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetPeapitsItemBlockId(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			Core.Objects.TG_Game obj = (Core.Objects.TG_Game)ToLua.CheckObject(L, 1, typeof(Core.Objects.TG_Game));
			int arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
			int o = obj.GetPeapitsItemBlockId(arg0);
			LuaDLL.lua_pushinteger(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetPropBuyableTimes(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			Core.Objects.TG_Game obj = (Core.Objects.TG_Game)ToLua.CheckObject(L, 1, typeof(Core.Objects.TG_Game));
			int arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
			int o = obj.GetPropBuyableTimes(arg0);
			LuaDLL.lua_pushinteger(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetRandom(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 3);
			Core.Objects.TG_Game obj = (Core.Objects.TG_Game)ToLua.CheckObject(L, 1, typeof(Core.Objects.TG_Game));
			int arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
			int arg1 = (int)LuaDLL.luaL_checknumber(L, 3);
			int o = obj.GetRandom(arg0, arg1);
			LuaDLL.lua_pushinteger(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetRightItem(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			Core.Objects.TG_Game obj = (Core.Objects.TG_Game)ToLua.CheckObject(L, 1, typeof(Core.Objects.TG_Game));
			int arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
			int o = obj.GetRightItem(arg0);
			LuaDLL.lua_pushinteger(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetStagePropsIDs(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			Core.Objects.TG_Game obj = (Core.Objects.TG_Game)ToLua.CheckObject(L, 1, typeof(Core.Objects.TG_Game));
			System.Collections.Generic.List<int> o = obj.GetStagePropsIDs();
			ToLua.PushObject(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetSurplusTime(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			Core.Objects.TG_Game obj = (Core.Objects.TG_Game)ToLua.CheckObject(L, 1, typeof(Core.Objects.TG_Game));
			int o = obj.GetSurplusTime();
			LuaDLL.lua_pushinteger(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetTopItem(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			Core.Objects.TG_Game obj = (Core.Objects.TG_Game)ToLua.CheckObject(L, 1, typeof(Core.Objects.TG_Game));
			int arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
			int o = obj.GetTopItem(arg0);
			LuaDLL.lua_pushinteger(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetTopLeftItem(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			Core.Objects.TG_Game obj = (Core.Objects.TG_Game)ToLua.CheckObject(L, 1, typeof(Core.Objects.TG_Game));
			int arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
			int o = obj.GetTopLeftItem(arg0);
			LuaDLL.lua_pushinteger(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetTopRightItem(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			Core.Objects.TG_Game obj = (Core.Objects.TG_Game)ToLua.CheckObject(L, 1, typeof(Core.Objects.TG_Game));
			int arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
			int o = obj.GetTopRightItem(arg0);
			LuaDLL.lua_pushinteger(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int Init(IntPtr L)
	{
		try
		{
			int count = LuaDLL.lua_gettop(L);

			if (count == 8)
			{
				Core.Objects.TG_Game obj = (Core.Objects.TG_Game)ToLua.CheckObject(L, 1, typeof(Core.Objects.TG_Game));
				Msg.PbTGStage arg0 = (Msg.PbTGStage)ToLua.CheckObject(L, 2, typeof(Msg.PbTGStage));
				long arg1 = LuaDLL.tolua_checkint64(L, 3);
				long arg2 = LuaDLL.tolua_checkint64(L, 4);
				Core.Objects.ILog arg3 = (Core.Objects.ILog)ToLua.CheckObject(L, 5, typeof(Core.Objects.ILog));
				Core.Objects.TG_IHandle arg4 = (Core.Objects.TG_IHandle)ToLua.CheckObject(L, 6, typeof(Core.Objects.TG_IHandle));
				int arg5 = (int)LuaDLL.luaL_checknumber(L, 7);
				Core.Objects.TG_IAIHandle arg6 = (Core.Objects.TG_IAIHandle)ToLua.CheckObject(L, 8, typeof(Core.Objects.TG_IAIHandle));
				bool o = obj.Init(arg0, arg1, arg2, arg3, arg4, arg5, arg6);
				LuaDLL.lua_pushboolean(L, o);
				return 1;
			}
			else if (count == 9)
			{
				Core.Objects.TG_Game obj = (Core.Objects.TG_Game)ToLua.CheckObject(L, 1, typeof(Core.Objects.TG_Game));
				Msg.PbTGStage arg0 = (Msg.PbTGStage)ToLua.CheckObject(L, 2, typeof(Msg.PbTGStage));
				long arg1 = LuaDLL.tolua_checkint64(L, 3);
				long arg2 = LuaDLL.tolua_checkint64(L, 4);
				Core.Objects.ILog arg3 = (Core.Objects.ILog)ToLua.CheckObject(L, 5, typeof(Core.Objects.ILog));
				Core.Objects.TG_IHandle arg4 = (Core.Objects.TG_IHandle)ToLua.CheckObject(L, 6, typeof(Core.Objects.TG_IHandle));
				int arg5 = (int)LuaDLL.luaL_checknumber(L, 7);
				Core.Objects.TG_IAIHandle arg6 = (Core.Objects.TG_IAIHandle)ToLua.CheckObject(L, 8, typeof(Core.Objects.TG_IAIHandle));
				int arg7 = (int)LuaDLL.luaL_checknumber(L, 9);
				bool o = obj.Init(arg0, arg1, arg2, arg3, arg4, arg5, arg6, arg7);
				LuaDLL.lua_pushboolean(L, o);
				return 1;
			}
			else
			{
				return LuaDLL.luaL_throw(L, "invalid arguments to method: Core.Objects.TG_Game.Init");
			}
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int InitChargeProp(IntPtr L)
	{
		try
		{
			int count = LuaDLL.lua_gettop(L);

			if (count == 2)
			{
				Core.Objects.TG_Game obj = (Core.Objects.TG_Game)ToLua.CheckObject(L, 1, typeof(Core.Objects.TG_Game));
				System.Collections.Generic.List<Msg.PbItem> arg0 = (System.Collections.Generic.List<Msg.PbItem>)ToLua.CheckObject(L, 2, typeof(System.Collections.Generic.List<Msg.PbItem>));
				obj.InitChargeProp(arg0);
				return 0;
			}
			else if (count == 3)
			{
				Core.Objects.TG_Game obj = (Core.Objects.TG_Game)ToLua.CheckObject(L, 1, typeof(Core.Objects.TG_Game));
				System.Collections.Generic.List<Msg.PbItem> arg0 = (System.Collections.Generic.List<Msg.PbItem>)ToLua.CheckObject(L, 2, typeof(System.Collections.Generic.List<Msg.PbItem>));
				System.Collections.Generic.List<Msg.PbItem> arg1 = (System.Collections.Generic.List<Msg.PbItem>)ToLua.CheckObject(L, 3, typeof(System.Collections.Generic.List<Msg.PbItem>));
				obj.InitChargeProp(arg0, arg1);
				return 0;
			}
			else
			{
				return LuaDLL.luaL_throw(L, "invalid arguments to method: Core.Objects.TG_Game.InitChargeProp");
			}
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int InitChooseProp(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			Core.Objects.TG_Game obj = (Core.Objects.TG_Game)ToLua.CheckObject(L, 1, typeof(Core.Objects.TG_Game));
			bool arg0 = LuaDLL.luaL_checkboolean(L, 2);
			obj.InitChooseProp(arg0);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int IsARound(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			Core.Objects.TG_Game obj = (Core.Objects.TG_Game)ToLua.CheckObject(L, 1, typeof(Core.Objects.TG_Game));
			bool o = obj.IsARound();
			LuaDLL.lua_pushboolean(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int IsTarget(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 3);
			Core.Objects.TG_Game obj = (Core.Objects.TG_Game)ToLua.CheckObject(L, 1, typeof(Core.Objects.TG_Game));
			Core.Objects.TG_Item arg0 = (Core.Objects.TG_Item)ToLua.CheckObject(L, 2, typeof(Core.Objects.TG_Item));
			bool arg1 = LuaDLL.luaL_checkboolean(L, 3);
			bool o = obj.IsTarget(arg0, arg1);
			LuaDLL.lua_pushboolean(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int PrintBlockId(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			Core.Objects.TG_Game obj = (Core.Objects.TG_Game)ToLua.CheckObject(L, 1, typeof(Core.Objects.TG_Game));
			obj.PrintBlockId();
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int PrintMarked(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			Core.Objects.TG_Game obj = (Core.Objects.TG_Game)ToLua.CheckObject(L, 1, typeof(Core.Objects.TG_Game));
			obj.PrintMarked();
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int RandomAllItem(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			Core.Objects.TG_Game obj = (Core.Objects.TG_Game)ToLua.CheckObject(L, 1, typeof(Core.Objects.TG_Game));
			obj.RandomAllItem();
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int RandomExchangeAllItem(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			Core.Objects.TG_Game obj = (Core.Objects.TG_Game)ToLua.CheckObject(L, 1, typeof(Core.Objects.TG_Game));
			System.Collections.Generic.List<int> arg0 = (System.Collections.Generic.List<int>)ToLua.CheckObject(L, 2, typeof(System.Collections.Generic.List<int>));
			obj.RandomExchangeAllItem(arg0);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int Release(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			Core.Objects.TG_Game arg0 = (Core.Objects.TG_Game)ToLua.CheckObject(L, 1, typeof(Core.Objects.TG_Game));
			Core.Objects.TG_Game.Release(ref arg0);
			ToLua.PushObject(L, arg0);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int RemoveCaterpillar(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			Core.Objects.TG_Game obj = (Core.Objects.TG_Game)ToLua.CheckObject(L, 1, typeof(Core.Objects.TG_Game));
			int arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
			obj.RemoveCaterpillar(arg0);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SaveStageStoryData(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			Core.Objects.TG_Game obj = (Core.Objects.TG_Game)ToLua.CheckObject(L, 1, typeof(Core.Objects.TG_Game));
			Core.Objects.TG_StageStory arg0 = (Core.Objects.TG_StageStory)ToLua.CheckObject(L, 2, typeof(Core.Objects.TG_StageStory));
			obj.SaveStageStoryData(arg0);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SetDropDelay(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			Core.Objects.TG_Game obj = (Core.Objects.TG_Game)ToLua.CheckObject(L, 1, typeof(Core.Objects.TG_Game));
			float arg0 = (float)LuaDLL.luaL_checknumber(L, 2);
			obj.SetDropDelay(arg0);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SetSurplusTime(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			Core.Objects.TG_Game obj = (Core.Objects.TG_Game)ToLua.CheckObject(L, 1, typeof(Core.Objects.TG_Game));
			int arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
			bool o = obj.SetSurplusTime(arg0);
			LuaDLL.lua_pushboolean(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SpecialExplodeBird(IntPtr L)
	{
		try
		{
			int count = LuaDLL.lua_gettop(L);

			if (count == 4)
			{
				Core.Objects.TG_Game obj = (Core.Objects.TG_Game)ToLua.CheckObject(L, 1, typeof(Core.Objects.TG_Game));
				Core.Objects.Vec2 arg0 = (Core.Objects.Vec2)ToLua.CheckObject(L, 2, typeof(Core.Objects.Vec2));
				int arg1 = (int)LuaDLL.luaL_checknumber(L, 3);
				int arg2 = (int)LuaDLL.luaL_checknumber(L, 4);
				obj.SpecialExplodeBird(arg0, arg1, arg2);
				return 0;
			}
			else if (count == 5)
			{
				Core.Objects.TG_Game obj = (Core.Objects.TG_Game)ToLua.CheckObject(L, 1, typeof(Core.Objects.TG_Game));
				Core.Objects.Vec2 arg0 = (Core.Objects.Vec2)ToLua.CheckObject(L, 2, typeof(Core.Objects.Vec2));
				int arg1 = (int)LuaDLL.luaL_checknumber(L, 3);
				int arg2 = (int)LuaDLL.luaL_checknumber(L, 4);
				bool arg3 = LuaDLL.luaL_checkboolean(L, 5);
				obj.SpecialExplodeBird(arg0, arg1, arg2, arg3);
				return 0;
			}
			else if (count == 6)
			{
				Core.Objects.TG_Game obj = (Core.Objects.TG_Game)ToLua.CheckObject(L, 1, typeof(Core.Objects.TG_Game));
				Core.Objects.Vec2 arg0 = (Core.Objects.Vec2)ToLua.CheckObject(L, 2, typeof(Core.Objects.Vec2));
				int arg1 = (int)LuaDLL.luaL_checknumber(L, 3);
				int arg2 = (int)LuaDLL.luaL_checknumber(L, 4);
				bool arg3 = LuaDLL.luaL_checkboolean(L, 5);
				Msg.EffectType arg4 = (Msg.EffectType)ToLua.CheckObject(L, 6, typeof(Msg.EffectType));
				obj.SpecialExplodeBird(arg0, arg1, arg2, arg3, arg4);
				return 0;
			}
			else
			{
				return LuaDLL.luaL_throw(L, "invalid arguments to method: Core.Objects.TG_Game.SpecialExplodeBird");
			}
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SpecialExplodeBlack(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 3);
			Core.Objects.TG_Game obj = (Core.Objects.TG_Game)ToLua.CheckObject(L, 1, typeof(Core.Objects.TG_Game));
			Core.Objects.Vec2 arg0 = (Core.Objects.Vec2)ToLua.CheckObject(L, 2, typeof(Core.Objects.Vec2));
			int arg1 = (int)LuaDLL.luaL_checknumber(L, 3);
			obj.SpecialExplodeBlack(arg0, arg1);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SpecialExplodeCross(IntPtr L)
	{
		try
		{
			int count = LuaDLL.lua_gettop(L);

			if (count == 4)
			{
				Core.Objects.TG_Game obj = (Core.Objects.TG_Game)ToLua.CheckObject(L, 1, typeof(Core.Objects.TG_Game));
				Core.Objects.Vec2 arg0 = (Core.Objects.Vec2)ToLua.CheckObject(L, 2, typeof(Core.Objects.Vec2));
				int arg1 = (int)LuaDLL.luaL_checknumber(L, 3);
				bool arg2 = LuaDLL.luaL_checkboolean(L, 4);
				obj.SpecialExplodeCross(arg0, arg1, arg2);
				return 0;
			}
			else if (count == 5)
			{
				Core.Objects.TG_Game obj = (Core.Objects.TG_Game)ToLua.CheckObject(L, 1, typeof(Core.Objects.TG_Game));
				Core.Objects.Vec2 arg0 = (Core.Objects.Vec2)ToLua.CheckObject(L, 2, typeof(Core.Objects.Vec2));
				int arg1 = (int)LuaDLL.luaL_checknumber(L, 3);
				bool arg2 = LuaDLL.luaL_checkboolean(L, 4);
				bool arg3 = LuaDLL.luaL_checkboolean(L, 5);
				obj.SpecialExplodeCross(arg0, arg1, arg2, arg3);
				return 0;
			}
			else
			{
				return LuaDLL.luaL_throw(L, "invalid arguments to method: Core.Objects.TG_Game.SpecialExplodeCross");
			}
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SpecialExplodeHorizonal(IntPtr L)
	{
		try
		{
			int count = LuaDLL.lua_gettop(L);

			if (count == 4)
			{
				Core.Objects.TG_Game obj = (Core.Objects.TG_Game)ToLua.CheckObject(L, 1, typeof(Core.Objects.TG_Game));
				Core.Objects.Vec2 arg0 = (Core.Objects.Vec2)ToLua.CheckObject(L, 2, typeof(Core.Objects.Vec2));
				int arg1 = (int)LuaDLL.luaL_checknumber(L, 3);
				int arg2 = (int)LuaDLL.luaL_checknumber(L, 4);
				obj.SpecialExplodeHorizonal(arg0, arg1, arg2);
				return 0;
			}
			else if (count == 5)
			{
				Core.Objects.TG_Game obj = (Core.Objects.TG_Game)ToLua.CheckObject(L, 1, typeof(Core.Objects.TG_Game));
				Core.Objects.Vec2 arg0 = (Core.Objects.Vec2)ToLua.CheckObject(L, 2, typeof(Core.Objects.Vec2));
				int arg1 = (int)LuaDLL.luaL_checknumber(L, 3);
				int arg2 = (int)LuaDLL.luaL_checknumber(L, 4);
				bool arg3 = LuaDLL.luaL_checkboolean(L, 5);
				obj.SpecialExplodeHorizonal(arg0, arg1, arg2, arg3);
				return 0;
			}
			else
			{
				return LuaDLL.luaL_throw(L, "invalid arguments to method: Core.Objects.TG_Game.SpecialExplodeHorizonal");
			}
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SpecialExplodeSuperBB(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			Core.Objects.TG_Game obj = (Core.Objects.TG_Game)ToLua.CheckObject(L, 1, typeof(Core.Objects.TG_Game));
			Core.Objects.Vec2 arg0 = (Core.Objects.Vec2)ToLua.CheckObject(L, 2, typeof(Core.Objects.Vec2));
			obj.SpecialExplodeSuperBB(arg0);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SpecialExplodeSuperBBIRD(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 3);
			Core.Objects.TG_Game obj = (Core.Objects.TG_Game)ToLua.CheckObject(L, 1, typeof(Core.Objects.TG_Game));
			int arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
			Core.Objects.Vec2 arg1 = (Core.Objects.Vec2)ToLua.CheckObject(L, 3, typeof(Core.Objects.Vec2));
			obj.SpecialExplodeSuperBBIRD(arg0, arg1);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SpecialExplodeSuperBG(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 3);
			Core.Objects.TG_Game obj = (Core.Objects.TG_Game)ToLua.CheckObject(L, 1, typeof(Core.Objects.TG_Game));
			int arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
			Core.Objects.Vec2 arg1 = (Core.Objects.Vec2)ToLua.CheckObject(L, 3, typeof(Core.Objects.Vec2));
			obj.SpecialExplodeSuperBG(arg0, arg1);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SpecialExplodeSuperBHV(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 4);
			Core.Objects.TG_Game obj = (Core.Objects.TG_Game)ToLua.CheckObject(L, 1, typeof(Core.Objects.TG_Game));
			int arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
			Msg.EffectType arg1 = (Msg.EffectType)ToLua.CheckObject(L, 3, typeof(Msg.EffectType));
			Core.Objects.Vec2 arg2 = (Core.Objects.Vec2)ToLua.CheckObject(L, 4, typeof(Core.Objects.Vec2));
			obj.SpecialExplodeSuperBHV(arg0, arg1, arg2);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SpecialExplodeSuperGHV(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 4);
			Core.Objects.TG_Game obj = (Core.Objects.TG_Game)ToLua.CheckObject(L, 1, typeof(Core.Objects.TG_Game));
			Core.Objects.Vec2 arg0 = (Core.Objects.Vec2)ToLua.CheckObject(L, 2, typeof(Core.Objects.Vec2));
			int arg1 = (int)LuaDLL.luaL_checknumber(L, 3);
			int arg2 = (int)LuaDLL.luaL_checknumber(L, 4);
			obj.SpecialExplodeSuperGHV(arg0, arg1, arg2);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SpecialExplodeSuperHV(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 4);
			Core.Objects.TG_Game obj = (Core.Objects.TG_Game)ToLua.CheckObject(L, 1, typeof(Core.Objects.TG_Game));
			Core.Objects.Vec2 arg0 = (Core.Objects.Vec2)ToLua.CheckObject(L, 2, typeof(Core.Objects.Vec2));
			int arg1 = (int)LuaDLL.luaL_checknumber(L, 3);
			int arg2 = (int)LuaDLL.luaL_checknumber(L, 4);
			obj.SpecialExplodeSuperHV(arg0, arg1, arg2);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SpecialExplodeTriangle(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 3);
			Core.Objects.TG_Game obj = (Core.Objects.TG_Game)ToLua.CheckObject(L, 1, typeof(Core.Objects.TG_Game));
			Core.Objects.Vec2 arg0 = (Core.Objects.Vec2)ToLua.CheckObject(L, 2, typeof(Core.Objects.Vec2));
			int arg1 = (int)LuaDLL.luaL_checknumber(L, 3);
			obj.SpecialExplodeTriangle(arg0, arg1);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SpecialExplodeVertical(IntPtr L)
	{
		try
		{
			int count = LuaDLL.lua_gettop(L);

			if (count == 4)
			{
				Core.Objects.TG_Game obj = (Core.Objects.TG_Game)ToLua.CheckObject(L, 1, typeof(Core.Objects.TG_Game));
				Core.Objects.Vec2 arg0 = (Core.Objects.Vec2)ToLua.CheckObject(L, 2, typeof(Core.Objects.Vec2));
				int arg1 = (int)LuaDLL.luaL_checknumber(L, 3);
				int arg2 = (int)LuaDLL.luaL_checknumber(L, 4);
				obj.SpecialExplodeVertical(arg0, arg1, arg2);
				return 0;
			}
			else if (count == 5)
			{
				Core.Objects.TG_Game obj = (Core.Objects.TG_Game)ToLua.CheckObject(L, 1, typeof(Core.Objects.TG_Game));
				Core.Objects.Vec2 arg0 = (Core.Objects.Vec2)ToLua.CheckObject(L, 2, typeof(Core.Objects.Vec2));
				int arg1 = (int)LuaDLL.luaL_checknumber(L, 3);
				int arg2 = (int)LuaDLL.luaL_checknumber(L, 4);
				bool arg3 = LuaDLL.luaL_checkboolean(L, 5);
				obj.SpecialExplodeVertical(arg0, arg1, arg2, arg3);
				return 0;
			}
			else
			{
				return LuaDLL.luaL_throw(L, "invalid arguments to method: Core.Objects.TG_Game.SpecialExplodeVertical");
			}
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int StartAi(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			Core.Objects.TG_Game obj = (Core.Objects.TG_Game)ToLua.CheckObject(L, 1, typeof(Core.Objects.TG_Game));
			bool o = obj.StartAi();
			LuaDLL.lua_pushboolean(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SwapBlock(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 3);
			Core.Objects.TG_Game obj = (Core.Objects.TG_Game)ToLua.CheckObject(L, 1, typeof(Core.Objects.TG_Game));
			int arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
			int arg1 = (int)LuaDLL.luaL_checknumber(L, 3);
			obj.SwapBlock(arg0, arg1);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SwapButton(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 3);
			Core.Objects.TG_Game obj = (Core.Objects.TG_Game)ToLua.CheckObject(L, 1, typeof(Core.Objects.TG_Game));
			int arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
			int arg1 = (int)LuaDLL.luaL_checknumber(L, 3);
			obj.SwapButton(arg0, arg1);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SwapCloud(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 3);
			Core.Objects.TG_Game obj = (Core.Objects.TG_Game)ToLua.CheckObject(L, 1, typeof(Core.Objects.TG_Game));
			int arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
			int arg1 = (int)LuaDLL.luaL_checknumber(L, 3);
			obj.SwapCloud(arg0, arg1);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SwapIce(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 3);
			Core.Objects.TG_Game obj = (Core.Objects.TG_Game)ToLua.CheckObject(L, 1, typeof(Core.Objects.TG_Game));
			int arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
			int arg1 = (int)LuaDLL.luaL_checknumber(L, 3);
			obj.SwapIce(arg0, arg1);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SwapItem(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 3);
			Core.Objects.TG_Game obj = (Core.Objects.TG_Game)ToLua.CheckObject(L, 1, typeof(Core.Objects.TG_Game));
			int arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
			int arg1 = (int)LuaDLL.luaL_checknumber(L, 3);
			obj.SwapItem(arg0, arg1);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SwapMesh(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 3);
			Core.Objects.TG_Game obj = (Core.Objects.TG_Game)ToLua.CheckObject(L, 1, typeof(Core.Objects.TG_Game));
			int arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
			int arg1 = (int)LuaDLL.luaL_checknumber(L, 3);
			obj.SwapMesh(arg0, arg1);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SwapRailing(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 3);
			Core.Objects.TG_Game obj = (Core.Objects.TG_Game)ToLua.CheckObject(L, 1, typeof(Core.Objects.TG_Game));
			int arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
			int arg1 = (int)LuaDLL.luaL_checknumber(L, 3);
			obj.SwapRailing(arg0, arg1);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int TestRobotStartAi(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			Core.Objects.TG_Game obj = (Core.Objects.TG_Game)ToLua.CheckObject(L, 1, typeof(Core.Objects.TG_Game));
			bool o = obj.TestRobotStartAi();
			LuaDLL.lua_pushboolean(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int Update(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			Core.Objects.TG_Game obj = (Core.Objects.TG_Game)ToLua.CheckObject(L, 1, typeof(Core.Objects.TG_Game));
			long arg0 = LuaDLL.tolua_checkint64(L, 2);
			obj.Update(arg0);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int UpdateSurplusTime(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			Core.Objects.TG_Game obj = (Core.Objects.TG_Game)ToLua.CheckObject(L, 1, typeof(Core.Objects.TG_Game));
			long arg0 = LuaDLL.tolua_checkint64(L, 2);
			bool o = obj.UpdateSurplusTime(arg0);
			LuaDLL.lua_pushboolean(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int doBeginGame(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			Core.Objects.TG_Game obj = (Core.Objects.TG_Game)ToLua.CheckObject(L, 1, typeof(Core.Objects.TG_Game));
			obj.doBeginGame();
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int doCheckGameFinish(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			Core.Objects.TG_Game obj = (Core.Objects.TG_Game)ToLua.CheckObject(L, 1, typeof(Core.Objects.TG_Game));
			bool o = obj.doCheckGameFinish();
			LuaDLL.lua_pushboolean(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int doCheckPlayerPkLink(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			Core.Objects.TG_Game obj = (Core.Objects.TG_Game)ToLua.CheckObject(L, 1, typeof(Core.Objects.TG_Game));
			obj.doCheckPlayerPkLink();
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int doChuanRanLogic(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			Core.Objects.TG_Game obj = (Core.Objects.TG_Game)ToLua.CheckObject(L, 1, typeof(Core.Objects.TG_Game));
			System.Collections.Generic.List<Core.Objects.TG_Item> arg0 = (System.Collections.Generic.List<Core.Objects.TG_Item>)ToLua.CheckObject(L, 2, typeof(System.Collections.Generic.List<Core.Objects.TG_Item>));
			obj.doChuanRanLogic(arg0);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int doJumpGame_Roll(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			Core.Objects.TG_Game obj = (Core.Objects.TG_Game)ToLua.CheckObject(L, 1, typeof(Core.Objects.TG_Game));
			obj.doJumpGame_Roll();
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}
}
