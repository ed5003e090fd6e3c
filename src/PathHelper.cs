/*
 * Resolves paths to full, prefixed form through Win32 calls and turns Win32 error codes into
 * matching .NET exceptions. ResolveFullPath reports failures through LastErrorWithPath and
 * ErrorToExceptionWithPath. TryIsDirectory combines it with FetchAttributes to answer without
 * throwing argument or too-long errors. Error codes come from Marshal.GetLastWin32Error, so they
 * must be read right after the native call that set them.
 */
using System;
using System.Globalization;
using System.IO;
using System.Runtime.InteropServices;
using System.Security;
using System.Text;

internal static class PathHelper
{
	[SecurityCritical]
	internal static string NormalizeSearchPattern(string a)
	{
		// Null, empty and "." all become the match-all "*"; any other pattern passes through
		// unchanged.
		if (string.IsNullOrEmpty(a) || a == ".")
		{
			return "*";
		}
		return a;
	}

	[SecurityCritical]
	internal static string GetFullPath(string a)
	{
		return ResolveFullPath(a, StringTable.GetString224());
	}

	[SecurityCritical]
	internal static string ResolveFullPath(string a, string b)
	{
		if (a == null)
		{
			throw new ArgumentNullException(b);
		}
		if (a.Length == 0)
		{
			CultureInfo provider = CultureInfo.CurrentCulture;
			string text = string.Format(provider, StringTable.GetString225(), new object[1]
			{
				b
			});
			throw new ArgumentException(text, b);
		}
		// The first attempt sizes the buffer to the input length plus one, since full paths are
		// usually longer and are retried below.
		StringBuilder buffer = new StringBuilder(a.Length + 1);
		uint num4 = NativeMethods.GetFullPathName(a, (uint)buffer.Capacity, buffer, IntPtr.Zero);
		// A too-small buffer makes GetFullPathName return the size it needs. For example, a
		// 5-character input gets capacity 6; a 40-character result returns 41, so capacity grows
		// to 41 and the call repeats.
		if ((long)(ulong)num4 > buffer.Capacity)
		{
			buffer.Capacity = (int)num4;
			num4 = NativeMethods.GetFullPathName(a, num4, buffer, IntPtr.Zero);
		}
		// Zero means the native call failed, and its error is read before any other call can
		// overwrite it.
		if (num4 == 0)
		{
			throw LastErrorWithPath(b);
		}
		// Results past 32000 characters are raised as code 206, which maps to
		// PathTooLongException.
		if (num4 > 32000)
		{
			throw ErrorToExceptionWithPath(206, b);
		}
		// StripPrefix later removes this prefix by length alone.
		return AddPrefix(buffer.ToString());
	}

	/// <summary>
	/// Only argument and too-long errors turn into false; other exceptions still propagate.
	/// </summary>
	private static bool TryGetFullPath(string a, out string b)
	{
		try
		{
			b = GetFullPath(a);
			return true;
		}
		catch (ArgumentException)
		{
		}
		catch (PathTooLongException)
		{
		}
		b = null;
		return false;
	}

	private static string AddPrefix(string a)
	{
		return StringTable.GetString226() + a;
	}

	internal static string StripPrefix(string a)
	{
		return a.Substring(StringTable.GetString226().Length);
	}

	[SecurityCritical]
	internal static bool TryIsDirectory(string a, out bool b)
	{
		string fullPath;
		if (TryGetFullPath(a, out fullPath))
		{
			FileAttributes b2;
			int result = FetchAttributes(fullPath, out b2);
			if (result == 0)
			{
				b = FileAttributeHelper.IsDirectory(b2);
				return true;
			}
		}
		b = false;
		return false;
	}

	[SecurityCritical]
	internal static int GetAttributes(string a, out FileAttributes b)
	{
		string fileName = a;
		int result = FetchAttributes(fileName, out b);
		bool flag = FileAttributeHelper.IsDirectory(b);
		// Any non-directory result replaces the code with 267, even a failure code.
		if (!flag)
		{
			result = 267;
		}
		return result;
	}

	[SecurityCritical]
	internal static int FetchAttributes(string a, out FileAttributes b)
	{
		b = NativeMethods.GetFileAttributes(a);
		// All bits set, read as -1, signals failure.
		if ((int)b == -1)
		{
			return Marshal.GetLastWin32Error();
		}
		return 0;
	}

	[SecurityCritical]
	internal static Exception CurrentLastError()
	{
		return LastErrorWithPath(StringTable.GetString224());
	}

	[SecurityCritical]
	internal static Exception LastErrorWithPath(string a)
	{
		int errorCode = Marshal.GetLastWin32Error();
		return ErrorToExceptionWithPath(errorCode, a);
	}

	internal static Exception ErrorToException(int a)
	{
		return ErrorToExceptionWithPath(a, StringTable.GetString224());
	}

	[SecurityCritical]
	internal static Exception ErrorToExceptionWithPath(int a, string b)
	{
		string text = GetErrorMessage(a);
		// Only case 123 uses the name b; unlisted codes become an IOException carrying the HRESULT
		// built from the code.
		switch (a)
		{
		case 2:
			return new FileNotFoundException(text);
		case 3:
			return new DirectoryNotFoundException(text);
		case 5:
			return new UnauthorizedAccessException(text);
		case 15:
			return new DriveNotFoundException(text);
		case 123:
			return new ArgumentException(text, b);
		case 206:
			return new PathTooLongException(text);
		case 995:
			return new OperationCanceledException(text);
		default:
			return new IOException(text, NativeMethods.HResultFromWin32(a));
		}
	}

	[SecurityCritical]
	private static string GetErrorMessage(int a)
	{
		StringBuilder stringBuilder = new StringBuilder(512);
		int dwFlags = 12800;
		IntPtr lpSource = IntPtr.Zero;
		int dwMessageId = a;
		int dwLanguageId = 0;
		NativeMethods.FormatMessage(dwFlags, lpSource, dwMessageId, dwLanguageId, stringBuilder, stringBuilder.Capacity, IntPtr.Zero);
		return stringBuilder.ToString();
	}
}
