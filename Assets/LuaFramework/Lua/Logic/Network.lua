-- The game's network module: NetworkManager and SocketCommand call these by name.
Network = {}

function Network.Start()
    print('Network.Start')
    LuaFramework.LuaHelper.GetNetManager():SendConnect()
end

function Network.Unload()
    print('Network.Unload')
end

function Network.OnConnected()
    print('Network.OnConnected')
end

function Network.OnConnectError()
    print('Network.OnConnectError')
end

function Network.OnConnectClose()
    print('Network.OnConnectClose')
end

function Network.OnSocket(id, buffer)
    print('Network.OnSocket', id, buffer:ReadBuffer())
end

function Network.ReceiveMsg()
end
