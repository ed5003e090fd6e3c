/*
 * Checks the values typed into the parameter table before a command runs, and fills the hint label
 * and filters keys while the user edits them. ValidateInput chooses its checks from the
 * commandMode string and, for transaction, from counter2. It reads the boxes through ParseBoxValue
 * and stops at the first alert. For the user mode it can also write placeholder text back into
 * empty date boxes. UpdateHint picks its hints from the detailsGroup title and the label paired
 * with the focused box. The two key filters drop keystrokes before they reach a box, and the date
 * filter keeps its run counters in form fields shared by every box it serves.
 */
using System;
using System.Drawing;

using System.Windows.Forms;
using System.Globalization;

public sealed partial class MainForm4:System.Windows.Forms.Form
{
/// <summary>
/// Checks the typed table values for the current commandMode and shows an alert for the first
/// failing field. Returns false on the first failure, true when every check passes. Empty checks
/// run before range checks, so the range checks below do not see an empty required box in the
/// modes that check emptiness first.
/// </summary>
private bool ValidateInput()
{
// multimcard needs only these two boxes to be non-empty. Each alert names the field by its label's
// current text, so it matches what the user sees on screen.
if (commandMode == "multimcard")
{
if (((firstValueBox.Text.Trim()) == ""))
        {
MessageDialog.ShowMessageBox("Value required","Please input the '"+firstValueLabel.Text.Trim()+"' first!","Alert");
            return false;
}
if (((nameBox.Text.Trim()) == ""))
        {
MessageDialog.ShowMessageBox("Value required","Please input the '"+label3.Text.Trim()+"' first!","Alert");
            return false;
}
}
else
if ((commandMode == "transaction") && (counter2 == 10))
{
// The full seven-box check applies only when counter2 is 10. With any other counter2 value,
// transaction falls through to the generic loop over visible boxes further down.
if( firstValueBox.Text.Trim()==""    )
    {
MessageDialog.ShowMessageBox("Value required","Please input the '"+firstValueLabel.Text.Trim()+"' first!","Alert");
            return false;
}
if (nameBox.Text.Trim() == "" )
        {
            MessageDialog.ShowMessageBox("Value required", "Please input the '" + label3.Text.Trim() + "' first!", "Alert");
            return false;
        }
if( groupBox.Text.Trim()==""    )
    {
MessageDialog.ShowMessageBox("Value required","Please input the '"+label16.Text.Trim()+"' first!","Alert");
            return false;
}
if( priorityBox.Text.Trim()==""    )
    {
MessageDialog.ShowMessageBox("Value required","Please input the '"+label15.Text.Trim()+"' first!","Alert");
            return false;
}
if( startDateTimeBox.Text.Trim()==""    )
    {
MessageDialog.ShowMessageBox("Value required","Please input the '"+label14.Text.Trim()+"' first!","Alert");
            return false;
}
if( endDateTimeBox.Text.Trim()==""    )
    {
MessageDialog.ShowMessageBox("Value required","Please input the '"+endTimeLabel.Text.Trim()+"' first!","Alert");
            return false;
}
if( fifthValueBox.Text.Trim()==""    )
    {
MessageDialog.ShowMessageBox("Value required","Please input the '"+fifthValueLabel.Text.Trim()+"' first!","Alert");
            return false;
}
}
else
    if (commandMode == "user")
    {

    // user needs only these two boxes. The start and end date boxes may stay empty, because the
    // user range block later fills them with the placeholder text.
    if (firstValueBox.Text.Trim() == "")
    {
    MessageDialog.ShowMessageBox("Value required", "Please input the '" + firstValueLabel.Text.Trim() + "' first!", "Alert");
    return false;
    }
    if (priorityBox.Text.Trim() == "")
    {
        MessageDialog.ShowMessageBox("Value required", "Please input the '" + label15.Text.Trim() + "' first!", "Alert");
        return false;
    }

    }
    else 
    //更新标准表必须输入主键属性；更新个性化表必须输入主键和必输项属性
    {
    // Every mode not named above lands here. The loop walks the table's controls from the last
    // index to the first, so among several empty visible text boxes the alert names the one with
    // the highest index. Hidden boxes and non-TextBox controls are skipped.
    for (int i = this.Controls["gbTableParams"].Controls.Count - 1; (i >= 0); i--)
        if (((this.Controls["gbTableParams"].Controls[i].GetType() == typeof(System.Windows.Forms.TextBox)) && (this.Controls["gbTableParams"].Controls[i].Visible)) && (((System.Windows.Forms.TextBox)this.Controls["gbTableParams"].Controls[i]).Text.Trim() == "")) {
            // The label is found by turning the box name's "tb" into "lb". For example, a box
            // named tbPin is paired with the label lbPin. Replace changes every "tb" in the name,
            // not only the prefix.
            MessageDialog.ShowMessageBox("Value required", (("Please input the '" + this.Controls["gbTableParams"].Controls[this.Controls["gbTableParams"].Controls[i].Name.Replace("tb", "lb")].Text.Trim()) + "\' first!"), "Alert");
            return false;
        }
    }

// From here on each mode adds range checks. ParseBoxValue reads text that is not a whole number
// in the int range, such as pasted letters, as -1, which every range below refuses.
if( commandMode=="firstcard"  )
    {
// firstcard accepts 1 to 50. Non-numeric text reads as -1 and fails the lower bound.
if( ((ParseBoxValue(passwordBox.Text.Trim())>=1) && (ParseBoxValue(passwordBox.Text.Trim())<=50)) )
        {

        }
        else
{
    MessageDialog.ShowMessageBox("Wrong Value", "The Param '" + label2.Text.Trim() + "' have the Format: Numeric (1 - 50)", "Alert");
            return false;
}
}
    if (commandMode == "fvtemplate")  {
        // fvtemplate allows 0 as well, so the range here is 0 to 9 inclusive, ten values.
        if (((ParseBoxValue(passwordBox.Text.Trim()) >= 0) && (ParseBoxValue(passwordBox.Text.Trim()) <= 9)))
        {

        }
        else
        {
            MessageDialog.ShowMessageBox("Wrong Value", "The Param '" + label2.Text.Trim() + "' have the Format: Numeric (0 - 9)", "Alert");
            return false;
        }

    }
    if (commandMode == "templatev10")
    {
        // FingerID must be 0 - 9, then Valid must be 0 - 1.
        if (((ParseBoxValue(nameBox.Text.Trim()) >= 0) && (ParseBoxValue(nameBox.Text.Trim()) <= 9)))
        {

        }
        else

        {
            MessageDialog.ShowMessageBox("Wrong Value", "The Param '" + label3.Text.Trim() + "' have the Format: Numeric (0 - 9)", "Alert");
            return false;
        }

        // The Valid value is read from startDateTimeBox in this mode. The box is reused for a
        // different field.
        if (((ParseBoxValue(startDateTimeBox.Text.Trim()) >= 0) && (ParseBoxValue(startDateTimeBox.Text.Trim()) <= 1)))
        {

        }
        else

        {
            MessageDialog.ShowMessageBox("Wrong Value", "The Param '" + label14.Text.Trim() + "' have the Format: Numeric (0 - 1)", "Alert");
            return false;
        }
    }
    if ((commandMode == "pers_biotemplate"))
    {
    // pers_biotemplate checks only this one box for a range. Its other boxes were covered by the
    // generic empty check above.
    if (((ParseBoxValue(nameBox.Text.Trim()) >= 0) && (ParseBoxValue(nameBox.Text.Trim()) <= 1)))
        {

        }
        else
{
    MessageDialog.ShowMessageBox("Wrong Value", "The Param '" + label3.Text.Trim() + "' have the Format: Numeric (0 - 1)", "Alert");
            return false;
}
}
if( commandMode=="ssrface7"  )
    {
// ssrface7 accepts only 0 or 1 in passwordBox.
if( ((ParseBoxValue(passwordBox.Text.Trim())>=0) && (ParseBoxValue(passwordBox.Text.Trim())<=1)) )
        {

        }
        else
{
    MessageDialog.ShowMessageBox("Wrong Value", "The Param '" + label2.Text.Trim() + "' have the Format: Numeric (0 - 1)", "Alert");
            return false;
}
}
if( commandMode=="holiday"  )
    {
DateTime dtTest1;
            // The length test comes first, so text of any other length gets the format alert
            // without attempting a parse.
            if ((firstValueBox.Text.Trim().Length == 8))
            {
                try
                {
                    // ParseExact with the invariant culture rejects eight characters that are not
                    // a real calendar date, such as a month of 13 or a day past the month's end.
                    // The parsed value itself is not used afterwards.
                    dtTest1 = System.DateTime.ParseExact(firstValueBox.Text.Trim(), "yyyyMMdd", System.Globalization.CultureInfo.InvariantCulture);
                }
                catch
                {
                    MessageDialog.ShowMessageBox("Wrong Format", "The Param '" + firstValueLabel.Text.Trim() + "' have the Format: Numeric, YYYYMMDD", "Alert");
                    return false;
                }
            }
            else
            {
                MessageDialog.ShowMessageBox("Wrong Format", "The Param '" + firstValueLabel.Text.Trim() + "' have the Format: Numeric, YYYYMMDD", "Alert");
                return false;
            }
        // Written as an outside-the-range test rather than the empty-if pattern, but it has the
        // same effect: 1, 2 and 3 pass, and -1 from unreadable text fails.
        if (((ParseBoxValue(nameBox.Text.Trim()) < 1) || (ParseBoxValue(nameBox.Text.Trim()) > 3)))
        {
            MessageDialog.ShowMessageBox("Wrong Value", ("The Param '" + (label3.Text.Trim() + "' have the Format: Numeric. Number 1, 2 or 3")), "Alert");
            return false;
        }
        // Loop must be 1 or 2, as the alert text spells out.
        if (((ParseBoxValue(passwordBox.Text.Trim()) >= 1) && (ParseBoxValue(passwordBox.Text.Trim()) <= 2)))
        {

        }
        else
        {
            MessageDialog.ShowMessageBox("Wrong Value", "The Param '" + label2.Text.Trim() + "' have the Format: Numeric. Number 1: Loop By Year, Number 2: Not loop by Year", "Alert");
            return false;
        }
}
if( commandMode=="inoutfun"  )
    {
// inoutfun checks four boxes in order: 0 to 255 here, then 0 to 4, then 0 to 1, then a range that
// depends on the third.
if( ((ParseBoxValue(firstValueBox.Text.Trim())>=0) && (ParseBoxValue(firstValueBox.Text.Trim())<=255)) )
        {

        }
        else
{
    MessageDialog.ShowMessageBox("Wrong Value", "The Param '" + firstValueLabel.Text.Trim() + "' have the Format: Numeric (0 - 255)", "Alert");
            return false;
}
        if (((ParseBoxValue(nameBox.Text.Trim()) >= 0) && (ParseBoxValue(nameBox.Text.Trim()) <= 4)))
        {

        }
        else
        {
            MessageDialog.ShowMessageBox("Wrong Value", "The Param '" + label3.Text.Trim() + "' have the Format: Numeric.\nFor EventType = 220/221 --> 0: Any Aux Input, 1: Aux Inp. 1, 2: Aux Inp. 2, 3: Aux Inp. 3, 4: Aux Inp. 4\nFor EventType != 220/221 --> 0: Any Door, 1: Door 1, 2: Door 2, 3: Door 3, 4: Door 4", "Alert");
            return false;
        }
if (((ParseBoxValue(priorityBox.Text.Trim()) >= 0) && (ParseBoxValue(priorityBox.Text.Trim()) <= 1)))
{

}
else
{
    MessageDialog.ShowMessageBox("Wrong Value", "The Param '" + label15.Text.Trim() + "' have the Format: Numeric. 0: OutAddr used for Lock, 1: OutAddr used for Auxiliary Output", "Alert");
            return false;
}
        // priorityBox already passed the 0 to 1 check, so the else branch covers exactly the value
        // 1. For example, with OutType 0 a value of 5 in cardNoBox is refused, while with OutType
        // 1 it passes, since the limit is 6.
        if (ParseBoxValue(priorityBox.Text.Trim()) == 0)
        {
            if (((ParseBoxValue(cardNoBox.Text.Trim()) >= 1) && (ParseBoxValue(cardNoBox.Text.Trim()) <= 4)))
            {

            }
            else
            {
                MessageDialog.ShowMessageBox("Wrong Value", "The Param '" + fourthValueLabel.Text.Trim() + "' have the Format: Numeric.\nFor OutType = 0 --> 1: Lock 1, 2: Lock 2, 3: Lock 3, 4: Lock 4.", "Alert");
                return false;
            }
        }
        else
        {
            if (((ParseBoxValue(cardNoBox.Text.Trim()) >= 1) && (ParseBoxValue(cardNoBox.Text.Trim()) <= 6)))
            {

            }
            else
            {
                MessageDialog.ShowMessageBox("Wrong Value", ("The Param '" + (fourthValueLabel.Text.Trim() + "' have the Format: Numeric.\nFor OutType = 1 --> 1: AO 1, 2: AO 2, 3: AO 3, 4: AO 4, 5: AO 5, 6: AO 6")), "Alert");
                return false;
            }
        }
}
if (commandMode == "timezone")
{
// timezone accepts 1 to 50, the same range as firstcard.
if( ((ParseBoxValue(firstValueBox.Text.Trim())>=1) && (ParseBoxValue(firstValueBox.Text.Trim())<=50)) )
        {

        }
        else
{
    MessageDialog.ShowMessageBox("Wrong Value", "The Param '" + firstValueLabel.Text.Trim() + "' have the Format: Numeric (1 - 50)", "Alert");
            return false;
}
}
if( commandMode=="transaction"  )
    {
// counter2 decides which box carries the 0 to 200 value. With 7 it is startDateTimeBox, with 10 it
// is priorityBox. Any other counter2 adds no range check.
if (counter2 == 7)
{
if( ((ParseBoxValue(startDateTimeBox.Text.Trim())>=0) && (ParseBoxValue(startDateTimeBox.Text.Trim())<=200)) )
        {

        }
        else
{
    MessageDialog.ShowMessageBox("Wrong Value", "The Param '" + label14.Text.Trim() + "' have the Format: Numeric (0 - 200)", "Alert");
            return false;
}
}
else
if (counter2 == 10)
{
if( ((ParseBoxValue(priorityBox.Text.Trim())>=0) && (ParseBoxValue(priorityBox.Text.Trim())<=200)) )
        {

        }
        else
{
    MessageDialog.ShowMessageBox("Wrong Value", "The Param '" + label15.Text.Trim() + "' have the Format: Numeric (0 - 200)", "Alert");
            return false;
}
}
}

// This block and the userauthorize block are chained with else, and the mode is a single string,
// so at most one of them runs.
if (commandMode == "user")
{
// Both dates start at default(DateTime). A box that is skipped below leaves its value at that
// default.
DateTime dtTest1 = default(DateTime);    DateTime dtTest2 = default(DateTime);
        // Empty text and the fixed placeholder both mean no date is given, so neither is parsed.
        if ((startDateTimeBox.Text.Trim() != "") && (startDateTimeBox.Text.Trim() != "1899-12-30T00:00:00"))
    {
// Nineteen characters is the length of the YYYY-MM-DDTHH:MM:SS form. Shorter or longer text gets
// the format alert without a parse.
if ((startDateTimeBox.Text.Trim().Length == 19))
        {
        {
        try
            {
// The separators are rewritten before parsing. "YYYY-MM-DDTHH:MM:SS" becomes "YYYYMMDD HHMMSS",
// which fits the "yyyyMMdd HHmmss" pattern, and an hour of 24 or a minute of 60 makes ParseExact
// throw.
dtTest1=System.DateTime.ParseExact(startDateTimeBox.Text.Trim().Replace("T"," ").Replace("-","").Replace(":",""),"yyyyMMdd HHmmss",System.Globalization.CultureInfo.InvariantCulture);
        }
        catch
          {
    MessageDialog.ShowMessageBox("Wrong Format", "The Param '" + label14.Text.Trim() + "' have the Format: DateTime, YYYY-MM-DDTHH:MM:SS", "Alert");
            return false;
      }
      }
        }
        else
{
    MessageDialog.ShowMessageBox("Wrong Format", "The Param '" + label14.Text.Trim() + "' have the Format: DateTime, YYYY-MM-DDTHH:MM:SS", "Alert");
            return false;
}
}
if ((endDateTimeBox.Text.Trim() != "") && (endDateTimeBox.Text.Trim() != "1899-12-30T00:00:00"))
    {
if ((endDateTimeBox.Text.Trim().Length == 19))
        {
        {
        try
            {
// Same rewrite as for the start box, applied to the end date text.
dtTest2=System.DateTime.ParseExact(endDateTimeBox.Text.Trim().Replace("T"," ").Replace("-","").Replace(":",""),"yyyyMMdd HHmmss",System.Globalization.CultureInfo.InvariantCulture);
        }
        catch
          {
    MessageDialog.ShowMessageBox("Wrong Format", "The Param '" + endTimeLabel.Text.Trim() + "' have the Format: DateTime, YYYY-MM-DDTHH:MM:SS", "Alert");
            return false;
      }
      }
        }
        else
           {
    MessageDialog.ShowMessageBox("Wrong Format", "The Param '" + endTimeLabel.Text.Trim() + "' have the Format: DateTime, YYYY-MM-DDTHH:MM:SS", "Alert");
            return false;
}
    }
// When both dates are given, an end earlier than the start is refused. An equal start and end
// passes. When neither date is given, both values stay default and are equal, so the check passes.
if (dtTest1 > dtTest2)
        {
MessageDialog.ShowMessageBox("Wrong '"+label14.Text.Trim()+"'/'"+endTimeLabel.Text.Trim()+"'","'"+endTimeLabel.Text.Trim()+"' is older than '"+label14.Text.Trim()+"'!","Alert");
            return false;
}

        // Only after every check has passed are empty date boxes overwritten with the placeholder.
        // ValidateInput therefore changes the form's text as a side effect in user mode.
        if (((startDateTimeBox.Text.Trim()) == ""))
        {
            startDateTimeBox.Text = "1899-12-30T00:00:00";
        }
        if (((endDateTimeBox.Text.Trim()) == ""))
{
    endDateTimeBox.Text = "1899-12-30T00:00:00";
}
}
else
if (commandMode == "userauthorize")
{
// The door value must be 1 - 15, as the alert text says.
if( ((ParseBoxValue(firstValueBox.Text.Trim())>=1) && (ParseBoxValue(firstValueBox.Text.Trim())<=15)) )
        {

        }
        else
{
    MessageDialog.ShowMessageBox("Wrong Value", "The Param '" + firstValueLabel.Text.Trim() + "' have the Format: Numeric, Number 1 to 15 --> LOCK combination", "Alert");
            return false;
}
}
// Reached only when no check above returned false. A mode with no range block passes on the empty
// checks alone.
return true;
}
/// <summary>
/// Reads a box's text as a whole number for the range checks of ValidateInput. Text that is not
/// one, such as pasted letters or more digits than an int holds, reads as -1.
/// </summary>
private static int ParseBoxValue(string text)
{
int value;
// int.TryParse allows a leading sign and surrounding white space. "+3" reads as 3, while "-5"
// reads as -5, which every range in ValidateInput refuses. A value beyond the int range fails to
// parse and becomes -1.
return int.TryParse(text, out value) ? value : -1;
}
#region Events

/// <summary>
/// Sets hintLabel for the box that raised the event. The focused box's paired label text selects
/// the hint, and the detailsGroup title selects which set of names to compare against.
/// </summary>
void UpdateHint(object sender, System.EventArgs e)
{
 // The pairing drops the box name's first character and puts "l" in front. For example, tbPin
 // becomes bPin and then lbPin, whose trimmed text, such as "Pin", becomes pp.
 string pp=((Label)this.Controls["gbTableParams"].Controls["l"+((TextBox)sender).Name.Substring(1)]).Text.Trim();
 // Clearing first means a label name that matches no branch leaves the hint empty rather than
 // showing the previous box's hint.
 hintLabel.Text="";

// The title is lowercased and tested with Contains, and the first matching branch wins. A title
// that contains two of these words gets the hints of whichever branch comes earlier in this chain.
if( detailsGroup.Text.ToLower().Contains("firstcard")  )
    {
if( pp=="DoorID"  )
    {
hintLabel.Text="DoorID --> Door ID";
            return;
}
else
if( pp=="Pin"  )
    {
hintLabel.Text="Pin --> UserID";
            return;
}
else
if( pp=="TimezoneID"  )
    {
hintLabel.Text="TimezoneID --> Time Zone ID";
            return;
}
}
else
if( detailsGroup.Text.ToLower().Contains("fvtemplate")  )
    {
if( pp=="Fv_ID_Index"  )
    {
// Unlike most branches, some fvtemplate names map to a longer explanation instead of echoing the
// label text.
hintLabel.Text="Fv_ID_Index --> Finger Vein ID Index";
            return;
}
else
if( pp=="Size"  )
    {
hintLabel.Text="Size";
            return;
}
else
if( pp=="PIN2"  )
    {
hintLabel.Text="PIN2";
            return;
}
else
if( pp=="FingerID"  )
    {
hintLabel.Text="FingerID --> Finger Vein ID";
            return;
}
else
if( pp=="Duress"  )
    {
hintLabel.Text="Duress: 0 - NO (Default), 1: YES";
            return;
}
else
if( pp=="UserCode"  )
    {
hintLabel.Text="UserCode --> UserID";
            return;
}
else
if( pp=="Fv"  )
    {
hintLabel.Text="Fv --> Finger Vein Template Data";
            return;
}
}
else
if( detailsGroup.Text.ToLower().Contains("holiday")  )
    {
if( pp=="Holiday"  )
    {
// The holiday hints repeat the label text unchanged.
hintLabel.Text="Holiday";
            return;
}
else
if( pp=="HolidayType"  )
    {
hintLabel.Text="HolidayType";
            return;
}
else
if( pp=="Loop"  )
    {
hintLabel.Text="Loop";
            return;
}
}
else
if( detailsGroup.Text.ToLower().Contains("inoutfun")  )
    {
if( pp=="EventType"  )
    {
// The inoutfun hints echo the field name. The value rules for these fields are stated in the
// ValidateInput alerts instead.
hintLabel.Text="EventType";
            return;
}
else
if( pp=="InAddr"  )
    {
hintLabel.Text="InAddr";
            return;
}
else
if( pp=="Index"  )
    {
hintLabel.Text="Index";
            return;
}
else
if( pp=="OutAddr"  )
    {
hintLabel.Text="OutAddr";
            return;
}
else
if( pp=="OutTime"  )
    {
hintLabel.Text="OutTime";
            return;
}
else
if( pp=="OutType"  )
    {
hintLabel.Text="OutType";
            return;
}
else
if( pp=="Reserved"  )
    {
hintLabel.Text="Reserved";
            return;
}

}
else
if( detailsGroup.Text.ToLower().Contains("multimcard")  )
    {
// In this branch both the compared name and the shown hint come from the same StringTable call, so
// the hint equals the label text.
if (pp == StringTable.GetString3931())
{
hintLabel.Text = StringTable.GetString3931();
return;
}
else
if (pp == StringTable.GetString3932())
{
hintLabel.Text = StringTable.GetString3932();
return;
}
else
if (pp == StringTable.GetString3933())
{
    hintLabel.Text = StringTable.GetString3933();
    return;
}
else
if (pp == StringTable.GetString3934())
{
    hintLabel.Text = StringTable.GetString3934();
    return;
}
else
if (pp == StringTable.GetString3935())
{
    hintLabel.Text = StringTable.GetString3935();
    return;
}
else
if (pp == StringTable.GetString3936())
{
    hintLabel.Text = StringTable.GetString3936();
    return;
}
else
if (pp == StringTable.CachedText948())
{
    hintLabel.Text = StringTable.CachedText948();
    return;
}
}
else
if (detailsGroup.Text.ToLower().Contains(StringTable.GetString3937()))
{
// The group keyword and every compared name come from StringTable. The hint shown is a different
// StringTable string from the one compared, except for the literal No, Index and Tmp cases further
// down.
if (pp == StringTable.GetString161())
{
hintLabel.Text = StringTable.GetString3938();
return;
}
else
if (pp == StringTable.CachedText728())
{
hintLabel.Text = StringTable.GetString3939();
return;
}
else
if (pp == StringTable.LookupString3696())
{
    hintLabel.Text = StringTable.GetString3940();
    return;
}
else
if (pp == StringTable.LookupString3224())
{
    hintLabel.Text = StringTable.GetString3941();
    return;
}
else
if (pp == StringTable.GetString3942())
{
    hintLabel.Text = StringTable.GetString3943();
    return;
}
else
if (pp == StringTable.GetString3944())
{
    hintLabel.Text = StringTable.GetString3945();
    return;
}
else
if (pp == StringTable.GetString3946())
{
    hintLabel.Text = StringTable.GetString3947();
    return;
}
else
if (pp == "No") {
    // The No field gets the longest hint here, describing the template numbering per biometric
    // type.
    hintLabel.Text = "Biometrics Item Index --> FP: 0~9 (left hand, little finger/ringfinger/middle finger/index finger/thumb finger, right hand: thumb finger/index finger/middle finger/ring finger/little finger).\nFP Vein is same with FP, Face: template_no = 0, Iris: 0 left eye, 1 right eye, Palm: 0 left hand, 1 right hand. If template_no is not defined, default is 0";
    return;
}
else
    if (pp=="Index"  )
    {
hintLabel.Text="Sequence Number Of Template --> Like one Finger have Multi-Template, start from 0";
            return;
}
else
if( pp=="Tmp"  )
    {
hintLabel.Text="Tmp --> Template Data";
            return;
}
}
else
if (detailsGroup.Text.ToLower().Contains("ssrface7"))
{
if( pp=="Size"  )
    {
// ssrface7 hints echo the label text for each of its eight names.
hintLabel.Text="Size";
            return;
}
else
if( pp=="FaceID"  )
    {
hintLabel.Text="FaceID";
            return;
}
else
if( pp=="Valid"  )
    {
hintLabel.Text="Valid";
            return;
}
else
if( pp=="Reserved"  )
    {
hintLabel.Text="Reserved";
            return;
}
else
if( pp=="ActiveTime"  )
    {
hintLabel.Text="ActiveTime";
            return;
}
else
if( pp=="VfCount"  )
    {
hintLabel.Text="VfCount";
            return;
}
else
if( pp=="Pin"  )
    {
hintLabel.Text="Pin";
            return;
}
else
if( pp=="Face"  )
    {
hintLabel.Text="Face";
            return;
}
}
else
if (detailsGroup.Text.ToLower().Contains("timezone"))
{
if( pp=="FriTime1"  )
    {
// The timezone branch lists three time slots for each weekday and holiday set, plus TimezoneId,
// and echoes each name as its hint.
hintLabel.Text="FriTime1";
            return;
}
else
if( pp=="FriTime2"  )
    {
hintLabel.Text="FriTime2";
            return;
}
else
if( pp=="FriTime3"  )
    {
hintLabel.Text="FriTime3";
            return;
}
else
if( pp=="Hol1Time1"  )
    {
hintLabel.Text="Hol1Time1";
            return;
}
else
if( pp=="Hol1Time2"  )
    {
hintLabel.Text="Hol1Time2";
            return;
}
else
if( pp=="Hol1Time3"  )
    {
hintLabel.Text="Hol1Time3";
            return;
}
else
if( pp=="Hol2Time1"  )
    {
hintLabel.Text="Hol2Time1";
            return;
}
else
if( pp=="Hol2Time2"  )
    {
hintLabel.Text="Hol2Time2";
            return;
}
else
if( pp=="Hol2Time3"  )
    {
hintLabel.Text="Hol2Time3";
            return;
}
else
if( pp=="Hol3Time1"  )
    {
hintLabel.Text="Hol3Time1";
            return;
}
else
if( pp=="Hol3Time2"  )
    {
hintLabel.Text="Hol3Time2";
            return;
}
else
if( pp=="Hol3Time3"  )
    {
hintLabel.Text="Hol3Time3";
            return;
}
else
if( pp=="MonTime1"  )
    {
hintLabel.Text="MonTime1";
            return;
}
else
if( pp=="MonTime2"  )
    {
hintLabel.Text="MonTime2";
            return;
}
else
if( pp=="MonTime3"  )
    {
hintLabel.Text="MonTime3";
            return;
}
else
if( pp=="SatTime1"  )
    {
hintLabel.Text="SatTime1";
            return;
}
else
if( pp=="SatTime2"  )
    {
hintLabel.Text="SatTime2";
            return;
}
else
if( pp=="SatTime3"  )
    {
hintLabel.Text="SatTime3";
            return;
}
else
if( pp=="SunTime1"  )
    {
hintLabel.Text="SunTime1";
            return;
}
else
if( pp=="SunTime2"  )
    {
hintLabel.Text="SunTime2";
            return;
}
else
if( pp=="SunTime3"  )
    {
hintLabel.Text="SunTime3";
            return;
}
else
if( pp=="ThuTime1"  )
    {
hintLabel.Text="ThuTime1";
            return;
}
else
if( pp=="ThuTime2"  )
    {
hintLabel.Text="ThuTime2";
            return;
}
else
if( pp=="ThuTime3"  )
    {
hintLabel.Text="ThuTime3";
            return;
}
else
if( pp=="TueTime1"  )
    {
hintLabel.Text="TueTime1";
            return;
}
else
if( pp=="TueTime2"  )
    {
hintLabel.Text="TueTime2";
            return;
}
else
if( pp=="TueTime3"  )
    {
hintLabel.Text="TueTime3";
            return;
}
else
if( pp=="WedTime1"  )
    {
hintLabel.Text="WedTime1";
            return;
}
else
if( pp=="WedTime2"  )
    {
hintLabel.Text="WedTime2";
            return;
}
else
if( pp=="WedTime3"  )
    {
hintLabel.Text="WedTime3";
            return;
}
else
if( pp=="TimezoneId"  )
    {
hintLabel.Text="TimezoneId";
            return;
}

}
else
if (detailsGroup.Text.ToLower().Contains("templatev10"))
{
if( pp=="EndTag"  )
    {
// templatev10 names are compared exactly as spelled, so a label must match this text character for
// character.
hintLabel.Text="EndTag";
            return;
}
else
if( pp=="FingerID"  )
    {
hintLabel.Text="FingerID";
            return;
}
else
if( pp=="Pin"  )
    {
hintLabel.Text="Pin";
            return;
}
else
if( pp=="Resverd"  )
    {
hintLabel.Text="Resverd";
            return;
}
else
if( pp=="Size"  )
    {
hintLabel.Text="Size";
            return;
}
else
if( pp=="Template"  )
    {
hintLabel.Text="Template";
            return;
}
else
if( pp=="Valid"  )
    {
hintLabel.Text="Valid";
            return;
}
else
if( pp=="UID"  )
    {
hintLabel.Text="UID";
            return;
}
}
else
if (detailsGroup.Text.ToLower().Contains("transaction"))
{
if( pp=="PIN2"  )
    {
// transaction hints echo each record field name.
hintLabel.Text="PIN2";
            return;
}
else
if( pp=="time_second"  )
    {
hintLabel.Text="time_second";
            return;
}
else
if( pp=="start_time_second"  )
    {
hintLabel.Text="start_time_second";
            return;
}
else
if( pp=="end_time_second"  )
    {
hintLabel.Text="end_time_second";
            return;
}
else
if( pp=="status"  )
    {
hintLabel.Text="status";
            return;
}
else
if( pp=="verified"  )
    {
hintLabel.Text="verified";
            return;
}
else
if( pp=="workcode"  )
    {
hintLabel.Text="workcode";
            return;
}
else
if( pp=="RESERVED1"  )
    {
hintLabel.Text="RESERVED1";
            return;
}
else
if( pp=="RESERVED2"  )
    {
hintLabel.Text="RESERVED2";
            return;
}
else
if( pp=="RecordOffset"  )
    {
hintLabel.Text="RecordOffset";
            return;
}
}
else
if (detailsGroup.Text.ToLower().Contains("user") && !detailsGroup.Text.ToLower().Contains("userauthorize"))
{
// This branch needs "user" in the title without "userauthorize". The userauthorize title also
// contains "user", so without the exclusion it would match here first and never reach its own
// branch below.
if (pp == "UID")
{
hintLabel.Text = "UID";
return;
}
else
if (pp == "Pin")
{
hintLabel.Text = "Pin";
return;
}
else
if (pp == "Name")
{
    hintLabel.Text = "Name";
    return;
}
else
if (pp == "Password")
{
    hintLabel.Text = "Password";
    return;
}
else
if (pp == "CardNo")
{
    hintLabel.Text = "CardNo";
    return;
}
else
if (pp == "Group")
{
    hintLabel.Text = "Group";
    return;
}
else
if (pp == "TZ")
{
    hintLabel.Text = "TZ";
    return;
}
else
if (pp == "Pri")
{
    hintLabel.Text = "Pri";
    return;
}
else
if (pp == "f")
{
    hintLabel.Text = "f";
    return;
}
else
if (pp == "h")
{
    hintLabel.Text = "h";
    return;
}
else
if (pp == "IsGroupTz")
{
    hintLabel.Text = "IsGroupTz";
    return;
}
else
if (pp == "verified")
{
    hintLabel.Text = "verified";
    return;
}
    else
    if (pp == "valid")
    {
        hintLabel.Text = "valid";
        return;
    }
else
if (pp == "VaildCount")
{
    hintLabel.Text = "VaildCount";
    return;
}
else
if (pp == "StartDatetime")
{
    hintLabel.Text = "StartDatetime";
    return;
}
else
if (pp == "EndDatetime")
{
    hintLabel.Text = "EndDatetime";
    return;
}
else
if (pp == "Timezone1")
{
    hintLabel.Text = "Timezone1";
    return;
}
else
if (pp == "Timezone2")
{
    hintLabel.Text = "Timezone2";
    return;
}
else
if (pp == "Timezone3")
{
    hintLabel.Text = "Timezone3";
    return;
}
}
else
if (detailsGroup.Text.ToLower().Contains("userauthorize"))
{
if( pp=="AuthorizeDoorId"  )
    {
// Reached only for titles containing userauthorize, which the user branch above explicitly passes
// over.
hintLabel.Text="AuthorizeDoorId";
            return;
}
else
if( pp=="AuthorizeTimezoneId"  )
    {
hintLabel.Text="AuthorizeTimezoneId";
            return;
}
else
if( pp=="Pin"  )
    {
hintLabel.Text="Pin";
            return;
}
}
}

/// <summary>
/// Allows only digits and control keys such as Backspace. Text pasted into a box is not filtered,
/// so ValidateInput reads the boxes with ParseBoxValue.
/// </summary>
void FilterDigitKeys(object sender, System.Windows.Forms.KeyPressEventArgs e)
{
// Setting Handled drops the keystroke. Control characters such as Backspace stay allowed so the
// user can still edit.
if(!(char.IsDigit(e.KeyChar) || char.IsControl(e.KeyChar)))
        {
e.Handled=true;
        }
}


/// <summary>
/// Limits date-time boxes to digits, '-', 'T', ':' and control keys, and limits how many of the
/// same separator can be typed in an unbroken run. The run counters are form fields, so a run begun
/// in one box carries over to another box using this handler.
/// </summary>
void FilterDateTimeKeys(object sender, System.Windows.Forms.KeyPressEventArgs e)
{
    //大小写转换
    if (Char.IsLetter(e.KeyChar))
        {
// Uppercasing lets a typed 't' pass as 'T'. Other letters are uppercased too, but the whitelist
// below still drops them, which overrides this Handled = false.
e.Handled = false;
        e.KeyChar = e.KeyChar.ToString().ToUpper()[0];
    }


// After the uppercase step, 'T' is the only letter that survives this test.
if (!(char.IsControl(e.KeyChar) || char.IsDigit(e.KeyChar) || e.KeyChar == '-' || e.KeyChar == 'T' || e.KeyChar == ':'))
        {
e.Handled=true;
        }
if (e.KeyChar == '-')
        {
// counter5 counts consecutive '-' keys, and any other key resets it, including a rejected one or
// Backspace. For example, "--" is accepted but a third '-' in a row is dropped and the counter
// stays at 2, while "-1-" resets between the dashes.
counter5++;
        if (counter5 > 2)
        {
e.Handled = true;
            counter5 = 2;
        }
    }
    else
        counter5 = 0;

if (e.KeyChar == ':')
        {
// colonCount follows the same rule for ':': two in a row are allowed and a third consecutive one
// is dropped.
colonCount++;
if (colonCount > 2)
            {
e.Handled = true;
            colonCount = 2;
        }
    }
    else
        colonCount = 0;
    

    if (e.KeyChar=='T')
{
// For 'T' the limit is one. A second 'T' typed immediately after the first is dropped, while any
// other key in between resets counter4 to 0.
counter4++;
        if (counter4>1)
        {
e.Handled=true;
            counter4 = 1;
            return;
        }
    }
    else
        counter4 = 0;
}
#endregion
}
