/*
 * Stand-in for a fingerprint time-attendance terminal: bells, pictures, user photos, roles.
 * Bells: 10016 stores a TBellInfo (23 bytes) by its bell ID, replacing that bell; 10015 answers
 * the stored record of the bell ID asked for (2001 reason 2: none); 10014 the number of bells and
 * 10018 the highest bell ID, each as i32; 10017 all of them, a u32 size counting itself first
 * (2001 when there are none).
 * Files: uploaded bytes (1500/1501) followed by their command with the name: 10027 an advert
 * picture, 10026 a wallpaper, 10009 a user photo (2001: no name or no bytes); the name alone:
 * 10029 and 10010 answer the picture's or the photo's bytes, 10028 and 10011 delete it (2001
 * reason 2: no such file). The
 * user photos are listed by 10013 ("list 10001": each name without ".jpg", ending with a line
 * feed; 2001 when there are none) and read by that name with 10012.
 * Roles: the data tables app_func (the terminal's menus: its apps and their functions),
 * app_permission, func_permission and role, read and written with 10002 and 10001
 * (Commands.Settings.cs) and deleted with 10003: [table][n][field index x n], then rows of values
 * encoded as for 10002's conditions; each row deletes the rows it matches.
 */
namespace TalneVo.StandIn
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Runtime.InteropServices;
    using System.Text;
    using TalleVik;

    public sealed partial class Commands
    {
        private void AddPictures()
        {
            int size = Marshal.SizeOf(typeof(TBellInfo));
            On(10016, (s, d) =>
            {
                if (d.Length < size)
                    return Fail(0);
                t.Bells[BitConverter.ToUInt32(d, 1)] = d.Take(size).ToArray();
                return Done();
            });
            On(10015, (s, d) => d.Length >= 5 && t.Bells.TryGetValue(BitConverter.ToUInt32(d, 1), out byte[] bell) ? Done(bell) : Fail(2));
            On(10014, (s, d) => Done(BitConverter.GetBytes(t.Bells.Count)));
            On(10018, (s, d) => Done(BitConverter.GetBytes(t.Bells.Keys.DefaultIfEmpty(0u).Max())));
            On(10017, (s, d) => t.Bells.Count == 0 ? Fail(0) : Done(Terminal.Join(new[] { BitConverter.GetBytes(4 + t.Bells.Count * size) }.Concat(t.Bells.Values))));
            Files(10027, 10029, 10028, t.Pictures);
            Files(10009, 10010, 10011, t.UserPhotos);
            On(10026, (s, d) => Store(t.Wallpapers, d, s.TakeUpload()));
            On(10013, (s, d) => t.UserPhotos.Count == 0 ? Fail(0) : Done(string.Concat(t.UserPhotos.Keys.Select(n => (n.EndsWith(".jpg") ? n.Substring(0, n.Length - 4) : n) + "\n"))));
            On(10012, (s, d) => t.UserPhotos.TryGetValue(User.Text(d, 0, d.Length) + ".jpg", out byte[] photo) ? Done(photo) : Fail(2));
            AddRoles();
        }

        // Upload, download and delete of one kind of file.
        private void Files(ushort upload, ushort download, ushort delete, Dictionary<string, byte[]> files)
        {
            On(upload, (s, d) => Store(files, d, s.TakeUpload()));
            On(download, (s, d) => files.TryGetValue(User.Text(d, 0, d.Length), out byte[] file) ? Done(file) : Fail(2));
            On(delete, (s, d) =>
            {
                s.TakeUpload();
                return files.Remove(User.Text(d, 0, d.Length)) ? Done() : Fail(2);
            });
        }

        private static Reply Store(Dictionary<string, byte[]> files, byte[] d, byte[] file)
        {
            string name = User.Text(d, 0, d.Length);
            if (name == "" || file.Length == 0)
                return Fail(0);
            files[name] = file;
            return Done();
        }

        private void AddRoles()
        {
            if (!t.Tables.ContainsKey("app_func"))
            {
                string[][] menus = { new[] { "UserMgt", "NewUser", "ManageUser" }, new[] { "Comm", "Network", "Serial" }, new[] { "System", "DateTime", "Reset" } };
                foreach (string[] app in menus)
                    foreach (string function in app.Skip(1))
                        PutRow("app_func", "ID", new Dictionary<string, string> { ["app_name"] = app[0], ["func_name"] = function });
            }
            On(10003, (s, d) => DeleteRows(d));
        }

        private Reply DeleteRows(byte[] d)
        {
            if (d.Length < 2 || !Described(d[0], out string table, out var fields) || d.Length < 2 + d[1] || d.Skip(2).Take(d[1]).Any(i => !fields.ContainsKey(i)))
                return Fail(0);
            int[] columns = d.Skip(2).Take(d[1]).Select(i => (int)i).ToArray();
            int at = 2 + columns.Length;
            while (at < d.Length && d[at] != 0)
            {
                var wanted = new Dictionary<string, string>();
                foreach (int column in columns)
                {
                    if (at >= d.Length)
                        return Fail(0);
                    int length = Math.Min(d[at], d.Length - at - 1);
                    wanted[fields[column].Key] = FieldText(fields[column].Value, d.Skip(at + 1).Take(length).ToArray());
                    at += 1 + length;
                }
                Rows(table).RemoveAll(r => wanted.All(w => r.TryGetValue(w.Key, out string v) && v == w.Value));
            }
            return Done();
        }
    }
}
