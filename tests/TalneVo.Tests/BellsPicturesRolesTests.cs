extern alias standin;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using standin::TalneVo.StandIn;
using Xunit;

/// <summary>
/// The bell schedule, picture and role screens driven through their own controls against the
/// terminal stand-in, with the main window's net SDK connected to it. Message boxes are answered
/// (an offer to restart with No) and recorded as "title: text"; StringTable texts show placeholders.
/// </summary>
public class BellsPicturesRolesTests : ScreenTest
{
    private readonly string folder = Path.Combine(Path.GetTempPath(), "tvpics" + Guid.NewGuid().ToString("N").Substring(0, 6));
    private readonly string home = Environment.CurrentDirectory;

    public BellsPicturesRolesTests()
    {
        // The files are picked by name in the working folder: the SDK sends a picked path whole
        // unless it has backslashes.
        Directory.CreateDirectory(folder);
        Environment.CurrentDirectory = folder;
    }

    public override void Dispose()
    {
        Environment.CurrentDirectory = home;
        Directory.Delete(folder, true);
        base.Dispose();
    }

    private void OnScreen(Func<Form> open, Action<Form> steps)
    {
        ScreenHost.Run(server.Port, open, steps, ScreenHost.Recording(messages, DialogResult.No));
    }

    // Sets boxes (name, text or a combo's index as "#n", ...) and clicks the button named last.
    private static void Do(Form form, params string[] steps)
    {
        for (int i = 0; i + 1 < steps.Length; i += 2)
        {
            var control = Sdk.Get<Control>(form, steps[i]);
            if (steps[i + 1].StartsWith("#"))
                ((ComboBox)control).SelectedIndex = int.Parse(steps[i + 1].Substring(1));
            else if (control is CheckBox box)
                box.Checked = steps[i + 1] == "1";
            else
                control.Text = steps[i + 1];
        }
        Sdk.Get<Button>(form, steps.Last()).PerformClick();
    }

    private static string[] Rows(Form form)
    {
        return Sdk.Get<ListView>(form, "lvBells").Items.Cast<ListViewItem>().Select(i => string.Join("|", i.SubItems.Cast<ListViewItem.ListViewSubItem>().Select(s => s.Text))).ToArray();
    }

    private static void Picture(string name, int width, int height)
    {
        using (var picture = new Bitmap(width, height))
            picture.Save(name, System.Drawing.Imaging.ImageFormat.Jpeg);
    }

    [Fact]
    public void AddsEditsCountsAndReadsBells()
    {
        OnScreen(() => new BellsManagementForm(), form =>
        {
            Do(form, "btGetAllBells");
            Do(form, "tbBellID", "", "btAddEdit");
            // Pasted text gets past the boxes' digit filters.
            Do(form, "tbBellID", "1a", "btAddEdit");
            Do(form, "tbBellID", "3", "cbBellType", "#0", "tbInternalDelay", "1a", "btAddEdit");
            Do(form, "tbBellID", "4", "cbBellType", "#1", "tbExternalDelay", "5", "btAddEdit");
            Do(form, "tbBellID", "4", "cbStatus", "#1", "cbHour", "#7", "cbMinute", "#5", "cbWaveIndex", "#2", "cbBellType", "#0", "tbInternalDelay", "10", "cbMonday", "1", "cbWednesday", "1", "btAddEdit");
            Do(form, "tbBellID", "2", "cbStatus", "#0", "cbHour", "#18", "cbMinute", "#30", "cbWaveIndex", "#0", "tbInternalDelay", "20", "cbMonday", "0", "cbWednesday", "0", "cbSunday", "1", "btAddEdit");
            Assert.Equal(new[] { "2|Disabled (0)|18:30|1 (bell01.wav)|[3202]0)|20|0|NO (0)|NO (0)|NO (0)|NO (0)|NO (0)|NO (0)|YES (1)", "4|Enabled (1)|07:05|3 (bell03.wav)|[3202]0)|10|0|YES (1)|NO (0)|YES (1)|NO (0)|NO (0)|NO (0)|NO (0)" }, Rows(form));
            // Picking a row reads it into the boxes, from which it is edited.
            Sdk.Get<ListView>(form, "lvBells").Items[0].Selected = true;
            Assert.Equal("2 18 30 20 True", string.Join(" ", new[] { "tbBellID", "cbHour", "cbMinute", "tbInternalDelay", "cbSunday" }.Select(c => c == "cbSunday" ? Sdk.Get<CheckBox>(form, c).Checked.ToString() : Sdk.Get<Control>(form, c).Text)));
            Do(form, "cbHour", "#6", "btAddEdit");
            Assert.Equal("2|Disabled (0)|06:30|1 (bell01.wav)|[3202]0)|20|0|NO (0)|NO (0)|NO (0)|NO (0)|NO (0)|NO (0)|YES (1)", Rows(form)[0]);
            Do(form, "btGetDayBellSchCount");
            Do(form, "btGetMaxBellIDInBellSchData");
            // A schedule of more than 255 bytes reads whole.
            lock (T.Sync)
                for (uint id = 10; id <= 20; id++)
                    T.Bells[id] = new byte[23].Select((b, i) => i == 1 ? (byte)id : b).ToArray();
            Do(form, "btGetAllBells");
            Assert.Equal(13, Rows(form).Length);
        });
        Assert.Equal(new[] { "Alert: No Data from Device returns (ErrorCode = 0)!", "Value required: 'Bell ID' cannot be null!", "Value required: 'Bell ID' must be a integer!", "Value required: 'Internal Delay' must be a integer between 1 and 999!", "External Bell: The Device does not support External Bell!", "Success: Successfully Setting Bell Schedule Info on Device!", "Success: Successfully Setting Bell Schedule Info on Device!", "Success: Successfully Setting Bell Schedule Info on Device!", "Success: Successfully Get Current Bell Count: The Bell Count is 2", "Success: Successfully Get Max Bell ID In Bell Schedule Data, MaxBellID = 4" }, messages);
    }

    [Fact]
    public void UploadsDownloadsAndDeletesPicturesAndWallpapers()
    {
        Picture("ad1.jpg", 320, 218);
        Picture("ad2.jpg", 240, 320);
        Picture("big.jpg", 100, 100);
        Picture("wp.jpg", 480, 240);
        // A longer file of the same name, left by an earlier download, is replaced whole.
        Directory.CreateDirectory("fresh");
        File.WriteAllBytes("fresh/Wallpapers\\ad2.jpg", new byte[100000]);
        OnScreen(() => new DevicePhotoForm(), form =>
        {
            Sdk.Set(form, "f_appPath", folder + "/fresh/");
            Do(form, "txtPictureFileNameLocalPath", "big.jpg", "cmdPictureUpload");
            Do(form, "txtPictureFileNameLocalPath", "ad1.jpg", "cmdPictureUpload");
            Do(form, "txtPictureFileNameLocalPath", "ad2.jpg", "cmdPictureUpload");
            Do(form, "txtThemeFileNameLocalPath", "wp.jpg", "cmdWallpaperUpload");
            Do(form, "txtPictureFileName", "ad2.jpg", "cmdPictureDownload");
            Assert.Equal(new Size(240, 320), Sdk.Get<PictureBox>(form, "picPicture").Size);
            Do(form, "txtPictureFileName", "ad1.jpg", "cmdPictureDelete");
            Do(form, "cmdPictureDelete");
            Do(form, "cmdPictureDownload");
        });
        Assert.Equal(new[] { "ad2.jpg" }, T.Pictures.Keys);
        Assert.Equal(File.ReadAllBytes("wp.jpg"), T.Wallpapers["wp.jpg"]);
        Assert.Equal(File.ReadAllBytes("ad2.jpg"), File.ReadAllBytes("fresh/Wallpapers\\ad2.jpg"));
        Assert.Equal(new[] { "Wrong Image Size", "Success", "Success", "Success: Upload Wallpaper Theme Successfully to Device!", "Success", "Success: Picture File 'ad1.jpg' Deleted Successfully in Device!", "Error: Operation failed, ErrorCode = -2.[2]Read/Write File Error (Z_ERROR_IO)", "Error: Operation failed, ErrorCode = -2.[2]Read/Write File Error (Z_ERROR_IO)" }, messages.Select(m => m.Contains("\n") || m.StartsWith("Wrong") ? m.Split(':')[0] : m));
    }

    [Fact]
    public void UploadsDownloadsAndDeletesUserPhotos()
    {
        Picture("7.jpg", 120, 160);
        Picture("8.jpg", 240, 320);
        Picture("9.jpg", 241, 100);
        Directory.CreateDirectory("fresh");
        File.WriteAllBytes("fresh/UserPics\\7.jpg", new byte[100000]);
        OnScreen(() => new DevicePhotoForm(), form =>
        {
            Sdk.Set(form, "f_appPath", folder + "/fresh/");
            Do(form, "cmdThemeDownload");
            foreach (string photo in new[] { "7.jpg", "8.jpg", "9.jpg" })
                Do(form, "txtPhotosFileNameLocalPath", photo, "cmdPhotosDeviceUpload");
            Do(form, "txtDevicePhoto", "8.jpg", "cmdPhotosDeviceDownload");
            Assert.NotNull(Sdk.Get<PictureBox>(form, "picDevicePhoto").Image);
            Do(form, "cmdThemeDownload");
            Do(form, "txtDevicePhoto", "7.jpg", "cmdPhotosDeviceDelete");
        });
        Assert.Equal(new[] { "8.jpg" }, T.UserPhotos.Keys);
        Assert.Equal(File.ReadAllBytes("7.jpg"), File.ReadAllBytes("fresh/UserPics\\7.jpg"));
        Assert.Equal(File.ReadAllBytes("8.jpg"), File.ReadAllBytes("fresh/UserPics\\8.jpg"));
        Assert.Equal(new[] { "Alert: No Data from Device returns! (ErrorCode = -2)", "Success", "Success", "Wrong Image Size", "Success", "Success", "Success" }, messages.Select(m => m.Split(':')[0] == "Alert" ? m : m.Split(':')[0]));
    }

    [Fact]
    public void ReadsAppsAndSetsPermissionsOnNewFirmware()
    {
        T.Options["~Platform"] = "ZMM220_TFT_NF";
        OnScreen(() => new RolePermissionForm(), form =>
        {
            Do(form, "ButtonGetAllAppFun");
            Assert.Equal("app_name|UserMgt|Comm|System|", Sdk.Get<TextBox>(form, "TextBoxUserFunFlags").Text.Replace("\r\n", "|"));
            Assert.StartsWith("app_name,func_name|UserMgt,NewUser|UserMgt,ManageUser|Comm,Network|", Sdk.Get<TextBox>(form, "TextBoxUserFunVersions").Text.Replace("\r\n", "|"));
            Do(form, "ButtonGetAllRole");
            Do(form, "ComboBoxCompany", "#1", "ButtonGet");
            Sdk.Get<CheckedListBox>(form, "CheckedListBox_UserMgnt").SetItemChecked(1, true);
            Do(form, "ButtonSet");
        });
        // The screen's menu names are hidden strings, which the terminal's menus do not have: the
        // app's right is written, the function's is refused, and each removal stops at a table
        // the SDK names with a hidden string.
        Assert.Equal("app_name=[431] permission=6", string.Join(" ", T.Tables["app_permission"].Single().Where(f => f.Key != "ID").Select(f => f.Key + "=" + f.Value)));
        Assert.Equal(new[] { "[189]: [481]", "Error: Unable to get All Role, Error Code: -15100", "Error: Unable to get Top Menu, Error Code: -15100" }, messages.Take(3));
        Assert.StartsWith("[7]: [496]Unable to Delete 'User Mgt' Menu failed\n(Sub Menu Index = 0, Error Code: -15100)\n\nUnable to Set 'User Mgt' Menu failed\n(Sub Menu Index = 1, Error Code: -15003)", messages[3]);
    }
}
