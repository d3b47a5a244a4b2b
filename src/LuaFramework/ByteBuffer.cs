using System.IO;
using LuaInterface;

namespace LuaFramework {
    /// <summary>
    /// The body of one packet: Lua writes an outgoing one with WriteBuffer, and reads what came in
    /// with ReadBuffer.
    /// </summary>
    public class ByteBuffer {
        readonly MemoryStream stream;

        public ByteBuffer() {
            stream = new MemoryStream();
        }

        public ByteBuffer(byte[] data) {
            stream = new MemoryStream(data);
        }

        public void WriteBuffer(LuaByteBuffer strBuffer) {
            stream.Write(strBuffer.buffer, 0, strBuffer.buffer.Length);
        }

        /// <summary>
        /// All that is left to read.
        /// </summary>
        public LuaByteBuffer ReadBuffer() {
            byte[] rest = new byte[stream.Length - stream.Position];
            stream.Read(rest, 0, rest.Length);
            return new LuaByteBuffer(rest);
        }

        public byte[] ToBytes() {
            return stream.ToArray();
        }
    }
}
