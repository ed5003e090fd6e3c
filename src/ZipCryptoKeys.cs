/*
 * Holds the three 32-bit key registers the ZipCrypto transforms share: InitializeKeys must run
 * first, DecryptByte derives a keystream byte from register 2, and UpdateKeys advances all three
 * registers by one byte.
 */
using System;
internal class ZipCryptoKeys
{
    private uint[] keys;

    protected byte DecryptByte()
    {
        // Example: if the low 16 bits of keys[2] are 0, num is 2, 2 times 3 is 6, and 6 shifted
        // right by 8 gives 0.
        uint num = keys[2] & 65535u | 2u;
        return (byte)(num * (num ^ 1u) >> 8);
    }

    protected void InitializeKeys(byte[] keyBlock)
    {
        if (keyBlock == null)
        {
            throw new ArgumentNullException(StringTable.CachedText3307());
        }
        if (keyBlock.Length != 12)
        {
            throw new InvalidOperationException(StringTable.CachedText3308());
        }
        // Bytes are read low byte first, matching the layout BuildKeyBlock writes.
        keys = new uint[3];
        keys[0] = (uint)keyBlock[0];
        keys[0] = (uint)(keyBlock[3] << 24 | keyBlock[2] << 16 | keyBlock[1] << 8 | (int)keys[0]);
        keys[1] = (uint)(keyBlock[7] << 24 | keyBlock[6] << 16 | keyBlock[5] << 8 | keyBlock[4]);
        keys[2] = (uint)keyBlock[11] << 24 | (uint)keyBlock[10] << 16 | (uint)keyBlock[9] << 8 | keyBlock[8];
    }

    protected void UpdateKeys(byte value)
    {
        keys[0] = Crc32.Update(keys[0], value);
        keys[1] += (byte)keys[0];
        keys[1] = keys[1] * 134775813u + 1u;
        keys[2] = Crc32.Update(keys[2], (byte)(keys[1] >> 24));
    }

    protected void ResetKeys()
    {
        keys[0] = 0u;
        keys[1] = 0u;
        keys[2] = 0u;
    }

    public ZipCryptoKeys()
    {
    }
}
