/*
 * Derives a 12-byte key block from a password. Three 32-bit registers start at fixed values, each
 * password byte advances them with the same CRC and multiply-add step that
 * ZipCryptoKeys.UpdateKeys applies to data, and the final registers are written out low byte
 * first. InitializeKeys reads that exact layout back, so both must stay in step.
 */
using System;
using System.Security.Cryptography;
public abstract class ZipCryptoBase : SymmetricAlgorithm
{
    public static byte[] BuildKeyBlock(byte[] password)
    {
        if (password == null)
        {
            throw new ArgumentNullException(StringTable.CachedText3305());
        }
        if (password.Length == 0)
        {
            throw new ArgumentException(StringTable.CachedText3306(), StringTable.CachedText3305());
        }

        uint[] array = new uint[]
        {
            305419896u,
            591751049u,
            878082192u
        };
        for (int i = 0; i < password.Length; i++)
        {
            array[0] = Crc32.Update(array[0], password[i]);
            // The cast keeps only the low 8 bits of register 0 before the multiply-add.
            array[1] += (byte)array[0];
            array[1] = array[1] * 134775813u + 1u;
            // Register 2 is fed only the top byte of register 1.
            array[2] = Crc32.Update(array[2], (byte)(array[1] >> 24));
        }
        byte[] array2 = new byte[12];
        // Each register is written low byte first; a register holding 0xAABBCCDD yields DD CC BB
        // AA.
        array2[0] = (byte)(array[0] & 255u);
        array2[1] = (byte)(array[0] >> 8 & 255u);
        array2[2] = (byte)(array[0] >> 16 & 255u);
        array2[3] = (byte)(array[0] >> 24 & 255u);
        array2[4] = (byte)(array[1] & 255u);
        array2[5] = (byte)(array[1] >> 8 & 255u);
        array2[6] = (byte)(array[1] >> 16 & 255u);
        array2[7] = (byte)(array[1] >> 24 & 255u);
        array2[8] = (byte)(array[2] & 255u);
        array2[9] = (byte)(array[2] >> 8 & 255u);
        array2[10] = (byte)(array[2] >> 16 & 255u);
        array2[11] = (byte)(array[2] >> 24 & 255u);
        return array2;
    }

    protected ZipCryptoBase()
    {
    }
}
