/*
 * Encrypts a byte stream one byte at a time: each output byte is the input XOR a keystream byte
 * from the shared registers, then the registers advance with that plaintext byte. Every byte
 * therefore depends on all earlier ones, and calls must come in data order.
 */
using System;
using System.Security.Cryptography;
internal sealed class ZipCryptoEncryptor : ZipCryptoKeys, ICryptoTransform, IDisposable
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

    internal ZipCryptoEncryptor(byte[] keyBlock)
    {
        InitializeKeys(keyBlock);
    }

    /// <summary>
    /// Uses the same byte loop as TransformBlock; with a block size of 1 there is no padding to
    /// add.
    /// </summary>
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
            // The plaintext byte drives UpdateKeys, so decryption must feed the recovered
            // plaintext to reach the same register state.
            byte b = inputBuffer[i];
            outputBuffer[outputOffset++] = (byte)(inputBuffer[i] ^ DecryptByte());
            UpdateKeys(b);
        }
        return inputCount;
    }

    /// <summary>
    /// Zeroes the key registers.
    /// </summary>
    public void Dispose()
    {
        ResetKeys();
    }
}
