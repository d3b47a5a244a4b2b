/*
 * Lets Lua create ByteBuffer objects and move raw bytes in and out of them. Register binds the Lua
 * names, and each callback checks its arguments, calls ByteBuffer and returns the number of values
 * it pushed.
 */
using System;
using LuaInterface;

public class LuaFramework_ByteBufferWrap
{
	public static void Register(LuaState L)
	{
		L.BeginClass(typeof(LuaFramework.ByteBuffer), typeof(System.Object), null);
		L.RegFunction("New", _CreateLuaFramework_ByteBuffer);
		L.RegFunction("WriteBuffer", WriteBuffer);
		L.RegFunction("ReadBuffer", ReadBuffer);
		L.RegFunction("__tostring", ToLua.op_ToString);
		L.EndClass();
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int _CreateLuaFramework_ByteBuffer(IntPtr L)
	{
		try
		{
			// There are zero arguments, so Lua calls ByteBuffer.New() with dot syntax, and the new
			// object is pushed back as its one result.
			ToLua.CheckArgsCount(L, 0);
			LuaFramework.ByteBuffer obj = new LuaFramework.ByteBuffer();
			ToLua.PushObject(L, obj);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int WriteBuffer(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			LuaFramework.ByteBuffer obj = (LuaFramework.ByteBuffer)ToLua.CheckObject(L, 1, typeof(LuaFramework.ByteBuffer));
			// Slot 2 is read as bytes and wrapped in a LuaByteBuffer before WriteBuffer gets it.
			LuaInterface.LuaByteBuffer arg0 = new LuaByteBuffer(ToLua.CheckByteBuffer(L, 2));
			obj.WriteBuffer(arg0);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int ReadBuffer(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			LuaFramework.ByteBuffer obj = (LuaFramework.ByteBuffer)ToLua.CheckObject(L, 1, typeof(LuaFramework.ByteBuffer));
			LuaInterface.LuaByteBuffer o = obj.ReadBuffer();
			// A LuaByteBuffer reaches Lua as a byte string.
			ToLua.Push(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}
}
