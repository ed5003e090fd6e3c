/*
 * Reads and writes a time terminal's job-costing options and verify-method settings through
 * ConnectionForm, picking the serial or network device object by the SDK kind. The constructor
 * sets combo defaults and, when a device is connected, loads the options through PasrseJCSettings.
 * That method passes paired flags to ApplyWorkMode and ApplyJobNumberVerify and copies the other
 * values into combos and text boxes. The workMode and jobNumberVerify fields carry the combo
 * choices to the save handler, which turns them back into flag pairs and writes every option in
 * one fixed sequence before RefreshData. ShowWhichError sets readFailed, and each read path checks
 * that flag to learn that a read stopped early; a second group sets the default verify style and a
 * per-user verify method for a range of IDs.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

/// <summary>
/// Each device call tests the SDK kind when it runs rather than storing a device object, so every
/// button click works with whichever device object ConnectionForm returns at that moment.
/// </summary>
public sealed class JobCostSetupForm : Form
{
    /// <summary>
    /// Holds the cbWorkingMode index, 0 to 3. ApplyWorkMode and OnCboWorkModeInit set it, and the
    /// save handler reads it to choose the MustChoiceProject and MustChoiceTask pair.
    /// </summary>
    private int workMode;
    /// <summary>
    /// Holds the cbJobNumbVerify index, 0 to 2. The save handler expands it into the
    /// VerifyJobNumber and VerifyRelJobNumberTask flags.
    /// </summary>
    private int jobNumberVerify;
    /// <summary>
    /// Receives the last SDK error code by ref from GetLastError. It is overwritten on each failure
    /// and read only to build the message shown right after.
    /// </summary>
    private int iError;
    // Set when reading an option fails, since the device may report error code 0.
    private bool readFailed;
    /// <summary>
    /// Released in Dispose only when it is not null.
    /// </summary>
    private System.ComponentModel.IContainer components;
    private System.Windows.Forms.PictureBox pbTitle;
    private System.Windows.Forms.GroupBox gbJobCostSetup;
    /// <summary>
    /// Its four entries, in order, are the workMode values 0 to 3. Reordering them would change
    /// what ApplyWorkMode, OnCboWorkModeInit and the save handler mean by each index.
    /// </summary>
    private System.Windows.Forms.ComboBox cbWorkingMode;
    private System.Windows.Forms.Button btClose;
    /// <summary>
    /// Limited to 8 characters and starts with the text "1". The save handler trims the text and
    /// writes "1" back into the box when it is empty.
    /// </summary>
    private System.Windows.Forms.TextBox tbDefaultProject;
    private System.Windows.Forms.Label lbDefaultProj;
    private System.Windows.Forms.Label lbWorkMode;
    private System.Windows.Forms.Button btSaveJCSettings;
    /// <summary>
    /// Only the constructor disables and hides it, and no code in this class enables it again.
    /// While it is disabled, its buttons cannot be clicked.
    /// </summary>
    private System.Windows.Forms.GroupBox gbMultVerSett;
    /// <summary>
    /// Limited to 5 characters and starts with the text "1". It follows the same empty-to-"1" rule
    /// as the project box when saving.
    /// </summary>
    private System.Windows.Forms.TextBox tbDefaultTask;
    private System.Windows.Forms.Label lbDefaultTask;
    /// <summary>
    /// Its three entries are the jobNumberVerify values 0 to 2, and its SelectedIndexChanged
    /// handler copies the index into that field.
    /// </summary>
    private System.Windows.Forms.ComboBox cbJobNumbVerify;
    private System.Windows.Forms.Label lbJobNumbVerify;
    /// <summary>
    /// A No/Yes list whose index is the MustChoiceUnits value, read with int.Parse and written as
    /// decimal text.
    /// </summary>
    private System.Windows.Forms.ComboBox cbControlUnits;
    private System.Windows.Forms.Label lbControlUnits;
    /// <summary>
    /// Its index, 0 to 2, is the JobCostType value read from and written to the device.
    /// </summary>
    private System.Windows.Forms.ComboBox cbPunchMethod;
    private System.Windows.Forms.Label lbPunchMethod;
    private System.Windows.Forms.Label lbMinutes;
    private System.Windows.Forms.Label lbHours;
    private System.Windows.Forms.Label lbMaxStartEndTime;
    /// <summary>
    /// Index 0 or 1 is the BarcodeJobCheck value, in item order Automatic then Manual.
    /// </summary>
    private System.Windows.Forms.ComboBox cbScreenConfirm;
    private System.Windows.Forms.Label lbScreenConfirm;
    /// <summary>
    /// Index 0 or 1 is the AutomaticStartJob value, in item order No then Yes.
    /// </summary>
    private System.Windows.Forms.ComboBox cbAutoEndStartJob;
    private System.Windows.Forms.Label lbAutoEndStartJob;
    private System.Windows.Forms.Button btReadJCSettings;
    private System.Windows.Forms.Button btGetDefVerMet;
    private System.Windows.Forms.Button btSetDefVerMet;
    private System.Windows.Forms.GroupBox gbSetUserVerMet;
    private System.Windows.Forms.Button btSetPerVerMet;
    /// <summary>
    /// Its index goes straight to SetBatchUserInfoEx as the verify method, so the entry order is
    /// the number the device receives.
    /// </summary>
    private System.Windows.Forms.ComboBox cbPersonalVerSett;
    private System.Windows.Forms.Label lbPersonalVerSett;
    private System.Windows.Forms.TextBox tbTo;
    private System.Windows.Forms.Label lbToUserID;
    private System.Windows.Forms.TextBox tbFrom;
    private System.Windows.Forms.Label lbFromUserID;
    /// <summary>
    /// Its index, 0 to 15, is the default verify style that is read and written.
    /// </summary>
    private System.Windows.Forms.ComboBox cbDefaultVerSett;
    private System.Windows.Forms.Label lbDefaultVerSett;
    /// <summary>
    /// An editable combo, not a drop-down list, so any text up to two characters can be typed; the
    /// save handler parses the text, not the selected item.
    /// </summary>
    private System.Windows.Forms.ComboBox cbMinute;
    /// <summary>
    /// An editable combo like cbMinute. Its text is the hour half of MaxStartEndTime, and the list
    /// holds only suggested values.
    /// </summary>
    private System.Windows.Forms.ComboBox cbHour;
    /// <summary>
    /// Index 0 to 2 is the CloseTimeType value, in item order Last Start Job Time, Maximum Time,
    /// Current Time.
    /// </summary>
    private System.Windows.Forms.ComboBox cbCloseTimeMode;
    private System.Windows.Forms.Label lbCloseTimeMode;
    private System.Windows.Forms.PictureBox pbLogo;

    /// <summary>
    /// Combo defaults are set before the connection check so that the dialog still shows valid
    /// selections when no device is connected. In that case nothing is read.
    /// </summary>
    public JobCostSetupForm()
    {
        // Every control must exist before StartAnimations hides some of them and before any
        // SelectedIndex below is set.
        this.InitializeComponent();
        this.StartAnimations();
        // Moving from index -1 to 0 raises SelectedIndexChanged, so OnCboWorkModeInit sets
        // workMode to 0 and hides both default boxes before anything is read.
        this.cbWorkingMode.SelectedIndex = 0;
        this.cbPunchMethod.SelectedIndex = 0;
        this.cbControlUnits.SelectedIndex = 0;
        // Likewise raises OnCboJobNumVerifyInit, which sets jobNumberVerify to 0 to match the
        // combo.
        this.cbJobNumbVerify.SelectedIndex = 0;
        this.cbCloseTimeMode.SelectedIndex = 0;
        this.cbScreenConfirm.SelectedIndex = 0;
        this.cbAutoEndStartJob.SelectedIndex = 0;
        this.cbDefaultVerSett.SelectedIndex = 0;
        this.cbPersonalVerSett.SelectedIndex = 0;
        // Sets only the hour. cbMinute keeps empty text, so a save with no successful read stops
        // at the Max Start-End Time check unless a minute is entered.
        this.cbHour.Text = "12";
        // With no connection the constructor ends here: nothing is read, and gbMultVerSett stays
        // visible and enabled.
        if (!ConnectionForm.GetLastConnectStatus())
        {
            return;
        }
        // readFailed is false on a new form, so only this call can set it before the check further
        // down.
        this.PasrseJCSettings();
        string str = "";
        string str2 = "";
        // The return values of these two reads are not checked; only the resulting strings decide
        // the group's state.
        if (ConnectionForm.GetSdkKind() == "C++")
        {
            ConnectionForm.GetSerialDevice().GetSysOption(ConnectionForm.GetLastMachineNumber(), "VerifyStyleFunOn", out str);
            ConnectionForm.GetSerialDevice().GetSysOption(ConnectionForm.GetLastMachineNumber(), "~UserExtFmt", out str2);
        }
        else
        {
            ConnectionForm.GetNetDevice().GetSysOption(ConnectionForm.GetLastMachineNumber(), "VerifyStyleFunOn", ref str);
            ConnectionForm.GetNetDevice().GetSysOption(ConnectionForm.GetLastMachineNumber(), "~UserExtFmt", ref str2);
        }
        // The multi-verify group stays usable only when the device reports both options as "1".
        // Otherwise it is hidden and disabled, and the default verify method is not read.
        if (!((str == "1") && (str2 == "1")))
        {
            this.gbMultVerSett.Enabled = false;
            this.gbMultVerSett.Visible = false;
        }
        // readFailed is still false here unless PasrseJCSettings failed. After a failed read, the
        // verify-style read is skipped, so a second error box does not appear.
        if (this.gbMultVerSett.Enabled && !this.readFailed)
        {
            // Reached only on a connected device that reports both multi-verify options as "1" and
            // whose job-costing read succeeded.
            this.ReadDefaultVerSet();
        }
    }

    /// <summary>
    /// Reads the job-costing options in a fixed order and stops at the first option that fails.
    /// Controls filled before the failure keep their new values and the later ones keep their old
    /// values. ShowWhichError sets readFailed, which is how callers detect the stop.
    /// </summary>
    private void PasrseJCSettings()
    {
        // str is reused key after key, and str2 holds only the second flag of each pair.
        string str = "";
        string str2 = "";
        // The SDK kind is tested once here, so the whole read sequence uses one device object.
        if (ConnectionForm.GetSdkKind() == "C++")
        {
            // The C++ SDK returns through out parameters and the other SDK through ref. Both
            // branches must read the same keys in the same order so the dialog behaves the same
            // whatever the SDK.
            if (!ConnectionForm.GetSerialDevice().GetSysOption(ConnectionForm.GetLastMachineNumber(), "MustChoiceProject", out str))
            {
                this.ShowWhichError("MustChoiceProject");
                return;
            }
            if (!ConnectionForm.GetSerialDevice().GetSysOption(ConnectionForm.GetLastMachineNumber(), "MustChoiceTask", out str2))
            {
                this.ShowWhichError("MustChoiceTask");
                return;
            }
            // MustChoiceProject and MustChoiceTask are both needed before the mode can be worked
            // out, so they are read as a pair into str and str2 before str is reused for the next
            // key.
            this.ApplyWorkMode(str, str2);
            if (!ConnectionForm.GetSerialDevice().GetSysOption(ConnectionForm.GetLastMachineNumber(), "DefaultProject", out str))
            {
                this.ShowWhichError("DefaultProject");
                return;
            }
            // The returned text is trimmed before display, and the save handler trims again before
            // writing.
            this.tbDefaultProject.Text = str.Trim();
            if (!ConnectionForm.GetSerialDevice().GetSysOption(ConnectionForm.GetLastMachineNumber(), "DefaultTask", out str))
            {
                this.ShowWhichError("DefaultTask");
                return;
            }
            this.tbDefaultTask.Text = str.Trim();
            if (!ConnectionForm.GetSerialDevice().GetSysOption(ConnectionForm.GetLastMachineNumber(), "VerifyJobNumber", out str))
            {
                this.ShowWhichError("VerifyJobNumber");
                return;
            }
            // Reads into str2 because str still holds VerifyJobNumber, and both values are passed
            // together.
            if (!ConnectionForm.GetSerialDevice().GetSysOption(ConnectionForm.GetLastMachineNumber(), "VerifyRelJobNumberTask", out str2))
            {
                this.ShowWhichError("VerifyRelJobNumberTask");
                return;
            }
            this.ApplyJobNumberVerify(str, str2);
            if (!ConnectionForm.GetSerialDevice().GetSysOption(ConnectionForm.GetLastMachineNumber(), "MustChoiceUnits", out str))
            {
                this.ShowWhichError("MustChoiceUnits");
                return;
            }
            // The device value is used directly as a combo index. int.Parse throws on non-numeric
            // text, and SelectedIndex throws if the number is outside the item list: 0 to 1 here,
            // 0 to 2 for punch method and close time, 0 to 1 for confirmation and auto start.
            this.cbControlUnits.SelectedIndex = int.Parse(str);
            if (!ConnectionForm.GetSerialDevice().GetSysOption(ConnectionForm.GetLastMachineNumber(), "JobCostType", out str))
            {
                this.ShowWhichError("JobCostType");
                return;
            }
            // Values 0, 1 and 2 select Automatic, Manual without Control and Manual with Control,
            // in item order.
            this.cbPunchMethod.SelectedIndex = int.Parse(str);
            if (!ConnectionForm.GetSerialDevice().GetSysOption(ConnectionForm.GetLastMachineNumber(), "MaxStartEndTime", out str))
            {
                this.ShowWhichError("MaxStartEndTime");
                return;
            }
            // MaxStartEndTime is stored as HHMM in one integer. For example, "0830" parses to 830,
            // giving hour 830 / 100 = 8 shown as "08" and minute 830 % 100 = 30 shown as "30".
            this.cbHour.Text = (int.Parse(str) / 100).ToString("D2");
            // The same string is parsed again for the minute. A value such as "45" gives hour 0,
            // shown as "00", and minute 45.
            this.cbMinute.Text = (int.Parse(str) % 100).ToString("D2");
            if (!ConnectionForm.GetSerialDevice().GetSysOption(ConnectionForm.GetLastMachineNumber(), "CloseTimeType", out str))
            {
                this.ShowWhichError("CloseTimeType");
                return;
            }
            // Values 0 to 2 select the close time entries in item order, with the same int.Parse
            // and range limits as the other combos.
            this.cbCloseTimeMode.SelectedIndex = int.Parse(str);
            if (!ConnectionForm.GetSerialDevice().GetSysOption(ConnectionForm.GetLastMachineNumber(), "BarcodeJobCheck", out str))
            {
                this.ShowWhichError("BarcodeJobCheck");
                return;
            }
            // Value 0 selects Automatic and 1 selects Manual.
            this.cbScreenConfirm.SelectedIndex = int.Parse(str);
            if (!ConnectionForm.GetSerialDevice().GetSysOption(ConnectionForm.GetLastMachineNumber(), "AutomaticStartJob", out str))
            {
                this.ShowWhichError("AutomaticStartJob");
                return;
            }
            // This is the last key read. Reaching the end without a failure leaves readFailed as
            // the caller set it.
            this.cbAutoEndStartJob.SelectedIndex = int.Parse(str);
        }
        else
        {
            // Here str and str2 go by ref, so after a failed call they may still hold the previous
            // key's text. Each failure returns before that text is used.
            if (!ConnectionForm.GetNetDevice().GetSysOption(ConnectionForm.GetLastMachineNumber(), "MustChoiceProject", ref str))
            {
                this.ShowWhichError("MustChoiceProject");
                return;
            }
            if (!ConnectionForm.GetNetDevice().GetSysOption(ConnectionForm.GetLastMachineNumber(), "MustChoiceTask", ref str2))
            {
                this.ShowWhichError("MustChoiceTask");
                return;
            }
            this.ApplyWorkMode(str, str2);
            if (!ConnectionForm.GetNetDevice().GetSysOption(ConnectionForm.GetLastMachineNumber(), "DefaultProject", ref str))
            {
                this.ShowWhichError("DefaultProject");
                return;
            }
            // Trimmed the same way as in the serial branch, so both SDKs show the same text for
            // the same stored value.
            this.tbDefaultProject.Text = str.Trim();
            if (!ConnectionForm.GetNetDevice().GetSysOption(ConnectionForm.GetLastMachineNumber(), "DefaultTask", ref str))
            {
                this.ShowWhichError("DefaultTask");
                return;
            }
            this.tbDefaultTask.Text = str.Trim();
            if (!ConnectionForm.GetNetDevice().GetSysOption(ConnectionForm.GetLastMachineNumber(), "VerifyJobNumber", ref str))
            {
                this.ShowWhichError("VerifyJobNumber");
                return;
            }
            if (!ConnectionForm.GetNetDevice().GetSysOption(ConnectionForm.GetLastMachineNumber(), "VerifyRelJobNumberTask", ref str2))
            {
                this.ShowWhichError("VerifyRelJobNumberTask");
                return;
            }
            this.ApplyJobNumberVerify(str, str2);
            if (!ConnectionForm.GetNetDevice().GetSysOption(ConnectionForm.GetLastMachineNumber(), "MustChoiceUnits", ref str))
            {
                this.ShowWhichError("MustChoiceUnits");
                return;
            }
            this.cbControlUnits.SelectedIndex = int.Parse(str);
            if (!ConnectionForm.GetNetDevice().GetSysOption(ConnectionForm.GetLastMachineNumber(), "JobCostType", ref str))
            {
                this.ShowWhichError("JobCostType");
                return;
            }
            this.cbPunchMethod.SelectedIndex = int.Parse(str);
            if (!ConnectionForm.GetNetDevice().GetSysOption(ConnectionForm.GetLastMachineNumber(), "MaxStartEndTime", ref str))
            {
                this.ShowWhichError("MaxStartEndTime");
                return;
            }
            // Same HHMM split as the serial branch. For example, "1230" shows hour "12" and minute
            // "30".
            this.cbHour.Text = (int.Parse(str) / 100).ToString("D2");
            this.cbMinute.Text = (int.Parse(str) % 100).ToString("D2");
            if (!ConnectionForm.GetNetDevice().GetSysOption(ConnectionForm.GetLastMachineNumber(), "CloseTimeType", ref str))
            {
                this.ShowWhichError("CloseTimeType");
                return;
            }
            this.cbCloseTimeMode.SelectedIndex = int.Parse(str);
            if (!ConnectionForm.GetNetDevice().GetSysOption(ConnectionForm.GetLastMachineNumber(), "BarcodeJobCheck", ref str))
            {
                this.ShowWhichError("BarcodeJobCheck");
                return;
            }
            this.cbScreenConfirm.SelectedIndex = int.Parse(str);
            if (!ConnectionForm.GetNetDevice().GetSysOption(ConnectionForm.GetLastMachineNumber(), "AutomaticStartJob", ref str))
            {
                this.ShowWhichError("AutomaticStartJob");
                return;
            }
            this.cbAutoEndStartJob.SelectedIndex = int.Parse(str);
        }
    }

    /// <summary>
    /// Maps the two device flags onto the four working modes: 1/1 gives 0, 1/0 gives 1, 0/1 gives
    /// 2, 0/0 gives 3. Any other pair leaves workMode at its previous value and still reselects
    /// that index.
    /// </summary>
    private void ApplyWorkMode(string mustChoiceProject, string mustChoiceTask)
    {
        // The flags are compared as exact strings, so a padded value such as " 1" matches no
        // branch and the previous workMode is kept.
        if ((mustChoiceProject == "1") && (mustChoiceTask == "1"))
        {
            this.workMode = 0;
            this.lbDefaultProj.Visible = false;
            this.tbDefaultProject.Visible = false;
            this.lbDefaultTask.Visible = false;
            this.tbDefaultTask.Visible = false;
        }
        else if ((mustChoiceProject == "1") && (mustChoiceTask == "0"))
        {
            this.workMode = 1;
            this.lbDefaultProj.Visible = false;
            this.tbDefaultProject.Visible = false;
            this.lbDefaultTask.Visible = true;
            this.tbDefaultTask.Visible = true;
        }
        else if ((mustChoiceProject == "0") && (mustChoiceTask == "1"))
        {
            this.workMode = 2;
            this.lbDefaultProj.Visible = true;
            this.tbDefaultProject.Visible = true;
            this.lbDefaultTask.Visible = false;
            this.tbDefaultTask.Visible = false;
        }
        else if ((mustChoiceProject == "0") && (mustChoiceTask == "0"))
        {
            this.workMode = 3;
            this.lbDefaultProj.Visible = true;
            this.tbDefaultProject.Visible = true;
            this.lbDefaultTask.Visible = true;
            this.tbDefaultTask.Visible = true;
        }
        // Assigning SelectedIndex raises SelectedIndexChanged only when the index actually
        // changes, so the visibility set above must be applied here rather than left to
        // OnCboWorkModeInit.
        this.cbWorkingMode.SelectedIndex = this.workMode;
    }

    /// <summary>
    /// Folds the two job-number flags into three combo entries. Both 0/1 and 1/1 map to 2, and
    /// saving 2 always writes 1/1, so a device holding 0/1 is changed to 1/1 by a read followed by
    /// a save. A pair that matches no branch keeps the previous jobNumberVerify.
    /// </summary>
    private void ApplyJobNumberVerify(string verifyJobNumber, string verifyRelJobNumberTask)
    {
        if ((verifyJobNumber == "0") && (verifyRelJobNumberTask == "0"))
        {
            this.jobNumberVerify = 0;
        }
        else if ((verifyJobNumber == "1") && (verifyRelJobNumberTask == "0"))
        {
            this.jobNumberVerify = 1;
        }
        else if ((verifyJobNumber == "0") && (verifyRelJobNumberTask == "1"))
        {
            this.jobNumberVerify = 2;
        }
        else if ((verifyJobNumber == "1") && (verifyRelJobNumberTask == "1"))
        {
            this.jobNumberVerify = 2;
        }
        // When the index changes, this assignment raises OnCboJobNumVerifyInit, which writes the
        // same value back into jobNumberVerify.
        this.cbJobNumbVerify.SelectedIndex = this.jobNumberVerify;
    }

    /// <summary>
    /// Loads the default verify style into cbDefaultVerSett. The value is used directly as an index
    /// into its 16 entries, 0 to 15, and a failure sets readFailed and leaves the selection
    /// unchanged.
    /// </summary>
    private void ReadDefaultVerSet()
    {
        // On a failed read the method returns before the parse, so str is never used in that case.
        string str = "";
        if (ConnectionForm.GetSdkKind() == "C++")
        {
            // The serial branch names the key with a literal, while the network branch and both
            // error messages take it from StringTable.GetString1801.
            if (!ConnectionForm.GetSerialDevice().GetSysOption(ConnectionForm.GetLastMachineNumber(), "VerifyStyle", out str))
            {
                this.ShowWhichError(StringTable.GetString1801());
                return;
            }
        }
        else
        {
            if (!ConnectionForm.GetNetDevice().GetSysOption(ConnectionForm.GetLastMachineNumber(), StringTable.GetString1801(), ref str))
            {
                this.ShowWhichError(StringTable.GetString1801());
                return;
            }
        }
        // For example, a device value of "5" selects FP/(PIN&PW), the sixth entry.
        this.cbDefaultVerSett.SelectedIndex = int.Parse(str);
    }

    /// <summary>
    /// Shows only the default boxes that the chosen mode leaves to the device. Mode 0 hides both,
    /// mode 1 shows task, mode 2 shows project, and mode 3 shows both. The mapping must match
    /// ApplyWorkMode.
    /// </summary>
    private void OnCboWorkModeInit(object sender, EventArgs e)
    {
        // Runs after each index change, including the constructor's reset to 0 and the assignment
        // in ApplyWorkMode, so workMode follows the combo after every change.
        this.workMode = this.cbWorkingMode.SelectedIndex;
        if (this.workMode == 0)
        {
            this.lbDefaultProj.Visible = false;
            this.tbDefaultProject.Visible = false;
            this.lbDefaultTask.Visible = false;
            this.tbDefaultTask.Visible = false;
            return;
        }
        if (this.workMode == 1)
        {
            this.lbDefaultProj.Visible = false;
            this.tbDefaultProject.Visible = false;
            this.lbDefaultTask.Visible = true;
            this.tbDefaultTask.Visible = true;
            return;
        }
        if (this.workMode == 2)
        {
            this.lbDefaultProj.Visible = true;
            this.tbDefaultProject.Visible = true;
            this.lbDefaultTask.Visible = false;
            this.tbDefaultTask.Visible = false;
            return;
        }
        // Mode 3 shows both boxes, so in this mode the save handler requires both defaults to be
        // filled in.
        if (this.workMode == 3)
        {
            this.lbDefaultProj.Visible = true;
            this.tbDefaultProject.Visible = true;
            this.lbDefaultTask.Visible = true;
            this.tbDefaultTask.Visible = true;
        }
    }

    /// <summary>
    /// Keeps jobNumberVerify in step with the combo, because the save handler reads the field and
    /// not the combo.
    /// </summary>
    private void OnCboJobNumVerifyInit(object sender, EventArgs e)
    {
        this.jobNumberVerify = this.cbJobNumbVerify.SelectedIndex;
    }

    /// <summary>
    /// readFailed is cleared first because ShowWhichError is the only thing in this path that sets it.
    /// A leftover value would otherwise hide the success message.
    /// </summary>
    private void OnBtReadJCSettingsClick(object sender, EventArgs e)
    {
        // Without a connection, a string-table message is shown and nothing is read.
        if (!ConnectionForm.GetLastConnectStatus())
        {
            MessageDialog.imd(StringTable.GetString7(), StringTable.GetString183(), StringTable.GetString7());
            return;
        }
        // Must be reset before the read; PasrseJCSettings does not clear it.
        this.readFailed = false;
        // Controls set before a failure keep their new values, so the dialog can show a mix of
        // device and earlier values after an error.
        this.PasrseJCSettings();
        if (!this.readFailed)
        {
            MessageDialog.imd(StringTable.GetString189(), StringTable.GetString1787(), StringTable.GetString189());
        }
    }

    /// <summary>
    /// Checks the visible default boxes and the time, turns workMode and jobNumberVerify back into
    /// flag pairs, then writes twelve options one by one. The serial branch uses the same keys in
    /// the same order that PasrseJCSettings reads, and the network branch takes its key names from
    /// the string table. A success message appears only when every write succeeds.
    /// </summary>
    private void OnBtSaveJCSettingsClick(object sender, EventArgs e)
    {
        if (!ConnectionForm.GetLastConnectStatus())
        {
            MessageDialog.imd(StringTable.GetString7(), StringTable.GetString183(), StringTable.GetString7());
            return;
        }
        // A default value is required only when its box is visible, meaning the working mode does
        // not ask for it at the terminal.
        if (this.tbDefaultProject.Visible && (this.tbDefaultProject.Text.Trim() == ""))
        {
            // This returns before any write, so the device is left unchanged.
            MessageDialog.imd("Value required", "Default Project must be inputted first!", "Alert");
            return;
        }
        // A hidden empty box is filled with "1" so that the device never receives an empty
        // DefaultProject.
        if (this.tbDefaultProject.Text.Trim() == "")
        {
            // This changes the text box itself, so a hidden box shows "1" if a later mode change
            // makes it visible.
            this.tbDefaultProject.Text = "1";
        }
        if (this.tbDefaultTask.Visible && (this.tbDefaultTask.Text.Trim() == ""))
        {
            MessageDialog.imd("Value required", "Default Task must be inputted first!", "Alert");
            return;
        }
        // Same rule as for the project: a hidden empty task box is sent as "1".
        if (this.tbDefaultTask.Text.Trim() == "")
        {
            this.tbDefaultTask.Text = "1";
        }
        // Only emptiness is checked here. The numeric check comes after the locals are declared.
        if ((this.cbHour.Text.Trim() == "") || (this.cbMinute.Text.Trim() == ""))
        {
            MessageDialog.imd("Value required", "Max Start-End Time must be inputted first!", "Alert");
            return;
        }
        string verifyJobNumber = "";
        string verifyRelJobNumberTask = "";
        string str = "";
        string str2 = "";
        // Trimmed values are what gets sent, so spaces typed around a default never reach the
        // device.
        string defaultProject = this.tbDefaultProject.Text.Trim();
        string defaultTask = this.tbDefaultTask.Text.Trim();
        string controlUnits = "";
        string punchMethod = "";
        // Rebuilds the HHMM string the device reads back. Hour "8" and minute "5" become "08" +
        // "05" = "0805". The key filters only let digits be typed, but pasted text passes them,
        // so each part is checked to be a number before the value is built.
        int hour;
        int minute;
        if (!int.TryParse(this.cbHour.Text, out hour) || !int.TryParse(this.cbMinute.Text, out minute))
        {
            MessageDialog.imd("Value required", "Max Start-End Time must contain digits only!", "Alert");
            return;
        }
        // For parts from 0 to 99 the result is four digits; for example, hour 99 and minute 59
        // give "9959".
        string maxStartEndTime = hour.ToString("D2") + minute.ToString("D2");
        string closeTimeType = "";
        string barcodeJobCheck = "";
        string automaticStartJob = "";
        // Inverse of ApplyWorkMode. The mode index becomes the MustChoiceProject and
        // MustChoiceTask pair that is written below.
        if (this.workMode == 0)
        {
            // Mode 0 asks for both project and task at the terminal, so both MustChoice flags are
            // "1".
            str = "1";
            str2 = "1";
        }
        else if (this.workMode == 1)
        {
            str = "1";
            str2 = "0";
        }
        else if (this.workMode == 2)
        {
            str = "0";
            str2 = "1";
        }
        else if (this.workMode == 3)
        {
            // Mode 3 asks for neither, so both flags are "0" and both defaults come from the text
            // boxes.
            str = "0";
            str2 = "0";
        }
        // Index 2 always writes 1/1, never 0/1. See ApplyJobNumberVerify.
        if (this.jobNumberVerify == 0)
        {
            verifyJobNumber = "0";
            verifyRelJobNumberTask = "0";
        }
        else if (this.jobNumberVerify == 1)
        {
            verifyJobNumber = "1";
            verifyRelJobNumberTask = "0";
        }
        else if (this.jobNumberVerify == 2)
        {
            verifyJobNumber = "1";
            verifyRelJobNumberTask = "1";
        }
        // Writes happen in sequence with no rollback. If one key fails, the keys written before it
        // stay changed on the device and RefreshData is skipped, because it runs only after every
        // write succeeds.
        if (ConnectionForm.GetSdkKind() == "C++")
        {
            if (!ConnectionForm.GetSerialDevice().SetSysOption(ConnectionForm.GetLastMachineNumber(), "MustChoiceProject", str))
            {
                this.ShowWhichSetOptError("MustChoiceProject");
                return;
            }
            if (!ConnectionForm.GetSerialDevice().SetSysOption(ConnectionForm.GetLastMachineNumber(), "MustChoiceTask", str2))
            {
                this.ShowWhichSetOptError("MustChoiceTask");
                return;
            }
            if (!ConnectionForm.GetSerialDevice().SetSysOption(ConnectionForm.GetLastMachineNumber(), "DefaultProject", defaultProject))
            {
                this.ShowWhichSetOptError("DefaultProject");
                return;
            }
            if (!ConnectionForm.GetSerialDevice().SetSysOption(ConnectionForm.GetLastMachineNumber(), "DefaultTask", defaultTask))
            {
                this.ShowWhichSetOptError("DefaultTask");
                return;
            }
            if (!ConnectionForm.GetSerialDevice().SetSysOption(ConnectionForm.GetLastMachineNumber(), "VerifyJobNumber", verifyJobNumber))
            {
                this.ShowWhichSetOptError("VerifyJobNumber");
                return;
            }
            if (!ConnectionForm.GetSerialDevice().SetSysOption(ConnectionForm.GetLastMachineNumber(), "VerifyRelJobNumberTask", verifyRelJobNumberTask))
            {
                this.ShowWhichSetOptError("VerifyRelJobNumberTask");
                return;
            }
            // Combo indexes are sent as decimal text, the same numbers PasrseJCSettings parses
            // back into SelectedIndex.
            controlUnits = this.cbControlUnits.SelectedIndex.ToString();
            if (!ConnectionForm.GetSerialDevice().SetSysOption(ConnectionForm.GetLastMachineNumber(), "MustChoiceUnits", controlUnits))
            {
                this.ShowWhichSetOptError("MustChoiceUnits");
                return;
            }
            punchMethod = this.cbPunchMethod.SelectedIndex.ToString();
            if (!ConnectionForm.GetSerialDevice().SetSysOption(ConnectionForm.GetLastMachineNumber(), "JobCostType", punchMethod))
            {
                this.ShowWhichSetOptError("JobCostType");
                return;
            }
            // maxStartEndTime was checked before the first write, so a bad time stops the save
            // before the device changes.
            if (!ConnectionForm.GetSerialDevice().SetSysOption(ConnectionForm.GetLastMachineNumber(), "MaxStartEndTime", maxStartEndTime))
            {
                this.ShowWhichSetOptError("MaxStartEndTime");
                return;
            }
            closeTimeType = this.cbCloseTimeMode.SelectedIndex.ToString();
            if (!ConnectionForm.GetSerialDevice().SetSysOption(ConnectionForm.GetLastMachineNumber(), "CloseTimeType", closeTimeType))
            {
                this.ShowWhichSetOptError("CloseTimeType");
                return;
            }
            barcodeJobCheck = this.cbScreenConfirm.SelectedIndex.ToString();
            if (!ConnectionForm.GetSerialDevice().SetSysOption(ConnectionForm.GetLastMachineNumber(), "BarcodeJobCheck", barcodeJobCheck))
            {
                this.ShowWhichSetOptError("BarcodeJobCheck");
                return;
            }
            automaticStartJob = this.cbAutoEndStartJob.SelectedIndex.ToString();
            if (!ConnectionForm.GetSerialDevice().SetSysOption(ConnectionForm.GetLastMachineNumber(), "AutomaticStartJob", automaticStartJob))
            {
                this.ShowWhichSetOptError("AutomaticStartJob");
                return;
            }
            // Called only after all options are stored, so the device reloads a complete set of
            // settings.
            ConnectionForm.GetSerialDevice().RefreshData(ConnectionForm.GetLastMachineNumber());
        }
        else
        {
            // The network branch takes each key name from the string table, for both the write and
            // the error message.
            if (!ConnectionForm.GetNetDevice().SetSysOption(ConnectionForm.GetLastMachineNumber(), StringTable.GetString1788(), str))
            {
                this.ShowWhichSetOptError(StringTable.GetString1788());
                return;
            }
            if (!ConnectionForm.GetNetDevice().SetSysOption(ConnectionForm.GetLastMachineNumber(), StringTable.GetString1789(), str2))
            {
                this.ShowWhichSetOptError(StringTable.GetString1789());
                return;
            }
            if (!ConnectionForm.GetNetDevice().SetSysOption(ConnectionForm.GetLastMachineNumber(), StringTable.GetString1790(), defaultProject))
            {
                this.ShowWhichSetOptError(StringTable.GetString1790());
                return;
            }
            if (!ConnectionForm.GetNetDevice().SetSysOption(ConnectionForm.GetLastMachineNumber(), StringTable.GetString1791(), defaultTask))
            {
                this.ShowWhichSetOptError(StringTable.GetString1791());
                return;
            }
            if (!ConnectionForm.GetNetDevice().SetSysOption(ConnectionForm.GetLastMachineNumber(), StringTable.GetString1792(), verifyJobNumber))
            {
                this.ShowWhichSetOptError(StringTable.GetString1792());
                return;
            }
            if (!ConnectionForm.GetNetDevice().SetSysOption(ConnectionForm.GetLastMachineNumber(), StringTable.GetString1793(), verifyRelJobNumberTask))
            {
                this.ShowWhichSetOptError(StringTable.GetString1793());
                return;
            }
            controlUnits = this.cbControlUnits.SelectedIndex.ToString();
            if (!ConnectionForm.GetNetDevice().SetSysOption(ConnectionForm.GetLastMachineNumber(), StringTable.GetString1794(), controlUnits))
            {
                this.ShowWhichSetOptError(StringTable.GetString1794());
                return;
            }
            punchMethod = this.cbPunchMethod.SelectedIndex.ToString();
            if (!ConnectionForm.GetNetDevice().SetSysOption(ConnectionForm.GetLastMachineNumber(), StringTable.GetString1795(), punchMethod))
            {
                this.ShowWhichSetOptError(StringTable.GetString1795());
                return;
            }
            if (!ConnectionForm.GetNetDevice().SetSysOption(ConnectionForm.GetLastMachineNumber(), StringTable.GetString1796(), maxStartEndTime))
            {
                this.ShowWhichSetOptError(StringTable.GetString1796());
                return;
            }
            closeTimeType = this.cbCloseTimeMode.SelectedIndex.ToString();
            if (!ConnectionForm.GetNetDevice().SetSysOption(ConnectionForm.GetLastMachineNumber(), StringTable.GetString1797(), closeTimeType))
            {
                this.ShowWhichSetOptError(StringTable.GetString1797());
                return;
            }
            barcodeJobCheck = this.cbScreenConfirm.SelectedIndex.ToString();
            if (!ConnectionForm.GetNetDevice().SetSysOption(ConnectionForm.GetLastMachineNumber(), StringTable.GetString1798(), barcodeJobCheck))
            {
                this.ShowWhichSetOptError(StringTable.GetString1798());
                return;
            }
            automaticStartJob = this.cbAutoEndStartJob.SelectedIndex.ToString();
            if (!ConnectionForm.GetNetDevice().SetSysOption(ConnectionForm.GetLastMachineNumber(), StringTable.GetString1799(), automaticStartJob))
            {
                this.ShowWhichSetOptError(StringTable.GetString1799());
                return;
            }
            // As in the serial branch, this is reached only after all twelve writes have
            // succeeded.
            ConnectionForm.GetNetDevice().RefreshData(ConnectionForm.GetLastMachineNumber());
        }
        // Shown for either SDK kind, but only when no write failed, since every failure returns
        // earlier.
        MessageDialog.imd(StringTable.GetString189(), StringTable.GetString1800(), StringTable.GetString189());
    }

    /// <summary>
    /// Reads the default verify style on request. The button sits inside gbMultVerSett, so it
    /// cannot be clicked once the constructor has disabled that group.
    /// </summary>
    private void OnBtGetDefVerMetClick(object sender, EventArgs e)
    {
        if (!ConnectionForm.GetLastConnectStatus())
        {
            MessageDialog.imd(StringTable.GetString7(), StringTable.GetString183(), StringTable.GetString7());
            return;
        }
        // Same pattern as reading the settings: clear, read, and report success only if no error
        // was recorded.
        this.readFailed = false;
        this.ReadDefaultVerSet();
        if (this.readFailed)
        {
            return;
        }
        MessageDialog.imd(StringTable.GetString189(), StringTable.GetString1802(), StringTable.GetString189());
    }

    /// <summary>
    /// Writes the selected index as the default verify style. The branch test compares the SDK kind
    /// against a string table entry, not a literal.
    /// </summary>
    private void OnBtSetDefVerMetClick(object sender, EventArgs e)
    {
        if (!ConnectionForm.GetLastConnectStatus())
        {
            MessageDialog.imd(StringTable.GetString7(), StringTable.GetString183(), StringTable.GetString7());
            return;
        }
        bool saved;
        if (ConnectionForm.GetSdkKind() == StringTable.GetString0())
        {
            // The index goes as decimal text, the same value ReadDefaultVerSet parses back into
            // the combo.
            saved = ConnectionForm.GetSerialDevice().SetSysOption(ConnectionForm.GetLastMachineNumber(), StringTable.GetString1801(), this.cbDefaultVerSett.SelectedIndex.ToString());
        }
        else
        {
            saved = ConnectionForm.GetNetDevice().SetSysOption(ConnectionForm.GetLastMachineNumber(), StringTable.GetString1801(), this.cbDefaultVerSett.SelectedIndex.ToString());
        }
        // A failed write is reported through ShowWhichSetOptError and does not touch readFailed.
        if (!saved)
        {
            this.ShowWhichSetOptError(StringTable.GetString1801());
            return;
        }
        MessageDialog.imd(StringTable.GetString189(), StringTable.GetString1803(), StringTable.GetString189());
    }

    /// <summary>
    /// Applies one verify method to a range of user IDs in a single SDK call. Both bounds are
    /// required and checked to be numbers: the key filters allow only typed digits, at most 9
    /// characters, but pasted text passes them.
    /// </summary>
    private void OnBtSetPerVerMetClick(object sender, EventArgs e)
    {
        if (!ConnectionForm.GetLastConnectStatus())
        {
            MessageDialog.imd("Error", "Please connect the Device first!", "Error");
            return;
        }
        // Emptiness is checked on trimmed text before the numeric check, so a box holding only
        // spaces gets the "must be inputted" message.
        if ((this.tbFrom.Text.Trim() == "") || (this.tbTo.Text.Trim() == ""))
        {
            MessageDialog.imd("Value required", "'From UserID' and 'To UserID' must be inputted first!", "Alert");
            return;
        }
        int fromId, toId;
        if (!int.TryParse(this.tbFrom.Text.Trim(), out fromId) || !int.TryParse(this.tbTo.Text, out toId))
        {
            MessageDialog.imd("Value required", "'From UserID' and 'To UserID' must be numbers!", "Alert");
            return;
        }
        // The wait cursor is reset in every branch and again at the end, so it does not stay on
        // after the dialog returns.
        this.Cursor = Cursors.WaitCursor;
        if (ConnectionForm.GetSdkKind() == "C++")
        {
            // The one combo index becomes the verify method for every user ID from fromId to toId,
            // in a single call.
            if (ConnectionForm.GetSerialDevice().SetBatchUserInfoEx(ConnectionForm.GetLastMachineNumber(), fromId, toId, this.cbPersonalVerSett.SelectedIndex))
            {
                this.Cursor = Cursors.Default;
                MessageDialog.imd(StringTable.GetString189(), StringTable.GetString1804(), StringTable.GetString189());
            }
            else
            {
                this.Cursor = Cursors.Default;
                // The last SDK error code is stored in iError and appended to the message, along
                // with the matching alternate text.
                ConnectionForm.GetSerialDevice().GetLastError(ref this.iError);
                MessageDialog.imd(StringTable.GetString7(), StringTable.GetString319() + this.iError.ToString() + "." + ConnectionForm.GetAltErrorText(this.iError), "Error");
            }
        }
        else
        {
            // The network branch builds its success and error messages from literals instead of
            // string table entries.
            if (ConnectionForm.GetNetDevice().SetBatchUserInfoEx(ConnectionForm.GetLastMachineNumber(), fromId, toId, this.cbPersonalVerSett.SelectedIndex))
            {
                this.Cursor = Cursors.Default;
                MessageDialog.imd("Success", "Successful Set Personal Users Verify Method!", "Success");
            }
            else
            {
                this.Cursor = Cursors.Default;
                ConnectionForm.GetNetDevice().GetLastError(ref this.iError);
                MessageDialog.imd("Error", "Operation failed, ErrorCode = " + this.iError.ToString() + "." + ConnectionForm.GetAltErrorText(this.iError), "Error");
            }
        }
        // Resets the cursor once more after both branches have finished.
        this.Cursor = Cursors.Default;
    }

    /// <summary>
    /// Only closes the dialog. Any edits that have not been saved are not written to the device.
    /// </summary>
    private void OnBtCloseClick(object sender, EventArgs e)
    {
        this.Close();
    }

    /// <summary>
    /// Control characters such as Backspace pass through. Every other non-digit key is swallowed by
    /// setting Handled.
    /// </summary>
    private void OnTbDefaultProjectKeyPress(object sender, KeyPressEventArgs e)
    {
        // Control characters return first, so Backspace and clipboard shortcuts such as Ctrl+V
        // keep working.
        if (char.IsControl(e.KeyChar))
        {
            return;
        }
        if (!char.IsDigit(e.KeyChar))
        {
            e.Handled = true;
        }
    }

    /// <summary>
    /// Same rule as the project box, written as one test: control or digit keys pass, and any other
    /// key is marked handled and dropped.
    /// </summary>
    private void OnTbDefaultTaskKeyPress(object sender, KeyPressEventArgs e)
    {
        if (char.IsControl(e.KeyChar) || char.IsDigit(e.KeyChar))
        {
            return;
        }
        e.Handled = true;
    }

    /// <summary>
    /// cbHour is editable, so this filter keeps typed text numeric. Items chosen from the list are
    /// already digits.
    /// </summary>
    private void OnCbHourKeyPress(object sender, KeyPressEventArgs e)
    {
        if (char.IsControl(e.KeyChar) || char.IsDigit(e.KeyChar))
        {
            return;
        }
        e.Handled = true;
    }

    /// <summary>
    /// Same filter for the minute half of the HHMM value built when saving.
    /// </summary>
    private void OnCbMinuteKeyPress(object sender, KeyPressEventArgs e)
    {
        if (char.IsControl(e.KeyChar) || char.IsDigit(e.KeyChar))
        {
            return;
        }
        e.Handled = true;
    }

    /// <summary>
    /// Filters typed input for the lower user ID of the range passed to SetBatchUserInfoEx.
    /// </summary>
    private void OntbFromKeyPress(object sender, KeyPressEventArgs e)
    {
        if (char.IsControl(e.KeyChar) || char.IsDigit(e.KeyChar))
        {
            return;
        }
        e.Handled = true;
    }

    /// <summary>
    /// Filters typed input for the upper user ID of the same range.
    /// </summary>
    private void OntbToUserIDKeyPress(object sender, KeyPressEventArgs e)
    {
        if (char.IsControl(e.KeyChar) || char.IsDigit(e.KeyChar))
        {
            return;
        }
        e.Handled = true;
    }

    /// <summary>
    /// Fetches the last error from the active SDK into iError and names the option key that could
    /// not be read. Callers rely on readFailed to detect the failure.
    /// </summary>
    private void ShowWhichError(string optionKey)
    {
        this.readFailed = true;
        // Queries the same SDK that the failed read used, since both test GetSdkKind against
        // "C++".
        if (ConnectionForm.GetSdkKind() == "C++")
        {
            ConnectionForm.GetSerialDevice().GetLastError(ref this.iError);
        }
        else
        {
            ConnectionForm.GetNetDevice().GetLastError(ref this.iError);
        }
        // For key DefaultTask and code 3, the message reads "Operation failed, Error Getting
        // Option Key: DefaultTask, ErrorCode = 3." followed by GetAltErrorText(3).
        MessageDialog.imd("Error", "Operation failed, Error Getting Option Key: " + optionKey + ", ErrorCode = " + this.iError.ToString() + "." + ConnectionForm.GetAltErrorText(this.iError), "Error");
    }

    /// <summary>
    /// Write counterpart of ShowWhichError. It also records the error code in iError before showing
    /// it.
    /// </summary>
    private void ShowWhichSetOptError(string optionKey)
    {
        // Unlike ShowWhichError, it leaves readFailed unchanged. The save paths stop by returning
        // right after calling it.
        if (ConnectionForm.GetSdkKind() == "C++")
        {
            ConnectionForm.GetSerialDevice().GetLastError(ref this.iError);
        }
        else
        {
            ConnectionForm.GetNetDevice().GetLastError(ref this.iError);
        }
        // The prefix and the separator before the code come from the string table, placed around
        // the key and the error code.
        MessageDialog.imd("Error", StringTable.GetString1805() + optionKey + StringTable.GetString1777() + this.iError.ToString() + "." + ConnectionForm.GetAltErrorText(this.iError), "Error");
    }

    /// <summary>
    /// Runs only when MessageDialog.imc is set. Each control is hidden before it is handed to its
    /// animator, so it does not appear before the effect starts.
    /// </summary>
    private void StartAnimations()
    {
        if (!MessageDialog.imc)
        {
            return;
        }
        // The three animators are set up the same way except for the BoxStyle each receives, and
        // each is handed only its own control.
        FadeAnimator setupAnimator = new FadeAnimator();
        setupAnimator.kem(BoxStyle.CreateInset());
        setupAnimator.kem(0.06f);
        this.gbJobCostSetup.Visible = false;
        setupAnimator.kem((Control)this.gbJobCostSetup, false, (BoxStyle)null);
        FadeAnimator titleAnimator = new FadeAnimator();
        titleAnimator.kem(BoxStyle.CreateVertical());
        titleAnimator.kem(0.06f);
        this.pbTitle.Visible = false;
        titleAnimator.kem((Control)this.pbTitle, false, (BoxStyle)null);
        FadeAnimator logoAnimator = new FadeAnimator();
        logoAnimator.kem(BoxStyle.CreateSpaced());
        logoAnimator.kem(0.06f);
        this.pbLogo.Visible = false;
        logoAnimator.kem((Control)this.pbLogo, false, (BoxStyle)null);
    }

    /// <summary>
    /// Releases designer components only on an explicit dispose, then lets the base Form clean up.
    /// </summary>
    protected override void Dispose(bool disposing)
    {
        if (disposing && (this.components != null))
        {
            this.components.Dispose();
        }
        // Runs on both paths, so the base Form releases its own resources whether or not disposing
        // is true.
        base.Dispose(disposing);
    }

    /// <summary>
    /// Creates every control, fills the combo item lists whose order the read and save code uses as
    /// device values, wires the click, key press and two SelectedIndexChanged handlers, and lays
    /// out the groups. It must run before any other member touches a control.
    /// </summary>
    private void InitializeComponent()
    {
        System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(JobCostSetupForm));
        this.pbTitle = new System.Windows.Forms.PictureBox();
        this.gbJobCostSetup = new System.Windows.Forms.GroupBox();
        this.cbCloseTimeMode = new System.Windows.Forms.ComboBox();
        this.lbCloseTimeMode = new System.Windows.Forms.Label();
        this.cbMinute = new System.Windows.Forms.ComboBox();
        this.btReadJCSettings = new System.Windows.Forms.Button();
        this.cbHour = new System.Windows.Forms.ComboBox();
        this.cbAutoEndStartJob = new System.Windows.Forms.ComboBox();
        this.lbAutoEndStartJob = new System.Windows.Forms.Label();
        this.cbScreenConfirm = new System.Windows.Forms.ComboBox();
        this.lbScreenConfirm = new System.Windows.Forms.Label();
        this.lbMinutes = new System.Windows.Forms.Label();
        this.lbHours = new System.Windows.Forms.Label();
        this.lbMaxStartEndTime = new System.Windows.Forms.Label();
        this.cbJobNumbVerify = new System.Windows.Forms.ComboBox();
        this.lbJobNumbVerify = new System.Windows.Forms.Label();
        this.cbControlUnits = new System.Windows.Forms.ComboBox();
        this.lbControlUnits = new System.Windows.Forms.Label();
        this.cbPunchMethod = new System.Windows.Forms.ComboBox();
        this.lbPunchMethod = new System.Windows.Forms.Label();
        this.tbDefaultTask = new System.Windows.Forms.TextBox();
        this.lbDefaultTask = new System.Windows.Forms.Label();
        this.cbWorkingMode = new System.Windows.Forms.ComboBox();
        this.tbDefaultProject = new System.Windows.Forms.TextBox();
        this.lbDefaultProj = new System.Windows.Forms.Label();
        this.lbWorkMode = new System.Windows.Forms.Label();
        this.btSaveJCSettings = new System.Windows.Forms.Button();
        this.btClose = new System.Windows.Forms.Button();
        this.gbMultVerSett = new System.Windows.Forms.GroupBox();
        this.btGetDefVerMet = new System.Windows.Forms.Button();
        this.btSetDefVerMet = new System.Windows.Forms.Button();
        this.gbSetUserVerMet = new System.Windows.Forms.GroupBox();
        this.btSetPerVerMet = new System.Windows.Forms.Button();
        this.cbPersonalVerSett = new System.Windows.Forms.ComboBox();
        this.lbPersonalVerSett = new System.Windows.Forms.Label();
        this.tbTo = new System.Windows.Forms.TextBox();
        this.lbToUserID = new System.Windows.Forms.Label();
        this.tbFrom = new System.Windows.Forms.TextBox();
        this.lbFromUserID = new System.Windows.Forms.Label();
        this.cbDefaultVerSett = new System.Windows.Forms.ComboBox();
        this.lbDefaultVerSett = new System.Windows.Forms.Label();
        this.pbLogo = new System.Windows.Forms.PictureBox();
        ((System.ComponentModel.ISupportInitialize)(this.pbTitle)).BeginInit();
        this.gbJobCostSetup.SuspendLayout();
        this.gbMultVerSett.SuspendLayout();
        this.gbSetUserVerMet.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)(this.pbLogo)).BeginInit();
        this.SuspendLayout();
        // 
        // pbTitle
        // 
        this.pbTitle.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("pbTitle.BackgroundImage")));
        this.pbTitle.Image = ((System.Drawing.Image)(resources.GetObject("pbTitle.Image")));
        this.pbTitle.Location = new System.Drawing.Point(0, 0);
        this.pbTitle.Name = "pbTitle";
        this.pbTitle.Size = new System.Drawing.Size(710, 30);
        this.pbTitle.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
        this.pbTitle.TabIndex = 1;
        this.pbTitle.TabStop = false;
        // 
        // gbJobCostSetup
        // 
        this.gbJobCostSetup.Controls.Add(this.cbCloseTimeMode);
        this.gbJobCostSetup.Controls.Add(this.lbCloseTimeMode);
        this.gbJobCostSetup.Controls.Add(this.cbMinute);
        this.gbJobCostSetup.Controls.Add(this.btReadJCSettings);
        this.gbJobCostSetup.Controls.Add(this.cbHour);
        this.gbJobCostSetup.Controls.Add(this.cbAutoEndStartJob);
        this.gbJobCostSetup.Controls.Add(this.lbAutoEndStartJob);
        this.gbJobCostSetup.Controls.Add(this.cbScreenConfirm);
        this.gbJobCostSetup.Controls.Add(this.lbScreenConfirm);
        this.gbJobCostSetup.Controls.Add(this.lbMinutes);
        this.gbJobCostSetup.Controls.Add(this.lbHours);
        this.gbJobCostSetup.Controls.Add(this.lbMaxStartEndTime);
        this.gbJobCostSetup.Controls.Add(this.cbJobNumbVerify);
        this.gbJobCostSetup.Controls.Add(this.lbJobNumbVerify);
        this.gbJobCostSetup.Controls.Add(this.cbControlUnits);
        this.gbJobCostSetup.Controls.Add(this.lbControlUnits);
        this.gbJobCostSetup.Controls.Add(this.cbPunchMethod);
        this.gbJobCostSetup.Controls.Add(this.lbPunchMethod);
        this.gbJobCostSetup.Controls.Add(this.tbDefaultTask);
        this.gbJobCostSetup.Controls.Add(this.lbDefaultTask);
        this.gbJobCostSetup.Controls.Add(this.cbWorkingMode);
        this.gbJobCostSetup.Controls.Add(this.tbDefaultProject);
        this.gbJobCostSetup.Controls.Add(this.lbDefaultProj);
        this.gbJobCostSetup.Controls.Add(this.lbWorkMode);
        this.gbJobCostSetup.Controls.Add(this.btSaveJCSettings);
        this.gbJobCostSetup.Location = new System.Drawing.Point(5, 36);
        this.gbJobCostSetup.Name = "gbJobCostSetup";
        this.gbJobCostSetup.Size = new System.Drawing.Size(332, 340);
        this.gbJobCostSetup.TabIndex = 8;
        this.gbJobCostSetup.TabStop = false;
        this.gbJobCostSetup.Text = "Job Costing Setup";
        // 
        // cbCloseTimeMode
        // 
        this.cbCloseTimeMode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
        this.cbCloseTimeMode.FormattingEnabled = true;
        this.cbCloseTimeMode.Items.AddRange(new object[] {
        "Last Start Job Time",
        "Maximum Time",
        "Current Time"});
        this.cbCloseTimeMode.Location = new System.Drawing.Point(107, 218);
        this.cbCloseTimeMode.Name = "cbCloseTimeMode";
        this.cbCloseTimeMode.Size = new System.Drawing.Size(186, 21);
        this.cbCloseTimeMode.TabIndex = 8;
        // 
        // lbCloseTimeMode
        // 
        this.lbCloseTimeMode.AutoSize = true;
        this.lbCloseTimeMode.Location = new System.Drawing.Point(7, 226);
        this.lbCloseTimeMode.Name = "lbCloseTimeMode";
        this.lbCloseTimeMode.Size = new System.Drawing.Size(89, 13);
        this.lbCloseTimeMode.TabIndex = 57;
        this.lbCloseTimeMode.Text = "Close Time Mode";
        // 
        // cbMinute
        // 
        this.cbMinute.FormattingEnabled = true;
        this.cbMinute.Items.AddRange(new object[] {
        "00",
        "01",
        "05",
        "10",
        "15",
        "20",
        "25",
        "30",
        "35",
        "40",
        "45",
        "50",
        "55",
        "59"});
        this.cbMinute.Location = new System.Drawing.Point(182, 189);
        this.cbMinute.MaxLength = 2;
        this.cbMinute.Name = "cbMinute";
        this.cbMinute.Size = new System.Drawing.Size(41, 21);
        this.cbMinute.TabIndex = 7;
        this.cbMinute.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.OnCbMinuteKeyPress);
        // 
        // btReadJCSettings
        // 
        this.btReadJCSettings.Location = new System.Drawing.Point(34, 307);
        this.btReadJCSettings.Name = "btReadJCSettings";
        this.btReadJCSettings.Size = new System.Drawing.Size(120, 23);
        this.btReadJCSettings.TabIndex = 11;
        this.btReadJCSettings.Text = "Read JC Settings";
        this.btReadJCSettings.UseVisualStyleBackColor = true;
        this.btReadJCSettings.Click += new System.EventHandler(this.OnBtReadJCSettingsClick);
        // 
        // cbHour
        // 
        this.cbHour.FormattingEnabled = true;
        this.cbHour.Items.AddRange(new object[] {
        "00",
        "06",
        "12",
        "18",
        "22",
        "26",
        "30",
        "34",
        "38",
        "42",
        "46",
        "50",
        "54",
        "58",
        "62",
        "66",
        "70",
        "74",
        "78",
        "82",
        "86",
        "90",
        "94",
        "98",
        "99"});
        this.cbHour.Location = new System.Drawing.Point(107, 189);
        this.cbHour.MaxLength = 2;
        this.cbHour.Name = "cbHour";
        this.cbHour.Size = new System.Drawing.Size(41, 21);
        this.cbHour.TabIndex = 6;
        this.cbHour.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.OnCbHourKeyPress);
        // 
        // cbAutoEndStartJob
        // 
        this.cbAutoEndStartJob.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
        this.cbAutoEndStartJob.FormattingEnabled = true;
        this.cbAutoEndStartJob.Items.AddRange(new object[] {
        "No",
        "Yes"});
        this.cbAutoEndStartJob.Location = new System.Drawing.Point(224, 276);
        this.cbAutoEndStartJob.Name = "cbAutoEndStartJob";
        this.cbAutoEndStartJob.Size = new System.Drawing.Size(47, 21);
        this.cbAutoEndStartJob.TabIndex = 10;
        // 
        // lbAutoEndStartJob
        // 
        this.lbAutoEndStartJob.AutoSize = true;
        this.lbAutoEndStartJob.Location = new System.Drawing.Point(98, 284);
        this.lbAutoEndStartJob.Name = "lbAutoEndStartJob";
        this.lbAutoEndStartJob.Size = new System.Drawing.Size(121, 13);
        this.lbAutoEndStartJob.TabIndex = 55;
        this.lbAutoEndStartJob.Text = "Automatic End-Start Job";
        // 
        // cbScreenConfirm
        // 
        this.cbScreenConfirm.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
        this.cbScreenConfirm.FormattingEnabled = true;
        this.cbScreenConfirm.Items.AddRange(new object[] {
        "Automatic",
        "Manual"});
        this.cbScreenConfirm.Location = new System.Drawing.Point(224, 249);
        this.cbScreenConfirm.Name = "cbScreenConfirm";
        this.cbScreenConfirm.Size = new System.Drawing.Size(101, 21);
        this.cbScreenConfirm.TabIndex = 9;
        // 
        // lbScreenConfirm
        // 
        this.lbScreenConfirm.AutoSize = true;
        this.lbScreenConfirm.Location = new System.Drawing.Point(7, 257);
        this.lbScreenConfirm.Name = "lbScreenConfirm";
        this.lbScreenConfirm.Size = new System.Drawing.Size(212, 13);
        this.lbScreenConfirm.TabIndex = 53;
        this.lbScreenConfirm.Text = "Start 'Barcode' Job or Last Job Confirmation";
        // 
        // lbMinutes
        // 
        this.lbMinutes.AutoSize = true;
        this.lbMinutes.ForeColor = System.Drawing.Color.MidnightBlue;
        this.lbMinutes.Location = new System.Drawing.Point(229, 197);
        this.lbMinutes.Name = "lbMinutes";
        this.lbMinutes.Size = new System.Drawing.Size(25, 13);
        this.lbMinutes.TabIndex = 51;
        this.lbMinutes.Text = "MM";
        // 
        // lbHours
        // 
        this.lbHours.AutoSize = true;
        this.lbHours.ForeColor = System.Drawing.Color.MidnightBlue;
        this.lbHours.Location = new System.Drawing.Point(153, 197);
        this.lbHours.Name = "lbHours";
        this.lbHours.Size = new System.Drawing.Size(23, 13);
        this.lbHours.TabIndex = 50;
        this.lbHours.Text = "HH";
        // 
        // lbMaxStartEndTime
        // 
        this.lbMaxStartEndTime.AutoSize = true;
        this.lbMaxStartEndTime.Location = new System.Drawing.Point(7, 197);
        this.lbMaxStartEndTime.Name = "lbMaxStartEndTime";
        this.lbMaxStartEndTime.Size = new System.Drawing.Size(100, 13);
        this.lbMaxStartEndTime.TabIndex = 48;
        this.lbMaxStartEndTime.Text = "Max Start-End Time";
        // 
        // cbJobNumbVerify
        // 
        this.cbJobNumbVerify.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
        this.cbJobNumbVerify.FormattingEnabled = true;
        this.cbJobNumbVerify.Items.AddRange(new object[] {
        "Never",
        "Always",
        "Including Job Number & Tasks"});
        this.cbJobNumbVerify.Location = new System.Drawing.Point(107, 162);
        this.cbJobNumbVerify.Name = "cbJobNumbVerify";
        this.cbJobNumbVerify.Size = new System.Drawing.Size(186, 21);
        this.cbJobNumbVerify.TabIndex = 5;
        this.cbJobNumbVerify.SelectedIndexChanged += new System.EventHandler(this.OnCboJobNumVerifyInit);
        // 
        // lbJobNumbVerify
        // 
        this.lbJobNumbVerify.AutoSize = true;
        this.lbJobNumbVerify.Location = new System.Drawing.Point(6, 170);
        this.lbJobNumbVerify.Name = "lbJobNumbVerify";
        this.lbJobNumbVerify.Size = new System.Drawing.Size(93, 13);
        this.lbJobNumbVerify.TabIndex = 46;
        this.lbJobNumbVerify.Text = "Job Number Verify";
        // 
        // cbControlUnits
        // 
        this.cbControlUnits.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
        this.cbControlUnits.FormattingEnabled = true;
        this.cbControlUnits.Items.AddRange(new object[] {
        "No",
        "Yes"});
        this.cbControlUnits.Location = new System.Drawing.Point(107, 135);
        this.cbControlUnits.Name = "cbControlUnits";
        this.cbControlUnits.Size = new System.Drawing.Size(47, 21);
        this.cbControlUnits.TabIndex = 4;
        // 
        // lbControlUnits
        // 
        this.lbControlUnits.AutoSize = true;
        this.lbControlUnits.Location = new System.Drawing.Point(7, 143);
        this.lbControlUnits.Name = "lbControlUnits";
        this.lbControlUnits.Size = new System.Drawing.Size(67, 13);
        this.lbControlUnits.TabIndex = 44;
        this.lbControlUnits.Text = "Control Units";
        // 
        // cbPunchMethod
        // 
        this.cbPunchMethod.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
        this.cbPunchMethod.FormattingEnabled = true;
        this.cbPunchMethod.Items.AddRange(new object[] {
        "Automatic",
        "Manual without Control",
        "Manual with Control"});
        this.cbPunchMethod.Location = new System.Drawing.Point(107, 109);
        this.cbPunchMethod.Name = "cbPunchMethod";
        this.cbPunchMethod.Size = new System.Drawing.Size(186, 21);
        this.cbPunchMethod.TabIndex = 3;
        // 
        // lbPunchMethod
        // 
        this.lbPunchMethod.AutoSize = true;
        this.lbPunchMethod.Location = new System.Drawing.Point(7, 117);
        this.lbPunchMethod.Name = "lbPunchMethod";
        this.lbPunchMethod.Size = new System.Drawing.Size(77, 13);
        this.lbPunchMethod.TabIndex = 42;
        this.lbPunchMethod.Text = "Punch Method";
        // 
        // tbDefaultTask
        // 
        this.tbDefaultTask.Location = new System.Drawing.Point(107, 80);
        this.tbDefaultTask.MaxLength = 5;
        this.tbDefaultTask.Name = "tbDefaultTask";
        this.tbDefaultTask.Size = new System.Drawing.Size(47, 20);
        this.tbDefaultTask.TabIndex = 2;
        this.tbDefaultTask.Text = "1";
        this.tbDefaultTask.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
        this.tbDefaultTask.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.OnTbDefaultTaskKeyPress);
        // 
        // lbDefaultTask
        // 
        this.lbDefaultTask.AutoSize = true;
        this.lbDefaultTask.Location = new System.Drawing.Point(6, 87);
        this.lbDefaultTask.Name = "lbDefaultTask";
        this.lbDefaultTask.Size = new System.Drawing.Size(68, 13);
        this.lbDefaultTask.TabIndex = 40;
        this.lbDefaultTask.Text = "Default Task";
        // 
        // cbWorkingMode
        // 
        this.cbWorkingMode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
        this.cbWorkingMode.FormattingEnabled = true;
        this.cbWorkingMode.Items.AddRange(new object[] {
        "Project & Job Number & Task",
        "Project & Job Number",
        "Job Number & Task",
        "Job Number"});
        this.cbWorkingMode.Location = new System.Drawing.Point(107, 23);
        this.cbWorkingMode.Name = "cbWorkingMode";
        this.cbWorkingMode.Size = new System.Drawing.Size(218, 21);
        this.cbWorkingMode.TabIndex = 0;
        this.cbWorkingMode.SelectedIndexChanged += new System.EventHandler(this.OnCboWorkModeInit);
        // 
        // tbDefaultProject
        // 
        this.tbDefaultProject.Location = new System.Drawing.Point(107, 54);
        this.tbDefaultProject.MaxLength = 8;
        this.tbDefaultProject.Name = "tbDefaultProject";
        this.tbDefaultProject.Size = new System.Drawing.Size(58, 20);
        this.tbDefaultProject.TabIndex = 1;
        this.tbDefaultProject.Text = "1";
        this.tbDefaultProject.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
        this.tbDefaultProject.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.OnTbDefaultProjectKeyPress);
        // 
        // lbDefaultProj
        // 
        this.lbDefaultProj.AutoSize = true;
        this.lbDefaultProj.Location = new System.Drawing.Point(7, 61);
        this.lbDefaultProj.Name = "lbDefaultProj";
        this.lbDefaultProj.Size = new System.Drawing.Size(77, 13);
        this.lbDefaultProj.TabIndex = 13;
        this.lbDefaultProj.Text = "Default Project";
        // 
        // lbWorkMode
        // 
        this.lbWorkMode.AutoSize = true;
        this.lbWorkMode.Location = new System.Drawing.Point(7, 31);
        this.lbWorkMode.Name = "lbWorkMode";
        this.lbWorkMode.Size = new System.Drawing.Size(77, 13);
        this.lbWorkMode.TabIndex = 11;
        this.lbWorkMode.Text = "Working Mode";
        // 
        // btSaveJCSettings
        // 
        this.btSaveJCSettings.Location = new System.Drawing.Point(173, 307);
        this.btSaveJCSettings.Name = "btSaveJCSettings";
        this.btSaveJCSettings.Size = new System.Drawing.Size(120, 23);
        this.btSaveJCSettings.TabIndex = 12;
        this.btSaveJCSettings.Text = "Save JC Settings";
        this.btSaveJCSettings.UseVisualStyleBackColor = true;
        this.btSaveJCSettings.Click += new System.EventHandler(this.OnBtSaveJCSettingsClick);
        // 
        // btClose
        // 
        this.btClose.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.btClose.ForeColor = System.Drawing.Color.Black;
        this.btClose.Image = ((System.Drawing.Image)(resources.GetObject("btClose.Image")));
        this.btClose.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
        this.btClose.Location = new System.Drawing.Point(618, 343);
        this.btClose.Name = "btClose";
        this.btClose.Size = new System.Drawing.Size(75, 23);
        this.btClose.TabIndex = 20;
        this.btClose.Text = "Close";
        this.btClose.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
        this.btClose.UseVisualStyleBackColor = true;
        this.btClose.Click += new System.EventHandler(this.OnBtCloseClick);
        // 
        // gbMultVerSett
        // 
        this.gbMultVerSett.Controls.Add(this.btGetDefVerMet);
        this.gbMultVerSett.Controls.Add(this.btSetDefVerMet);
        this.gbMultVerSett.Controls.Add(this.gbSetUserVerMet);
        this.gbMultVerSett.Controls.Add(this.cbDefaultVerSett);
        this.gbMultVerSett.Controls.Add(this.lbDefaultVerSett);
        this.gbMultVerSett.Location = new System.Drawing.Point(343, 36);
        this.gbMultVerSett.Name = "gbMultVerSett";
        this.gbMultVerSett.Size = new System.Drawing.Size(358, 244);
        this.gbMultVerSett.TabIndex = 22;
        this.gbMultVerSett.TabStop = false;
        this.gbMultVerSett.Text = "Multi Verify Settings";
        // 
        // btGetDefVerMet
        // 
        this.btGetDefVerMet.Location = new System.Drawing.Point(18, 58);
        this.btGetDefVerMet.Name = "btGetDefVerMet";
        this.btGetDefVerMet.Size = new System.Drawing.Size(163, 23);
        this.btGetDefVerMet.TabIndex = 14;
        this.btGetDefVerMet.Text = "Get Default Verify Method";
        this.btGetDefVerMet.UseVisualStyleBackColor = true;
        this.btGetDefVerMet.Click += new System.EventHandler(this.OnBtGetDefVerMetClick);
        // 
        // btSetDefVerMet
        // 
        this.btSetDefVerMet.Location = new System.Drawing.Point(187, 58);
        this.btSetDefVerMet.Name = "btSetDefVerMet";
        this.btSetDefVerMet.Size = new System.Drawing.Size(163, 23);
        this.btSetDefVerMet.TabIndex = 15;
        this.btSetDefVerMet.Text = "Set Default Verify Method";
        this.btSetDefVerMet.UseVisualStyleBackColor = true;
        this.btSetDefVerMet.Click += new System.EventHandler(this.OnBtSetDefVerMetClick);
        // 
        // gbSetUserVerMet
        // 
        this.gbSetUserVerMet.Controls.Add(this.btSetPerVerMet);
        this.gbSetUserVerMet.Controls.Add(this.cbPersonalVerSett);
        this.gbSetUserVerMet.Controls.Add(this.lbPersonalVerSett);
        this.gbSetUserVerMet.Controls.Add(this.tbTo);
        this.gbSetUserVerMet.Controls.Add(this.lbToUserID);
        this.gbSetUserVerMet.Controls.Add(this.tbFrom);
        this.gbSetUserVerMet.Controls.Add(this.lbFromUserID);
        this.gbSetUserVerMet.Location = new System.Drawing.Point(6, 95);
        this.gbSetUserVerMet.Name = "gbSetUserVerMet";
        this.gbSetUserVerMet.Size = new System.Drawing.Size(344, 142);
        this.gbSetUserVerMet.TabIndex = 21;
        this.gbSetUserVerMet.TabStop = false;
        this.gbSetUserVerMet.Text = "Personal Users Verify Method";
        // 
        // btSetPerVerMet
        // 
        this.btSetPerVerMet.Location = new System.Drawing.Point(12, 114);
        this.btSetPerVerMet.Name = "btSetPerVerMet";
        this.btSetPerVerMet.Size = new System.Drawing.Size(306, 23);
        this.btSetPerVerMet.TabIndex = 19;
        this.btSetPerVerMet.Text = "Set Personal Users Verify Method (SetBatchUserInfoEx)";
        this.btSetPerVerMet.UseVisualStyleBackColor = true;
        this.btSetPerVerMet.Click += new System.EventHandler(this.OnBtSetPerVerMetClick);
        // 
        // cbPersonalVerSett
        // 
        this.cbPersonalVerSett.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
        this.cbPersonalVerSett.FormattingEnabled = true;
        this.cbPersonalVerSett.Items.AddRange(new object[] {
        "FP/(PIN&PW)/RF",
        "FP",
        "PIN",
        "PIN&PW",
        "RF",
        "FP/(PIN&PW)",
        "FP/RF",
        "(PIN&PW)/RF",
        "PIN&FP",
        "FP&(PIN&PW)",
        "FP&RF",
        "(PIN&PW)&RF",
        "FP&PW&RF",
        "PIN&PW&FP",
        "FP&(RF/PIN)",
        "FP/PIN/RF"});
        this.cbPersonalVerSett.Location = new System.Drawing.Point(139, 80);
        this.cbPersonalVerSett.Name = "cbPersonalVerSett";
        this.cbPersonalVerSett.Size = new System.Drawing.Size(179, 21);
        this.cbPersonalVerSett.TabIndex = 18;
        // 
        // lbPersonalVerSett
        // 
        this.lbPersonalVerSett.AutoSize = true;
        this.lbPersonalVerSett.Location = new System.Drawing.Point(9, 88);
        this.lbPersonalVerSett.Name = "lbPersonalVerSett";
        this.lbPersonalVerSett.Size = new System.Drawing.Size(124, 13);
        this.lbPersonalVerSett.TabIndex = 26;
        this.lbPersonalVerSett.Text = "New Verify Type Method";
        // 
        // tbTo
        // 
        this.tbTo.Location = new System.Drawing.Point(110, 46);
        this.tbTo.MaxLength = 9;
        this.tbTo.Name = "tbTo";
        this.tbTo.Size = new System.Drawing.Size(69, 20);
        this.tbTo.TabIndex = 17;
        this.tbTo.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
        this.tbTo.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.OntbToUserIDKeyPress);
        // 
        // lbToUserID
        // 
        this.lbToUserID.AutoSize = true;
        this.lbToUserID.Location = new System.Drawing.Point(9, 53);
        this.lbToUserID.Name = "lbToUserID";
        this.lbToUserID.Size = new System.Drawing.Size(56, 13);
        this.lbToUserID.TabIndex = 24;
        this.lbToUserID.Text = "To UserID";
        // 
        // tbFrom
        // 
        this.tbFrom.Location = new System.Drawing.Point(110, 20);
        this.tbFrom.MaxLength = 9;
        this.tbFrom.Name = "tbFrom";
        this.tbFrom.Size = new System.Drawing.Size(69, 20);
        this.tbFrom.TabIndex = 16;
        this.tbFrom.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
        this.tbFrom.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.OntbFromKeyPress);
        // 
        // lbFromUserID
        // 
        this.lbFromUserID.AutoSize = true;
        this.lbFromUserID.Location = new System.Drawing.Point(9, 27);
        this.lbFromUserID.Name = "lbFromUserID";
        this.lbFromUserID.Size = new System.Drawing.Size(66, 13);
        this.lbFromUserID.TabIndex = 22;
        this.lbFromUserID.Text = "From UserID";
        // 
        // cbDefaultVerSett
        // 
        this.cbDefaultVerSett.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
        this.cbDefaultVerSett.FormattingEnabled = true;
        this.cbDefaultVerSett.Items.AddRange(new object[] {
        "FP/(PIN&PW)/RF",
        "FP",
        "PIN",
        "PIN&PW",
        "RF",
        "FP/(PIN&PW)",
        "FP/RF",
        "(PIN&PW)/RF",
        "PIN&FP",
        "FP&(PIN&PW)",
        "FP&RF",
        "(PIN&PW)&RF",
        "FP&PW&RF",
        "PIN&PW&FP",
        "FP&(RF/PIN)",
        "FP/PIN/RF"});
        this.cbDefaultVerSett.Location = new System.Drawing.Point(171, 23);
        this.cbDefaultVerSett.Name = "cbDefaultVerSett";
        this.cbDefaultVerSett.Size = new System.Drawing.Size(179, 21);
        this.cbDefaultVerSett.TabIndex = 13;
        // 
        // lbDefaultVerSett
        // 
        this.lbDefaultVerSett.AutoSize = true;
        this.lbDefaultVerSett.Location = new System.Drawing.Point(31, 30);
        this.lbDefaultVerSett.Name = "lbDefaultVerSett";
        this.lbDefaultVerSett.Size = new System.Drawing.Size(134, 13);
        this.lbDefaultVerSett.TabIndex = 13;
        this.lbDefaultVerSett.Text = "Default User Verify Method";
        // 
        // pbLogo
        // 
        this.pbLogo.Image = ((System.Drawing.Image)(resources.GetObject("pbLogo.Image")));
        this.pbLogo.Location = new System.Drawing.Point(343, 316);
        this.pbLogo.Name = "pbLogo";
        this.pbLogo.Size = new System.Drawing.Size(162, 50);
        this.pbLogo.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
        this.pbLogo.TabIndex = 77;
        this.pbLogo.TabStop = false;
        // 
        // JobCostSetupForm
        // 
        this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
        this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        this.ClientSize = new System.Drawing.Size(706, 378);
        this.Controls.Add(this.pbLogo);
        this.Controls.Add(this.gbMultVerSett);
        this.Controls.Add(this.gbJobCostSetup);
        this.Controls.Add(this.pbTitle);
        this.Controls.Add(this.btClose);
        this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
        this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
        this.MaximizeBox = false;
        this.Name = "JCSetup";
        this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
        this.Text = "LorbeVel SDK Tools - Job Costing Setup";
        ((System.ComponentModel.ISupportInitialize)(this.pbTitle)).EndInit();
        this.gbJobCostSetup.ResumeLayout(false);
        this.gbJobCostSetup.PerformLayout();
        this.gbMultVerSett.ResumeLayout(false);
        this.gbMultVerSett.PerformLayout();
        this.gbSetUserVerMet.ResumeLayout(false);
        this.gbSetUserVerMet.PerformLayout();
        ((System.ComponentModel.ISupportInitialize)(this.pbLogo)).EndInit();
        this.ResumeLayout(false);
    }
}
