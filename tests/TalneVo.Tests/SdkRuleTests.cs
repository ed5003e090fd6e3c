using System;
using System.Linq;
using TalleVik;
using Xunit;

public class SdkRuleTests
{
    private static byte[] UserTable(params CZKEUEMNetClass.TUser[] users)
    {
        byte[] table = new byte[4 + users.Length * 28];
        BitConverter.GetBytes(users.Length * 28).CopyTo(table, 0);
        for (int i = 0; i < users.Length; i++)
            CZKEUEMNetClass.RawSerialize(users[i]).CopyTo(table, 4 + i * 28);
        return table;
    }

    private static CZKEUEMNetClass WithUsers(int pinWidth, params CZKEUEMNetClass.TUser[] users)
    {
        var sdk = new CZKEUEMNetClass();
        byte[] table = UserTable(users);
        Sdk.Set(sdk, "version", "Ver 6.60 Apr 11 2011");
        Sdk.Set(sdk, "m_PINWidth", pinWidth);
        Sdk.Set(sdk, "UserBuffer", table);
        Sdk.Set(sdk, "UserBufferLen", table.Length);
        Sdk.Set(sdk, "UserSize", users.Length * 28);
        return sdk;
    }

    [Fact]
    public void Pin2LookupTranslatesBothWaysThroughTheUserTable()
    {
        var sdk = WithUsers(9, new CZKEUEMNetClass.TUser { PIN = 1, PIN2 = 123456789 },
                               new CZKEUEMNetClass.TUser { PIN = 2, PIN2 = 70000 });
        Assert.Equal(2, Sdk.Call(sdk, "GetPIN1", 70000));
        Assert.Equal(1, Sdk.Call(sdk, "GetPIN1", 123456789));
        Assert.Equal(123456789, Sdk.Call(sdk, "GetPIN2", 1));
        // An unknown display number and an unknown internal PIN come back unchanged.
        Assert.Equal(555555, Sdk.Call(sdk, "GetPIN1", 555555));
        Assert.Equal(9, Sdk.Call(sdk, "GetPIN2", 9));
        // Narrow PIN widths never consult the table.
        var narrow = WithUsers(5, new CZKEUEMNetClass.TUser { PIN = 1, PIN2 = 300 });
        Assert.Equal(300, Sdk.Call(narrow, "GetPIN1", 300));
    }

    [Fact]
    public void TimeZonesPackIntoTimeZonesAndGroupAndUnpackAgain()
    {
        var sdk = new CZKEUEMNetClass();
        var user = new CZKEUEMNetClass.TUser { Group = 3 };
        Assert.Equal(3, Sdk.Call(sdk, "SetUserTZValue", user, new[] { 1, 2, 33 }));
        Assert.Equal(0x1081, user.TimeZones);
        Assert.Equal(0xA3, user.Group);
        int[] zones = new int[4];
        Assert.Equal(3, Sdk.Call(sdk, "GetUserTZValue", user, zones));
        Assert.Equal(new[] { 1, 2, 33, 0 }, zones);

        Assert.Equal(1, Sdk.Call(sdk, "SetUserTZValue", user, new[] { 5, 0, 7 }));
        Assert.Equal(1, Sdk.Call(sdk, "GetUserTZValue", user, zones));
        Assert.Equal(5, zones[0]);

        Sdk.Call(sdk, "SetUserTZValue", user, new[] { -1 });
        Assert.Equal(-1, Sdk.Call(sdk, "GetUserTZValue", new CZKEUEMNetClass.TUser { Group = user.Group, TimeZones = 0 }, zones));
        Assert.Equal(3, user.Group);
    }

    [Fact]
    public void AttendanceRecordsUnpackInTheirShortAndLongForms()
    {
        var sdk = new CZKEUEMNetClass();
        // 4-byte form: bit 2 set, 10-bit time from the low bits of byte 2 and byte 3.
        byte[] records = { 0x39, 0x30, (byte)(0x04 | 1 << 3 | 2 << 5 | 1), 0x10,
                           0x07, 0x00, (byte)(2 << 3 | 5 << 5), 0, 0x78, 0x56, 0x34, 0x12 };
        var att = new TAttLog();
        Assert.Equal(4, Sdk.Call(sdk, "UnpackAttLog", records, 0, att));
        Assert.Equal(12345, att.PIN);
        Assert.Equal(1, att.verified);
        Assert.Equal(2, att.status);
        Assert.Equal(272u, att.time_second);
        Assert.Equal(8, Sdk.Call(sdk, "UnpackAttLog", records, 4, att));
        Assert.Equal(7, att.PIN);
        Assert.Equal(2, att.verified);
        Assert.Equal(5, att.status);
        Assert.Equal(0x12345678u, att.time_second);
    }

    [Fact]
    public void TextCodecsRoundTripInBase64AndHex()
    {
        var sdk = new CZKEUEMNetClass();
        byte[] data = Enumerable.Range(0, 40).Select(i => (byte)(i * 37)).ToArray();
        foreach (int base64 in new[] { 1, 0 })
        {
            Sdk.Set(sdk, "m_BASE64", base64);
            char[] text = new char[200];
            int length = sdk.EncodeStr(text, data, data.Length);
            string encoded = new string(text, 0, length);
            Assert.Equal(base64 == 1 ? Convert.ToBase64String(data) : BitConverter.ToString(data).Replace("-", ""), encoded);
            byte[] back = new byte[200];
            Assert.Equal(data.Length, Sdk.Call(sdk, "DecodeStr", encoded, back));
            Assert.Equal(data, back.Take(data.Length).ToArray());
        }
    }
}
