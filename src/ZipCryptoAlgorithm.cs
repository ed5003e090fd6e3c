/*
 * A SymmetricAlgorithm adapter over the byte-wise ZipCrypto transforms, fixing the block size at 8
 * bits and the key at 12 bytes, the size of the block BuildKeyBlock returns. The stored key is
 * handed to a new encryptor or decryptor on each Create call, and no IV is used.
 */
using System;
using System.Security.Cryptography;
public sealed class ZipCryptoAlgorithm : ZipCryptoBase
{
    private byte[] keyBytes;

    public override int BlockSize
    {
        get
        {
            return 8;
        }
        // Values other than 8 throw; 8 is accepted and nothing is stored.
        set
        {
            if (value != 8)
            {
                throw new CryptographicException(StringTable.CachedText3309());
            }
        }
    }

    public override KeySizes[] LegalKeySizes
    {
        get
        {
            return new KeySizes[]
            {
                new KeySizes(96, 96, 0)
            };
        }
    }

    public override void GenerateIV()
    {
    }

    public override KeySizes[] LegalBlockSizes
    {
        get
        {
            return new KeySizes[]
            {
                new KeySizes(8, 8, 0)
            };
        }
    }

    /// <summary>
    /// The getter generates a random key on first use, and both directions copy, so callers cannot
    /// change the stored bytes through an array they hold.
    /// </summary>
    public override byte[] Key
    {
        get
        {
            if (keyBytes == null)
            {
                GenerateKey();
            }
            return (byte[])keyBytes.Clone();
        }
        set
        {
            if (value == null)
            {
                throw new ArgumentNullException(StringTable.GetString1784());
            }
            if (value.Length != 12)
            {
                throw new CryptographicException(StringTable.CachedText3310());
            }
            keyBytes = (byte[])value.Clone();
        }
    }

    public override void GenerateKey()
    {
        keyBytes = new byte[12];
        using (RandomNumberGenerator rng = RandomNumberGenerator.Create())
        {
            rng.GetBytes(keyBytes);
        }
    }

    /// <summary>
    /// rgbKey is stored as given and the transform gets a copy through Key; a null rgbKey makes Key
    /// generate a random key, and a length other than 12 is rejected by InitializeKeys.
    /// </summary>
    public override ICryptoTransform CreateEncryptor(byte[] rgbKey, byte[] rgbIV)
    {
        keyBytes = rgbKey;
        return new ZipCryptoEncryptor(Key);
    }

    public override ICryptoTransform CreateDecryptor(byte[] rgbKey, byte[] rgbIV)
    {
        keyBytes = rgbKey;
        return new ZipCryptoDecryptor(Key);
    }
}
