using System;
using System.IO;
using System.Runtime.InteropServices;
using System.Text;

/// <summary>
/// The kernel32 calls PathHelper makes.
/// </summary>
internal static class NativeMethods
{
	[DllImport("kernel32.dll", CharSet = CharSet.Unicode, SetLastError = true)]
	internal static extern uint GetFullPathName(string lpFileName, uint nBufferLength, StringBuilder lpBuffer, IntPtr lpFilePart);

	[DllImport("kernel32.dll", CharSet = CharSet.Unicode, SetLastError = true)]
	internal static extern FileAttributes GetFileAttributes(string lpFileName);

	[DllImport("kernel32.dll", CharSet = CharSet.Unicode, SetLastError = true)]
	internal static extern int FormatMessage(int dwFlags, IntPtr lpSource, int dwMessageId, int dwLanguageId, StringBuilder lpBuffer, int nSize, IntPtr va_list_arguments);

	/// <summary>
	/// Turns a Win32 error code into the HRESULT that carries it, e.g. 5 into 0x80070005.
	/// </summary>
	internal static int HResultFromWin32(int errorCode)
	{
		if (errorCode <= 0)
		{
			return errorCode;
		}
		return (int)(((uint)errorCode & 0xFFFFu) | 0x80070000u);
	}
}

internal static class FileAttributeHelper
{
	/// <summary>
	/// Whether the attributes name a directory.
	/// </summary>
	internal static bool IsDirectory(FileAttributes attributes)
	{
		return (attributes & FileAttributes.Directory) == FileAttributes.Directory;
	}
}
