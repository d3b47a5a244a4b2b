/*
 * Stores a Lua callback table and, when OnRemoveItem is called, reads a script name, a function
 * name and a GameObject from a nested parameter table, then passes them to Util.CallMethod.
 * OnRemove destroys the GameObject this component is on.
 */
using LuaFramework;
using LuaInterface;
using System;
using UnityEngine;

namespace Core.Objects
{
    public class TG_Tips : MonoBehaviour
    {
        /// <summary>
        /// Key names looked up in the callback table by OnRemoveItem.
        /// </summary>
        private const string CompleteCbScript = "CompleteCbScript";
        private const string CompleteCbFunction = "CompleteCbFunction";
        private const string CompleteCbFunctionParam = "CompleteCbFunctionParam";
        private const string PlatformMsgCBParam = "PlatformMsgCBParam";
        private LuaTable callBack;

        public void AddCallBack(LuaTable callback)
        {
            this.callBack = callback;
        }

        public void OnRemoveItem()
        {
            if (this.callBack == null)
                return;
            string message = Convert.ToString(this.callBack["CompleteCbScript"]);
            string cb = Convert.ToString(this.callBack["CompleteCbFunction"]);
            LuaTable luaTable = (LuaTable)this.callBack["CompleteCbFunctionParam"];
            // `as` gives null when the entry is not a GameObject, and that null is passed on to
            // the call.
            GameObject gameObject = luaTable["PlatformMsgCBParam"] as GameObject;
            Util.CallMethod(message, cb, gameObject);
        }

        public void OnRemove()
        {
            UnityEngine.Object.Destroy((UnityEngine.Object)this.gameObject);
        }
    }
}
