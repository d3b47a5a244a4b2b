namespace AltaZa.Net
{
    /// <summary>
    /// Values run in connection order: closed, then connecting, then established.
    /// </summary>
    enum TCP_CLIENT_STATE
    {
        CLOSED = 0,// 已经关闭
        CONNECTING = 1,// 连接中
        ESTABLISHED = 2,// 连接成功
    }
}
