/*
 * Takes raw bytes through input, and swap_msgs returns a list of strings.
 */
using UnityEngine;
using System.Collections.Generic;

namespace TcpServer
{
    public interface ProtoFilter
    {
        void input(byte[] data);
        List<string> swap_msgs();
    }
}
