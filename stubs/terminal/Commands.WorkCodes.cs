/*
 * Stand-in for a fingerprint time-attendance terminal: the work codes (event codes) of the TFT
 * SDK calls, by number (82, 83, 84 with the number as text, 14 with selector 17 to clear) and
 * the "Ex" calls (10022 to 10025, 10035), which also know a work code's ID, its creation order.
 * They are the rows of the data table "workcode" (WC_Code, WC_Name, and ID), which the batch
 * calls read and write on a "_NF" platform (Commands.Settings.cs).
 */
namespace TalneVo.StandIn
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Text;

    public sealed partial class Commands
    {
        private void AddWorkCodes()
        {
            // TWORKCODE_TFT: PIN int, Code[8]@4 (digits), Name[24]@12.
            On(82, (s, d) => d.Length < 36 ? Fail(0) : PutWorkCode(User.Text(d, 4, 8), User.Text(d, 12, 24)));
            On(83, (s, d) =>
            {
                var row = WorkCode("WC_Code", User.Text(d, 1, 8));
                return row == null ? Fail(2) : Done(WorkCodeRecord(row, 12, 8));
            });
            On(84, (s, d) => DeleteWorkCode(User.Text(d, 0, 8)));
            var clear = table[14];
            On(14, (s, d) =>
            {
                if (Byte(d, 0) == 0 || Byte(d, 0) == 17)
                    Rows("workcode").Clear();
                return clear(s, d);
            });
            // TWorkCodeInfo: ID int, Num[24]@4, Name[24]@28; requests for one carry the number
            // text or the ID from byte 1.
            On(10022, (s, d) => d.Length < 52 ? Fail(0) : PutWorkCode(User.Text(d, 4, 24), User.Text(d, 28, 24)));
            On(10023, (s, d) =>
            {
                var row = d.Length < 30 ? null : WorkCode("WC_Code", User.Text(d, 1, 24));
                return row == null ? Fail(2) : Done(WorkCodeRecord(row, 28, 24));
            });
            On(10024, (s, d) => DeleteWorkCode(User.Text(d, 0, 25)));
            On(10025, (s, d) =>
            {
                var row = WorkCode("ID", I32(d, 1).ToString());
                return row == null ? Fail(2) : Done(WorkCodeRecord(row, 28, 24));
            });
            // The ID of the work code with this name (compared with case), 0 when there is none.
            On(10035, (s, d) => Done(BitConverter.GetBytes(int.Parse(WorkCode("WC_Name", Encoding.ASCII.GetString(d).TrimEnd('\0'))?["ID"] ?? "0"))));
        }

        private Dictionary<string, string> WorkCode(string field, string value)
        {
            return Rows("workcode").FirstOrDefault(r => r.TryGetValue(field, out string v) && v == value);
        }

        private Reply PutWorkCode(string number, string name)
        {
            if (number == "")
                return Fail(0);
            PutRow("workcode", "WC_Code", new Dictionary<string, string> { ["WC_Code"] = number, ["WC_Name"] = name });
            return Done();
        }

        private Reply DeleteWorkCode(string number)
        {
            return Rows("workcode").Remove(WorkCode("WC_Code", number)) ? Done() : Fail(2);
        }

        // The record: the ID as int at 0, the number text at 4 (length bytes at most) and the
        // name at nameAt (24 bytes at most).
        private static byte[] WorkCodeRecord(Dictionary<string, string> row, int nameAt, int length)
        {
            byte[] record = new byte[nameAt + 24];
            BitConverter.GetBytes(int.Parse(row["ID"])).CopyTo(record, 0);
            byte[] number = Encoding.ASCII.GetBytes(row["WC_Code"]);
            Array.Copy(number, 0, record, 4, Math.Min(number.Length, length));
            byte[] name = Encoding.ASCII.GetBytes(row.TryGetValue("WC_Name", out string text) ? text : "");
            Array.Copy(name, 0, record, nameAt, Math.Min(name.Length, 24));
            return record;
        }
    }
}
