using System;
using System.Security.Cryptography;
/// <summary>
/// The decrypting twin of ZipCryptoEncryptor: the keys advance with each plain byte it produces.
/// </summary>
internal sealed class ZipCryptoDecryptor : ZipCryptoKeys, ICryptoTransform, IDisposable
{
    public bool CanReuseTransform
    {
        get
        {
            return true;
        }
    }

    public int InputBlockSize
    {
        get
        {
            return 1;
        }
    }

    public int OutputBlockSize
    {
        get
        {
            return 1;
        }
    }

    public bool CanTransformMultipleBlocks
    {
        get
        {
            return true;
        }
    }

    internal ZipCryptoDecryptor(byte[] keyBlock)
    {
        InitializeKeys(keyBlock);
    }

    public byte[] TransformFinalBlock(byte[] inputBuffer, int inputOffset, int inputCount)
    {
        byte[] array = new byte[inputCount];
        TransformBlock(inputBuffer, inputOffset, inputCount, array, 0);
        return array;
    }

    public int TransformBlock(byte[] inputBuffer, int inputOffset, int inputCount, byte[] outputBuffer, int outputOffset)
    {
        for (int i = inputOffset; i < inputOffset + inputCount; i++)
        {
            byte b = (byte)(inputBuffer[i] ^ DecryptByte());
            outputBuffer[outputOffset++] = b;
            UpdateKeys(b);
        }
        return inputCount;
    }

    public void Dispose()
    {
        ResetKeys();
    }
}
