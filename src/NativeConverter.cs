/*
 * Converts between marshalable structs and raw byte arrays through a temporary unmanaged buffer,
 * and unpacks a packed integer timestamp into a DateTime.
 */
using System;
using System.Runtime.InteropServices;

internal sealed class NativeConverter
{
    public static byte[] StructToBytes(Object obj)
    {
        int size;
        IntPtr buffer;
        size = Marshal.SizeOf(obj);
        buffer = Marshal.AllocHGlobal(size);
        Marshal.StructureToPtr(obj, buffer, false);
        byte[] bts = new byte[size];
        Marshal.Copy(buffer, bts, 0, size);
        Marshal.FreeHGlobal(buffer);
        return bts;
    }

    /// <summary>
    /// Returns null when the array is shorter than the struct; any extra trailing bytes are
    /// ignored.
    /// </summary>
    public static Object BytesToStruct(byte[] bts, Type type)
    {
        int size;
        IntPtr buffer;
        size = Marshal.SizeOf(type);
        if (size > bts.Length)
        {
            return null;
        }
        buffer = Marshal.AllocHGlobal(size);
        Marshal.Copy(bts, 0, buffer, size);
        Object obj = Marshal.PtrToStructure(buffer, type);
        Marshal.FreeHGlobal(buffer);
        return obj;
    }

    /// <summary>
    /// Unpacks seconds, minutes, hours, day (31 per month) and month (12 per year) by repeated
    /// division, counting years from 2000; for example 61 gives 2000-01-01 00:01:01.
    /// </summary>
    public static DateTime DecodeDate(int timeatt, DateTime date)
    {
        int ss, mm, hh, day, month, year;
        ss = timeatt % 60;
        timeatt /= 60;
        mm = timeatt % 60;
        timeatt /= 60;
        hh = timeatt % 24;
        timeatt /= 24;
        day = timeatt % 31 + 1;
        timeatt /= 31;
        month = timeatt % 12 + 1;
        timeatt /= 12;
        year = timeatt;
        DateTime tTemp;
        // A combination the calendar rejects, such as a decoded February 31, falls back to
        // 1970-01-01 01:01:01.
        try
        {
            tTemp = new DateTime(year + 2000, month, day, hh, mm, ss);
        }
        catch
        {
            tTemp = new DateTime(1970, 1, 1, 1, 1, 1);
        }
        // The incoming date is ignored and overwritten; only the returned value carries the
        // result.
        date = tTemp;
        return date;
    }
}
