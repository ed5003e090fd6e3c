/*
 * Stand-in for a fingerprint time-attendance terminal: the Mifare card in the reader. Command 76
 * writes the bytes uploaded before it to the card ([user number, u32 with ~PIN2Width above 5,
 * else u16][four u16 lengths, each with its finger index after it][the templates]), 78 empties
 * it; each raises its realtime event after the reply, write card (2048) and empty card (4096),
 * with the result (0: done) as u16 first. The rest of the write-card event is zeros: the SDK
 * reads its user number and length over the result's bytes (CZKEUEMNetClass.RealtimeCallback.cs), so nothing
 * put there would read back. A HID card swiped at the terminal is the console's
 * "event 1024 HEX" (the card number as u32). The users' ID-card data is in Commands.Users.cs.
 */
namespace TalneVo.StandIn
{
    public sealed partial class Commands
    {
        private void AddCards()
        {
            On(76, (s, d) =>
            {
                t.Records["76:0"] = s.TakeUpload();
                return CardDone(2048, 6);
            });
            On(78, (s, d) => t.Records.Remove("76:0") ? CardDone(4096, 2) : Fail(2));
        }

        private Reply CardDone(int flag, int size)
        {
            return new Reply { Code = 2000, Data = new byte[0], After = () => t.Raise(flag, new byte[size]) };
        }
    }
}
