/*
 * Menu handlers that open one tool window per window type and place it beside this connection
 * window. Every handler asks FindOpenForm for a window of its type, and if one comes back it
 * selects it and returns; otherwise it builds a new window, shows it and moves it to this form's
 * desktop position, or 5 pixels to the left of it. Some pairs of handlers share a window type but
 * pass different constructor arguments, so whichever runs first fixes the arguments of the window
 * that both will then select. Two handlers read addressHintLabel or detailLabel to pick
 * constructor flags, and they read them only when a new window is created.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

public sealed partial class ConnectionForm : Form
{
    /// <summary>
    /// Opens DeviceSettingsForm2 or brings it to the front, placing a new window at exactly this
    /// form's position with no horizontal offset.
    /// </summary>
    private void OnBlackWhiteDeviceSettings2OpenClick(object sender, EventArgs e)
    {
        // Only one DeviceSettingsForm2 can be open at a time.
        // OnTftProfessionalDeviceSettings2OpenClick looks up the same type, so either menu entry
        // brings the same window to the front.
        DeviceSettingsForm2 form = (DeviceSettingsForm2)FindOpenForm(typeof(DeviceSettingsForm2));
        if (form != null)
        {
            // Select activates the window that already exists, and the return skips the creation
            // path below, so a second click never builds a second instance of this type.
            form.Select();
            return;
        }
        form = new DeviceSettingsForm2();
        form.Show();
        // The position is set after Show, once the window exists, so the new window's top-left
        // corner lands on this form's top-left corner; for example, if this form sits at (200,
        // 100), the new window goes to (200, 100).
        form.DesktopLocation = new Point(DesktopLocation.X, DesktopLocation.Y);
    }

    private void OnIFaceAccessControlOpenClick(object sender, EventArgs e)
    {
        // AccessControlForm is looked up by type alone. If OnTftAccessControlOpenClick already
        // opened it with mode 1, this entry selects that window and does not open one with mode 0.
        AccessControlForm form = (AccessControlForm)FindOpenForm(typeof(AccessControlForm));
        if (form != null)
        {
            form.Select();
            return;
        }
        // The arguments 0 and false reach the window only when this handler is the one that
        // creates it; they play no part in the lookup above.
        form = new AccessControlForm(0, false);
        form.Show();
        form.DesktopLocation = new Point(DesktopLocation.X, DesktopLocation.Y);
    }

    private void OnDeviceLogOpenClick(object sender, EventArgs e)
    {
        DeviceLogForm form = (DeviceLogForm)FindOpenForm(typeof(DeviceLogForm));
        if (form != null)
        {
            form.Select();
            return;
        }
        // DeviceLogForm is built with 1, and no other handler here opens this type, so that
        // argument applies to every window this entry creates.
        form = new DeviceLogForm(1);
        form.Show();
        // The new window is shifted 5 pixels left of this form and keeps the same Y; with this
        // form at (200, 100) it goes to (195, 100).
        form.DesktopLocation = new Point(DesktopLocation.X - 5, DesktopLocation.Y);
    }

    private void OnDeviceToolOpenClick(object sender, EventArgs e)
    {
        DeviceToolForm form = (DeviceToolForm)FindOpenForm(typeof(DeviceToolForm));
        if (form != null)
        {
            form.Select();
            return;
        }
        // DeviceToolForm is built with 0 and placed with the same 5-pixel left shift as the device
        // log window.
        form = new DeviceToolForm(0);
        form.Show();
        form.DesktopLocation = new Point(DesktopLocation.X - 5, DesktopLocation.Y);
    }

    private void OnSmsManagerOpenClick(object sender, EventArgs e)
    {
        SmsManagerForm form = (SmsManagerForm)FindOpenForm(typeof(SmsManagerForm));
        if (form != null)
        {
            form.Select();
            return;
        }
        // SmsManagerForm has a parameterless constructor and opens at this form's exact position.
        form = new SmsManagerForm();
        form.Show();
        form.DesktopLocation = new Point(DesktopLocation.X, DesktopLocation.Y);
    }

    private void OnTftOnlineEnrollOpenClick(object sender, EventArgs e)
    {
        OnlineEnrollForm form = (OnlineEnrollForm)FindOpenForm(typeof(OnlineEnrollForm));
        if (form != null)
        {
            form.Select();
            return;
        }
        // addressMatches starts false and turns true only when the trimmed, lower-cased hint text
        // contains the string returned by StringTable.GetString13.
        bool addressMatches = false;
        if (addressHintLabel.Text.Trim().ToLower().Contains(StringTable.GetString13()))
        {
            addressMatches = true;
        }
        // The detail label is lower-cased but not trimmed; whether it contains the string from
        // StringTable.GetString22 chooses the second constructor argument, while the third always
        // carries addressMatches from the hint test.
        if (detailLabel.Text.ToLower().Contains(StringTable.GetString22()))
        {
            form = new OnlineEnrollForm(0, true, addressMatches);
        }
        else
        {
            form = new OnlineEnrollForm(0, false, addressMatches);
        }
        form.Show();
        // Both constructor branches converge here, so the window is shown and shifted 5 pixels
        // left whichever flag was chosen.
        form.DesktopLocation = new Point(DesktopLocation.X - 5, DesktopLocation.Y);
    }

    private void OnUserPhotoOpenClick(object sender, EventArgs e)
    {
        UserPhotoForm form = (UserPhotoForm)FindOpenForm(typeof(UserPhotoForm));
        if (form != null)
        {
            form.Select();
            return;
        }
        // UserPhotoForm is created with 1 and false and opens at this form's position without an
        // offset.
        form = new UserPhotoForm(1, false);
        form.Show();
        form.DesktopLocation = new Point(DesktopLocation.X, DesktopLocation.Y);
    }

    private void OnTftJobCostingBarcodeOpenClick(object sender, EventArgs e)
    {
        // BarcodeForm is also opened by OnTftProfessionalBarcodeOpenClick with argument 1.
        // Whichever entry runs first decides the argument, and the other entry only selects that
        // window.
        BarcodeForm form = (BarcodeForm)FindOpenForm(typeof(BarcodeForm));
        if (form != null)
        {
            form.Select();
            return;
        }
        // With no BarcodeForm open, this entry creates one with 0 and fixes that argument for as
        // long as the window stays open.
        form = new BarcodeForm(0);
        form.Show();
        form.DesktopLocation = new Point(DesktopLocation.X, DesktopLocation.Y);
    }

    private void OnBalanceMainOpenClick(object sender, EventArgs e)
    {
        BalanceMainForm form = (BalanceMainForm)FindOpenForm(typeof(BalanceMainForm));
        if (form != null)
        {
            form.Select();
            return;
        }
        // BalanceMainForm takes no constructor arguments and opens 5 pixels left of this form.
        form = new BalanceMainForm();
        form.Show();
        form.DesktopLocation = new Point(DesktopLocation.X - 5, DesktopLocation.Y);
    }

    private void OnTftJobCostingPenDriveSettingsOpenClick(object sender, EventArgs e)
    {
        // OnTftProfessionalPenDriveSettingsOpenClick opens the same type through the constructor
        // that takes 1. An open window of either kind is reused here as it is.
        PenDriveSettingsForm form = (PenDriveSettingsForm)FindOpenForm(typeof(PenDriveSettingsForm));
        if (form != null)
        {
            form.Select();
            return;
        }
        // This is the parameterless PenDriveSettingsForm constructor, unlike the one taking 1 used
        // by the other pen drive entry.
        form = new PenDriveSettingsForm();
        form.Show();
        form.DesktopLocation = new Point(DesktopLocation.X, DesktopLocation.Y);
    }

    private void OnGlobalOptionsOpenClick(object sender, EventArgs e)
    {
        GlobalOptionsForm form = (GlobalOptionsForm)FindOpenForm(typeof(GlobalOptionsForm));
        if (form != null)
        {
            form.Select();
            return;
        }
        // GlobalOptionsForm opens with the same 5-pixel left shift as the log windows.
        form = new GlobalOptionsForm();
        form.Show();
        form.DesktopLocation = new Point(DesktopLocation.X - 5, DesktopLocation.Y);
    }

    private void OnBlackWhiteAttendanceLogOpenClick(object sender, EventArgs e)
    {
        // OnMa300AttendanceLogOpenClick opens the same type with the same argument, so both entries
        // share one window.
        AttendanceLogForm form = (AttendanceLogForm)FindOpenForm(typeof(AttendanceLogForm));
        if (form != null)
        {
            form.Select();
            return;
        }
        // Argument 0 is the same value OnMa300AttendanceLogOpenClick passes, so the shared window
        // looks the same whichever menu entry created it.
        form = new AttendanceLogForm(0);
        form.Show();
        form.DesktopLocation = new Point(DesktopLocation.X, DesktopLocation.Y);
    }

    private void OnPersonalVerifyOpenClick(object sender, EventArgs e)
    {
        PersonalVerifyForm form = (PersonalVerifyForm)FindOpenForm(typeof(PersonalVerifyForm));
        if (form != null)
        {
            form.Select();
            return;
        }
        // PersonalVerifyForm has no arguments and opens at this form's exact position.
        form = new PersonalVerifyForm();
        form.Show();
        form.DesktopLocation = new Point(DesktopLocation.X, DesktopLocation.Y);
    }

    private void OnOperationLogOpenClick(object sender, EventArgs e)
    {
        OperationLogForm form = (OperationLogForm)FindOpenForm(typeof(OperationLogForm));
        if (form != null)
        {
            form.Select();
            return;
        }
        bool addressMatches = false;
        // This is the same hint-label test as in OnTftOnlineEnrollOpenClick. The result is fixed
        // when the window is created and does not follow later label changes.
        if (addressHintLabel.Text.Trim().ToLower().Contains(StringTable.GetString13()))
        {
            addressMatches = true;
        }
        // The first argument is fixed at 1, and the second is the hint-label result computed just
        // above.
        form = new OperationLogForm(1, addressMatches);
        form.Show();
        form.DesktopLocation = new Point(DesktopLocation.X - 5, DesktopLocation.Y);
    }

    private void OnCardManagementOpenClick(object sender, EventArgs e)
    {
        CardManagementForm form = (CardManagementForm)FindOpenForm(typeof(CardManagementForm));
        if (form != null)
        {
            form.Select();
            return;
        }
        // CardManagementForm is created with 1 and shifted 5 pixels left of this form.
        form = new CardManagementForm(1);
        form.Show();
        form.DesktopLocation = new Point(DesktopLocation.X - 5, DesktopLocation.Y);
    }

    private void OnDeviceSettingsOpenClick(object sender, EventArgs e)
    {
        DeviceSettingsForm form = (DeviceSettingsForm)FindOpenForm(typeof(DeviceSettingsForm));
        if (form != null)
        {
            form.Select();
            return;
        }
        // DeviceSettingsForm is a different type from DeviceSettingsForm2, so this lookup never
        // finds a window opened by the two DeviceSettingsForm2 handlers, and both kinds can be
        // open together.
        form = new DeviceSettingsForm(1, false);
        form.Show();
        form.DesktopLocation = new Point(DesktopLocation.X, DesktopLocation.Y);
    }

    private void OnTftProfessionalDeviceSettings2OpenClick(object sender, EventArgs e)
    {
        // This lookup matches the one in OnBlackWhiteDeviceSettings2OpenClick, so whichever of the
        // two entries is used, only one DeviceSettingsForm2 exists.
        DeviceSettingsForm2 form = (DeviceSettingsForm2)FindOpenForm(typeof(DeviceSettingsForm2));
        if (form != null)
        {
            form.Select();
            return;
        }
        form = new DeviceSettingsForm2();
        form.Show();
        form.DesktopLocation = new Point(DesktopLocation.X, DesktopLocation.Y);
    }

    private void OnTftAccessControlOpenClick(object sender, EventArgs e)
    {
        // The lookup uses the type alone, so the constructor arguments below do not decide whether
        // a window is reused.
        AccessControlForm form = (AccessControlForm)FindOpenForm(typeof(AccessControlForm));
        if (form != null)
        {
            form.Select();
            return;
        }
        // If an AccessControlForm is already open, even one opened with mode 0 by
        // OnIFaceAccessControlOpenClick, this handler returns before here and the mode 1 argument
        // is never used.
        form = new AccessControlForm(1, false);
        form.Show();
        form.DesktopLocation = new Point(DesktopLocation.X, DesktopLocation.Y);
    }

    private void OnJobCostingOpenClick(object sender, EventArgs e)
    {
        JobCostingForm form = (JobCostingForm)FindOpenForm(typeof(JobCostingForm));
        if (form != null)
        {
            form.Select();
            return;
        }
        // JobCostingForm, ProjectForm, JobNumberForm and TaskManagerForm all open 5 pixels left of
        // this form and take no constructor arguments.
        form = new JobCostingForm();
        form.Show();
        form.DesktopLocation = new Point(DesktopLocation.X - 5, DesktopLocation.Y);
    }

    private void OnProjectOpenClick(object sender, EventArgs e)
    {
        ProjectForm form = (ProjectForm)FindOpenForm(typeof(ProjectForm));
        if (form != null)
        {
            form.Select();
            return;
        }
        // This lookup is separate from the JobCostingForm one, so a project window and a job
        // costing window can be open together.
        form = new ProjectForm();
        form.Show();
        form.DesktopLocation = new Point(DesktopLocation.X - 5, DesktopLocation.Y);
    }

    private void OnJobNumberOpenClick(object sender, EventArgs e)
    {
        JobNumberForm form = (JobNumberForm)FindOpenForm(typeof(JobNumberForm));
        if (form != null)
        {
            form.Select();
            return;
        }
        // JobNumberForm has no constructor arguments, so a reused window and a new one start the
        // same way.
        form = new JobNumberForm();
        form.Show();
        form.DesktopLocation = new Point(DesktopLocation.X - 5, DesktopLocation.Y);
    }

    private void OnTaskManagerOpenClick(object sender, EventArgs e)
    {
        TaskManagerForm form = (TaskManagerForm)FindOpenForm(typeof(TaskManagerForm));
        if (form != null)
        {
            form.Select();
            return;
        }
        // This handler follows the same select-or-create steps as the other handlers, with the
        // left shift of 5 pixels.
        form = new TaskManagerForm();
        form.Show();
        form.DesktopLocation = new Point(DesktopLocation.X - 5, DesktopLocation.Y);
    }

    private void OnBlackWhiteOnlineEnrollOpenClick(object sender, EventArgs e)
    {
        // OnlineEnrollForm is also opened by OnTftOnlineEnrollOpenClick. An open search window is
        // reused whichever entry created it, so the address flag it was built with stays as it is.
        OnlineEnrollForm form = (OnlineEnrollForm)FindOpenForm(typeof(OnlineEnrollForm));
        if (form != null)
        {
            form.Select();
            return;
        }
        // Unlike the TFT handler, this entry never reads addressHintLabel and always passes false
        // as the third argument; only the detail-label test chooses the second argument.
        if (detailLabel.Text.ToLower().Contains(StringTable.GetString22()))
        {
            form = new OnlineEnrollForm(0, true, false);
        }
        else
        {
            form = new OnlineEnrollForm(0, false, false);
        }
        form.Show();
        form.DesktopLocation = new Point(DesktopLocation.X - 5, DesktopLocation.Y);
    }

    private void OnTftProfessionalBarcodeOpenClick(object sender, EventArgs e)
    {
        BarcodeForm form = (BarcodeForm)FindOpenForm(typeof(BarcodeForm));
        if (form != null)
        {
            form.Select();
            return;
        }
        // Argument 1 is used only when no BarcodeForm is open yet; if
        // OnTftJobCostingBarcodeOpenClick created the window with 0, that window is selected
        // instead.
        form = new BarcodeForm(1);
        form.Show();
        form.DesktopLocation = new Point(DesktopLocation.X, DesktopLocation.Y);
    }

    private void OnTftProfessionalPenDriveSettingsOpenClick(object sender, EventArgs e)
    {
        PenDriveSettingsForm form = (PenDriveSettingsForm)FindOpenForm(typeof(PenDriveSettingsForm));
        if (form != null)
        {
            form.Select();
            return;
        }
        // When no pen drive window is open, this entry creates one through the constructor that
        // takes 1, and that choice then holds for both pen drive entries until the window closes.
        form = new PenDriveSettingsForm(1);
        form.Show();
        form.DesktopLocation = new Point(DesktopLocation.X, DesktopLocation.Y);
    }

    private void OnShortcutOpenClick(object sender, EventArgs e)
    {
        ShortcutForm form = (ShortcutForm)FindOpenForm(typeof(ShortcutForm));
        if (form != null)
        {
            form.Select();
            return;
        }
        // ShortcutForm takes no constructor arguments and opens 5 pixels left of this form.
        form = new ShortcutForm();
        form.Show();
        form.DesktopLocation = new Point(DesktopLocation.X - 5, DesktopLocation.Y);
    }

    private void OnMa300AttendanceLogOpenClick(object sender, EventArgs e)
    {
        AttendanceLogForm form = (AttendanceLogForm)FindOpenForm(typeof(AttendanceLogForm));
        if (form != null)
        {
            form.Select();
            return;
        }
        // This handler has the same lookup, argument and position as
        // OnBlackWhiteAttendanceLogOpenClick, so both entries share one window.
        form = new AttendanceLogForm(0);
        form.Show();
        form.DesktopLocation = new Point(DesktopLocation.X, DesktopLocation.Y);
    }

    private void OnBellsOpenClick(object sender, EventArgs e)
    {
        BellsManagementForm form = (BellsManagementForm)FindOpenForm(typeof(BellsManagementForm));
        if (form != null)
        {
            form.Select();
            return;
        }
        // BellsManagementForm opens at this form's exact position with no offset.
        form = new BellsManagementForm();
        form.Show();
        form.DesktopLocation = new Point(DesktopLocation.X, DesktopLocation.Y);
    }

    private void OnPicturesOpenClick(object sender, EventArgs e)
    {
        DevicePhotoForm form = (DevicePhotoForm)FindOpenForm(typeof(DevicePhotoForm));
        if (form != null)
        {
            form.Select();
            return;
        }
        // DevicePhotoForm is a different type from UserPhotoForm, so the two photo entries each
        // keep their own window.
        form = new DevicePhotoForm();
        form.Show();
        form.DesktopLocation = new Point(DesktopLocation.X, DesktopLocation.Y);
    }

    private void OnRolesOpenClick(object sender, EventArgs e)
    {
        RolePermissionForm form = (RolePermissionForm)FindOpenForm(typeof(RolePermissionForm));
        if (form != null)
        {
            form.Select();
            return;
        }
        // RolePermissionForm is created without arguments and opens at this form's position.
        form = new RolePermissionForm();
        form.Show();
        form.DesktopLocation = new Point(DesktopLocation.X, DesktopLocation.Y);
    }

    private void OnJobCostSetupOpenClick(object sender, EventArgs e)
    {
        JobCostSetupForm form = (JobCostSetupForm)FindOpenForm(typeof(JobCostSetupForm));
        if (form != null)
        {
            form.Select();
            return;
        }
        // JobCostSetupForm is looked up separately from JobCostingForm and opens with the 5-pixel
        // left shift.
        form = new JobCostSetupForm();
        form.Show();
        form.DesktopLocation = new Point(DesktopLocation.X - 5, DesktopLocation.Y);
    }

    private void OnConceptsOpenClick(object sender, EventArgs e)
    {
        MainForm form = (MainForm)FindOpenForm(typeof(MainForm));
        if (form != null)
        {
            form.Select();
            return;
        }
        // Even MainForm is opened through the same select-or-create steps, so this entry never
        // creates a second MainForm while one is open.
        form = new MainForm();
        form.Show();
        form.DesktopLocation = new Point(DesktopLocation.X, DesktopLocation.Y);
    }
}
