/*
 * Probes the connected device through one of two SDK objects, comSdk or netClient, and reshapes
 * this form to match what it finds. Tabs are enabled, disabled or selected, buttons are switched,
 * and the hint, address and detail labels are filled in. GetSdkKind() compared with
 * StringTable.GetString0() picks the object, and both branches walk the same decision tree:
 * product code first, then the TFT flag, then the platform string, then system options read one
 * after another. The only state touched is this form's controls and its isClosing field; tabs and
 * labels a path leaves alone keep whatever they held on entry. Any exception is caught at the end
 * and shown in a message dialog, and changes made before the failure stay in place.
 */
using System;
using System.IO.Ports;
using System.Web;
using System.Windows.Forms;
using System.Management;

public sealed partial class ConnectionForm : Form
{
    /// <summary>
    /// 读取联接设备的操作选项
    /// </summary>
    private void ApplyDeviceState()
    {
        // These locals receive values through ref or out from the SDK calls below. value1 takes
        // the GetSensorSN result, value2 the firmware version, and value3 the product code. The
        // four integers take device-info codes 7, 8, 9 and 22 and start at -1. value_BioPad is
        // reused, first for the platform string and in places for option values.
        string value1 = "";
        string value2 = "";
        string value3 = "";
        int value4 = -1;
        int baseDeviceInfo = -1;
        int value5 = -1;
        int value6 = -1;
        string value_BioPad = "";
        // These nine buttons start disabled on every call. Only the new-firmware layouts further
        // down turn them back on: hash, validate, key and unit on the face layouts, and generate,
        // importLog, lockout, stamp and seed on the fingerprint, ZLM and ZMM layouts. On any other
        // device they stay off.
        generateButton.Enabled = false;
        hashButton.Enabled = false;
        importLogButton.Enabled = false;
        validateButton.Enabled = false;
        lockoutButton.Enabled = false;
        keyButton.Enabled = false;
        seedButton.Enabled = false;
        unitButton.Enabled = false;
        stampButton.Enabled = false;
        // Everything below runs inside one try, so an SDK call that throws stops the probing at
        // that point. Controls already changed keep their new state; the catch at the end only
        // shows the message.
        try
        {
            // When the SDK kind matches the string from StringTable.GetString0(), every read goes
            // through comSdk, whose GetSysOption hands values back through an out parameter.
            // Otherwise the else branch runs the same tree through netClient, which uses ref
            // parameters.
            if (GetSdkKind() == StringTable.GetString0())
            {
                // The sensor serial and firmware version are read for machineNumber. value1 later
                // decides the Z200 label, and value2 fills hintLabel on non-BioPad devices.
                comSdk.GetSensorSN(machineNumber, ref value1);
                comSdk.GetFirmwareVersion(machineNumber, ref value2);

                // A second firmware query, addressed with GetLastMachineNumber() rather than
                // machineNumber, replaces value2 whenever it returns non-blank text. For example,
                // "  " trims to "" and keeps the first value, while any visible text replaces it.
                string pnlOld22 = "";
                comSdk.GetDeviceFirmwareVersion(GetLastMachineNumber(), ref pnlOld22);
                if (pnlOld22.Trim() != "")
                {
                    value2 = pnlOld22;
                }

                // The product code drives the first split: any code containing "biopad", in any
                // letter case, takes the BioPad path.
                comSdk.GetProductCode(machineNumber, out value3);
                // Device-info codes 7, 8, 9 and 22 go into the four integer locals; any of them
                // the call does not write keeps its starting value of -1.
                comSdk.GetDeviceInfo(machineNumber, 7, ref baseDeviceInfo);
                comSdk.GetDeviceInfo(machineNumber, 8, ref value4);
                comSdk.GetDeviceInfo(machineNumber, 9, ref value5);
                comSdk.GetDeviceInfo(machineNumber, 22, ref value6);
                // The code is lower-cased before the substring test, so "BIOPAD", "BioPad-2" and
                // "xbiopad" all match.
                if (value3.ToLower().Contains("biopad"))//BIOPAD
                {
                    // BioPad devices get every tab except logTab disabled, with logTab selected
                    // and renamed "Biopad". The address label is built from the platform with
                    // "_TFT" removed, followed by the product code: platform "P1_TFT" with code
                    // "BIOPAD" gives "TFT (P1) BIOPAD".
                    comSdk.GetPlatform(machineNumber, ref value_BioPad);
                    generalTab.Enabled = false;
                    networkTab.Enabled = false;
                    securityTab.Enabled = false;
                    userTab.Enabled = false;
                    fingerprintTab.Enabled = false;
                    settingsTabs.SelectTab(logTab);
                    addressHintLabel.Text = "TFT" + " (" + value_BioPad.Replace("_TFT", "") + ")" + " " + value3;
                    logTab.Text = "Biopad";
                    // value_BioPad is cleared and reused for the ~IsOnlyRFMachine option. Only the
                    // exact string "1" disables stopButton and sets detailLabel to "Only RF
                    // support".
                    value_BioPad = "";
                    comSdk.GetSysOption(machineNumber, "~IsOnlyRFMachine", out value_BioPad);
                    if (value_BioPad == "1")
                    {
                        stopButton.Enabled = false;
                        detailLabel.Text = "Only RF support";
                    }
                }
                else
                {
                    // From here on the product is not a BioPad. The firmware version goes to
                    // hintLabel, and the address label gets a default. That default survives only
                    // when IsTFTMachine is true but the platform string lacks "TFT"; every other
                    // path overwrites it.
                    hintLabel.Text = value2;
                    addressHintLabel.Text = "Unknown Platform";
                    // IsTFTMachine false sends the device down the black-and-white path; true
                    // leads to the platform-based TFT classification.
                    if (!comSdk.IsTFTMachine(machineNumber))
                    {
#region[18.09.2018 旧黑白机]
                        // With label mnemonics on, WinForms shows "&&" as a single "&". This path
                        // disables securityTab, userTab, fingerprintTab and logTab, leaving
                        // generalTab and networkTab enabled, and selects networkTab.
                        addressHintLabel.Text = "Black && White";
                        settingsTabs.SelectTab(networkTab);
                        securityTab.Enabled = false;
                        userTab.Enabled = false;
                        fingerprintTab.Enabled = false;
                        logTab.Enabled = false;
                        // A non-empty sensor serial marks the Z200 variant: generalTab is disabled
                        // as well and the label is replaced. The platform checks that follow
                        // append to this label, so a Z200 on ZEM500 reads "Black && White - Z200
                        // (ZEM500)".
                        if (value1 != "")
                        {//Z200A
                            generalTab.Enabled = false;
                            addressHintLabel.Text = "Black && White - Z200";
                            settingsTabs.SelectTab(networkTab);
                        }
                        // The platform string is compared for exact equality here, unlike the
                        // Contains tests on the TFT path. Any value other than the three listed
                        // leaves the label as set above and goes straight to the RF-only check.
                        comSdk.GetPlatform(machineNumber, ref value_BioPad);
                        if (value_BioPad == "ZEM500")
                        {
                            addressHintLabel.Text += " (ZEM500)";
                            generalTab.Enabled = false;
                            settingsTabs.SelectTab(networkTab);
                        }
                        else if (value_BioPad == "ZEM560")
                        {
                            // Only product code "f2", in any case, on ZEM560 takes this branch. It
                            // ends with return, so the ~IsOnlyRFMachine check further down is
                            // never made for these devices.
                            if (value3.ToLower() == "f2")
                            {
                                addressHintLabel.Text += " (ZEM560)";
                                generalTab.Enabled = false;
                                string ZKFPVer1 = "";
                                // The version option is read through GetSerialDevice() rather than
                                // comSdk, addressed with GetLastMachineNumber(). isClosing is set
                                // only when that call returns true and the value is exactly "10";
                                // a false return, or a value such as "9", leaves the flag as it
                                // was.
                                if (GetSerialDevice().GetSysOption(GetLastMachineNumber(), "~ZKFPVersion", out ZKFPVer1) && ZKFPVer1 == "10")
                                {
                                    isClosing = true;
                                }
                                settingsTabs.SelectTab(networkTab);
                                return;
                            }
                            else
                            {
                                // For other ZEM560 products, ~KeyLayout decides. "0" replaces the
                                // whole label with "MA300 (ZEM560)", disables networkTab and
                                // selects generalTab. Any other value appends " (ZEM560)", keeps
                                // networkTab selected and sets isClosing.
                                comSdk.GetSysOption(machineNumber, "~KeyLayout", out value_BioPad);
                                if (value_BioPad == "0")
                                {
                                    addressHintLabel.Text = "MA300 (ZEM560)";
                                    networkTab.Enabled = false;
                                    settingsTabs.SelectTab(generalTab);
                                }
                                else
                                {
                                    addressHintLabel.Text += " (ZEM560)";
                                    generalTab.Enabled = false;
                                    settingsTabs.SelectTab(networkTab);
                                    isClosing = true;
                                }
                            }
                        }
                        else if (value_BioPad == "ZEM760")
                        {
                            // ZEM760 follows the same pattern as the ZEM560 non-"0" case: the
                            // suffix is appended, generalTab is disabled, networkTab is selected
                            // and isClosing is set.
                            addressHintLabel.Text += " (ZEM760)";
                            generalTab.Enabled = false;
                            settingsTabs.SelectTab(networkTab);
                            isClosing = true;
                        }
                        // Every black-and-white device except the ZEM560 "f2" case reaches this
                        // check. "1" disables saveButton and importButton and overwrites
                        // detailLabel.
                        string IsRFOnly1 = "";
                        comSdk.GetSysOption(machineNumber, "~IsOnlyRFMachine", out IsRFOnly1);
                        if (IsRFOnly1 == "1")
                        {
                            saveButton.Enabled = false;
                            importButton.Enabled = false;
                            detailLabel.Text = "Only RF support";
                        }
                        #endregion
                    }
                    else
                    {
                        // TFT devices are classified by the platform string. If it lacks "TFT",
                        // nothing below runs and addressHintLabel keeps "Unknown Platform".
                        comSdk.GetPlatform(machineNumber, ref value_BioPad);
                        if (value_BioPad.Contains("TFT"))
                        {
#region[TFT机型]
                            // generalTab and networkTab are disabled for every TFT variant.
                            // JobCostKey1 is then reused for each option read in turn, so each
                            // test sees only the value from the call just before it; TFTratioJDJ
                            // holds ~UserExtFmt.
                            generalTab.Enabled = false;
                            networkTab.Enabled = false;
                            string JobCostKey1 = "";
                            string TFTratioJDJ = "";
                            comSdk.GetSysOption(machineNumber, "JobCostFun", out JobCostKey1);
                            // A non-empty JobCostFun value that differs from the platform string
                            // selects the job-costing layout. The tests run in order, so a device
                            // that would also pass the Cur_Lang_Voice_Set or ~FaceVer tests is
                            // still classified here first.
                            if (JobCostKey1 != null && JobCostKey1 != "" && JobCostKey1 != value_BioPad)
                            {
                                #region[投工机键盘(TFT)]
                                // Job costing disables securityTab, userTab and logTab on top of
                                // the two already off, and selects fingerprintTab, the only one of
                                // the six this path leaves alone. For example, platform "A1_TFT"
                                // gives the label "TFT (A1) - Job Costing".
                                securityTab.Enabled = false;
                                userTab.Enabled = false;
                                settingsTabs.SelectTab(fingerprintTab);
                                logTab.Enabled = false;
                                addressHintLabel.Text = "TFT" + " (" + value_BioPad.Replace("_TFT", "") + ")" + " - Job Costing";
                                // An RF-only device loses cancelButton and gets "Only RF support",
                                // which the USB note below then extends.
                                comSdk.GetSysOption(machineNumber, "~IsOnlyRFMachine", out JobCostKey1);
                                if (JobCostKey1 == "1")
                                {
                                    cancelButton.Enabled = false;
                                    detailLabel.Text = "Only RF support";
                                }

                                // UseExtBarcode "1" disables applyButton and notes the barcode
                                // port. Any other value, including blank, disables exportButton
                                // and notes the pen-drive port.
                                comSdk.GetSysOption(machineNumber, "UseExtBarcode", out JobCostKey1);
                                if (JobCostKey1 == "1")
                                {
                                    applyButton.Enabled = false;
                                    // The note is added after a comma when detailLabel already has
                                    // text, so an RF-only barcode device reads "Only RF support,
                                    // USB Port for Barcode". This method never clears detailLabel,
                                    // so the test also sees text left there before the call.
                                    if (detailLabel.Text != "")
                                    {
                                        detailLabel.Text += ", USB Port for Barcode";
                                    }
                                    else
                                    {
                                        detailLabel.Text = "USB Port for Barcode";
                                    }
                                }
                                else
                                {
                                    exportButton.Enabled = false;
                                    if (detailLabel.Text != "")
                                    {
                                        detailLabel.Text += ", USB Port for PenDrive";
                                    }
                                    else
                                    {
                                        detailLabel.Text = "USB Port for PenDrive";
                                    }
                                }
                                #endregion
                            }
                            else
                            {
                                // Without job costing, a non-empty Cur_Lang_Voice_Set value that
                                // differs from the platform marks the "Professional" layout. That
                                // layout selects userTab and disables securityTab, fingerprintTab
                                // and logTab.
                                comSdk.GetSysOption(machineNumber, "Cur_Lang_Voice_Set", out JobCostKey1);
                                if (JobCostKey1 != null && JobCostKey1 != "" && JobCostKey1 != value_BioPad) 
                                {
                                    #region[34键盘(TFT)]
                                    securityTab.Enabled = false;
                                    settingsTabs.SelectTab(userTab);
                                    fingerprintTab.Enabled = false;
                                    logTab.Enabled = false;
                                    addressHintLabel.Text = "TFT" + " (" + value_BioPad.Replace("_TFT", "") + ")" + " - Professional";
                                    // The RF-only and USB-port handling is the same as for job
                                    // costing, but it acts on powerButton, timeButton and
                                    // dateButton.
                                    comSdk.GetSysOption(machineNumber, "~IsOnlyRFMachine", out JobCostKey1);
                                    if (JobCostKey1 == "1")
                                    {
                                        powerButton.Enabled = false;
                                        detailLabel.Text = "Only RF support";
                                    }

                                    comSdk.GetSysOption(machineNumber, "UseExtBarcode", out JobCostKey1);
                                    if (JobCostKey1 == "1")
                                    {
                                        timeButton.Enabled = false;
                                        if (detailLabel.Text != "")
                                        {
                                            detailLabel.Text += ", USB Port for Barcode";
                                        }
                                        else
                                        {
                                            detailLabel.Text = "USB Port for Barcode";
                                        }
                                    }
                                    else
                                    {
                                        dateButton.Enabled = false;
                                        if (detailLabel.Text != "")
                                        {
                                            detailLabel.Text += ", USB Port for PenDrive";
                                        }
                                        else
                                        {
                                            detailLabel.Text = "USB Port for PenDrive";
                                        }
                                    }
                                    // infoButton stays enabled only when VerifyStyleFunOn and
                                    // ~UserExtFmt are both exactly "1". For example, "1" with "0",
                                    // or a blank in either, disables it.
                                    comSdk.GetSysOption(machineNumber, "VerifyStyleFunOn", out JobCostKey1);
                                    comSdk.GetSysOption(machineNumber, "~UserExtFmt", out TFTratioJDJ);
                                    if (JobCostKey1 != "1" || TFTratioJDJ != "1")
                                    {
                                        infoButton.Enabled = false;
                                    }
                                    // setTimeButton is disabled when CameraOpen is null, blank, or
                                    // "0" after trimming. So " 0 " disables it, while "1" leaves
                                    // it as it was.
                                    comSdk.GetSysOption(machineNumber, "CameraOpen", out JobCostKey1);
                                    if (JobCostKey1 == null || JobCostKey1.Trim() == "" || JobCostKey1.Trim() == "0")
                                    {
                                        setTimeButton.Enabled = false;
                                    }
                                    #endregion
                                }
                                else
                                {
                                    // The remaining TFT devices are told apart by face options:
                                    // ~FaceVer is read into JobCostKey1 and AutoAlarm1 into rds.
                                    comSdk.GetSysOption(machineNumber, "~FaceVer", out JobCostKey1);
                                    string rds = "";
                                    // If reading AutoAlarm1 throws, rds becomes null and the
                                    // exception does not reach the outer catch, so the face tests
                                    // below still run. In this branch rds is null only then, or
                                    // when the call itself yields null.
                                    try
                                    {
                                        comSdk.GetSysOption(machineNumber, "AutoAlarm1", out rds);
                                    }
                                    catch
                                    {
                                        rds = null;
                                    }
                                    // The iFace layout needs three things: ~FaceVer non-empty,
                                    // ~FaceVer different from the platform string, and rds null.
                                    // This branch tests rds only for null, while the netClient
                                    // branch also accepts a blank value.
                                    if (JobCostKey1 != null && JobCostKey1 != "" && JobCostKey1 != value_BioPad && rds == null)
                                    {
                                        #region[新人脸机取景TFT(ZEM800)_TFT]
                                        // iFace devices disable securityTab, userTab and
                                        // fingerprintTab and select logTab. An RF-only flag of "1"
                                        // also disables stopButton.
                                        securityTab.Enabled = false;
                                        userTab.Enabled = false;
                                        fingerprintTab.Enabled = false;
                                        settingsTabs.SelectTab(logTab);
                                        addressHintLabel.Text = "TFT" + " (" + value_BioPad.Replace("_TFT", "") + ")" + " " + "iFace";
                                        comSdk.GetSysOption(machineNumber, "~IsOnlyRFMachine", out JobCostKey1);
                                        if (JobCostKey1 == "1")
                                        {
                                            stopButton.Enabled = false;
                                            detailLabel.Text = "Only RF support";
                                        }
                                        // A platform containing "ZMM" marks new firmware.
                                        // FaceFunOn "1" keeps the face layout; any other value
                                        // switches to the fingerprint layout below.
                                        if (value_BioPad.Trim().Contains("ZMM"))
                                        {
                                            comSdk.GetSysOption(machineNumber, "FaceFunOn", out JobCostKey1);
                                            if (JobCostKey1 != null && JobCostKey1 == "1")
                                            {
                                                // The face-enabled layout renames logTab "iFace NF"
                                                // and turns on hashButton, validateButton and
                                                // keyButton. unitButton comes on only when ~AAFO is
                                                // non-blank and not "0" after trimming: "2" enables
                                                // it, " 0" does not.
                                                addressHintLabel.Text = "TFT" + " (" + value_BioPad.Trim().Replace("_TFT", "") + ")" + " " + "iFace New Firmware";
                                                logTab.Text = "iFace NF";
                                                hashButton.Enabled = true;
                                                validateButton.Enabled = true;
                                                keyButton.Enabled = true;
                                                JobCostKey1 = "";
                                                comSdk.GetSysOption(machineNumber, "~AAFO", out JobCostKey1);
                                                if (JobCostKey1 != null && JobCostKey1.Trim() != "" && JobCostKey1.Trim() != "0")
                                                {
                                                    unitButton.Enabled = true;
                                                }
                                            }
                                            else
                                            {
                                                #region[新指纹机取景TFT(ZEM800)_TFT]
                                                // In the fingerprint layout on a ZMM platform,
                                                // securityTab is re-enabled after the iFace setup
                                                // disabled it, then selected and renamed, and logTab
                                                // is disabled. FingerFunOn "0" disables browseButton
                                                // with "Only RF support", and CameraOpen null, blank
                                                // or "0" disables getTimeButton.
                                                securityTab.Enabled = true;
                                                settingsTabs.SelectTab(securityTab);
                                                logTab.Enabled = false;
                                                addressHintLabel.Text = "TFT" + " (" + value_BioPad.Trim().Replace("_TFT", "") + ")" + " New Firmware";
                                                securityTab.Text = "TFT - New Firmware";
                                                comSdk.GetSysOption(machineNumber, "FingerFunOn", out JobCostKey1);
                                                if (JobCostKey1 == "0")
                                                {
                                                    browseButton.Enabled = false;
                                                    detailLabel.Text = "Only RF support";
                                                }
                                                comSdk.GetSysOption(machineNumber, "CameraOpen", out JobCostKey1);
                                                if (JobCostKey1 == null || JobCostKey1.Trim() == "" || JobCostKey1.Trim() == "0")
                                                {
                                                    getTimeButton.Enabled = false;
                                                }
                                              
                                                // The generate, importLog, lockout and stamp buttons
                                                // come back on for this layout. seedButton follows
                                                // the same ~AAFO rule that governs unitButton on the
                                                // face layout.
                                                generateButton.Enabled = true;
                                                importLogButton.Enabled = true;
                                                lockoutButton.Enabled = true;
                                                stampButton.Enabled = true;
                                                JobCostKey1 = "";
                                                comSdk.GetSysOption(machineNumber, "~AAFO", out JobCostKey1);
                                                if (JobCostKey1 != null && JobCostKey1.Trim() != "" && JobCostKey1.Trim() != "0")
                                                {
                                                    seedButton.Enabled = true;
                                                }
                                                #endregion
                                            }
                                        }
                                        #endregion
                                    }
                                    else
                                    {
                                        // Without a qualifying ~FaceVer, a non-empty ~FaceAlgVer
                                        // with a null rds still counts as a face device. The
                                        // platform then picks one of three sub-layouts: ZMM, ZLM,
                                        // or the older iFace label.
                                        comSdk.GetSysOption(machineNumber, "~FaceAlgVer", out JobCostKey1);
                                        if (JobCostKey1 != null && JobCostKey1 != "" && rds == null)
                                        {
                                            securityTab.Enabled = false;
                                            userTab.Enabled = false;
                                            fingerprintTab.Enabled = false;
                                            settingsTabs.SelectTab(logTab);
                                            // The ZMM handling here repeats the iFace-branch logic
                                            // without the RF-only check. FaceFunOn "1" gives the
                                            // face buttons; otherwise the fingerprint layout
                                            // applies, with securityTab re-enabled.
                                            if (value_BioPad.Trim().Contains("ZMM"))
                                            {
                                                comSdk.GetSysOption(machineNumber, "FaceFunOn", out JobCostKey1);
                                                if (JobCostKey1 != null && JobCostKey1 == "1")
                                                {
                                                    addressHintLabel.Text = "TFT" + " (" + value_BioPad.Trim().Replace("_TFT", "") + ")" + " " + "iFace New Firmware";
                                                    logTab.Text = "iFace NF";
                                                    hashButton.Enabled = true;
                                                    validateButton.Enabled = true;
                                                    keyButton.Enabled = true;
                                                    JobCostKey1 = "";
                                                    comSdk.GetSysOption(machineNumber, "~AAFO", out JobCostKey1);
                                                    if (JobCostKey1 != null && JobCostKey1.Trim() != "" && JobCostKey1.Trim() != "0")
                                                    {
                                                        unitButton.Enabled = true;
                                                    }
                                                }
                                                else
                                                {
                                                    securityTab.Enabled = true;
                                                    settingsTabs.SelectTab(securityTab);
                                                    logTab.Enabled = false;
                                                    addressHintLabel.Text = "TFT" + " (" + value_BioPad.Trim().Replace("_TFT", "") + ")" + " New Firmware";
                                                    securityTab.Text = "TFT - New Firmware";
                                                    comSdk.GetSysOption(machineNumber, "FingerFunOn", out JobCostKey1);
                                                    if (JobCostKey1 == "0")
                                                    {
                                                        browseButton.Enabled = false;
                                                        detailLabel.Text = "Only RF support";
                                                    }
                                                    comSdk.GetSysOption(machineNumber, "CameraOpen", out JobCostKey1);
                                                    if (JobCostKey1 == null || JobCostKey1.Trim() == "" || JobCostKey1.Trim() == "0")
                                                    {
                                                        getTimeButton.Enabled = false;
                                                    }
                                                    generateButton.Enabled = true;
                                                    importLogButton.Enabled = true;
                                                    lockoutButton.Enabled = true;
                                                    stampButton.Enabled = true;
                                                    JobCostKey1 = "";
                                                    comSdk.GetSysOption(machineNumber, "~AAFO", out JobCostKey1);
                                                    if (JobCostKey1 != null && JobCostKey1.Trim() != "" && JobCostKey1.Trim() != "0")
                                                    {
                                                        seedButton.Enabled = true;
                                                    }
                                                }
                                            }
                                            else if (value_BioPad.Trim().Contains("ZLM"))
                                            {
                                                // For a ZLM platform the model name defaults to
                                                // "UA760/UA860" and is replaced by ~DeviceName when
                                                // that is non-blank. Only a device-supplied name
                                                // containing "UA760" disables browseButton; the
                                                // default string is not tested, so it leaves
                                                // browseButton as it was.
                                                string TFTratioJDJ1 = "UA760/UA860";
                                                comSdk.GetSysOption(machineNumber, "~DeviceName", out JobCostKey1);
                                                if (JobCostKey1 != null && JobCostKey1.Trim() != "")
                                                {
                                                    TFTratioJDJ1 = JobCostKey1;
                                                    if (TFTratioJDJ1.Contains("UA760"))
                                                    {
                                                        browseButton.Enabled = false;
                                                    }
                                                }
                                                // securityTab is enabled and later selected while
                                                // userTab, fingerprintTab and logTab are disabled;
                                                // CameraOpen null, blank or "0" disables
                                                // getTimeButton.
                                                securityTab.Enabled = true;
                                                userTab.Enabled = false;
                                                fingerprintTab.Enabled = false;
                                                logTab.Enabled = false;
                                                comSdk.GetSysOption(machineNumber, "CameraOpen", out JobCostKey1);
                                                if (JobCostKey1 == null || JobCostKey1.Trim() == "" || JobCostKey1.Trim() == "0")
                                                {
                                                    getTimeButton.Enabled = false;
                                                }
                                                settingsTabs.SelectTab(securityTab);
                                                // For example, name "UA760" with platform "ZLM1_TFT"
                                                // gives the label "TFT - UA760 (ZLM1) New Firmw."
                                                // and the tab text "TFT - UA760".
                                                addressHintLabel.Text = "TFT" + " - " + TFTratioJDJ1 + " (" + value_BioPad.Replace("_TFT", "") + ")" + " New Firmw.";
                                                securityTab.Text = "TFT" + " - " + TFTratioJDJ1;
                                                // The button restore and the ~AAFO rule for
                                                // seedButton match the ZMM fingerprint layout.
                                                generateButton.Enabled = true;
                                                importLogButton.Enabled = true;
                                                lockoutButton.Enabled = true;
                                                stampButton.Enabled = true;
                                                JobCostKey1 = "";
                                                comSdk.GetSysOption(machineNumber, "~AAFO", out JobCostKey1);
                                                if (JobCostKey1 != null && JobCostKey1.Trim() != "" && JobCostKey1.Trim() != "0")
                                                {
                                                    seedButton.Enabled = true;
                                                }
                                            }
                                            else//旧iFace算法TFT(ZEM800)_TFT
                                            {
                                                // Any other platform gets the older iFace label.
                                                // value_BioPad is overwritten with "ZEM800_TFT", so
                                                // the label always reads "TFT (ZEM800) iFace"
                                                // whatever the real platform was.
                                                value_BioPad = "ZEM800_TFT";
                                                addressHintLabel.Text = "TFT" + " (" + value_BioPad.Replace("_TFT", "") + ")" + " " + "iFace";
                                            }
                                        }
                                        else if (value_BioPad.Trim() != "" && value_BioPad.Trim().Contains("ZMM") && rds == null)
                                        {
                                            settingsTabs.SelectTab(securityTab);
                                            userTab.Enabled = false;
                                            fingerprintTab.Enabled = false;
                                            logTab.Enabled = false;
                                            addressHintLabel.Text = "TFT" + " (" + value_BioPad.Trim().Replace("_TFT", "") + ")" + " New Firmware";
                                            securityTab.Text = "TFT - New Firmware";
                                            comSdk.GetSysOption(machineNumber, "FingerFunOn", out JobCostKey1);
                                            if (JobCostKey1 == "0")
                                            {
                                                browseButton.Enabled = false;
                                                detailLabel.Text = "Only RF support";
                                            }
                                            comSdk.GetSysOption(machineNumber, "CameraOpen", out JobCostKey1);
                                            if (JobCostKey1 == null || JobCostKey1.Trim() == "" || JobCostKey1.Trim() == "0")
                                            {
                                                getTimeButton.Enabled = false;
                                            }
                                            generateButton.Enabled = true;
                                            importLogButton.Enabled = true;
                                            lockoutButton.Enabled = true;
                                            stampButton.Enabled = true;
                                            JobCostKey1 = "";
                                            comSdk.GetSysOption(machineNumber, "~AAFO", out JobCostKey1);
                                            if (JobCostKey1 != null && JobCostKey1.Trim() != "" && JobCostKey1.Trim() != "0")
                                            {
                                                seedButton.Enabled = true;
                                            }
                                        }
                                        else if (value_BioPad.Trim() != "" && value_BioPad.Trim().Contains("JZ"))
                                        {
                                            string JobCostKey3 = "SF400";
                                            comSdk.GetSysOption(machineNumber, "~KeyLayout", out JobCostKey1);
                                            if (JobCostKey1 != "0")
                                            {
                                                JobCostKey3 = "K40";
                                                comSdk.GetSysOption(machineNumber, "~DeviceName", out JobCostKey1);
                                                if (JobCostKey1 != null && JobCostKey1.Trim() != "")
                                                {
                                                    JobCostKey3 = JobCostKey1;
                                                }
                                                renameButton.Enabled = false;
                                                browseButton.Enabled = false;
                                                selectButton.Enabled = false;
                                            }
                                            // These tests read JobCostKey1, which holds ~KeyLayout
                                            // when it was "0" and the ~DeviceName result
                                            // otherwise. Traces: "JZ1_TFT" with layout "0" gives
                                            // "SF100". "JZ3_TFT" with layout "0" gives "SF300".
                                            // "JZ2_TFT" with layout "1" and a blank device name
                                            // gives "SF200", overriding "K40". "JZ2_TFT" with
                                            // layout "0" stays "SF400".
                                            if (value_BioPad.Trim().Contains("JZ1") && JobCostKey1 == "0")
                                            {
                                                JobCostKey3 = "SF100";
                                            }
                                            else if (value_BioPad.Trim().Contains("JZ2") && JobCostKey1 != "0")
                                            {
                                                JobCostKey3 = "SF200";
                                            }
                                            else if (value_BioPad.Trim().Contains("JZ3") && JobCostKey1 == "0")
                                            {
                                                JobCostKey3 = "SF300";
                                            }
                                            // "_TFT" is removed from the untrimmed platform
                                            // string, so "JZ1_TFT" gives "TFT - SF100 (JZ1) New
                                            // Firmware".
                                            addressHintLabel.Text = "TFT - " + JobCostKey3 + " (" + value_BioPad.Replace("_TFT", "") + ")" + " New Firmware";
                                            securityTab.Text = "TFT - " + JobCostKey3;
                                            settingsTabs.SelectTab(securityTab);
                                            userTab.Enabled = false;
                                            fingerprintTab.Enabled = false;
                                            logTab.Enabled = false;
                                            comSdk.GetSysOption(machineNumber, "CameraOpen", out JobCostKey1);
                                            if (JobCostKey1 == null || JobCostKey1.Trim() == "" || JobCostKey1.Trim() == "0")
                                            {
                                                getTimeButton.Enabled = false;
                                            }
                                            // getIpButton and copyButton are left alone only when
                                            // the name contains "SF100". quitButton is disabled
                                            // for every JZ device.
                                            if (!JobCostKey3.Contains("SF100"))
                                            {
                                                getIpButton.Enabled = false;
                                                copyButton.Enabled = false;
                                            }
                                            quitButton.Enabled = false; 
                                        }
                                        else
                                        {
                                            // "AK" platforms get the "Countertop" label and tab
                                            // text; anything else gets the "Standard" label. Both
                                            // select securityTab, disable the other three tabs,
                                            // and apply the RF-only and CameraOpen rules to
                                            // browseButton and getTimeButton.
                                            if (value_BioPad.Trim() != "" && value_BioPad.Trim().Contains("AK"))
                                            {
                                                settingsTabs.SelectTab(securityTab);
                                                userTab.Enabled = false;
                                                fingerprintTab.Enabled = false;
                                                logTab.Enabled = false;
                                                addressHintLabel.Text = "TFT" + " (" + value_BioPad.Replace("_TFT", "") + ")" + " " + "Countertop";
                                                securityTab.Text = "TFT" + " - " + "Countertop";
                                                comSdk.GetSysOption(machineNumber, "~IsOnlyRFMachine", out JobCostKey1);
                                                if (JobCostKey1 == "1")
                                                {
                                                    browseButton.Enabled = false;
                                                    detailLabel.Text = "Only RF support";
                                                }
                                                comSdk.GetSysOption(machineNumber, "CameraOpen", out JobCostKey1);
                                                if (JobCostKey1 == null || JobCostKey1.Trim() == "" || JobCostKey1.Trim() == "0")
                                                {
                                                    getTimeButton.Enabled = false;
                                                }
                                            }
                                            else
                                            {
                                                #region[新指纹机取景TFT(ZEM800)_TFT]
                                                settingsTabs.SelectTab(securityTab);
                                                userTab.Enabled = false;
                                                fingerprintTab.Enabled = false;
                                                logTab.Enabled = false;
                                                // The Standard layout leaves securityTab.Text
                                                // unchanged; platform "X_TFT" gives the label "TFT
                                                // (X) Standard".
                                                addressHintLabel.Text = "TFT" + " (" + value_BioPad.Replace("_TFT", "") + ")" + " " + "Standard";
                                                comSdk.GetSysOption(machineNumber, "~IsOnlyRFMachine", out JobCostKey1);
                                                if (JobCostKey1 == "1")
                                                {
                                                    browseButton.Enabled = false;
                                                    detailLabel.Text = "Only RF support";
                                                }
                                                comSdk.GetSysOption(machineNumber, "CameraOpen", out JobCostKey1);
                                                if (JobCostKey1 == null || JobCostKey1.Trim() == "" || JobCostKey1.Trim() == "0")
                                                {
                                                    getTimeButton.Enabled = false;
                                                }
                                                #endregion
                                            }
                                        }
                                    }
                                }
                            }
                            #endregion
                        }
                    }
                }
            }
            else
            {
                #region[18.09.2018 新老架构通讯读取]
                // This branch mirrors the comSdk one. Its GetSysOption passes values by ref, so a
                // variable keeps its previous content when a call does not write it. That is why
                // several reads below first reset their variable to "".
                netClient.GetSensorSN(machineNumber, ref value1);
                netClient.GetFirmwareVersion(machineNumber, ref value2);

                // As in the comSdk branch, the reply for GetLastMachineNumber() replaces value2
                // only when it is non-blank.
                string pnlOld2 = "";
                netClient.GetDeviceFirmwareVersion(GetLastMachineNumber(), ref pnlOld2);
                if (pnlOld2.Trim() != "")
                {
                    value2 = pnlOld2;
                }

                // The product code arrives by ref here; the BioPad test is the same
                // case-insensitive substring match.
                netClient.GetProductCode(machineNumber, ref value3);
                netClient.GetDeviceInfo(machineNumber, 7, ref baseDeviceInfo);
                netClient.GetDeviceInfo(machineNumber, 8, ref value4);
                netClient.GetDeviceInfo(machineNumber, 9, ref value5);
                netClient.GetDeviceInfo(machineNumber, 22, ref value6);
                if (value3.ToLower().Contains("biopad"))//BIOPAD
                {
                    netClient.GetPlatform(machineNumber, ref value_BioPad);
                    generalTab.Enabled = false;
                    networkTab.Enabled = false;
                    securityTab.Enabled = false;
                    userTab.Enabled = false;
                    fingerprintTab.Enabled = false;
                    settingsTabs.SelectTab(logTab);
                    addressHintLabel.Text = "TFT" + " (" + value_BioPad.Replace("_TFT", "") + ")" + " " + value3;
                    logTab.Text = "Biopad";
                    // value_BioPad still holds the platform at this point, so it is cleared before
                    // the ref read; otherwise an unwritten RF flag would be compared as the
                    // platform string.
                    value_BioPad = "";
                    netClient.GetSysOption(machineNumber, "~IsOnlyRFMachine", ref value_BioPad);
                    if (value_BioPad == "1")
                    {
                        stopButton.Enabled = false;
                        detailLabel.Text = "Only RF support";
                    }
                }
                else
                {
                    // Unlike the comSdk branch, no "Unknown Platform" default is written here. A
                    // TFT machine whose platform lacks "TFT" therefore keeps whatever
                    // addressHintLabel showed on entry.
                    hintLabel.Text = value2;
                    // Black-and-white classification is the same: a non-empty sensor serial adds
                    // the Z200 variant, then the exact platform string appends its suffix.
                    if (!netClient.IsTFTMachine(machineNumber))
                    {
#region[18.09.2018 旧黑白机]
                        addressHintLabel.Text = "Black && White";
                        settingsTabs.SelectTab(networkTab);
                        securityTab.Enabled = false;
                        userTab.Enabled = false;
                        fingerprintTab.Enabled = false;
                        logTab.Enabled = false;
                        if (value1 != "")
                        {//Z200A
                            generalTab.Enabled = false;
                            addressHintLabel.Text = "Black && White - Z200";
                            settingsTabs.SelectTab(networkTab);
                        }
                        netClient.GetPlatform(machineNumber, ref value_BioPad);
                        if (value_BioPad == "ZEM500")
                        {
                            addressHintLabel.Text += " (ZEM500)";
                            generalTab.Enabled = false;
                            settingsTabs.SelectTab(networkTab);
                        }
                        else if (value_BioPad == "ZEM560")
                        {
                            // "f2" on ZEM560 returns early after the optional isClosing flag. Here
                            // the version option is read through netClient, and only a true return
                            // with value "10" sets the flag.
                            if (value3.ToLower() == "f2")
                            {
                                addressHintLabel.Text += " (ZEM560)";
                                generalTab.Enabled = false;
                                string ZKFPVer = "";
                                if (netClient.GetSysOption(GetLastMachineNumber(), "~ZKFPVersion", ref ZKFPVer) && ZKFPVer == "10")
                                {
                                    isClosing = true;
                                }
                                settingsTabs.SelectTab(networkTab);
                                return;
                            }
                            else
                            {
                                // value_BioPad is cleared first so an unwritten ref read cannot
                                // leave "ZEM560" behind. An unwritten value then differs from "0"
                                // and takes the else path.
                                value_BioPad = "";
                                netClient.GetSysOption(machineNumber, "~KeyLayout", ref value_BioPad);
                                if (value_BioPad == "0")
                                {
                                    addressHintLabel.Text = "MA300 (ZEM560)";
                                    networkTab.Enabled = false;
                                    settingsTabs.SelectTab(generalTab);
                                }
                                else
                                {
                                    addressHintLabel.Text += " (ZEM560)";
                                    generalTab.Enabled = false;
                                    settingsTabs.SelectTab(networkTab);
                                    isClosing = true;
                                }
                            }
                        }
                        else if (value_BioPad == "ZEM760")
                        {
                            // ZEM760 appends its suffix, disables generalTab and sets isClosing,
                            // as in the comSdk branch.
                            addressHintLabel.Text += " (ZEM760)";
                            generalTab.Enabled = false;
                            settingsTabs.SelectTab(networkTab);
                            isClosing = true;
                        }
                        // The RF flag gets a fresh local starting at "", so it reads as "1" only
                        // when the device reports it. "1" disables saveButton and importButton.
                        string IsRFOnly = "";
                        netClient.GetSysOption(machineNumber, "~IsOnlyRFMachine", ref IsRFOnly);
                        if (IsRFOnly == "1")
                        {
                            saveButton.Enabled = false;
                            importButton.Enabled = false;
                            detailLabel.Text = "Only RF support";
                        }
                        #endregion
                    }
                    else
                    {
                        netClient.GetPlatform(machineNumber, ref value_BioPad);
                        // Only a platform containing "TFT" goes on to the layouts below; other TFT
                        // machines keep the tabs and labels set so far.
                        if (value_BioPad.Contains("TFT"))
                        {
#region[TFT机型]
                            generalTab.Enabled = false;
                            networkTab.Enabled = false;
                            string JobCostKey = "";
                            string TFTratioJDJ = "";
                            netClient.GetSysOption(machineNumber, "JobCostFun", ref JobCostKey);
                            // Here the JobCostFun test checks only for empty text. The ""
                            // initialiser means a read that writes nothing counts as no job
                            // costing.
                            if (JobCostKey != "" && JobCostKey != value_BioPad)
                            {
                                #region[投工机键盘(TFT)]
                                securityTab.Enabled = false;
                                userTab.Enabled = false;
                                settingsTabs.SelectTab(fingerprintTab);
                                logTab.Enabled = false;
                                addressHintLabel.Text = "TFT" + " (" + value_BioPad.Replace("_TFT", "") + ")" + " - Job Costing";
                                // Job-costing devices follow the same rules: RF-only disables
                                // cancelButton, and UseExtBarcode picks between applyButton and
                                // exportButton, appending its note to detailLabel.
                                netClient.GetSysOption(machineNumber, "~IsOnlyRFMachine", ref JobCostKey);
                                if (JobCostKey == "1")
                                {
                                    cancelButton.Enabled = false;
                                    detailLabel.Text = "Only RF support";
                                }
                                netClient.GetSysOption(machineNumber, "UseExtBarcode", ref JobCostKey);
                                if (JobCostKey == "1")
                                {
                                    applyButton.Enabled = false;
                                    if (detailLabel.Text != "")
                                    {
                                        detailLabel.Text += ", USB Port for Barcode";
                                    }
                                    else
                                    {
                                        detailLabel.Text = "USB Port for Barcode";
                                    }
                                }
                                else
                                {
                                    exportButton.Enabled = false;
                                    if (detailLabel.Text != "")
                                    {
                                        detailLabel.Text += ", USB Port for PenDrive";
                                    }
                                    else
                                    {
                                        detailLabel.Text = "USB Port for PenDrive";
                                    }
                                }
                                #endregion
                            }
                            else
                            {
                                // The Cur_Lang_Voice_Set test decides the "Professional" layout,
                                // using the same non-empty and not-equal-to-platform rule.
                                netClient.GetSysOption(machineNumber, "Cur_Lang_Voice_Set", ref JobCostKey);
                                if (JobCostKey != "" && JobCostKey != value_BioPad)
                                {
                                    #region[34键盘(TFT)]
                                    securityTab.Enabled = false;
                                    settingsTabs.SelectTab(userTab);
                                    fingerprintTab.Enabled = false;
                                    logTab.Enabled = false;
                                    addressHintLabel.Text = "TFT" + " (" + value_BioPad.Replace("_TFT", "") + ")" + " - Professional";
                                    netClient.GetSysOption(machineNumber, "~IsOnlyRFMachine", ref JobCostKey);
                                    if (JobCostKey == "1")
                                    {
                                        powerButton.Enabled = false;
                                        detailLabel.Text = "Only RF support";
                                    }
                                    netClient.GetSysOption(machineNumber, "UseExtBarcode", ref JobCostKey);
                                    if (JobCostKey == "1")
                                    {
                                        timeButton.Enabled = false;
                                        if (detailLabel.Text != "")
                                        {
                                            detailLabel.Text += ", USB Port for Barcode";
                                        }
                                        else
                                        {
                                            detailLabel.Text = "USB Port for Barcode";
                                        }
                                    }
                                    else
                                    {
                                        dateButton.Enabled = false;
                                        if (detailLabel.Text != "")
                                        {
                                            detailLabel.Text += ", USB Port for PenDrive";
                                        }
                                        else
                                        {
                                            detailLabel.Text = "USB Port for PenDrive";
                                        }
                                    }
                                    // infoButton stays enabled only when both options are exactly
                                    // "1".
                                    netClient.GetSysOption(machineNumber, "VerifyStyleFunOn", ref JobCostKey);
                                    netClient.GetSysOption(machineNumber, "~UserExtFmt", ref TFTratioJDJ);
                                    if (JobCostKey != "1" || TFTratioJDJ != "1")
                                    {
                                        infoButton.Enabled = false;
                                    }
                                    netClient.GetSysOption(machineNumber, "CameraOpen", ref JobCostKey);
                                    if (JobCostKey == null || JobCostKey.Trim() == "" || JobCostKey.Trim() == "0")
                                    {
                                        setTimeButton.Enabled = false;
                                    }
                                    #endregion
                                }
                                else
                                {
                                    // ~FaceVer is read into JobCostKey and AutoAlarm1 into rd. rd
                                    // starts as "" and becomes null if the read throws.
                                    netClient.GetSysOption(machineNumber, "~FaceVer", ref JobCostKey);
                                    string rd = "";
                                    try
                                    {
                                        netClient.GetSysOption(machineNumber, "AutoAlarm1", ref rd);
                                    }
                                    catch
                                    {
                                        rd = null;
                                    }

                                    // Here rd counts as absent when it is null or blank after
                                    // trimming. A device that answers AutoAlarm1 with "" or "  "
                                    // still qualifies: ~FaceVer "7" with platform "Z_TFT" and rd
                                    // "" gives the iFace layout.
                                    if (JobCostKey != null && JobCostKey != "" && JobCostKey != value_BioPad && (rd == null || rd.Trim() == ""))
                                    {
                                        #region[新人脸机取景TFT(ZEM800)_TFT]
                                        securityTab.Enabled = false;
                                        userTab.Enabled = false;
                                        fingerprintTab.Enabled = false;
                                        settingsTabs.SelectTab(logTab);
                                        addressHintLabel.Text = "TFT" + " (" + value_BioPad.Replace("_TFT", "") + ")" + " " + "iFace";
                                        netClient.GetSysOption(machineNumber, "~IsOnlyRFMachine", ref JobCostKey);
                                        if (JobCostKey == "1")
                                        {
                                            stopButton.Enabled = false;
                                            detailLabel.Text = "Only RF support";
                                        }
                                        if (value_BioPad.Trim().Contains("ZMM"))
                                        {
                                            netClient.GetSysOption(machineNumber, "FaceFunOn", ref JobCostKey);
                                            if (JobCostKey != null && JobCostKey == "1")
                                            {
                                                addressHintLabel.Text = "TFT" + " (" + value_BioPad.Trim().Replace("_TFT", "") + ")" + " " + "iFace New Firmware";
                                                logTab.Text = "iFace NF";
                                                hashButton.Enabled = true;
                                                validateButton.Enabled = true;
                                                keyButton.Enabled = true;
                                                // JobCostKey is reset before the ~AAFO read so an
                                                // unwritten ref cannot leave FaceFunOn's "1" in
                                                // place and switch on unitButton.
                                                JobCostKey = "";
                                                netClient.GetSysOption(machineNumber, "~AAFO", ref JobCostKey);
                                                if (JobCostKey != null && JobCostKey.Trim() != "" && JobCostKey.Trim() != "0")
                                                {
                                                    unitButton.Enabled = true;
                                                }
                                            }
                                            else
                                            {
                                                #region[新指纹机取景TFT(ZEM800)_TFT]
                                                securityTab.Enabled = true;
                                                settingsTabs.SelectTab(securityTab);
                                                logTab.Enabled = false;
                                                addressHintLabel.Text = "TFT" + " (" + value_BioPad.Trim().Replace("_TFT", "") + ")" + " New Firmware";
                                                securityTab.Text = "TFT - New Firmware";
                                                netClient.GetSysOption(machineNumber, "FingerFunOn", ref JobCostKey);
                                                if (JobCostKey == "0")
                                                {
                                                    browseButton.Enabled = false;
                                                    detailLabel.Text = "Only RF support";
                                                }
                                                netClient.GetSysOption(machineNumber, "CameraOpen", ref JobCostKey);
                                                if (JobCostKey == null || JobCostKey.Trim() == "" || JobCostKey.Trim() == "0")
                                                {
                                                    getTimeButton.Enabled = false;
                                                }
                                                generateButton.Enabled = true;
                                                importLogButton.Enabled = true;
                                                lockoutButton.Enabled = true;
                                                stampButton.Enabled = true;
                                                // The reset matters here too: without it,
                                                // CameraOpen's last value could pass the non-blank,
                                                // non-"0" test and enable seedButton.
                                                JobCostKey = "";
                                                netClient.GetSysOption(machineNumber, "~AAFO", ref JobCostKey);
                                                if (JobCostKey != null && JobCostKey.Trim() != "" && JobCostKey.Trim() != "0")
                                                {
                                                    seedButton.Enabled = true;
                                                }
                                                #endregion
                                            }
                                        }
                                        #endregion
                                    }
                                    else
                                    {
                                        netClient.GetSysOption(machineNumber, "~FaceAlgVer", ref JobCostKey);
                                        // This test accepts rd null or exactly "", without
                                        // trimming, unlike the iFace and ZMM tests on either side.
                                        if (JobCostKey != null && JobCostKey != "" && (rd == null || rd == ""))
                                        {
                                            securityTab.Enabled = false;
                                            userTab.Enabled = false;
                                            fingerprintTab.Enabled = false;
                                            settingsTabs.SelectTab(logTab);
                                            if (value_BioPad.Trim().Contains("ZMM"))
                                            {
                                                netClient.GetSysOption(machineNumber, "FaceFunOn", ref JobCostKey);
                                                if (JobCostKey != null && JobCostKey == "1")
                                                {
                                                    addressHintLabel.Text = "TFT" + " (" + value_BioPad.Trim().Replace("_TFT", "") + ")" + " " + "iFace New Firmware";
                                                    logTab.Text = "iFace NF";
                                                    hashButton.Enabled = true;
                                                    validateButton.Enabled = true;
                                                    keyButton.Enabled = true;
                                                    // This reset keeps FaceFunOn's "1" from reaching the
                                                    // ~AAFO test if that read writes nothing.
                                                    JobCostKey = "";
                                                    netClient.GetSysOption(machineNumber, "~AAFO", ref JobCostKey);
                                                    if (JobCostKey != null && JobCostKey.Trim() != "" && JobCostKey.Trim() != "0")
                                                    {
                                                        unitButton.Enabled = true;
                                                    }
                                                }
                                                else
                                                {
                                                    securityTab.Enabled = true;
                                                    settingsTabs.SelectTab(securityTab);
                                                    logTab.Enabled = false;
                                                    addressHintLabel.Text = "TFT" + " (" + value_BioPad.Trim().Replace("_TFT", "") + ")" + " New Firmware";
                                                    securityTab.Text = "TFT - New Firmware";
                                                    netClient.GetSysOption(machineNumber, "FingerFunOn", ref JobCostKey);
                                                    if (JobCostKey == "0")
                                                    {
                                                        browseButton.Enabled = false;
                                                        detailLabel.Text = "Only RF support";
                                                    }
                                                    netClient.GetSysOption(machineNumber, "CameraOpen", ref JobCostKey);
                                                    if (JobCostKey == null || JobCostKey.Trim() == "" || JobCostKey.Trim() == "0")
                                                    {
                                                        getTimeButton.Enabled = false;
                                                    }
                                                    generateButton.Enabled = true;
                                                    importLogButton.Enabled = true;
                                                    lockoutButton.Enabled = true;
                                                    stampButton.Enabled = true;
                                                    JobCostKey = "";
                                                    netClient.GetSysOption(machineNumber, "~AAFO", ref JobCostKey);
                                                    if (JobCostKey != null && JobCostKey.Trim() != "" && JobCostKey.Trim() != "0")
                                                    {
                                                        seedButton.Enabled = true;
                                                    }
                                                }
                                            }
                                            else if (value_BioPad.Trim().Contains("ZLM"))
                                            {
                                                // The ZLM handling matches the comSdk branch:
                                                // default name "UA760/UA860", replaced by a
                                                // non-blank ~DeviceName, with "UA760" disabling
                                                // browseButton.
                                                string TFTratioJDJ1 = "UA760/UA860";
                                                netClient.GetSysOption(machineNumber, "~DeviceName", ref JobCostKey);
                                                if (JobCostKey != null && JobCostKey.Trim() != "")
                                                {
                                                    TFTratioJDJ1 = JobCostKey;
                                                    if (TFTratioJDJ1.Contains("UA760"))
                                                    {
                                                        browseButton.Enabled = false;
                                                    }
                                                }
                                                securityTab.Enabled = true;
                                                userTab.Enabled = false;
                                                fingerprintTab.Enabled = false;
                                                logTab.Enabled = false;
                                                netClient.GetSysOption(machineNumber, "CameraOpen", ref JobCostKey);
                                                if (JobCostKey == null || JobCostKey.Trim() == "" || JobCostKey.Trim() == "0")
                                                {
                                                    getTimeButton.Enabled = false;
                                                }
                                                settingsTabs.SelectTab(securityTab);
                                                addressHintLabel.Text = "TFT" + " - " + TFTratioJDJ1 + " (" + value_BioPad.Replace("_TFT", "") + ")" + " New Firmw.";
                                                securityTab.Text = "TFT" + " - " + TFTratioJDJ1;
                                                generateButton.Enabled = true;
                                                importLogButton.Enabled = true;
                                                lockoutButton.Enabled = true;
                                                stampButton.Enabled = true;
                                                // This reset stops the previous CameraOpen value
                                                // from deciding seedButton.
                                                JobCostKey = "";
                                                netClient.GetSysOption(machineNumber, "~AAFO", ref JobCostKey);
                                                if (JobCostKey != null && JobCostKey.Trim() != "" && JobCostKey.Trim() != "0")
                                                {
                                                    seedButton.Enabled = true;
                                                }
                                            }
                                            else//旧iFace算法TFT(ZEM800)_TFT
                                            {
                                                // As in the comSdk branch, the label is fixed to
                                                // "TFT (ZEM800) iFace" whatever platform the device
                                                // reported.
                                                value_BioPad = "ZEM800_TFT";
                                                addressHintLabel.Text = "TFT" + " (" + value_BioPad.Replace("_TFT", "") + ")" + " " + "iFace";
                                            }
                                        }
                                        else if (value_BioPad.Trim() != "" && value_BioPad.Trim().Contains("ZMM") && (rd == null || rd.Trim() == ""))
                                        {
                                            settingsTabs.SelectTab(securityTab);
                                            userTab.Enabled = false;
                                            fingerprintTab.Enabled = false;
                                            logTab.Enabled = false;
                                            addressHintLabel.Text = "TFT" + " (" + value_BioPad.Trim().Replace("_TFT", "") + ")" + " New Firmware";
                                            securityTab.Text = "TFT - New Firmware";
                                            netClient.GetSysOption(machineNumber, "FingerFunOn", ref JobCostKey);
                                            if (JobCostKey == "0")
                                            {
                                                browseButton.Enabled = false;
                                                detailLabel.Text = "Only RF support";
                                            }
                                            netClient.GetSysOption(machineNumber, "CameraOpen", ref JobCostKey);
                                            if (JobCostKey == null || JobCostKey.Trim() == "" || JobCostKey.Trim() == "0")
                                            {
                                                getTimeButton.Enabled = false;
                                            }
                                            generateButton.Enabled = true;
                                            importLogButton.Enabled = true;
                                            lockoutButton.Enabled = true;
                                            stampButton.Enabled = true;
                                            // This reset keeps CameraOpen's value from enabling
                                            // seedButton when ~AAFO is not written.
                                            JobCostKey = "";
                                            netClient.GetSysOption(machineNumber, "~AAFO", ref JobCostKey);
                                            if (JobCostKey != null && JobCostKey.Trim() != "" && JobCostKey.Trim() != "0")
                                            {
                                                seedButton.Enabled = true;
                                            }
                                        }
                                        else if (value_BioPad.Trim() != "" && value_BioPad.Trim().Contains("JZ"))
                                        {
                                            // The model name starts as "SF400"; ~KeyLayout other
                                            // than "0" gives "K40", or the non-blank ~DeviceName,
                                            // and disables the rename, browse and select buttons.
                                            string JobCostKey1 = "SF400";
                                            netClient.GetSysOption(machineNumber, "~KeyLayout", ref JobCostKey);
                                            if (JobCostKey != "0")
                                            {
                                                JobCostKey1 = "K40";
                                                netClient.GetSysOption(machineNumber, "~DeviceName", ref JobCostKey);
                                                if (JobCostKey != null && JobCostKey.Trim() != "")
                                                {
                                                    JobCostKey1 = JobCostKey;
                                                }
                                                renameButton.Enabled = false;
                                                browseButton.Enabled = false;
                                                selectButton.Enabled = false;
                                            }
                                            // As in the comSdk branch, JobCostKey holds ~KeyLayout
                                            // when it was "0" and the device name otherwise, so
                                            // the JZ2 test compares that name with "0".
                                            if (value_BioPad.Trim().Contains("JZ1") && JobCostKey == "0")
                                            {
                                                JobCostKey1 = "SF100";
                                            }
                                            else if (value_BioPad.Trim().Contains("JZ2") && JobCostKey != "0")
                                            {
                                                JobCostKey1 = "SF200";
                                            }
                                            else if (value_BioPad.Trim().Contains("JZ3") && JobCostKey == "0")
                                            {
                                                JobCostKey1 = "SF300";
                                            }

                                            // For example, "JZ3_TFT" with layout "0" gives the
                                            // label "TFT - SF300 (JZ3) New Firmware" and the tab
                                            // text "TFT - SF300".
                                            addressHintLabel.Text = "TFT - " + JobCostKey1 + " (" + value_BioPad.Replace("_TFT", "") + ")" + " New Firmware";
                                            securityTab.Text = "TFT - " + JobCostKey1;
                                            settingsTabs.SelectTab(securityTab);
                                            userTab.Enabled = false;
                                            fingerprintTab.Enabled = false;
                                            logTab.Enabled = false;
                                            netClient.GetSysOption(machineNumber, "CameraOpen", ref JobCostKey);
                                            if (JobCostKey == null || JobCostKey.Trim() == "" || JobCostKey.Trim() == "0")
                                            {
                                                getTimeButton.Enabled = false;
                                            }
                                            // Only a name containing "SF100" keeps getIpButton and
                                            // copyButton untouched; quitButton is disabled for
                                            // every JZ device.
                                            if (!JobCostKey1.Contains("SF100"))
                                            {
                                                getIpButton.Enabled = false;
                                                copyButton.Enabled = false;
                                            }
                                            quitButton.Enabled = false;
                                        }
                                        else
                                        {
                                            // "AK" platforms get the Countertop layout and
                                            // everything else the Standard one. RF-only "1"
                                            // disables browseButton and CameraOpen null, blank or
                                            // "0" disables getTimeButton.
                                            if (value_BioPad.Trim() != "" && value_BioPad.Trim().Contains("AK"))
                                            {
                                                settingsTabs.SelectTab(securityTab);
                                                userTab.Enabled = false;
                                                fingerprintTab.Enabled = false;
                                                logTab.Enabled = false;
                                                addressHintLabel.Text = "TFT" + " (" + value_BioPad.Replace("_TFT", "") + ")" + " " + "Countertop";
                                                securityTab.Text = "TFT - Countertop";
                                                netClient.GetSysOption(machineNumber, "~IsOnlyRFMachine", ref JobCostKey);
                                                if (JobCostKey == "1")
                                                {
                                                    browseButton.Enabled = false;
                                                    detailLabel.Text = "Only RF support";
                                                }
                                                netClient.GetSysOption(machineNumber, "CameraOpen", ref JobCostKey);
                                                if (JobCostKey == null || JobCostKey.Trim() == "" || JobCostKey.Trim() == "0")
                                                {
                                                    getTimeButton.Enabled = false;
                                                }
                                            }
                                            else
                                            {
                                                #region[新指纹机取景TFT(ZEM800)_TFT]
                                                settingsTabs.SelectTab(securityTab);
                                                userTab.Enabled = false;
                                                fingerprintTab.Enabled = false;
                                                logTab.Enabled = false;
                                                addressHintLabel.Text = "TFT" + " (" + value_BioPad.Replace("_TFT", "") + ")" + " " + "Standard";
                                                netClient.GetSysOption(machineNumber, "~IsOnlyRFMachine", ref JobCostKey);
                                                if (JobCostKey == "1")
                                                {
                                                    browseButton.Enabled = false;
                                                    detailLabel.Text = "Only RF support";
                                                }
                                                netClient.GetSysOption(machineNumber, "CameraOpen", ref JobCostKey);
                                                if (JobCostKey == null || JobCostKey.Trim() == "" || JobCostKey.Trim() == "0")
                                                {
                                                    getTimeButton.Enabled = false;
                                                }
                                                #endregion
                                            }
                                        }
                                    }
                                }
                            }
                            #endregion
                        }
                    }
                }
                #endregion
            }
        }
        catch (Exception ex)
        {
            // The exception text is shown and nothing is rethrown. The method then returns
            // normally, leaving the controls as far as the probing got.
            MessageDialog.ShowMessage("Error", ex.Message, "Error");
        }
    }
}
