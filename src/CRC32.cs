/// <summary>
/// CRC-32 (the reflected 0xEDB88320 polynomial, as zip uses): feed bytes with update, read the
/// checksum of all of them with getIntValue.
/// </summary>
public class CRC32
{
    static readonly uint[] table = MakeTable();
    uint crc = 0xFFFFFFFF;

    static uint[] MakeTable()
    {
        uint[] t = new uint[256];
        for (uint n = 0; n < 256; n++)
        {
            uint c = n;
            for (int k = 0; k < 8; k++)
                c = (c & 1) != 0 ? 0xEDB88320 ^ (c >> 1) : c >> 1;
            t[n] = c;
        }
        return t;
    }

    public void update(byte[] bytes)
    {
        foreach (byte b in bytes)
            crc = table[(crc ^ b) & 0xFF] ^ (crc >> 8);
    }

    public uint getIntValue()
    {
        return crc ^ 0xFFFFFFFF;
    }
}
