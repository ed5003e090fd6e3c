/*
 * Stand-in for a fingerprint time-attendance terminal: barcodes, pen-drive settings, concepts and
 * balances (group J of the SDK's command table), on the state of Terminal.Balances.cs. Barcode
 * definitions are set with 3005 (TBarCodeData), got with 3006 (the length as int32 at byte 1),
 * deleted with 3007 (the length) and cleared with 14 and 0x33. The pen-drive settings are got
 * with 3013, set with 3014 (TUSBSet) and reset with 3015. The concepts are got with 3036 and set
 * with 3022 (text and NUL; a four-byte job-cost short-key number there is the short-key read);
 * 3038 clears them. A balance is set with 3033 (USERBALANCE and the 20 values and counts from
 * byte 44), got with 3034 and deleted with 3035, both by the user ID.
 */
namespace TalneVo.StandIn
{
    using System.Linq;
    using System.Runtime.InteropServices;
    using TalleVik;

    public sealed partial class Commands
    {
        private void AddBalances()
        {
            int barcode = Marshal.SizeOf(typeof(TBarCodeData));
            On(3005, (s, d) =>
            {
                if (d.Length < barcode)
                    return Fail(0);
                t.Barcodes[d[1]] = d.Take(barcode).ToArray();
                return Done();
            });
            On(3006, (s, d) => t.Barcodes.TryGetValue(I32(d, 1), out byte[] code) ? Done(code) : Fail(2));
            On(3007, (s, d) => t.Barcodes.Remove(I32(d, 0)) ? Done() : Fail(2));
            var clear = table[14];
            On(14, (s, d) =>
            {
                if (Byte(d, 0) != 0x33)
                    return clear(s, d);
                t.Barcodes.Clear();
                return Done();
            });
            On(3013, (s, d) => Done(t.PenDrive.ToArray()));
            On(3014, (s, d) =>
            {
                if (d.Length < t.PenDrive.Length)
                    return Fail(0);
                t.PenDrive = d.Take(t.PenDrive.Length).ToArray();
                return Done();
            });
            On(3015, (s, d) =>
            {
                t.PenDrive = new byte[t.PenDrive.Length];
                return Done();
            });
            On(3036, (s, d) => Done(t.Concepts));
            var shortKey = table[3022];
            On(3022, (s, d) =>
            {
                if (d.Length == 4 && JobCostKey(d) != null)
                    return shortKey(s, d);
                t.Concepts = System.Text.Encoding.Default.GetString(d).Split('\0')[0];
                return Done();
            });
            var clearCustom = table[3038];
            On(3038, (s, d) =>
            {
                t.Concepts = "";
                return clearCustom(s, d);
            });
            On(3033, (s, d) =>
            {
                if (d.Length < 240 || User.Text(d, 0, 24) == "")
                    return Fail(0);
                t.Balances[User.Text(d, 0, 24)] = d.Take(240).ToArray();
                return Done();
            });
            On(3034, (s, d) => t.Balances.TryGetValue(User.Text(d, 0, 24), out byte[] balance) ? Done(balance) : Fail(2));
            On(3035, (s, d) => t.Balances.Remove(User.Text(d, 0, 24)) ? Done() : Fail(2));
        }
    }
}
