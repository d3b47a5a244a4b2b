/*
 * Forwards a socket message to Lua: the body, a packet-id and buffer pair, is unpacked and passed
 * to Network.OnSocket; a null body is dropped.
 */
using UnityEngine;
using System.Collections.Generic;
using LuaFramework;
using Core.Interface;

public class SocketCommand : ControllerCommand {

    public override void Execute(IMessage message) {
			
        object o = message.Body;
        if (o == null) {
					return;
				}
        // The cast throws if the body holds any other type.
        KeyValuePair<int, ByteBuffer> data = (KeyValuePair<int, ByteBuffer>)o;
				int packetId = data.Key;
				Util.CallMethod("Network", "OnSocket",data.Key,data.Value); 
    }
}
