// Stand-in for the "LZ4 for Unity" plug-in (not its code), on the NuGet package
// K4os.Compression.LZ4: an LZ4 block, with the uncompressed length after it when asked for.
using System;
using System.IO;
using K4os.Compression.LZ4;

public static class LZ4
{
    public static byte[] compressBuffer(byte[] inBuffer, int level, bool includeSize)
    {
        byte[] target = new byte[LZ4Codec.MaximumOutputSize(inBuffer.Length) + 4];
        int length = LZ4Codec.Encode(inBuffer, 0, inBuffer.Length, target, 0, target.Length - 4, level >= 9 ? LZ4Level.L09_HC : LZ4Level.L00_FAST);
        if (includeSize)
        {
            BitConverter.GetBytes(inBuffer.Length).CopyTo(target, length);
            length += 4;
        }
        Array.Resize(ref target, length);
        return target;
    }

    /// <summary>
    /// With useFooter the length comes from the last four bytes, else customLength gives it.
    /// </summary>
    public static byte[] decompressBuffer(byte[] inBuffer, bool useFooter, int customLength)
    {
        int sourceLength = useFooter ? inBuffer.Length - 4 : inBuffer.Length;
        int length = useFooter ? BitConverter.ToInt32(inBuffer, sourceLength) : customLength;
        byte[] target = new byte[length];
        if (LZ4Codec.Decode(inBuffer, 0, sourceLength, target, 0, length) != length)
            throw new InvalidDataException("not LZ4 data of that length");
        return target;
    }
}
