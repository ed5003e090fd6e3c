/*
 * Stand-in for a fingerprint time-attendance terminal: the user and template commands (groups B
 * and C of the SDK's command table). Users travel as the model's record (72-byte SSR_TUser on
 * the TFT model, 28-byte TUser on the black-and-white one); a record of the other size is read
 * too. PINs in requests are the terminal's internal user numbers; 24-byte texts are user IDs.
 */
namespace TalneVo.StandIn
{
    using System;
    using System.Linq;
    using TalleVik;

    public sealed partial class Commands
    {
        private void AddUsers()
        {
            // Selector 5 (command 9 with one byte, or 7): the user table.
            On(9, (s, d) => d.Length >= 3 ? ReadFinger(d, false) : d.Length == 1 && d[0] == 5 ? UserTable() : Fail(0));
            On(7, (s, d) => Byte(d, 0) == 5 ? UserTable() : Byte(d, 0) == 2 ? Table(FingerRecords()) : Fail(0));
            On(8, (s, d) => PutUser(d));
            On(18, (s, d) => t.DeleteUser(U16(d, 0)) ? Done() : Fail(2));
            On(133, (s, d) =>
            {
                User u = t.FindId(User.Text(d, 0, 24));
                return u != null && t.DeleteUser(u.Pin) ? Done() : Fail(2);
            });
            On(79, (s, d) => WithUser(U16(d, 0), u => u.VerifyStyle = (byte)Byte(d, 2)));
            On(80, (s, d) =>
            {
                User u = t.FindPin(U16(d, 0));
                return u == null ? Fail(2) : Done(Terminal.Bytes(new TExtUser { PIN = u.Pin, VerifyStyle = u.VerifyStyle }));
            });
            On(81, (s, d) => WithUser(U16(d, 0), u => u.VerifyStyle = 0));
            On(20, (s, d) =>
            {
                foreach (User u in t.Users.Values)
                    u.Privilege &= 1;
                return Done();
            });
            On(14, (s, d) =>
            {
                t.Clear(Byte(d, 0));
                return Done();
            });
            On(110, (s, d) => I32(d, 0) == 12 ? ApplyBatch(s.TakeUpload()) : I32(d, 0) == 2 && s.TakeUpload().Length > 0 ? Done() : Fail(0));
            On(21, (s, d) =>
            {
                User u = t.FindPin(I32(d, 0));
                return u == null ? Fail(2) : Done(BitConverter.GetBytes((int)u.Group));
            });
            On(22, (s, d) => WithUser(I32(d, 0), u => u.Group = (byte)Byte(d, 4)));
            // Time zones: [flag or count][tz1][tz2][tz3] as int32s; the TFT reply is the use-group
            // flag in byte 0 and the zones as u16 at 2, 4 and 6. Users never given time zones of
            // their own keep to their group's, which the other model tells by the count -1.
            On(23, (s, d) =>
            {
                if (t.FindPin(I32(d, 0)) == null)
                    return Fail(2);
                byte[] z = Stored("24", I32(d, 0), 16);
                if (!t.IsTft)
                    return Done(t.Records.ContainsKey("24:" + I32(d, 0)) ? z : BitConverter.GetBytes(-1));
                byte[] r = new byte[8];
                r[0] = z[0];
                for (int i = 1; i < 4; i++)
                    BitConverter.GetBytes((ushort)I32(z, 4 * i)).CopyTo(r, 2 * i);
                return Done(r);
            });
            On(24, (s, d) => PutRecord("24", I32(d, 0), d.Skip(4).ToArray()));
            // Holidays of a user (TUserHoliday: PIN, Start, Finish, Index), read back 24 at a time.
            On(1720, (s, d) => PutRecord("1720/" + I32(d, 12), I32(d, 0), d.Take(16).ToArray()));
            On(1721, (s, d) =>
            {
                int pin = Byte(d, 0);
                if (t.FindPin(pin) == null)
                    return Fail(2);
                byte[] r = new byte[196];
                BitConverter.GetBytes(pin).CopyTo(r, 0);
                for (int i = 0; i < 24; i++)
                {
                    byte[] h = Stored("1720/" + i, pin, 16);
                    Array.Copy(h, 4, r, 4 + 4 * i, 4);
                    Array.Copy(h, 8, r, 100 + 4 * i, 4);
                }
                return Done(r);
            });
            On(1722, (s, d) => t.Records.Remove("1720/" + I32(d, 4) + ":" + I32(d, 0)) ? Done() : Fail(2));
            On(1723, (s, d) => Forget("1720/"));
            On(1724, (s, d) => GetRecord("1725", I32(d, 0)));
            On(1725, (s, d) => PutRecord("1725", I32(d, 0), d.Take(5).ToArray()));
            On(1726, (s, d) => t.Records.Remove("1725:" + I32(d, 0)) ? Done() : Fail(2));
            On(1760, (s, d) => GetRecord("1761", I32(d, 0)));
            On(1761, (s, d) => PutRecord("1761", I32(d, 0), d.Take(5).ToArray()));
            // Valid dates (TLawfulDay) and ID-card data, by the 24-byte user ID.
            On(10020, (s, d) => GetRecord("10021", PinOf(d)));
            On(10021, (s, d) => PutRecord("10021", PinOf(d), d.Take(40).ToArray()));
            On(10051, (s, d) => PutRecord("10051", PinOf(d), d.Skip(27).Take(U16(d, 25)).ToArray()));
            On(10052, (s, d) => GetRecord("10051", PinOf(d)));
            On(10053, (s, d) => t.Records.Remove("10051:" + PinOf(d)) ? Done() : Fail(2));
            // StartEnroll: [u32 user number][finger], or [u16 PIN][finger] for 5-digit IDs; the
            // enrolment waits for the finger (Terminal.PlaceFinger) until cancelled.
            On(61, (s, d) =>
            {
                t.Enrolling = d.Length >= 5 ? new[] { I32(d, 0), Byte(d, 4) } : new[] { U16(d, 0), Byte(d, 2) };
                return Busy(2);
            });
            On(60, (s, d) => Busy(3));
            On(62, (s, d) =>
            {
                t.Enrolling = null;
                return Busy(0);
            });
            On(1011, (s, d) =>
            {
                var match = t.Fingers.FirstOrDefault(f => d.Length >= f.Value.Length && d.Take(f.Value.Length).SequenceEqual(f.Value));
                return match.Value == null ? Fail(0) : Done(BitConverter.GetBytes(match.Key >> 8));
            });
        }

        private void AddTemplates()
        {
            On(88, (s, d) => d.Length >= 3 ? ReadFinger(d, true) : Fail(0));
            // [PIN u16][finger][u16 length][template]; with only the 5-byte header the template
            // was uploaded first.
            On(10, (s, d) => PutFinger(U16(d, 0), Byte(d, 2), 1, d.Length == 5 ? s.TakeUpload() : d.Skip(5).ToArray()));
            // Appends to the user's first free finger: [PIN u16][0xFF]..[u16 length@11][template@13].
            On(17, (s, d) =>
            {
                int pin = U16(d, 0), finger = Enumerable.Range(0, 10).FirstOrDefault(f => !t.Fingers.ContainsKey(Terminal.Key(pin, f)));
                return t.Fingers.ContainsKey(Terminal.Key(pin, finger)) ? Fail(1) : PutFinger(pin, finger, 1, d.Skip(13).Take(U16(d, 11)).ToArray());
            });
            // [PIN][..][finger][flag][length][template@6], or the 6-byte header after an upload.
            On(87, (s, d) => PutFinger(U16(d, 0), Byte(d, 2), (byte)Byte(d, 3), d.Length == 6 ? s.TakeUpload() : d.Skip(6).ToArray()));
            // [24-byte ID][is deleted][finger][length][0][template@28].
            On(132, (s, d) =>
            {
                int pin = PinOf(d);
                if (Byte(d, 24) == 0)
                    return PutFinger(pin, Byte(d, 25), 1, d.Skip(28).ToArray());
                return t.DeleteFinger(pin, Byte(d, 25)) ? Done() : Fail(2);
            });
            On(19, (s, d) => t.DeleteFinger(U16(d, 0), Byte(d, 2)) ? Done() : Fail(2));
            On(134, (s, d) => t.DeleteFinger(PinOf(d), Byte(d, 24)) ? Done() : Fail(2));
            On(2221, (s, d) => t.QuickTemplates ? Done() : Fail(0));
            On(2017, (s, d) => t.Fingers.Count == 0 ? Fail(0) : Done(Terminal.Join(FingerRecords())));
            // Faces: [24-byte ID][0][index@25][u16 length@26]; the face data is uploaded first.
            On(150, (s, d) => t.Faces.TryGetValue(Terminal.Key(PinOf(d), Byte(d, 25)), out byte[] face) ? Done(face) : Fail(0));
            On(151, (s, d) =>
            {
                byte[] face = s.TakeUpload();
                int pin = PinOf(d), key = Terminal.Key(pin, Byte(d, 25));
                if (t.FindPin(pin) == null || face.Length == 0)
                    return Fail(2);
                if (!t.Faces.ContainsKey(key) && t.Faces.Count >= Terminal.FaceCapacity)
                    return Fail(1);
                t.Faces[key] = face;
                return Done();
            });
            On(152, (s, d) => t.Faces.Remove(Terminal.Key(PinOf(d), Byte(d, 25))) ? Done() : Fail(2));
        }

        private Reply UserTable()
        {
            return Table(t.Users.Values.Select(u => u.ToRecord(t.IsTft)));
        }

        // Records of the template dump: [u16 size][u16 PIN][finger][valid][template].
        private System.Collections.Generic.IEnumerable<byte[]> FingerRecords()
        {
            foreach (var f in t.Fingers)
            {
                byte[] r = new byte[6 + f.Value.Length];
                BitConverter.GetBytes((ushort)r.Length).CopyTo(r, 0);
                BitConverter.GetBytes((ushort)(f.Key >> 8)).CopyTo(r, 2);
                r[4] = (byte)f.Key;
                r[5] = t.FingerFlags[f.Key];
                f.Value.CopyTo(r, 6);
                yield return r;
            }
        }

        // A template by [PIN u16][finger]; with its validity flag after it for command 88.
        private Reply ReadFinger(byte[] d, bool withFlag)
        {
            int key = Terminal.Key(U16(d, 0), d[2]);
            if (!t.Fingers.TryGetValue(key, out byte[] template))
                return Fail(0);
            return Done(withFlag ? template.Concat(new[] { t.FingerFlags[key] }).ToArray() : template);
        }

        private Reply PutFinger(int pin, int finger, byte flag, byte[] template)
        {
            if (finger > 15 || template.Length == 0)
                return Fail(0);
            int result = t.PutFinger(pin, finger, template, flag);
            return result == 0 ? Done() : Fail(result);
        }

        private Reply PutUser(byte[] d)
        {
            User u;
            if (d.Length == 17)
            {
                // The short record of old firmware: [PIN u16][name 8@2][password 5@10][privilege].
                u = new User { Pin = (ushort)U16(d, 0), Privilege = d[15] };
                Array.Copy(d, 2, u.Name, 0, 8);
                Array.Copy(d, 10, u.Password, 0, 5);
            }
            else if (d.Length == 28 || d.Length == 72)
            {
                u = User.FromRecord(d);
            }
            else
            {
                return Fail(0);
            }
            // An ID that another user already has updates that user; with 9-digit IDs a PIN that
            // another ID holds is taken as taken, and the new user gets a free one.
            User old = u.Id != "" ? t.FindId(u.Id) : null;
            if (old != null)
                u.Pin = old.Pin;
            else if (t.PinWidth > 5 && t.FindPin(u.Pin) != null)
                u.Pin = t.FreePin();
            old = t.FindPin(u.Pin);
            if (old != null)
                u.VerifyStyle = old.VerifyStyle;
            return t.PutUser(u) ? Done() : Fail(u.Pin == 0 ? 0 : 1);
        }

        // Batch upload: [u32 user-ops length][u32 template-ops length][u32 template-data length],
        // the user ops ({2} + user record each), the template ops (8 bytes each: [flag][PIN u16]
        // [finger][u32 offset]) and the template data ([u16 length][template] each).
        private Reply ApplyBatch(byte[] d)
        {
            int users = I32(d, 0), ops = I32(d, 4), data = I32(d, 8);
            if (d.Length < 12 || users < 0 || ops < 0 || data < 0 || 12 + users + ops + data > d.Length)
                return Fail(0);
            int size = users % 73 == 0 ? 72 : 28;
            for (int at = 12; at + size < 12 + users; at += size + 1)
                PutUser(d.Skip(at + 1).Take(size).ToArray());
            int start = 12 + users + ops;
            for (int at = 12 + users; at + 8 <= start; at += 8)
            {
                int offset = start + I32(d, at + 4);
                if (offset + 2 <= d.Length)
                    PutFinger(U16(d, at + 1), d[at + 3], 1, d.Skip(offset + 2).Take(U16(d, offset)).ToArray());
            }
            return Done();
        }

        private Reply WithUser(int pin, Action<User> change)
        {
            User u = t.FindPin(pin);
            if (u == null)
                return Fail(2);
            change(u);
            return Done();
        }

        private Reply PutRecord(string kind, int pin, byte[] record)
        {
            if (t.FindPin(pin) == null)
                return Fail(2);
            t.Records[kind + ":" + pin] = record;
            return Done();
        }

        private Reply GetRecord(string kind, int pin)
        {
            return t.Records.TryGetValue(kind + ":" + pin, out byte[] record) ? Done(record) : Fail(0);
        }

        // A stored record, or zeros of its size.
        private byte[] Stored(string kind, int pin, int size)
        {
            byte[] r = new byte[size];
            if (t.Records.TryGetValue(kind + ":" + pin, out byte[] record))
                Array.Copy(record, r, Math.Min(size, record.Length));
            return r;
        }

        private Reply Forget(string kind)
        {
            foreach (string key in t.Records.Keys.Where(k => k.StartsWith(kind)).ToList())
                t.Records.Remove(key);
            return Done();
        }

        private Reply Busy(int state)
        {
            t.State = state;
            return Done();
        }

        // The internal PIN of the user whose ID is the 24-byte text at the start; 0 for none.
        private int PinOf(byte[] d)
        {
            return t.FindId(User.Text(d, 0, 24))?.Pin ?? 0;
        }
    }
}
