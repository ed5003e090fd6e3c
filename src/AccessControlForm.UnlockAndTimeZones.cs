/*
 * Event handlers that read values from the form's text boxes, send them to or fetch them from a
 * connected device, and show the outcome in dialogs, a label or text boxes. Each handler first
 * checks ConnectionForm.GetLastConnectStatus and any required inputs, then sets a wait cursor and
 * picks the device object by comparing ConnectionForm.GetSdkKind() with "C++": GetSerialDevice
 * when equal, GetNetDevice otherwise. ConnectionForm.GetLastMachineNumber() is passed wherever a
 * call takes a machine number. Successful set calls (not the unlock trigger) call RefreshData on
 * the same device object, and every failed device call reads a code through GetLastError and
 * formats it with GetAltErrorText. Handlers share boxes in pairs: the group-time-zone handlers use
 * endTimeBox for the group number, and the user-time-zone handlers read and write startTimeBox, so
 * a query fills the fields the matching apply reads back.
 */
using System;
using System.Windows.Forms;
using TalleVik;

    public sealed partial class AccessControlForm : Form
    {
                /// <summary>
                /// Sends a combination number and five group numbers from comNoBox and
                /// unlockGroup1Box through unlockGroup5Box to SSR_SetUnLockGroup, in that argument
                /// order after the machine number.
                /// </summary>
                void ApplyUnlockGroups(object sender, EventArgs args)
                {
                    int errorCode;
                    int combNo;
                    int group1;
                    int group2;
                    int group3;
                    int group4;
                    int group5;
                    // Returns before any parsing when ConnectionForm reports no connection, so no
                    // device object is touched.
                    if (!ConnectionForm.GetLastConnectStatus())
                    {
                        MessageDialog.ShowMessage("Error", "Please connect the Device first!", "Error");
                        return;
                    }
                    // All six boxes must hold non-blank text; a box holding only spaces counts as
                    // empty because each value is trimmed before the comparison.
                    if (comNoBox.Text.Trim() == "" || unlockGroup1Box.Text.Trim() == "" || unlockGroup2Box.Text.Trim() == "" || unlockGroup3Box.Text.Trim() == "" || unlockGroup4Box.Text.Trim() == "" || unlockGroup5Box.Text.Trim() == "")
                    {
                        MessageDialog.ShowMessage("Value required", "Please input the five groups first!", "Alert");
                        return;
                    }
                    errorCode = 0;
                    // Parsing happens only after the blank check; text that is not an integer,
                    // such as "2a", makes Convert.ToInt32 throw FormatException before the wait
                    // cursor is set or the device is called.
                    combNo = Convert.ToInt32(comNoBox.Text.Trim());
                    group1 = Convert.ToInt32(unlockGroup1Box.Text.Trim());
                    group2 = Convert.ToInt32(unlockGroup2Box.Text.Trim());
                    group3 = Convert.ToInt32(unlockGroup3Box.Text.Trim());
                    group4 = Convert.ToInt32(unlockGroup4Box.Text.Trim());
                    group5 = Convert.ToInt32(unlockGroup5Box.Text.Trim());
                    // The wait cursor stays until a branch resets it; the reset after the if/else
                    // covers any path that does not.
                    Cursor = Cursors.WaitCursor;
                    // The comparison is exact and case-sensitive, so any other kind string,
                    // including an empty one, routes the call to the object from GetNetDevice.
                    if (ConnectionForm.GetSdkKind() == "C++")
                    {
                        // Success comes back only as a bool and nothing is read back, so the
                        // success text echoes the values that were sent; groups 1, 2, 0, 0, 0 show
                        // as "1:2:0:0:0".
                        if (ConnectionForm.GetSerialDevice().SSR_SetUnLockGroup(ConnectionForm.GetLastMachineNumber(), combNo, group1, group2, group3, group4, group5))
                        {
                            Cursor = Cursors.Default;
                            // RefreshData runs only after a successful set and before the success
                            // dialog, so the dialog appears once the refresh call has returned.
                            ConnectionForm.GetSerialDevice().RefreshData(ConnectionForm.GetLastMachineNumber());
                            MessageDialog.ShowMessage("Success", string.Concat("SetUnlockGroups, Groups: ", group1.ToString(), ":", group2.ToString(), ":", group3.ToString(), ":", group4.ToString(), ":", group5.ToString()), "Success");
                        }
                        else
                        {
                            Cursor = Cursors.Default;
                            // GetLastError fills errorCode through ref; if the call leaves it
                            // untouched the message shows the starting 0, and GetAltErrorText
                            // supplies the text appended after the period.
                            ConnectionForm.GetSerialDevice().GetLastError(ref errorCode);
                            MessageDialog.ShowMessage("Error", string.Concat("Operation failed, ErrorCode = ", errorCode.ToString(), ".", ConnectionForm.GetAltErrorText(errorCode)), "Error");
                        }
                    }
                    else if (ConnectionForm.GetNetDevice().SSR_SetUnLockGroup(ConnectionForm.GetLastMachineNumber(), combNo, group1, group2, group3, group4, group5))
                    {
                        Cursor = Cursors.Default;
                        ConnectionForm.GetNetDevice().RefreshData(ConnectionForm.GetLastMachineNumber());
                        MessageDialog.ShowMessage("Success", string.Concat("SetUnlockGroups, Groups: ", group1.ToString(), ":", group2.ToString(), ":", group3.ToString(), ":", group4.ToString(), ":", group5.ToString()), "Success");
                    }
                    else
                    {
                        Cursor = Cursors.Default;
                        ConnectionForm.GetNetDevice().GetLastError(ref errorCode);
                        MessageDialog.ShowMessage("Error", string.Concat("Operation failed, ErrorCode = ", errorCode.ToString(), ".", ConnectionForm.GetAltErrorText(errorCode)), "Error");
                    }
                    // Restores the cursor whichever path ran; setting Default again after a branch
                    // already did so leaves the same result.
                    Cursor = Cursors.Default;
                }
                
                /// <summary>
                /// Reads one group's three time zones, holiday flag and verify style from the
                /// device, using the group number typed into endTimeBox, and shows them in the
                /// form's boxes.
                /// </summary>
                void QueryGroupTimeZone(object sender, EventArgs args)
                {
                    int errorCode;
                    int groupNo;
                    int holidayValid;
                    int verifyStyle;
                    int timeZone1;
                    int timeZone2;
                    int timeZone3;
                    if (!ConnectionForm.GetLastConnectStatus())
                    {
                        MessageDialog.ShowMessage("Error", "Please connect the Device first!", "Error");
                        return;
                    }
                    // Only the group number is required; the output boxes may be blank because
                    // they are overwritten on success.
                    if (endTimeBox.Text.Trim() == "")
                    {
                        MessageDialog.ShowMessage("Value required", "Please input the GroupNo first!", "Alert");
                        return;
                    }
                    errorCode = 0;
                    groupNo = Convert.ToInt32(endTimeBox.Text.Trim());
                    // The outputs start at 0 because they are passed by ref and must be definitely
                    // assigned; after a failed call they are never shown.
                    holidayValid = 0;
                    verifyStyle = 0;
                    timeZone1 = 0;
                    timeZone2 = 0;
                    timeZone3 = 0;
                    Cursor = Cursors.WaitCursor;
                    if (ConnectionForm.GetSdkKind() == "C++")
                    {
                        // Values come back in the order time zone 1, 2, 3, holiday flag, verify
                        // style.
                        if (ConnectionForm.GetSerialDevice().SSR_GetGroupTZ(ConnectionForm.GetLastMachineNumber(), groupNo, ref timeZone1, ref timeZone2, ref timeZone3, ref holidayValid, ref verifyStyle))
                        {
                            // Writing the parsed number back normalizes the box text, so " 007"
                            // becomes "7".
                            endTimeBox.Text = groupNo.ToString();
                            groupTimeZone1Box.Text = timeZone1.ToString();
                            groupTimeZone2Box.Text = timeZone2.ToString();
                            groupTimeZone3Box.Text = timeZone3.ToString();
                            // verifyStyle1Box receives the holiday flag and verifyStyle2Box the
                            // verify style; ApplyGroupTimeZone reads them back in the same
                            // pairing, so a query followed by an apply sends the values unchanged.
                            verifyStyle1Box.Text = holidayValid.ToString();
                            verifyStyle2Box.Text = verifyStyle.ToString();
                        }
                        else
                        {
                            Cursor = Cursors.Default;
                            ConnectionForm.GetSerialDevice().GetLastError(ref errorCode);
                            MessageDialog.ShowMessage("Error", string.Concat("Operation failed, ErrorCode = ", errorCode.ToString(), ".", ConnectionForm.GetAltErrorText(errorCode)), "Error");
                        }
                    }
                    else if (ConnectionForm.GetNetDevice().SSR_GetGroupTZ(ConnectionForm.GetLastMachineNumber(), groupNo, ref timeZone1, ref timeZone2, ref timeZone3, ref holidayValid, ref verifyStyle))
                    {
                        endTimeBox.Text = groupNo.ToString();
                        groupTimeZone1Box.Text = timeZone1.ToString();
                        groupTimeZone2Box.Text = timeZone2.ToString();
                        groupTimeZone3Box.Text = timeZone3.ToString();
                        verifyStyle1Box.Text = holidayValid.ToString();
                        verifyStyle2Box.Text = verifyStyle.ToString();
                    }
                    else
                    {
                        Cursor = Cursors.Default;
                        ConnectionForm.GetNetDevice().GetLastError(ref errorCode);
                        MessageDialog.ShowMessage("Error", string.Concat("Operation failed, ErrorCode = ", errorCode.ToString(), ".", ConnectionForm.GetAltErrorText(errorCode)), "Error");
                    }
                    // A successful query resets the cursor in neither branch, so this line is what
                    // restores it on that path.
                    Cursor = Cursors.Default;
                }
                
                /// <summary>
                /// Sends the group number in endTimeBox with the three time zones, holiday flag and
                /// verify style taken from the boxes that QueryGroupTimeZone fills, through
                /// SSR_SetGroupTZ.
                /// </summary>
                void ApplyGroupTimeZone(object sender, EventArgs args)
                {
                    int errorCode;
                    int groupNo;
                    int holidayValid;
                    int verifyStyle;
                    int timeZone1;
                    int timeZone2;
                    int timeZone3;
                    if (!ConnectionForm.GetLastConnectStatus())
                    {
                        MessageDialog.ShowMessage("Error", "Please connect the Device first!", "Error");
                        return;
                    }
                    // All six inputs must be non-blank, unlike the query, which needs only the
                    // group number.
                    if (endTimeBox.Text.Trim() == "" || groupTimeZone1Box.Text.Trim() == "" || groupTimeZone2Box.Text.Trim() == "" || groupTimeZone3Box.Text.Trim() == "" || verifyStyle1Box.Text.Trim() == "" || verifyStyle2Box.Text.Trim() == "")
                    {
                        MessageDialog.ShowMessage("Value required", "Please input the params first!", "Alert");
                        return;
                    }
                    errorCode = 0;
                    groupNo = Convert.ToInt32(endTimeBox.Text.Trim());
                    // The box-to-value pairing mirrors the query: verifyStyle1Box is the holiday
                    // flag and verifyStyle2Box the verify style.
                    holidayValid = Convert.ToInt32(verifyStyle1Box.Text.Trim());
                    verifyStyle = Convert.ToInt32(verifyStyle2Box.Text.Trim());
                    timeZone1 = Convert.ToInt32(groupTimeZone1Box.Text.Trim());
                    timeZone2 = Convert.ToInt32(groupTimeZone2Box.Text.Trim());
                    timeZone3 = Convert.ToInt32(groupTimeZone3Box.Text.Trim());
                    Cursor = Cursors.WaitCursor;
                    if (ConnectionForm.GetSdkKind() == "C++")
                    {
                        // After the machine and group numbers the arguments run three time zones,
                        // then holiday flag, then verify style, which differs from the order the
                        // values were parsed in.
                        if (ConnectionForm.GetSerialDevice().SSR_SetGroupTZ(ConnectionForm.GetLastMachineNumber(), groupNo, timeZone1, timeZone2, timeZone3, holidayValid, verifyStyle))
                        {
                            Cursor = Cursors.Default;
                            ConnectionForm.GetSerialDevice().RefreshData(ConnectionForm.GetLastMachineNumber());
                            // The success text reports only group number and verify style; group 3
                            // with style 1 reads "SSR_SetGroupTZ, GroupNo: 3 VerifyStyle: 1".
                            MessageDialog.ShowMessage("Success", string.Concat("SSR_SetGroupTZ, GroupNo: ", groupNo.ToString(), " VerifyStyle: ", verifyStyle.ToString()), "Success");
                        }
                        else
                        {
                            Cursor = Cursors.Default;
                            ConnectionForm.GetSerialDevice().GetLastError(ref errorCode);
                            MessageDialog.ShowMessage("Error", string.Concat("Operation failed, ErrorCode = ", errorCode.ToString(), ".", ConnectionForm.GetAltErrorText(errorCode)), "Error");
                        }
                    }
                    else if (ConnectionForm.GetNetDevice().SSR_SetGroupTZ(ConnectionForm.GetLastMachineNumber(), groupNo, timeZone1, timeZone2, timeZone3, holidayValid, verifyStyle))
                    {
                        Cursor = Cursors.Default;
                        ConnectionForm.GetNetDevice().RefreshData(ConnectionForm.GetLastMachineNumber());
                        MessageDialog.ShowMessage("Success", string.Concat("SSR_SetGroupTZ, GroupNo: ", groupNo.ToString(), " VerifyStyle: ", verifyStyle.ToString()), "Success");
                    }
                    else
                    {
                        Cursor = Cursors.Default;
                        ConnectionForm.GetNetDevice().GetLastError(ref errorCode);
                        MessageDialog.ShowMessage("Error", string.Concat("Operation failed, ErrorCode = ", errorCode.ToString(), ".", ConnectionForm.GetAltErrorText(errorCode)), "Error");
                    }
                    // Restores the cursor on every path, repeating the branch resets.
                    Cursor = Cursors.Default;
                }
                
                /// <summary>
                /// Fetches a user's time-zone string through GetUserTZStr by the user number in
                /// userIdBox and places it in startTimeBox.
                /// </summary>
                void QueryUserTimeZone(object sender, EventArgs args)
                {
                    int errorCode;
                    int userId;
                    string timeZones;
                    if (!ConnectionForm.GetLastConnectStatus())
                    {
                        MessageDialog.ShowMessage("Error", "Please connect the Device first!", "Error");
                        return;
                    }
                    if (userIdBox.Text.Trim() == "")
                    {
                        MessageDialog.ShowMessage("Value required", "Please input the UserID first!", "Alert");
                        return;
                    }
                    errorCode = 0;
                    userId = Convert.ToInt32(userIdBox.Text.Trim());
                    // Starts empty, so a successful call that leaves the ref value unset is
                    // reported as the user having no time zone.
                    timeZones = "";
                    Cursor = Cursors.WaitCursor;
                    if (ConnectionForm.GetSdkKind() == "C++")
                    {
                        if (ConnectionForm.GetSerialDevice().GetUserTZStr(ConnectionForm.GetLastMachineNumber(), userId, ref timeZones))
                        {
                            Cursor = Cursors.Default;
                            // A blank result, including one of only spaces, leaves startTimeBox
                            // untouched and reports that the user has no time zone, still under a
                            // "Success" title.
                            if (timeZones.Trim() == "")
                            {
                                MessageDialog.ShowMessage("Success", string.Concat("The UserID: ", userId.ToString(), " don't have a TimeZone."), "Success");
                            }
                            else
                            {
                                // The string is stored untrimmed; ApplyUserTimeZone trims it
                                // before sending.
                                startTimeBox.Text = timeZones;
                                MessageDialog.ShowMessage("Success", string.Concat("GetUserTZStr, UserID: ", userId.ToString(), " TimeZones: ", startTimeBox.Text), "Success");
                            }
                        }
                        else
                        {
                            Cursor = Cursors.Default;
                            ConnectionForm.GetSerialDevice().GetLastError(ref errorCode);
                            MessageDialog.ShowMessage("Error", string.Concat("Operation failed, ErrorCode = ", errorCode.ToString(), ".", ConnectionForm.GetAltErrorText(errorCode)), "Error");
                        }
                    }
                    else if (ConnectionForm.GetNetDevice().GetUserTZStr(ConnectionForm.GetLastMachineNumber(), userId, ref timeZones))
                    {
                        Cursor = Cursors.Default;
                        if (timeZones.Trim() == "")
                        {
                            MessageDialog.ShowMessage("Success", string.Concat("The UserID: ", userId.ToString(), " don't have a TimeZone."), "Success");
                        }
                        else
                        {
                            startTimeBox.Text = timeZones;
                            MessageDialog.ShowMessage("Success", string.Concat("GetUserTZStr, UserID: ", userId.ToString(), " TimeZones: ", startTimeBox.Text), "Success");
                        }
                    }
                    else
                    {
                        Cursor = Cursors.Default;
                        ConnectionForm.GetNetDevice().GetLastError(ref errorCode);
                        MessageDialog.ShowMessage("Error", string.Concat("Operation failed, ErrorCode = ", errorCode.ToString(), ".", ConnectionForm.GetAltErrorText(errorCode)), "Error");
                    }
                    // Restores the cursor after whichever branch ran.
                    Cursor = Cursors.Default;
                }
                
                /// <summary>
                /// Sends the time-zone string in startTimeBox for the user in userIdBox through
                /// SetUserTZStr, with no check of the string's contents beyond non-blankness.
                /// </summary>
                void ApplyUserTimeZone(object sender, EventArgs args)
                {
                    int errorCode;
                    int userId;
                    string timeZones;
                    if (!ConnectionForm.GetLastConnectStatus())
                    {
                        MessageDialog.ShowMessage("Error", "Please connect the Device first!", "Error");
                        return;
                    }
                    // Both the user number and the time-zone string must be non-blank; either one
                    // empty stops the handler with a single alert.
                    if (userIdBox.Text.Trim() == "" || startTimeBox.Text.Trim() == "")
                    {
                        MessageDialog.ShowMessage("Value required", "Please input the UserID and TimeZones first!", "Alert");
                        return;
                    }
                    errorCode = 0;
                    userId = Convert.ToInt32(userIdBox.Text.Trim());
                    // Only outer spaces are removed, so "  abc " is sent as "abc" while spaces
                    // inside the string are kept.
                    timeZones = startTimeBox.Text.Trim();
                    Cursor = Cursors.WaitCursor;
                    if (ConnectionForm.GetSdkKind() == "C++")
                    {
                        if (ConnectionForm.GetSerialDevice().SetUserTZStr(ConnectionForm.GetLastMachineNumber(), userId, timeZones))
                        {
                            Cursor = Cursors.Default;
                            // RefreshData is called only when the set succeeds, then the sent
                            // string is echoed in the dialog.
                            ConnectionForm.GetSerialDevice().RefreshData(ConnectionForm.GetLastMachineNumber());
                            MessageDialog.ShowMessage("Success", string.Concat("SetUserTZStr, UserID: ", userId.ToString(), " TimeZones: ", timeZones), "Success");
                        }
                        else
                        {
                            Cursor = Cursors.Default;
                            ConnectionForm.GetSerialDevice().GetLastError(ref errorCode);
                            MessageDialog.ShowMessage("Error", string.Concat("Operation failed, ErrorCode = ", errorCode.ToString(), ".", ConnectionForm.GetAltErrorText(errorCode)), "Error");
                        }
                    }
                    else if (ConnectionForm.GetNetDevice().SetUserTZStr(ConnectionForm.GetLastMachineNumber(), userId, timeZones))
                    {
                        Cursor = Cursors.Default;
                        ConnectionForm.GetNetDevice().RefreshData(ConnectionForm.GetLastMachineNumber());
                        MessageDialog.ShowMessage("Success", string.Concat("SetUserTZStr, UserID: ", userId.ToString(), " TimeZones: ", timeZones), "Success");
                    }
                    else
                    {
                        Cursor = Cursors.Default;
                        ConnectionForm.GetNetDevice().GetLastError(ref errorCode);
                        MessageDialog.ShowMessage("Error", string.Concat("Operation failed, ErrorCode = ", errorCode.ToString(), ".", ConnectionForm.GetAltErrorText(errorCode)), "Error");
                    }
                    // Restores the cursor after whichever branch ran.
                    Cursor = Cursors.Default;
                }
                
                /// <summary>
                /// Asks the device to unlock with a delay taken from delaySecondsBox, limited to 0
                /// through 10.
                /// </summary>
                void TriggerAcUnlock(object sender, EventArgs args)
                {
                    int errorCode;
                    int delaySeconds;
                    if (!ConnectionForm.GetLastConnectStatus())
                    {
                        MessageDialog.ShowMessage("Error", "Please connect the Device first!", "Error");
                        return;
                    }
                    if (delaySecondsBox.Text.Trim() == "")
                    {
                        MessageDialog.ShowMessage("Value required", "Please input the 'Delay Seconds' value first!", "Alert");
                        return;
                    }
                    // The bounds are inclusive: "0" and "10" pass, "-1" and "11" raise the alert;
                    // the text is parsed once per comparison, and non-numeric text throws from
                    // int.Parse before either alert.
                    if (int.Parse(delaySecondsBox.Text.Trim()) < 0 || int.Parse(delaySecondsBox.Text.Trim()) > 10)
                    {
                        MessageDialog.ShowMessage("Value required", "'Delay Seconds' must be a value between 0 and 10 Seconds.", "Alert");
                        return;
                    }
                    errorCode = 0;
                    // The text has already parsed by this point, so this conversion yields the
                    // value that passed the range check.
                    delaySeconds = Convert.ToInt32(delaySecondsBox.Text.Trim());
                    Cursor = Cursors.WaitCursor;
                    if (ConnectionForm.GetSdkKind() == "C++")
                    {
                        // Unlike the set handlers, success here is followed by no RefreshData
                        // call; only the chosen delay is echoed.
                        if (ConnectionForm.GetSerialDevice().ACUnlock(ConnectionForm.GetLastMachineNumber(), delaySeconds))
                        {
                            Cursor = Cursors.Default;
                            MessageDialog.ShowMessage("Success", string.Concat("ACUnlock, Delay Seconds: ", delaySeconds.ToString()), "Success");
                        }
                        else
                        {
                            Cursor = Cursors.Default;
                            ConnectionForm.GetSerialDevice().GetLastError(ref errorCode);
                            MessageDialog.ShowMessage("Error", string.Concat("Operation failed, ErrorCode = ", errorCode.ToString(), ".", ConnectionForm.GetAltErrorText(errorCode)), "Error");
                        }
                    }
                    else if (ConnectionForm.GetNetDevice().ACUnlock(ConnectionForm.GetLastMachineNumber(), delaySeconds))
                    {
                        Cursor = Cursors.Default;
                        MessageDialog.ShowMessage("Success", string.Concat("ACUnlock, Delay Seconds: ", delaySeconds.ToString()), "Success");
                    }
                    else
                    {
                        Cursor = Cursors.Default;
                        ConnectionForm.GetNetDevice().GetLastError(ref errorCode);
                        MessageDialog.ShowMessage("Error", string.Concat("Operation failed, ErrorCode = ", errorCode.ToString(), ".", ConnectionForm.GetAltErrorText(errorCode)), "Error");
                    }
                    // Restores the cursor after whichever branch ran.
                    Cursor = Cursors.Default;
                }
                
                /// <summary>
                /// Reads a single value through GetACFun and reports it in a dialog; this call
                /// takes no machine number, unlike the others here.
                /// </summary>
                void QueryAcFun(object sender, EventArgs args)
                {
                    int errorCode;
                    int acFun;
                    if (!ConnectionForm.GetLastConnectStatus())
                    {
                        MessageDialog.ShowMessage("Error", "Please connect the Device first!", "Error");
                        return;
                    }
                    errorCode = 0;
                    // Initialized for the ref parameter; the value is shown only after a
                    // successful call.
                    acFun = 0;
                    Cursor = Cursors.WaitCursor;
                    if (ConnectionForm.GetSdkKind() == "C++")
                    {
                        if (ConnectionForm.GetSerialDevice().GetACFun(ref acFun))
                        {
                            Cursor = Cursors.Default;
                            MessageDialog.ShowMessage("Success", string.Concat("GetACFun, ACFun: ", acFun.ToString()), "Success");
                        }
                        else
                        {
                            Cursor = Cursors.Default;
                            ConnectionForm.GetSerialDevice().GetLastError(ref errorCode);
                            MessageDialog.ShowMessage("Error", string.Concat("Operation failed, ErrorCode = ", errorCode.ToString(), ".", ConnectionForm.GetAltErrorText(errorCode)), "Error");
                        }
                    }
                    else if (ConnectionForm.GetNetDevice().GetACFun(ref acFun))
                    {
                        Cursor = Cursors.Default;
                        MessageDialog.ShowMessage("Success", string.Concat("GetACFun, ACFun: ", acFun.ToString()), "Success");
                    }
                    else
                    {
                        Cursor = Cursors.Default;
                        ConnectionForm.GetNetDevice().GetLastError(ref errorCode);
                        MessageDialog.ShowMessage("Error", string.Concat("Operation failed, ErrorCode = ", errorCode.ToString(), ".", ConnectionForm.GetAltErrorText(errorCode)), "Error");
                    }
                    // Restores the cursor after whichever branch ran.
                    Cursor = Cursors.Default;
                }
                /// <summary>
                /// Reads the door state for the current machine and reports it in doorStateLabel
                /// instead of a dialog.
                /// </summary>
                void QueryDoorState(object sender, EventArgs args)
                {
                    int errorCode;
                    int doorState;
                    if (!ConnectionForm.GetLastConnectStatus())
                    {
                        MessageDialog.ShowMessage("Error", "Please connect the Device first!", "Error");
                        return;
                    }
                    errorCode = 0;
                    doorState = 0;
                    Cursor = Cursors.WaitCursor;
                    if (ConnectionForm.GetSdkKind() == "C++")
                    {
                        if (ConnectionForm.GetSerialDevice().GetDoorState(ConnectionForm.GetLastMachineNumber(), ref doorState))
                        {
                            // Only the value 1 is shown as open; 0 and any other returned value
                            // fall to the closed text.
                            if (doorState == 1)
                            {
                                doorStateLabel.Text = "The Door is open now!";
                            }
                            else
                            {
                                doorStateLabel.Text = "The Door is close now!";
                            }
                        }
                        else
                        {
                            // A failure leaves doorStateLabel as it was, so it can still show an
                            // earlier reading.
                            Cursor = Cursors.Default;
                            ConnectionForm.GetSerialDevice().GetLastError(ref errorCode);
                            MessageDialog.ShowMessage("Error", string.Concat("Operation failed, ErrorCode = ", errorCode.ToString(), ".", ConnectionForm.GetAltErrorText(errorCode)), "Error");
                        }
                    }
                    else if (ConnectionForm.GetNetDevice().GetDoorState(ConnectionForm.GetLastMachineNumber(), ref doorState))
                    {
                        if (doorState == 1)
                        {
                            doorStateLabel.Text = "The Door is open now!";
                        }
                        else
                        {
                            doorStateLabel.Text = "The Door is close now!";
                        }
                    }
                    else
                    {
                        Cursor = Cursors.Default;
                        ConnectionForm.GetNetDevice().GetLastError(ref errorCode);
                        MessageDialog.ShowMessage("Error", string.Concat("Operation failed, ErrorCode = ", errorCode.ToString(), ".", ConnectionForm.GetAltErrorText(errorCode)), "Error");
                    }
                    // Neither success branch resets the cursor, so this line restores it after a
                    // successful reading.
                    Cursor = Cursors.Default;
                }

                /// <summary>
                /// Fetches the user's time-zone string as QueryUserTimeZone does, then shows a
                /// message chosen by the bool that UseGroupTimeZone returns.
                /// </summary>
                void QueryUseGroupTimeZone(object sender, EventArgs args)
                {
                    int errorCode;
                    int userId;
                    string timeZones;
                    if (!ConnectionForm.GetLastConnectStatus())
                    {
                        MessageDialog.ShowMessage("Error", "Please connect the Device first!", "Error");
                        return;
                    }
                    if (userIdBox.Text.Trim() == "")
                    {
                        MessageDialog.ShowMessage("Value required", "Please input the UserID first!", "Alert");
                        return;
                    }
                    errorCode = 0;
                    userId = Convert.ToInt32(userIdBox.Text.Trim());
                    timeZones = "";
                    Cursor = Cursors.WaitCursor;
                    if (ConnectionForm.GetSdkKind() == "C++")
                    {
                        if (ConnectionForm.GetSerialDevice().GetUserTZStr(ConnectionForm.GetLastMachineNumber(), userId, ref timeZones))
                        {
                            Cursor = Cursors.Default;
                            // Unlike QueryUserTimeZone, the result is written to startTimeBox even
                            // when blank, which clears what the box held.
                            startTimeBox.Text = timeZones;
                            // UseGroupTimeZone is called on the same device object with no
                            // arguments, after the fetch; both outcomes show under a "Success"
                            // title, so only a failed GetUserTZStr leads to the error dialog.
                            if (ConnectionForm.GetSerialDevice().UseGroupTimeZone())
                            {
                                MessageDialog.ShowMessage("Success", "Using Group TimeZone", "Success");
                            }
                            else
                            {
                                MessageDialog.ShowMessage("Success", "Not Using Group TimeZone", "Success");
                            }
                        }
                        else
                        {
                            Cursor = Cursors.Default;
                            ConnectionForm.GetSerialDevice().GetLastError(ref errorCode);
                            MessageDialog.ShowMessage("Error", string.Concat("Operation failed, ErrorCode = ", errorCode.ToString(), ".", ConnectionForm.GetAltErrorText(errorCode)), "Error");
                        }
                    }
                    else if (ConnectionForm.GetNetDevice().GetUserTZStr(ConnectionForm.GetLastMachineNumber(), userId, ref timeZones))
                    {
                        Cursor = Cursors.Default;
                        startTimeBox.Text = timeZones;
                        if (ConnectionForm.GetNetDevice().UseGroupTimeZone())
                        {
                            MessageDialog.ShowMessage("Success", "Using Group TimeZone", "Success");
                        }
                        else
                        {
                            MessageDialog.ShowMessage("Success", "Not Using Group TimeZone", "Success");
                        }
                    }
                    else
                    {
                        Cursor = Cursors.Default;
                        ConnectionForm.GetNetDevice().GetLastError(ref errorCode);
                        MessageDialog.ShowMessage("Error", string.Concat("Operation failed, ErrorCode = ", errorCode.ToString(), ".", ConnectionForm.GetAltErrorText(errorCode)), "Error");
                    }
                    // Restores the cursor after whichever branch ran.
                    Cursor = Cursors.Default;
                }
                
                /// <summary>
                /// Reads the string returned by GetWiegandFmt into lockValueBox.
                /// </summary>
                void QueryWiegandFormat(object sender, EventArgs args)
                {
                    int errorCode;
                    string wiegandFormat;
                    if (!ConnectionForm.GetLastConnectStatus())
                    {
                        // This not-connected alert takes its title, text and kind from StringTable
                        // rather than literals, with the first and third arguments drawn from the
                        // same entry.
                        MessageDialog.ShowMessage(StringTable.GetString7(), StringTable.GetString183(), StringTable.GetString7());
                        return;
                    }
                    errorCode = 0;
                    wiegandFormat = "";
                    Cursor = Cursors.WaitCursor;
                    if (ConnectionForm.GetSdkKind() == "C++")
                    {
                        if (ConnectionForm.GetSerialDevice().GetWiegandFmt(ConnectionForm.GetLastMachineNumber(), ref wiegandFormat))
                        {
                            // On success the box text is replaced with whatever comes back,
                            // including the starting empty string if the call leaves it unset; no
                            // dialog is shown.
                            lockValueBox.Text = wiegandFormat;
                        }
                        else
                        {
                            Cursor = Cursors.Default;
                            ConnectionForm.GetSerialDevice().GetLastError(ref errorCode);
                            MessageDialog.ShowMessage("Error", string.Concat("Operation failed, ErrorCode = ", errorCode.ToString(), ".", ConnectionForm.GetAltErrorText(errorCode)), "Error");
                        }
                    }
                    else if (ConnectionForm.GetNetDevice().GetWiegandFmt(ConnectionForm.GetLastMachineNumber(), ref wiegandFormat))
                    {
                        lockValueBox.Text = wiegandFormat;
                    }
                    else
                    {
                        Cursor = Cursors.Default;
                        ConnectionForm.GetNetDevice().GetLastError(ref errorCode);
                        MessageDialog.ShowMessage("Error", string.Concat("Operation failed, ErrorCode = ", errorCode.ToString(), ".", ConnectionForm.GetAltErrorText(errorCode)), "Error");
                    }
                    // Neither success branch resets the cursor, so this line restores it after a
                    // successful read.
                    Cursor = Cursors.Default;
                }
                
    }
