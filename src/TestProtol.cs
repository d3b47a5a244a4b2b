/*
 * Holds one static byte array, initially null, marked as LuaByteBuffer.
 */
using UnityEngine;
using LuaInterface;

public static class TestProtol
{
    [LuaByteBuffer]
    public static byte[] data = null;
}
