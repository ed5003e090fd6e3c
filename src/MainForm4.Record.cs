/*
 * Builds one key=value record from the form's text boxes, chooses the keys and their order by
 * commandMode, and hands the record to a modal preview when the user saves. BuildRecordText fills
 * LogBuilder, ClearFields empties every box and sets LogBuilder back to null, and SaveRecord reads
 * it. So BuildRecordText must run after the last ClearFields, or SaveRecord shows a message
 * instead of the preview. AdjustLayout shrinks the form by a fixed step for each row of four
 * inputs that is entirely hidden, and it keeps the running total in counter3.
 */
using System;
using System.Drawing;
using System.Text;
using System.Windows.Forms;

public sealed partial class MainForm4 : Form
{
    private void AdjustLayout(object sender, EventArgs e)
    {
        // Positions and sizes are read before any change, so each later move is relative to the
        // layout as it stood when this handler began.
        int groupHeight = this.detailsGroup.Size.Height;
        int formHeight = this.Size.Height;
        int hintTop = this.hintLabel.Location.Y;
        // Only button1's top is read, and the result is written to all four buttons, so they end
        // up on one shared row.
        int buttonTop = this.button1.Location.Y;

        // Each of the nine checks covers one row of four inputs and adds 44 pixels only when all
        // four are hidden. A row with even one visible box keeps its space.
        if (!this.holiday2Time2Box.Visible && !this.holiday2Time1Box.Visible && !this.holiday3Time2Value.Visible && !this.holiday3Time3Box.Visible)
        {
            // counter3 is only ever added to here, never reset. The subtraction below uses its
            // whole current value, not just what this call added.
            this.counter3 += 44;
        }
        if (!this.mondayTime3Box.Visible && !this.holiday2Time1Row.Visible && !this.holiday2Time2Row.Visible && !this.holiday2Time3Box.Visible)
        {
            this.counter3 += 44;
        }
        if (!this.sundayTime1Box.Visible && !this.holiday1Time1Box.Visible && !this.holiday1Time2Box.Visible && !this.holiday1Time3Box.Visible)
        {
            this.counter3 += 44;
        }
        if (!this.sundayTimeEnabledBox.Visible && !this.sundayTime1Box2.Visible && !this.sundayTime2Box2.Visible && !this.sundayTime2Box.Visible)
        {
            this.counter3 += 44;
        }
        if (!this.fridayTime3Box.Visible && !this.saturdayTime1Box.Visible && !this.saturdayTime2Box.Visible && !this.saturdayTime3Box.Visible)
        {
            this.counter3 += 44;
        }
        if (!this.holiday3Time2Box.Visible && !this.holiday3Time1Box.Visible && !this.fridayTime1Box.Visible && !this.fridayTime2Box.Visible)
        {
            this.counter3 += 44;
        }
        if (!this.sundayTime3Box.Visible && !this.textBox7.Visible && !this.textBox6.Visible && !this.textBox5.Visible)
        {
            this.counter3 += 44;
        }
        if (!this.fifthValueBox.Visible && !this.textBox11.Visible && !this.textBox10.Visible && !this.textBox9.Visible)
        {
            this.counter3 += 44;
        }
        if (!this.groupBox.Visible && !this.priorityBox.Visible && !this.startDateTimeBox.Visible && !this.endDateTimeBox.Visible)
        {
            this.counter3 += 44;
        }

        // Example: counter3 starts at 0 and three rows are hidden, so counter3 is 132. The group
        // box and form lose 132 pixels in height, and the hint and buttons move up 132.
        groupHeight -= this.counter3;
        formHeight -= this.counter3;
        hintTop -= this.counter3;
        buttonTop -= this.counter3;

        this.hintLabel.Location = new Point(this.hintLabel.Location.X, hintTop);
        this.button2.Location = new Point(this.button2.Location.X, buttonTop);
        this.button3.Location = new Point(this.button3.Location.X, buttonTop);
        this.button4.Location = new Point(this.button4.Location.X, buttonTop);
        this.button1.Location = new Point(this.button1.Location.X, buttonTop);
        this.detailsGroup.Size = new Size(this.detailsGroup.Size.Width, groupHeight);
        this.Size = new Size(this.Width, formHeight);
        // The window moves down by half the shrink, 66 pixels in the example above. This keeps its
        // vertical centre where it was. Integer division drops an odd pixel.
        this.DesktopLocation = new Point(this.DesktopLocation.X, this.DesktopLocation.Y + (this.counter3 / 2));
        // Called last so that it runs after every size and position above has been applied.
        this.FinishLayout();
    }

    private void BuildRecordText(object sender, EventArgs e)
    {
        // A new builder replaces any earlier one on each call. An unrecognised commandMode leaves
        // it empty but not null, so SaveRecord still goes on to validation.
        this.LogBuilder = new StringBuilder();
        // Each branch writes Key=value pairs separated by tabs. Values are trimmed, and an empty
        // box still writes its key with nothing after the equals sign. How the record ends depends
        // on the mode: nothing, a space, or CRLF.
        if (this.commandMode == "firstcard")
        {
            this.LogBuilder.Append("DoorID=" + this.firstValueBox.Text.Trim() + "\t");
            this.LogBuilder.Append("Pin=" + this.nameBox.Text.Trim() + "\t");
            this.LogBuilder.Append("TimezoneID=" + this.passwordBox.Text.Trim());
        }
        else if (this.commandMode == "fvtemplate")
        {
            this.LogBuilder.Append("Size=" + this.firstValueBox.Text.Trim() + "\t");
            this.LogBuilder.Append("PIN2=" + this.nameBox.Text.Trim() + "\t");
            this.LogBuilder.Append("FingerID=" + this.passwordBox.Text.Trim() + "\t");
            this.LogBuilder.Append("Duress=" + this.cardNoBox.Text.Trim() + "\t");
            this.LogBuilder.Append("UserCode=" + this.groupBox.Text.Trim() + "\t");
            // When counter1 is 102, the record ends at Fv with a trailing space. Any other value
            // adds a tab and then Fv_ID_Index, which carries the trailing space instead.
            if (this.counter1 == 102)
            {
                this.LogBuilder.Append("Fv=" + this.priorityBox.Text.Trim() + " ");
            }
            else
            {
                this.LogBuilder.Append("Fv=" + this.priorityBox.Text.Trim() + "\t");
                this.LogBuilder.Append("Fv_ID_Index=" + this.startDateTimeBox.Text.Trim() + " ");
            }
        }
        else if (this.commandMode == "holiday")
        {
            this.LogBuilder.Append("Holiday=" + this.firstValueBox.Text.Trim() + "\t");
            this.LogBuilder.Append("HolidayType=" + this.nameBox.Text.Trim() + "\t");
            this.LogBuilder.Append("Loop=" + this.passwordBox.Text.Trim());
        }
        else if (this.commandMode == "inoutfun")
        {
            this.LogBuilder.Append("EventType=" + this.firstValueBox.Text.Trim() + "\t");
            this.LogBuilder.Append("InAddr=" + this.nameBox.Text.Trim() + "\t");
            this.LogBuilder.Append("Index=" + this.passwordBox.Text.Trim() + "\t");
            this.LogBuilder.Append("OutAddr=" + this.cardNoBox.Text.Trim() + "\t");
            this.LogBuilder.Append("OutTime=" + this.groupBox.Text.Trim() + "\t");
            this.LogBuilder.Append("OutType=" + this.priorityBox.Text.Trim() + "\t");
            this.LogBuilder.Append("Reserved=" + this.startDateTimeBox.Text.Trim());
        }
        else if (this.commandMode == "multimcard")
        {
            this.LogBuilder.Append("DoorId=" + this.firstValueBox.Text.Trim() + "\t");
            this.LogBuilder.Append("Index=" + this.nameBox.Text.Trim() + "\t");
            // Group1 to Group5 are written only for boxes that are non-empty after trimming, so
            // the keys keep their numbers even when one is skipped. Example: groups 1 and 3 filled
            // gives "...Index=x\tGroup1=a\tGroup3=c\t". When Group5 is absent, the record ends in
            // that tab.
            if (!string.IsNullOrEmpty(this.groupBox.Text.Trim()))
            {
                this.LogBuilder.Append("Group1=" + this.groupBox.Text.Trim() + "\t");
            }
            if (!string.IsNullOrEmpty(this.priorityBox.Text.Trim()))
            {
                this.LogBuilder.Append("Group2=" + this.priorityBox.Text.Trim() + "\t");
            }
            if (!string.IsNullOrEmpty(this.startDateTimeBox.Text.Trim()))
            {
                this.LogBuilder.Append("Group3=" + this.startDateTimeBox.Text.Trim() + "\t");
            }
            if (!string.IsNullOrEmpty(this.endDateTimeBox.Text.Trim()))
            {
                this.LogBuilder.Append("Group4=" + this.endDateTimeBox.Text.Trim() + "\t");
            }
            if (!string.IsNullOrEmpty(this.fifthValueBox.Text.Trim()))
            {
                this.LogBuilder.Append("Group5=" + this.fifthValueBox.Text.Trim());
            }
        }
        else if (this.commandMode == "pers_biotemplate")
        {
            this.LogBuilder.Append("Pin=" + this.firstValueBox.Text.Trim() + "\t");
            this.LogBuilder.Append("Valid=" + this.nameBox.Text.Trim() + "\t");
            this.LogBuilder.Append("Duress=" + this.passwordBox.Text.Trim() + "\t");
            this.LogBuilder.Append("Type=" + this.cardNoBox.Text.Trim() + "\t");
            this.LogBuilder.Append("MajorVer=" + this.groupBox.Text.Trim() + "\t");
            this.LogBuilder.Append("MinorVer=" + this.priorityBox.Text.Trim() + "\t");
            this.LogBuilder.Append("Format=" + this.startDateTimeBox.Text.Trim() + "\t");
            this.LogBuilder.Append("No=" + this.endDateTimeBox.Text.Trim() + "\t");
            this.LogBuilder.Append("Index=" + this.fifthValueBox.Text.Trim() + "\t");
            // The template value is last and is followed by a single space rather than a tab.
            this.LogBuilder.Append("Tmp=" + this.textBox11.Text.Trim() + " ");
        }
        else if (this.commandMode == "ssrface7")
        {
            this.LogBuilder.Append("Size=" + this.firstValueBox.Text.Trim() + "\t");
            this.LogBuilder.Append("FaceID=" + this.nameBox.Text.Trim() + "\t");
            this.LogBuilder.Append("Valid=" + this.passwordBox.Text.Trim() + "\t");
            this.LogBuilder.Append("Reserved=" + this.cardNoBox.Text.Trim() + "\t");
            this.LogBuilder.Append("ActiveTime=" + this.groupBox.Text.Trim() + "\t");
            this.LogBuilder.Append("VfCount=" + this.priorityBox.Text.Trim() + "\t");
            this.LogBuilder.Append("Pin=" + this.startDateTimeBox.Text.Trim() + "\t");
            this.LogBuilder.Append("Face=" + this.endDateTimeBox.Text.Trim() + " ");
        }
        else if (this.commandMode == "timezone")
        {
            // Keys are written alphabetically by day, with TimezoneId last. Which box feeds each
            // key follows these statements, not the box names. For example, FriTime1 comes from
            // holiday3Time1Box and MonTime1 from nameBox.
            this.LogBuilder.Append("FriTime1=" + this.holiday3Time1Box.Text.Trim() + "\t");
            this.LogBuilder.Append("FriTime2=" + this.fridayTime1Box.Text.Trim() + "\t");
            this.LogBuilder.Append("FriTime3=" + this.fridayTime2Box.Text.Trim() + "\t");
            this.LogBuilder.Append("Hol1Time1=" + this.holiday1Time1Box.Text.Trim() + "\t");
            this.LogBuilder.Append("Hol1Time2=" + this.holiday1Time2Box.Text.Trim() + "\t");
            this.LogBuilder.Append("Hol1Time3=" + this.holiday1Time3Box.Text.Trim() + "\t");
            this.LogBuilder.Append("Hol2Time1=" + this.holiday2Time1Row.Text.Trim() + "\t");
            this.LogBuilder.Append("Hol2Time2=" + this.holiday2Time2Row.Text.Trim() + "\t");
            this.LogBuilder.Append("Hol2Time3=" + this.holiday2Time3Box.Text.Trim() + "\t");
            this.LogBuilder.Append("Hol3Time1=" + this.holiday2Time1Box.Text.Trim() + "\t");
            this.LogBuilder.Append("Hol3Time2=" + this.holiday3Time2Value.Text.Trim() + "\t");
            this.LogBuilder.Append("Hol3Time3=" + this.holiday3Time3Box.Text.Trim() + "\t");
            this.LogBuilder.Append("MonTime1=" + this.nameBox.Text.Trim() + "\t");
            this.LogBuilder.Append("MonTime2=" + this.passwordBox.Text.Trim() + "\t");
            this.LogBuilder.Append("MonTime3=" + this.cardNoBox.Text.Trim() + "\t");
            this.LogBuilder.Append("SatTime1=" + this.saturdayTime1Box.Text.Trim() + "\t");
            this.LogBuilder.Append("SatTime2=" + this.saturdayTime2Box.Text.Trim() + "\t");
            this.LogBuilder.Append("SatTime3=" + this.saturdayTime3Box.Text.Trim() + "\t");
            this.LogBuilder.Append("SunTime1=" + this.sundayTime1Box2.Text.Trim() + "\t");
            this.LogBuilder.Append("SunTime2=" + this.sundayTime2Box2.Text.Trim() + "\t");
            this.LogBuilder.Append("SunTime3=" + this.sundayTime2Box.Text.Trim() + "\t");
            this.LogBuilder.Append("ThuTime1=" + this.textBox7.Text.Trim() + "\t");
            this.LogBuilder.Append("ThuTime2=" + this.textBox6.Text.Trim() + "\t");
            this.LogBuilder.Append("ThuTime3=" + this.textBox5.Text.Trim() + "\t");
            this.LogBuilder.Append("TueTime1=" + this.priorityBox.Text.Trim() + "\t");
            this.LogBuilder.Append("TueTime2=" + this.startDateTimeBox.Text.Trim() + "\t");
            this.LogBuilder.Append("TueTime3=" + this.endDateTimeBox.Text.Trim() + "\t");
            this.LogBuilder.Append("WedTime1=" + this.textBox11.Text.Trim() + "\t");
            this.LogBuilder.Append("WedTime2=" + this.textBox10.Text.Trim() + "\t");
            this.LogBuilder.Append("WedTime3=" + this.textBox9.Text.Trim() + "\t");
            // Only TimezoneId ends with CRLF. Every other timezone field is followed by a tab.
            this.LogBuilder.Append("TimezoneId=" + this.firstValueBox.Text.Trim() + "\r\n");
        }
        else if (this.commandMode == "templatev10")
        {
            this.LogBuilder.Append("EndTag=" + this.firstValueBox.Text.Trim() + "\t");
            this.LogBuilder.Append("FingerID=" + this.nameBox.Text.Trim() + "\t");
            this.LogBuilder.Append("Pin=" + this.passwordBox.Text.Trim() + "\t");
            this.LogBuilder.Append("Resverd=" + this.cardNoBox.Text.Trim() + "\t");
            this.LogBuilder.Append("Size=" + this.groupBox.Text.Trim() + "\t");
            this.LogBuilder.Append("Template=" + this.priorityBox.Text.Trim() + "\t");
            this.LogBuilder.Append("Valid=" + this.startDateTimeBox.Text.Trim() + "\t");
            this.LogBuilder.Append("UID=" + this.endDateTimeBox.Text.Trim());
        }
        else if (this.commandMode == "transaction")
        {
            // Only counter2 values 7 and 10 produce output. Any other value leaves the builder
            // empty for this mode.
            if (this.counter2 == 7)
            {
                this.LogBuilder.Append("Cardno=" + this.firstValueBox.Text.Trim() + "\t");
                this.LogBuilder.Append("DoorID=" + this.nameBox.Text.Trim() + "\t");
                this.LogBuilder.Append("Pin=" + this.passwordBox.Text.Trim() + "\t");
                this.LogBuilder.Append("EventType=" + this.cardNoBox.Text.Trim() + "\t");
                this.LogBuilder.Append("InOutState=" + this.groupBox.Text.Trim() + "\t");
                this.LogBuilder.Append("Time_second=" + this.priorityBox.Text.Trim() + "\t");
                this.LogBuilder.Append("Verified=" + this.startDateTimeBox.Text.Trim());
            }
            else if (this.counter2 == 10)
            {
                this.LogBuilder.Append("PIN2=" + this.firstValueBox.Text.Trim() + "\t");
                this.LogBuilder.Append("time_second=" + this.nameBox.Text.Trim() + "\t");
                // The key for this optional field comes from the string table, not a literal. Like
                // end_time_second, it is left out entirely when its box is blank.
                if (!string.IsNullOrEmpty(this.passwordBox.Text.Trim()))
                {
                    this.LogBuilder.Append(StringTable.GetString3928() + this.passwordBox.Text.Trim() + "\t");
                }
                if (!string.IsNullOrEmpty(this.cardNoBox.Text.Trim()))
                {
                    this.LogBuilder.Append("end_time_second=" + this.cardNoBox.Text.Trim() + "\t");
                }
                this.LogBuilder.Append("status=" + this.groupBox.Text.Trim() + "\t");
                this.LogBuilder.Append("verified=" + this.priorityBox.Text.Trim() + "\t");
                this.LogBuilder.Append("workcode=" + this.startDateTimeBox.Text.Trim() + "\t");
                this.LogBuilder.Append("RESERVED1=" + this.endDateTimeBox.Text.Trim() + "\t");
                // Whether textBox11 is filled decides two things. RESERVED2, whose value comes
                // from fifthValueBox, gets a trailing tab, and RecordOffset is appended after it.
                // Otherwise RESERVED2 closes the record with no tab.
                if (!string.IsNullOrEmpty(this.textBox11.Text.Trim()))
                {
                    this.LogBuilder.Append("RESERVED2=" + this.fifthValueBox.Text.Trim() + "\t");
                    this.LogBuilder.Append("RecordOffset=" + this.textBox11.Text.Trim());
                }
                else
                {
                    this.LogBuilder.Append("RESERVED2=" + this.fifthValueBox.Text.Trim());
                }
            }
        }
        else if (this.commandMode == "user")
        {
            // CardNo is written before Pin here, even though Pin's value comes from the first box.
            this.LogBuilder.Append("CardNo=" + this.cardNoBox.Text.Trim() + "\t");
            this.LogBuilder.Append("Pin=" + this.firstValueBox.Text.Trim() + "\t");
            // Name is left out when counter1 is 1, 2, 4 or 7. Example: counter1 = 4 gives CardNo,
            // Pin, Password, Group, StartDatetime and EndDatetime, with neither Name nor Pri.
            if ((((this.counter1 != 1) && (this.counter1 != 2)) && (this.counter1 != 4)) && (this.counter1 != 7))
            {
                this.LogBuilder.Append("Name=" + this.nameBox.Text.Trim() + "\t");
            }
            this.LogBuilder.Append("Password=" + this.passwordBox.Text.Trim() + "\t");
            this.LogBuilder.Append("Group=" + this.groupBox.Text.Trim() + "\t");
            // Pri is written only for counter1 values 12, 101, 102, 103 and 1000. Every other
            // value skips it.
            if (((this.counter1 == 12) || (this.counter1 == 101)) || ((this.counter1 == 102) || (this.counter1 == 103)) || (this.counter1 == 1000))
            {
                this.LogBuilder.Append("Pri=" + this.priorityBox.Text.Trim() + "\t");
            }
            this.LogBuilder.Append("StartDatetime=" + this.startDateTimeBox.Text.Trim() + "\t");
            // The user record ends with CRLF rather than a tab.
            this.LogBuilder.Append("EndDatetime=" + this.endDateTimeBox.Text.Trim() + "\r\n");
        }
        else if (this.commandMode == "userauthorize")
        {
            // Door, timezone and Pin values come from the first three boxes, and Pin has no
            // trailing separator.
            this.LogBuilder.Append("AuthorizeDoorId=" + this.firstValueBox.Text.Trim() + "\t");
            this.LogBuilder.Append("AuthorizeTimezoneId=" + this.nameBox.Text.Trim() + "\t");
            this.LogBuilder.Append("Pin=" + this.passwordBox.Text.Trim());
        }
    }

    private void ClearFields(object sender, EventArgs e)
    {
        // Only the Text of each box is reset. Visibility, counter3 and commandMode are left as
        // they are, so the current layout and mode carry on.
        this.firstValueBox.Text = "";
        this.nameBox.Text = "";
        this.passwordBox.Text = "";
        this.cardNoBox.Text = "";
        this.groupBox.Text = "";
        this.priorityBox.Text = "";
        this.startDateTimeBox.Text = "";
        this.endDateTimeBox.Text = "";
        this.fifthValueBox.Text = "";
        this.textBox11.Text = "";
        this.textBox10.Text = "";
        this.textBox9.Text = "";
        this.sundayTime3Box.Text = "";
        this.textBox7.Text = "";
        this.textBox6.Text = "";
        this.textBox5.Text = "";
        this.holiday3Time2Box.Text = "";
        this.holiday3Time1Box.Text = "";
        this.fridayTime1Box.Text = "";
        this.fridayTime2Box.Text = "";
        this.fridayTime3Box.Text = "";
        this.saturdayTime1Box.Text = "";
        this.saturdayTime2Box.Text = "";
        this.saturdayTime3Box.Text = "";
        this.sundayTimeEnabledBox.Text = "";
        this.sundayTime1Box2.Text = "";
        this.sundayTime2Box2.Text = "";
        this.sundayTime2Box.Text = "";
        this.sundayTime1Box.Text = "";
        this.holiday1Time1Box.Text = "";
        this.holiday1Time2Box.Text = "";
        this.holiday1Time3Box.Text = "";
        this.mondayTime3Box.Text = "";
        this.holiday2Time1Row.Text = "";
        this.holiday2Time2Row.Text = "";
        this.holiday2Time3Box.Text = "";
        this.holiday2Time2Box.Text = "";
        this.holiday2Time1Box.Text = "";
        this.holiday3Time2Value.Text = "";
        this.holiday3Time3Box.Text = "";
        // Setting the builder to null makes a later SaveRecord show the message until
        // BuildRecordText runs again.
        this.LogBuilder = null;
    }

    private void SaveRecord(object sender, EventArgs e)
    {
        // A null builder means nothing has been built since the form started or since the last
        // clear. An empty builder from an unmatched mode passes this check.
        if (this.LogBuilder != null)
        {
            // The preview opens only when ValidateInput returns true. On false, nothing more
            // happens here.
            if (this.ValidateInput())
            {
                // The builder itself is handed to the dialog along with the second argument 0.
                var fg = new PreviewDialog(this.LogBuilder, 0);
                fg.StartPosition = FormStartPosition.CenterParent;
                // ShowDialog blocks until the preview closes, and the dialog is disposed right
                // after. Each save opens a fresh dialog instance.
                fg.ShowDialog(this);
                fg.Dispose();
            }
        }
        else
        {
            // All three arguments come from the string table, so the text and caption shown are
            // set there.
            MessageDialog.ShowMessage(StringTable.GetString3929(), StringTable.GetString3930(), StringTable.GetString10());
        }
    }
}
