/*
 * Stand-in for a fingerprint time-attendance terminal: the device settings commands. Holidays
 * (91, 92), files by name (1702: only "tablestruct.txt", the data-table descriptor) and, on a
 * platform with "_NF" (new firmware), the data tables the SDK reads and writes with 10002 and
 * 10001: the short keys (keyfunc, statekey, statelist, statetimezone, comanyface), the work
 * codes (workcode) and the roles (Commands.Pictures.cs). The rows are kept in Terminal.Tables; a
 * row written with the key (first) field of a row already there replaces that row's fields, any
 * other row is added.
 */
namespace TalneVo.StandIn
{
    using System;
    using System.Collections.Generic;
    using System.IO;
    using System.Linq;
    using System.Text;

    public sealed partial class Commands
    {
        // The descriptor the SDK reads with Z_ReadTableStruct: table=number, then field=Tindex
        // (type letter and field index), one table a line.
        private const string Descriptor =
            "workcode=4,WC_Code=s1,WC_Name=s2\r\n" +
            "keyfunc=10,keyid=i1,key=s2,funcname=s3,flag=i4\r\n" +
            "statekey=11,statecode=i1,funcname=s2,statename=s3,autochange=i4,mon=i5,tue=i6,wed=i7,thu=i8,fri=i9,sat=i10,sun=i11\r\n" +
            "statelist=12,funcname=s1,statetimezonename=s2\r\n" +
            "statetimezone=13,statetimezonename=s1,montime=i2,tuetime=i3,wedtime=i4,thutime=i5,fritime=i6,sattime=i7,suntime=i8\r\n" +
            "comanyface=14,statetimezonename=s1,funcname=s2\r\n" +
            "app_func=15,ID=i1,app_name=s2,func_name=s3\r\n" +
            "app_permission=16,ID=i1,app_name=s2,permission=i3\r\n" +
            "func_permission=17,ID=i1,func_name=s2,permission=i3\r\n" +
            "role=18,role_name=s1,permission=i2,status=i3\r\n";

        private void AddSettings()
        {
            // THolidayTz: ID u16, HDate[5] (begin month and day, end month and day, time zone),
            // TZID; an ID never set reads as a blank holiday.
            On(92, (s, d) =>
            {
                if (d.Length < 8 || U16(d, 0) == 0)
                    return Fail(0);
                t.Holidays[U16(d, 0)] = d.Take(8).ToArray();
                return Done();
            });
            On(91, (s, d) =>
            {
                byte[] holiday = new byte[12];
                if (t.Holidays.TryGetValue(U16(d, 0), out byte[] stored))
                    stored.CopyTo(holiday, 0);
                BitConverter.GetBytes((ushort)U16(d, 0)).CopyTo(holiday, 0);
                return Done(holiday);
            });
            On(1702, (s, d) => User.Text(d, 0, d.Length) == "tablestruct.txt" && t.Option("~Platform").Contains("_NF") ? Done(Encoding.ASCII.GetBytes(Descriptor)) : Fail(0));
            On(10001, (s, d) => SetRows(s.TakeUpload()));
            On(10002, (s, d) => GetRows(d));
        }

        // The rows of a table, created empty.
        private List<Dictionary<string, string>> Rows(string table)
        {
            if (!t.Tables.TryGetValue(table, out var rows))
                t.Tables[table] = rows = new List<Dictionary<string, string>>();
            return rows;
        }

        // Adds a row, numbered after the highest ID of the table (work codes: creation order), or
        // updates the row whose key field matches.
        private void PutRow(string table, string key, Dictionary<string, string> row)
        {
            var rows = Rows(table);
            var old = row.ContainsKey(key) ? rows.FirstOrDefault(r => r.TryGetValue(key, out string v) && v == row[key]) : null;
            if (old == null)
            {
                old = new Dictionary<string, string> { ["ID"] = (rows.Select(r => int.Parse(r["ID"])).DefaultIfEmpty(0).Max() + 1).ToString() };
                rows.Add(old);
            }
            foreach (var field in row)
                old[field.Key] = field.Value;
        }

        // A table of the descriptor by number: its name and its fields by index (name, type).
        private static bool Described(int number, out string name, out Dictionary<int, KeyValuePair<string, char>> fields)
        {
            foreach (string line in Descriptor.Split(new[] { "\r\n" }, StringSplitOptions.RemoveEmptyEntries))
            {
                string[] items = line.Split(',');
                if (items[0].EndsWith("=" + number))
                {
                    name = items[0].Split('=')[0];
                    fields = items.Skip(1).Select(i => i.Split('=')).ToDictionary(f => int.Parse(f[1].Substring(1)), f => new KeyValuePair<string, char>(f[0], f[1][0]));
                    return true;
                }
            }
            name = null;
            fields = null;
            return false;
        }

        // A field value as a row holds it: i (up to four bytes, low byte first) as its number's
        // text, s as its text.
        private static string FieldText(char type, byte[] value)
        {
            return type == 'i' ? BitConverter.ToUInt32(value.Concat(new byte[4]).ToArray(), 0).ToString() : Encoding.ASCII.GetString(value);
        }

        // 10001 (uploaded): [table][n][field index x n], then rows of values: i as a width byte
        // (0 for zero) and that many little-endian bytes, s as a length byte and the text.
        private Reply SetRows(byte[] d)
        {
            if (d.Length < 2 || !Described(d[0], out string table, out var fields) || d.Length < 2 + d[1] || d.Skip(2).Take(d[1]).Any(i => !fields.ContainsKey(i)))
                return Fail(0);
            int[] columns = d.Skip(2).Take(d[1]).Select(i => (int)i).ToArray();
            using (var r = new BinaryReader(new MemoryStream(d, 2 + columns.Length, d.Length - 2 - columns.Length)))
            {
                while (r.BaseStream.Position < r.BaseStream.Length)
                {
                    var row = new Dictionary<string, string>();
                    foreach (int column in columns)
                    {
                        byte[] value = r.ReadBytes(r.ReadByte());
                        row[fields[column].Key] = FieldText(fields[column].Value, value);
                    }
                    PutRow(table, fields[fields.Keys.Min()].Key, row);
                }
            }
            return Done();
        }

        // 10002: [table][n][field index x n], an options byte (0), then the conditions:
        // [m][field index x m] and a value each (i: a width and that many bytes, low byte first;
        // s: a length byte and the text). The reply is the request's header and
        // the matching rows in the same encoding (i at least 1 byte wide).
        private Reply GetRows(byte[] d)
        {
            if (d.Length < 4 || !Described(d[0], out string table, out var fields) || d.Length < 4 + d[1])
                return Fail(0);
            int at = 3 + d[1];
            int[] conditions = d.Skip(at + 1).Take(d[at]).Select(i => (int)i).ToArray();
            at += 1 + conditions.Length;
            var wanted = new Dictionary<string, string>();
            foreach (int column in conditions)
            {
                if (!fields.ContainsKey(column) || at >= d.Length)
                    return Fail(0);
                int length = Math.Min(d[at], d.Length - at - 1);
                wanted[fields[column].Key] = FieldText(fields[column].Value, d.Skip(at + 1).Take(length).ToArray());
                at += 1 + length;
            }
            var reply = new MemoryStream();
            reply.Write(d, 0, 2 + d[1]);
            foreach (var row in Rows(table).Where(r => wanted.All(w => r.TryGetValue(w.Key, out string v) && v == w.Value)))
            {
                foreach (int column in d.Skip(2).Take(d[1]))
                {
                    row.TryGetValue(fields.TryGetValue(column, out var field) ? field.Key : "", out string value);
                    byte[] bytes = field.Value == 'i' ? BitConverter.GetBytes(uint.TryParse(value, out uint number) ? number : 0) : Encoding.ASCII.GetBytes(value ?? "");
                    int length = field.Value == 'i' ? 4 : Math.Min(bytes.Length, 255);
                    reply.WriteByte((byte)length);
                    reply.Write(bytes, 0, length);
                }
            }
            return Done(reply.ToArray());
        }
    }
}
