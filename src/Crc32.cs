/// <summary>
/// The CRC-32 step the PKZIP classic cipher uses to update its keys: one byte into a running value,
/// with no pre- or post-inversion.
/// </summary>
internal static class Crc32
{
    private static readonly uint[] table = new uint[256];

    static Crc32()
    {
        for (uint n = 0; n < 256; n++)
        {
            uint c = n;
            for (int k = 0; k < 8; k++)
            {
                c = (c & 1) != 0 ? 3988292384u ^ (c >> 1) : c >> 1;
            }
            table[n] = c;
        }
    }

    internal static uint Update(uint crc, byte value)
    {
        return table[(crc ^ value) & 255u] ^ (crc >> 8);
    }
}
