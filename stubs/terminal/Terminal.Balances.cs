/*
 * Stand-in for a fingerprint time-attendance terminal: barcode definitions, the pen-drive export
 * settings, the concepts and the users' balances. A barcode definition (TBarCodeData) is kept by
 * its barcode length; the pen-drive settings are one TUSBSet, all zero until set and again after
 * a reset; the concepts are their text, '#' between them; a user's balance is the record the SDK
 * sends (USERBALANCE: user ID and date, then a value and a count for each of the 20 concepts), by
 * user ID. Commands.Balances.cs answers their commands.
 */
namespace TalneVo.StandIn
{
    using System.Collections.Generic;
    using System.Runtime.InteropServices;
    using TalleVik;

    public sealed partial class Terminal
    {
        public readonly Dictionary<int, byte[]> Barcodes = new Dictionary<int, byte[]>();
        public byte[] PenDrive = new byte[Marshal.SizeOf(typeof(TUSBSet))];
        public string Concepts = "";
        public readonly Dictionary<string, byte[]> Balances = new Dictionary<string, byte[]>();
    }
}
