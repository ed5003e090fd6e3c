/*
 * An exception type with an optional message and no other state.
 */
using System;

internal sealed class BufferSizeException : Exception
{
	internal BufferSizeException()
	{
	}

	internal BufferSizeException(string message) : base(message)
	{
	}
}
