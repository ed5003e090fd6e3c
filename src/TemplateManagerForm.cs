/*
 * Loads device data files into six tabbed list views, lets the user inspect and sort the rows, and
 * writes them back to disk. Each tab has an Open handler and a Save handler. The Open handler
 * reads the whole file, splits it into fixed-size, length-prefixed or CR LF-delimited records, and
 * passes each record to a RecordCodec, RecordCodec2 or RecordCodec3 method whose outputs become
 * one ListViewItem. The Save handler reads the cell text back by column index, has the matching
 * codec build bytes, joins them and writes the file. The tabs share one open dialog, one save
 * dialog and one tooltip, while each list has its own ColumnSorter. The constructor must build the
 * controls before the animation and sorter setup touch them.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Reflection;
using System.Windows.Forms;

/// <summary>
/// All controls are created in InitializeComponent and reached through the fields below. The form
/// uses AutoScaleMode.None with a fixed 729 by 464 client area, so resizing depends on the Anchor
/// values set on each control rather than on DPI scaling.
/// </summary>
public sealed class TemplateManagerForm : Form
{
    /// <summary>
    /// There is one sorter per list view, created in InitializeSorters. Each one keeps its list's
    /// current sort column and direction between header clicks, which is what lets SortByColumn
    /// toggle the direction when the same header is clicked again.
    /// </summary>
    private ColumnSorter userSorter;
    private ColumnSorter extUserSorter;
    private ColumnSorter templateSorter;
    private ColumnSorter template10Sorter;
    private ColumnSorter faceSorter;
    private ColumnSorter opLogSorter;
    /// <summary>
    /// The container that owns the tooltip. Dispose releases it together with the form.
    /// </summary>
    private IContainer components;
    private GroupBox mainGroupBox;
    private TabControl mainTabControl;
    private TabPage userTabPage;
    private TabPage templateTabPage;
    private ListView templateListView;
    private ColumnHeader templateColumn0;
    private ColumnHeader templateColumn1;
    private ColumnHeader templateColumn2;
    private ColumnHeader templateColumn3;
    /// <summary>
    /// One dialog serves all six tabs. Every handler overwrites Filter and FileName before calling
    /// ShowDialog, so a filter set by one tab never carries over to another.
    /// </summary>
    private OpenFileDialog openFileDialog;
    private SaveFileDialog saveFileDialog;
    private Button userSaveButton;
    private Button userOpenButton;
    private ListView userListView;
    private ColumnHeader userColumn0;
    private ColumnHeader userColumn1;
    private ColumnHeader userColumn2;
    private ColumnHeader userColumn3;
    private ColumnHeader userColumn4;
    private ColumnHeader userColumn5;
    private ColumnHeader userColumn6;
    private ColumnHeader userColumn7;
    private Button templateSaveButton;
    private Button templateOpenButton;
    private ColumnHeader templateColumn4;
    private TabPage extUserTabPage;
    private Button extUserSaveButton;
    private Button extUserOpenButton;
    private ListView extUserListView;
    private ColumnHeader extUserColumn0;
    private ColumnHeader extUserColumn1;
    private ColumnHeader extUserColumn2;
    private ColumnHeader extUserColumn3;
    private ColumnHeader extUserColumn4;
    private ColumnHeader extUserColumn5;
    private TabPage faceTabPage;
    private ListView faceListView;
    private ColumnHeader faceColumn0;
    private ColumnHeader faceColumn1;
    private ColumnHeader faceColumn2;
    private ColumnHeader faceColumn3;
    private ColumnHeader faceColumn4;
    private ColumnHeader faceColumn5;
    private Button faceSaveButton;
    private Button faceOpenButton;
    private ColumnHeader faceColumn6;
    private ColumnHeader faceColumn7;
    private TabPage template10TabPage;
    private ListView template10ListView;
    private ColumnHeader template10Column0;
    private ColumnHeader template10Column1;
    private ColumnHeader template10Column2;
    private ColumnHeader template10Column3;
    private ColumnHeader template10Column4;
    private Button template10SaveButton;
    private Button template10OpenButton;
    private Label userHintLabel;
    private Label extUserHintLabel;
    private Label templateHintLabel;
    private Label template10HintLabel;
    private Label faceHintLabel;
    private ToolTip toolTip;
    private PictureBox headerPictureBox;
    private Button userCloseButton;
    private Button extUserCloseButton;
    private Button templateCloseButton;
    private Button template10CloseButton;
    private Button faceCloseButton;
    private PictureBox userPictureBox;
    private PictureBox templatePictureBox;
    private PictureBox template10PictureBox;
    private PictureBox facePictureBox;
    private TabPage opLogTabPage;
    private Label opLogHintLabel;
    private ListView opLogListView;
    private ColumnHeader opLogColumn0;
    private ColumnHeader opLogColumn1;
    private ColumnHeader opLogColumn2;
    private ColumnHeader opLogColumn3;
    private ColumnHeader opLogColumn4;
    private ColumnHeader opLogColumn5;
    private ColumnHeader opLogColumn6;
    private ColumnHeader opLogColumn7;
    private Button opLogSaveButton;
    private Button opLogOpenButton;
    private Label opTypeValueLabel;
    private Label opTypeCaptionLabel;
    private Label param1ValueLabel;
    private Label param1CaptionLabel;
    private Label param2ValueLabel;
    private Label param2CaptionLabel;
    private Label param3ValueLabel;
    private Label param3CaptionLabel;
    private Label param4ValueLabel;
    private Label param4CaptionLabel;
    private Label opLogFormatLabel;
    private Label userNoteLabel;
    private Label extUserNoteLabel;
    private Label templateNoteLabel;
    private Label template10NoteLabel;
    private Label faceNoteLabel;
    private Label opLogInfoLabel;
    private Label verifyValueLabel;
    private Label verifyCaptionLabel;
    private Label infoValueLabel;
    private Label infoCaptionLabel;

    /// <summary>
    /// The order matters here. InitializeComponent must create the group box, header picture and
    /// list views first, because StartAnimation hides and animates two of them and
    /// InitializeSorters attaches a sorter to each list.
    /// </summary>
    public TemplateManagerForm()
    {
        InitializeComponent();
        StartAnimation();
        InitializeSorters();
    }

    /// <summary>
    /// Reads a user file made of 72-byte records. Each record is decoded by RecordCodec.ParseRecord
    /// into eight values, which are shown as one row. The column order of the row must match the
    /// indices that userSaveButton_Click reads back.
    /// </summary>
    private void userOpenButton_Click(object sender, EventArgs e)
    {
        RecordCodec codec = new RecordCodec();
        byte[] data = null;
        int pin = 0;
        int privilege = 0;
        string name = "";
        string password = "";
        int card = 0;
        int group = 0;
        string timeZones = "";
        string userId = "";
        // The list is cleared before the dialog opens, so cancelling the dialog or choosing a
        // badly sized file leaves this tab empty.
        userListView.Items.Clear();
        openFileDialog.Filter = StringTable.GetString628();
        openFileDialog.FileName = StringTable.GetString629();
        if (openFileDialog.ShowDialog() != DialogResult.OK)
        {
            return;
        }
        // The stream is used only to get the file length and to be closed at the end. The bytes
        // themselves come from File.ReadAllBytes, which does its own open and read.
        FileStream stream = new FileStream(openFileDialog.FileName, FileMode.OpenOrCreate, FileAccess.Read);
        data = File.ReadAllBytes(openFileDialog.FileName);
        int length = Convert.ToInt32(stream.Length);
        // Only whole records are accepted. For example, a 144-byte file gives two records, while a
        // 150-byte file leaves 6 bytes over and is rejected with a message before any row is
        // added.
        if (length % 72 != 0)
        {
            MessageDialog.Show(StringTable.GetString7(), StringTable.GetString630(), StringTable.GetString7());
            stream.Close();
            return;
        }
        int count = length / 72;
        for (int i = 0; i < count; i++)
        {
            byte[] record = new byte[72];
            // This copies record i out of the flat buffer. For example, with i = 2 the bytes come
            // from offsets 144 to 215.
            for (int j = 0; j < 72; j++)
            {
                record[j] = data[i * 72 + j];
            }
            // The codec returns its values in a different order than the columns show them. The
            // user ID goes to column 0 and the first output value goes to column 7, so save maps
            // them back by index and not by parameter order.
            codec.ParseRecord(record, out pin, out privilege, out password, out name, out card, out group, out timeZones, out userId);
            ListViewItem item = new ListViewItem();
            item.Text = userId;
            item.SubItems.Add(name);
            item.SubItems.Add(card.ToString());
            item.SubItems.Add(privilege.ToString());
            item.SubItems.Add(password);
            item.SubItems.Add(group.ToString());
            item.SubItems.Add(timeZones);
            item.SubItems.Add(pin.ToString());
            userListView.Items.Add(item);
            record = null;
        }
        stream.Close();
    }

    /// <summary>
    /// Writes every row of the user list as 72-byte records, in the list's current display order,
    /// which a column sort may have changed. The file therefore has exactly 72 times the row count
    /// bytes. An empty list produces a zero-length file.
    /// </summary>
    private void userSaveButton_Click(object sender, EventArgs e)
    {
        RecordCodec codec = new RecordCodec();
        saveFileDialog.InitialDirectory = Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location);
        saveFileDialog.Filter = StringTable.GetString628();
        saveFileDialog.FileName = StringTable.GetString629();
        int count = userListView.Items.Count;
        // The buffer is allocated before the dialog is shown. If the dialog is cancelled, the
        // buffer is simply dropped and nothing is written.
        byte[] buffer = new byte[count * 72];
        if (saveFileDialog.ShowDialog() == DialogResult.OK)
        {
            int offset = 0;
            for (int i = 0; i < count; i++)
            {
                // Cells are read by the same indices the Open handler filled: 0 user ID, 1 name, 2
                // card, 3 privilege, 4 password, 5 group, 6 time zones, 7 the first codec value. A
                // numeric cell that is not an integer makes Convert.ToInt32 throw, and because
                // WriteAllBytes comes after the loop, no file is written in that case.
                string userId = userListView.Items[i].SubItems[0].Text.Trim();
                string name = userListView.Items[i].SubItems[1].Text.Trim();
                int card = Convert.ToInt32(userListView.Items[i].SubItems[2].Text.Trim());
                int privilege = Convert.ToInt32(userListView.Items[i].SubItems[3].Text.Trim());
                string password = userListView.Items[i].SubItems[4].Text.Trim();
                int group = Convert.ToInt32(userListView.Items[i].SubItems[5].Text.Trim());
                string timeZones = userListView.Items[i].SubItems[6].Text.Trim();
                int pin = Convert.ToInt32(userListView.Items[i].SubItems[7].Text.Trim());
                byte[] record = new byte[72];
                // BuildRecord replaces the preallocated array through its out parameter. Only the
                // first 72 bytes of what it returns are copied into the output.
                codec.BuildRecord(out record, pin, privilege, password, name, card, group, timeZones, userId);
                Array.Copy(record, 0, buffer, offset, 72);
                record = null;
                offset += 72;
            }
            File.WriteAllBytes(saveFileDialog.FileName, buffer);
        }
    }

    /// <summary>
    /// Reads a line-oriented file. Each line ends with CR LF (bytes 13 and 10) and is handed,
    /// terminator included, to RecordCodec2.ParseTabLine, which yields the six column values. Bytes
    /// after the last CR LF are never passed to the codec.
    /// </summary>
    private void extUserOpenButton_Click(object sender, EventArgs e)
    {
        RecordCodec2 codec = new RecordCodec2();
        byte[] data = null;
        string value0 = "";
        string value4 = "";
        string value1 = "";
        string value2 = "";
        string value3 = "";
        string value5 = "";
        openFileDialog.Filter = StringTable.GetString631();
        openFileDialog.FileName = StringTable.GetString632();
        if (openFileDialog.ShowDialog() != DialogResult.OK)
        {
            return;
        }
        FileStream stream = new FileStream(openFileDialog.FileName, FileMode.OpenOrCreate, FileAccess.Read);
        data = File.ReadAllBytes(openFileDialog.FileName);
        int length = Convert.ToInt32(stream.Length);
        // Unlike the user tab, the list is cleared only after the dialog returns OK, so cancelling
        // keeps the rows already loaded.
        extUserListView.Items.Clear();
        int start = 0;
        for (int i = 0; i < length; i++)
        {
            // A line ends only at a CR that is directly followed by LF inside the file. The bound
            // check on i + 1 stops a CR in the final byte from reading past the end of the data.
            if (data[i] == 13 && i + 1 < length && data[i + 1] == 10)
            {
                // The length runs from start through the LF. Example: for the bytes
                // "AB\r\nCD\r\n", the first CR is at i = 2, so lineLength = 2 + 2 - 0 = 4 and
                // start moves to 4. The next CR is at i = 6, giving 6 + 2 - 4 = 4.
                int lineLength = i + 1 + 1 - start;
                byte[] line = new byte[lineLength];
                Array.Copy(data, start, line, 0, lineLength);
                codec.ParseTabLine(line, lineLength, out value0, out value1, out value2, out value3, out value4, out value5);
                ListViewItem item = new ListViewItem();
                item.Text = value0;
                item.SubItems.Add(value1);
                item.SubItems.Add(value2);
                item.SubItems.Add(value3);
                item.SubItems.Add(value4);
                item.SubItems.Add(value5);
                extUserListView.Items.Add(item);
                line = null;
                start += lineLength;
            }
        }
        stream.Close();
    }

    /// <summary>
    /// Serializes each row into a variable-length line through RecordCodec2.FormatTabLine. The
    /// lines are staged in a fixed 41,943,040-byte buffer, which is 40 × 1024 × 1024, and only the
    /// bytes actually produced are written out.
    /// </summary>
    private void extUserSaveButton_Click(object sender, EventArgs e)
    {
        RecordCodec2 codec = new RecordCodec2();
        int count = extUserListView.Items.Count;
        int total = 0;
        byte[] buffer = new byte[41943040];
        saveFileDialog.InitialDirectory = Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location);
        saveFileDialog.Filter = StringTable.GetString631();
        saveFileDialog.FileName = StringTable.GetString632();
        DialogResult result = saveFileDialog.ShowDialog();
        if (result == DialogResult.OK)
        {
            int offset = 0;
            for (int i = 0; i < count; i++)
            {
                string value0 = extUserListView.Items[i].SubItems[0].Text;
                string value1 = extUserListView.Items[i].SubItems[1].Text;
                string value2 = extUserListView.Items[i].SubItems[2].Text;
                string value3 = extUserListView.Items[i].SubItems[3].Text;
                string value4 = extUserListView.Items[i].SubItems[4].Text;
                string value5 = extUserListView.Items[i].SubItems[5].Text;
                byte[] line = null;
                int lineLength = 0;
                // The codec reports how many bytes of the returned array belong to this line. Only
                // that many bytes are copied, and both the write offset and the running total
                // advance by that amount.
                codec.FormatTabLine(out line, out lineLength, value0, value1, value2, value3, value4, value5);
                Array.Copy(line, 0, buffer, offset, lineLength);
                offset += lineLength;
                total += lineLength;
            }
            // This trims the staging buffer to the bytes actually produced. For example, three
            // lines of 20, 25 and 18 bytes give total = 63, so a 63-byte file is written.
            byte[] output = new byte[total];
            Array.Copy(buffer, output, total);
            File.WriteAllBytes(saveFileDialog.FileName, output);
        }
    }

    /// <summary>
    /// Shows a readable meaning for the selected user's verification code in the labels under the
    /// list. The handler runs on both selection and deselection, so it has to guard against an
    /// empty selection.
    /// </summary>
    private void extUserListView_ItemSelectionChanged(object sender, ListViewItemSelectionChangedEventArgs e)
    {
        // With MultiSelect off, a deselection leaves the count at 0. In that case the labels keep
        // their last text.
        if (extUserListView.SelectedItems.Count >= 1)
        {
            try
            {
                // The info caption and value labels are blanked on every selection. Only the
                // verification label gets new content.
                infoCaptionLabel.Text = "";
                infoValueLabel.Text = "";
            }
            catch
            {
                infoValueLabel.Text = "";
            }
            try
            {
                // The verification code is read from column 4. Each known code is turned into the
                // code plus a description. For example, "15" becomes "15: FACE".
                string verifyStyle = extUserListView.SelectedItems[0].SubItems[4].Text;
                if (verifyStyle == "0")
                {
                    verifyStyle = "  " + verifyStyle + ": ANY (FACE/FP/RFID/PW)";
                }
                else if (verifyStyle == "1")
                {
                    verifyStyle = "  " + verifyStyle + ": FP";
                }
                else if (verifyStyle == "2")
                {
                    verifyStyle = "  " + verifyStyle + ": PIN";
                }
                else if (verifyStyle == "3")
                {
                    verifyStyle = "  " + verifyStyle + ": PW";
                }
                else if (verifyStyle == "4")
                {
                    verifyStyle = "  " + verifyStyle + ": RFID";
                }
                else if (verifyStyle == "5")
                {
                    verifyStyle = "  " + verifyStyle + ": FP/PW";
                }
                else if (verifyStyle == "6")
                {
                    verifyStyle = "  " + verifyStyle + ": FP/RF";
                }
                else if (verifyStyle == "7")
                {
                    verifyStyle = "  " + verifyStyle + ": PW/RF";
                }
                else if (verifyStyle == "8")
                {
                    verifyStyle = "  " + verifyStyle + ": PIN & FP";
                }
                else if (verifyStyle == "9")
                {
                    verifyStyle = "  " + verifyStyle + ": FP & PW";
                }
                else if (verifyStyle == "10")
                {
                    verifyStyle += ": FP & RFID";
                }
                else if (verifyStyle == "11")
                {
                    verifyStyle += ": PW & RFID";
                }
                else if (verifyStyle == "12")
                {
                    verifyStyle += ": FP & PW & RFID";
                }
                else if (verifyStyle == "13")
                {
                    verifyStyle += ": PIN & FP & PW";
                }
                else if (verifyStyle == "14")
                {
                    verifyStyle += ": FP & (RFID/PIN)";
                }
                else if (verifyStyle == "15")
                {
                    verifyStyle += ": FACE";
                }
                else if (verifyStyle == "16")
                {
                    verifyStyle += ": FACE & FP";
                }
                else if (verifyStyle == "17")
                {
                    verifyStyle += ": FACE & PW";
                }
                else if (verifyStyle == "18")
                {
                    verifyStyle += ": FACE & RFID";
                }
                else if (verifyStyle == "19")
                {
                    verifyStyle += ": FACE & FP & RFID";
                }
                else if (verifyStyle == "20")
                {
                    verifyStyle += ": FACE & FP & PW";
                }
                else if (verifyStyle == "21")
                {
                    verifyStyle += ": VEIN";
                }
                else if (verifyStyle == "22")
                {
                    verifyStyle += ": VEIN & PW";
                }
                else if (verifyStyle == "23")
                {
                    verifyStyle += ": VEIN & RFID";
                }
                else if (verifyStyle == "24")
                {
                    verifyStyle += ": VEIN & RFID & PW";
                }
                else if (verifyStyle == "25")
                {
                    verifyStyle += ": PALM";
                }
                else if (verifyStyle == "26")
                {
                    verifyStyle += ": PALM & RF";
                }
                else if (verifyStyle == "27")
                {
                    verifyStyle += ": PALM & FACE";
                }
                else if (verifyStyle == "28")
                {
                    verifyStyle += ": PALM & FP";
                }
                else if (verifyStyle == "29")
                {
                    verifyStyle += ": PALM & FACE & FP";
                }
                else if (verifyStyle == "101")
                {
                    verifyStyle += ": Slave Device";
                }
                else if (verifyStyle == "200")
                {
                    verifyStyle += ": Others";
                }
                // A code that matches none of the branches, such as "30", is shown exactly as
                // stored, with no description added.
                verifyValueLabel.Text = verifyStyle;
            }
            catch
            {
                verifyValueLabel.Text = "";
            }
        }
    }

    /// <summary>
    /// Reads a template file of 608-byte records. RecordCodec2.ParseRecordHash turns each record
    /// into size, PIN, finger index, flag and template text, which fill columns 0 to 4 in that
    /// order.
    /// </summary>
    private void templateOpenButton_Click(object sender, EventArgs e)
    {
        RecordCodec2 codec = new RecordCodec2();
        byte[] data = null;
        int size = 0;
        int pin = 0;
        int fingerIndex = 0;
        int flag = 0;
        string template = "";
        templateListView.Items.Clear();
        openFileDialog.Filter = "Fingerprint Tmp 9.0|template.dat|All Dat Files|*.dat";
        openFileDialog.FileName = "template.dat";
        if (openFileDialog.ShowDialog() != DialogResult.OK)
        {
            return;
        }
        FileStream stream = new FileStream(openFileDialog.FileName, FileMode.OpenOrCreate, FileAccess.Read);
        data = File.ReadAllBytes(openFileDialog.FileName);
        int length = Convert.ToInt32(stream.Length);
        // The file length must be a multiple of 608. For example, 1,216 bytes gives two rows, and
        // any remainder rejects the whole file.
        if (length % 608 != 0)
        {
            MessageDialog.Show(StringTable.GetString7(), StringTable.GetString630(), StringTable.GetString7());
            stream.Close();
            return;
        }
        int count = length / 608;
        for (int i = 0; i < count; i++)
        {
            byte[] record = new byte[608];
            for (int j = 0; j < 608; j++)
            {
                record[j] = data[i * 608 + j];
            }
            // Each output value goes straight into the column with the same position.
            // templateSaveButton_Click relies on that order when it rebuilds the records.
            codec.ParseRecordHash(record, out size, out pin, out fingerIndex, out flag, out template);
            ListViewItem item = new ListViewItem();
            item.Text = size.ToString();
            item.SubItems.Add(pin.ToString());
            item.SubItems.Add(fingerIndex.ToString());
            item.SubItems.Add(flag.ToString());
            item.SubItems.Add(template);
            templateListView.Items.Add(item);
            record = null;
        }
        stream.Close();
    }

    /// <summary>
    /// Rebuilds 608-byte records from the five columns and writes them back to back, so the output
    /// length is 608 times the row count. The size column is parsed and passed to the codec but
    /// does not change how many bytes are copied per row.
    /// </summary>
    private void templateSaveButton_Click(object sender, EventArgs e)
    {
        RecordCodec2 codec = new RecordCodec2();
        int count = templateListView.Items.Count;
        byte[] buffer = new byte[count * 608];
        saveFileDialog.InitialDirectory = Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location);
        saveFileDialog.Filter = StringTable.GetString633();
        saveFileDialog.FileName = StringTable.GetString634();
        if (saveFileDialog.ShowDialog() == DialogResult.OK)
        {
            int offset = 0;
            for (int i = 0; i < count; i++)
            {
                int size = Convert.ToInt32(templateListView.Items[i].SubItems[0].Text.Trim());
                int pin = Convert.ToInt32(templateListView.Items[i].SubItems[1].Text.Trim());
                int fingerIndex = Convert.ToInt32(templateListView.Items[i].SubItems[2].Text.Trim());
                int flag = Convert.ToInt32(templateListView.Items[i].SubItems[3].Text.Trim());
                string template = templateListView.Items[i].SubItems[4].Text.Trim();
                byte[] record = null;
                // BuildRecordHash supplies the record array. Exactly 608 bytes of it are copied
                // for each row, whatever the size column holds.
                codec.BuildRecordHash(out record, size, pin, fingerIndex, flag, template);
                Array.Copy(record, 0, buffer, offset, 608);
                offset += 608;
            }
            File.WriteAllBytes(saveFileDialog.FileName, buffer);
        }
    }

    /// <summary>
    /// Reads a file of length-prefixed records. The first two bytes of each record give its total
    /// size. RecordCodec3.ExtractPayload decodes each record into the same five columns the
    /// 608-byte tab uses.
    /// </summary>
    private void template10OpenButton_Click(object sender, EventArgs e)
    {
        RecordCodec3 codec = new RecordCodec3();
        byte[] data = null;
        int size = 0;
        int pin = 0;
        int fingerIndex = 0;
        int flag = 0;
        string template = "";
        template10ListView.Items.Clear();
        openFileDialog.Filter = "Fingerprint Tmp 10.0|template.fp10|Fingerprint Tmp 10.0|template.fp10.1|All Files|*.*";
        openFileDialog.FileName = "template.fp10";
        if (openFileDialog.ShowDialog() != DialogResult.OK)
        {
            return;
        }
        FileStream stream = new FileStream(openFileDialog.FileName, FileMode.OpenOrCreate, FileAccess.Read);
        data = File.ReadAllBytes(openFileDialog.FileName);
        int length = Convert.ToInt32(stream.Length);
        int offset = 0;
        // The length must be a multiple of 1070 even though the records inside vary in size. A
        // file that passes this check may still contain records of other lengths, followed by zero
        // padding.
        if (length % 1070 != 0)
        {
            MessageDialog.Show("Error", "Data Error! Please check whether you have chosen the right file!", "Error");
            stream.Close();
            return;
        }
        for (int i = 0; i < length; i++)
        {
            // The size is read as a 16-bit little-endian value. For example, bytes 0x2E 0x04 give
            // 46 + 4 × 256 = 1070. The prefix counts itself as part of the record.
            size = data[i] + data[i + 1] * 256;
            // A size of zero marks the end of the data. Any zero-filled tail after the last record
            // is skipped rather than parsed.
            if (size == 0)
            {
                break;
            }
            byte[] record = new byte[size];
            Array.Copy(data, offset, record, 0, size);
            offset = offset + size;
            // This makes the loop jump to the next record. After i++ runs, i equals offset. For
            // example, a first record of 500 bytes sets offset = 500 and i = 499, so the next
            // prefix is read at bytes 500 and 501.
            i = offset - 1;
            codec.ExtractPayload(record, size, out pin, out fingerIndex, out flag, out template);
            ListViewItem item = new ListViewItem();
            item.Text = size.ToString();
            item.SubItems.Add(pin.ToString());
            item.SubItems.Add(fingerIndex.ToString());
            item.SubItems.Add(flag.ToString());
            item.SubItems.Add(template);
            template10ListView.Items.Add(item);
            record = null;
        }
        stream.Close();
    }

    /// <summary>
    /// Converts each row back into bytes through RecordCodec3.HexToBytes and concatenates them. The
    /// size column decides how many bytes of each returned record are copied, so rows of different
    /// sizes produce a file of their summed length.
    /// </summary>
    private void template10SaveButton_Click(object sender, EventArgs e)
    {
        RecordCodec3 codec = new RecordCodec3();
        int total = 0;
        int count = template10ListView.Items.Count;
        // The staging buffer allows 16 × 1024 = 16,384 bytes per row. The file written is trimmed
        // to the sum of the size columns.
        byte[] buffer = new byte[count * 16 * 1024];
        saveFileDialog.InitialDirectory = Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location);
        saveFileDialog.Filter = StringTable.GetString635();
        saveFileDialog.FileName = StringTable.GetString636();
        if (saveFileDialog.ShowDialog() == DialogResult.OK)
        {
            int offset = 0;
            for (int i = 0; i < count; i++)
            {
                int size = Convert.ToInt32(template10ListView.Items[i].SubItems[0].Text.Trim());
                int pin = Convert.ToInt32(template10ListView.Items[i].SubItems[1].Text.Trim());
                int fingerIndex = Convert.ToInt32(template10ListView.Items[i].SubItems[2].Text.Trim());
                int flag = Convert.ToInt32(template10ListView.Items[i].SubItems[3].Text.Trim());
                string template = template10ListView.Items[i].SubItems[4].Text.Trim();
                byte[] record = null;
                codec.HexToBytes(out record, size, pin, fingerIndex, flag, template);
                // The bytes copied come from the size column, not from the length of the returned
                // array. A size of 1070, for example, copies 1070 bytes and moves the offset by
                // 1070.
                Array.Copy(record, 0, buffer, offset, size);
                offset += size;
                total = total + size;
            }
            byte[] output = new byte[total];
            Array.Copy(buffer, output, total);
            File.WriteAllBytes(saveFileDialog.FileName, output);
        }
    }

    /// <summary>
    /// Reads a face template file of 2576-byte records. RecordCodec.ReadHeader returns eight values
    /// that fill columns 0 to 7 in the same order: size, PIN, face index, valid, reserve, active
    /// time, verify count and template.
    /// </summary>
    private void faceOpenButton_Click(object sender, EventArgs e)
    {
        RecordCodec codec = new RecordCodec();
        byte[] data = null;
        int size = 0;
        int pin = 0;
        int faceIndex = 0;
        int valid = 0;
        int reserve = 0;
        int activeTime = 0;
        int verifyCount = 0;
        string template = "";
        faceListView.Items.Clear();
        openFileDialog.Filter = "Face Templates|ssrface.dat|All Dat Files|*.dat";
        openFileDialog.FileName = "ssrface.dat";
        if (openFileDialog.ShowDialog() != DialogResult.OK)
        {
            return;
        }
        FileStream stream = new FileStream(openFileDialog.FileName, FileMode.OpenOrCreate, FileAccess.Read);
        data = File.ReadAllBytes(openFileDialog.FileName);
        int length = Convert.ToInt32(stream.Length);
        // The length must be a multiple of 2576. For example, 5,152 bytes gives two faces, and
        // anything else is rejected before any row is added.
        if (length % 2576 != 0)
        {
            MessageDialog.Show("Error", "Data Error! Please check whether you have chosen the right file!", "Error");
            stream.Close();
            return;
        }
        int count = length / 2576;
        for (int i = 0; i < count; i++)
        {
            byte[] record = new byte[2576];
            for (int j = 0; j < 2576; j++)
            {
                record[j] = data[i * 2576 + j];
            }
            codec.ReadHeader(record, out size, out pin, out faceIndex, out valid, out reserve, out activeTime, out verifyCount, out template);
            ListViewItem item = new ListViewItem();
            item.Text = size.ToString();
            item.SubItems.Add(pin.ToString());
            item.SubItems.Add(faceIndex.ToString());
            item.SubItems.Add(valid.ToString());
            item.SubItems.Add(reserve.ToString());
            item.SubItems.Add(activeTime.ToString());
            item.SubItems.Add(verifyCount.ToString());
            item.SubItems.Add(template);
            faceListView.Items.Add(item);
            record = null;
        }
        stream.Close();
    }

    /// <summary>
    /// Rebuilds 2576-byte face records from the eight columns and writes them back to back, so the
    /// file is 2576 times the row count. A non-integer in any of the first seven columns makes
    /// Convert.ToInt32 throw before anything is written.
    /// </summary>
    private void faceSaveButton_Click(object sender, EventArgs e)
    {
        RecordCodec codec = new RecordCodec();
        int count = faceListView.Items.Count;
        byte[] buffer = new byte[count * 2576];
        saveFileDialog.InitialDirectory = Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location);
        saveFileDialog.Filter = StringTable.GetString637();
        saveFileDialog.FileName = StringTable.GetString638();
        if (saveFileDialog.ShowDialog() == DialogResult.OK)
        {
            int offset = 0;
            for (int i = 0; i < count; i++)
            {
                int size = Convert.ToInt32(faceListView.Items[i].SubItems[0].Text.Trim());
                int pin = Convert.ToInt32(faceListView.Items[i].SubItems[1].Text.Trim());
                int faceIndex = Convert.ToInt32(faceListView.Items[i].SubItems[2].Text.Trim());
                int valid = Convert.ToInt32(faceListView.Items[i].SubItems[3].Text.Trim());
                int reserve = Convert.ToInt32(faceListView.Items[i].SubItems[4].Text.Trim());
                int activeTime = Convert.ToInt32(faceListView.Items[i].SubItems[5].Text.Trim());
                int verifyCount = Convert.ToInt32(faceListView.Items[i].SubItems[6].Text.Trim());
                string template = faceListView.Items[i].SubItems[7].Text.Trim();
                byte[] record = null;
                // WriteHeader creates the record array. Exactly 2576 bytes of it are copied per
                // row.
                codec.WriteHeader(out record, size, pin, faceIndex, valid, reserve, activeTime, verifyCount, template);
                Array.Copy(record, 0, buffer, offset, 2576);
                offset += 2576;
            }
            File.WriteAllBytes(saveFileDialog.FileName, buffer);
        }
    }

    /// <summary>
    /// Reads an operation log whose record size is inferred from the file length. Lengths divisible
    /// by 15 are parsed with RecordCodec.ParseDetails, otherwise lengths divisible by 16 are parsed
    /// with RecordCodec2.ParseDateRecord. Both yield eight strings for columns 0 to 7.
    /// </summary>
    private void opLogOpenButton_Click(object sender, EventArgs e)
    {
        RecordCodec2 standardCodec = new RecordCodec2();
        RecordCodec extendedCodec = new RecordCodec();
        bool extended = true;
        byte[] data = null;
        string value0 = "";
        string value1 = "";
        string value2 = "";
        string value3 = "";
        string value4 = "";
        string value5 = "";
        string value6 = "";
        string value7 = "";
        openFileDialog.Filter = "Operation Logs|oplog.dat|All Dat Files|*.dat";
        openFileDialog.FileName = "oplog.dat";
        if (openFileDialog.ShowDialog() != DialogResult.OK)
        {
            return;
        }
        FileStream stream = new FileStream(openFileDialog.FileName, FileMode.OpenOrCreate, FileAccess.Read);
        data = File.ReadAllBytes(openFileDialog.FileName);
        int length = Convert.ToInt32(stream.Length);
        // This resets the list, the format note and the four detail labels once a file is chosen,
        // so nothing from the previous file or selection remains.
        opLogListView.Items.Clear();
        opLogFormatLabel.Text = StringTable.GetString639();
        opTypeValueLabel.Text = "";
        param1ValueLabel.Text = "";
        param2ValueLabel.Text = "";
        param3ValueLabel.Text = "";
        param4ValueLabel.Text = "";
        int offset = 0;
        // The 15-byte test runs first, so a length divisible by both sizes counts as 15-byte
        // records. For example, 240 bytes is read as 16 records of 15 bytes. A 32-byte file fails
        // the first test and is read as two 16-byte records. A 31-byte file fails both tests and
        // is rejected.
        int recordSize = 15;
        if (length % recordSize == 0)
        {
            // An empty file passes the 15-byte test with zero records. It keeps the default format
            // text and adds no rows.
            if (length != 0)
            {
                opLogFormatLabel.Text = "Opened DAT file format: Extended OpLogs format. Option Key: 'ExtendOPLog=1'.";
            }
        }
        else
        {
            recordSize = 16;
            if (length % recordSize != 0)
            {
                MessageDialog.Show("Error", "Data Error! Please check whether you have chosen the right file!", "Error");
                stream.Close();
                return;
            }
            extended = false;
            opLogFormatLabel.Text = "Opened DAT file format: Standard OpLogs format (TFT Devices format). Option Key 'ExtendOPLog' is null.";
        }
        int count = length / recordSize;
        for (int i = 0; i < count; i++)
        {
            byte[] record = new byte[recordSize];
            Array.Copy(data, offset, record, 0, recordSize);
            // The flag stays true unless the 16-byte path was taken, so it chooses the codec for
            // every record in the file.
            if (extended)
            {
                extendedCodec.ParseDetails(record, out value0, out value1, out value2, out value3, out value4, out value5, out value6, out value7);
            }
            else
            {
                standardCodec.ParseDateRecord(record, out value0, out value1, out value2, out value3, out value4, out value5, out value6, out value7);
            }
            ListViewItem item = new ListViewItem();
            item.Text = value0;
            item.SubItems.Add(value1);
            item.SubItems.Add(value2);
            item.SubItems.Add(value3);
            item.SubItems.Add(value4);
            item.SubItems.Add(value5);
            item.SubItems.Add(value6);
            item.SubItems.Add(value7);
            opLogListView.Items.Add(item);
            record = null;
            offset += recordSize;
        }
        stream.Close();
    }

    /// <summary>
    /// Serializes each row through RecordCodec2.FormatDateRecord, whichever record size the file
    /// was opened with. Each call reports its own byte length. The records are staged in the same
    /// fixed 41,943,040-byte buffer the extended user tab uses and trimmed to the total before
    /// writing.
    /// </summary>
    private void opLogSaveButton_Click(object sender, EventArgs e)
    {
        RecordCodec2 codec = new RecordCodec2();
        int count = opLogListView.Items.Count;
        int total = 0;
        byte[] buffer = new byte[41943040];
        saveFileDialog.InitialDirectory = Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location);
        saveFileDialog.Filter = StringTable.GetString640();
        saveFileDialog.FileName = StringTable.GetString641();
        if (saveFileDialog.ShowDialog() == DialogResult.OK)
        {
            int offset = 0;
            for (int i = 0; i < count; i++)
            {
                string value0 = opLogListView.Items[i].SubItems[0].Text;
                string value1 = opLogListView.Items[i].SubItems[1].Text;
                // An empty column 1 is written as "0" instead of being passed to the codec as an
                // empty string.
                if (value1 == "")
                {
                    value1 = "0";
                }
                string value2 = opLogListView.Items[i].SubItems[2].Text;
                string value3 = opLogListView.Items[i].SubItems[3].Text;
                string value4 = opLogListView.Items[i].SubItems[4].Text;
                string value5 = opLogListView.Items[i].SubItems[5].Text;
                string value6 = opLogListView.Items[i].SubItems[6].Text;
                string value7 = opLogListView.Items[i].SubItems[7].Text;
                byte[] record = null;
                int recordLength = 0;
                codec.FormatDateRecord(out record, out recordLength, value0, value1, value2, value3, value4, value5, value6, value7);
                Array.Copy(record, 0, buffer, offset, recordLength);
                offset += recordLength;
                total += recordLength;
            }
            byte[] output = new byte[total];
            Array.Copy(buffer, output, total);
            File.WriteAllBytes(saveFileDialog.FileName, output);
        }
    }

    /// <summary>
    /// Fills the operation label and the four parameter labels in one call. Passing five empty
    /// strings clears the whole detail panel.
    /// </summary>
    private void ShowOpLogDetails(string operation, string param1, string param2, string param3, string param4)
    {
        opTypeValueLabel.Text = operation;
        param1ValueLabel.Text = param1;
        param2ValueLabel.Text = param2;
        param3ValueLabel.Text = param3;
        param4ValueLabel.Text = param4;
    }

    /// <summary>
    /// Turns the result column, index 4, of the selected row into text. "0" becomes "0: Success",
    /// and any other value such as "3" becomes "3: Error". A row must be selected when this is
    /// called, which the selection handler checks before any case uses it.
    /// </summary>
    private string GetOpLogResult()
    {
        string result = opLogListView.SelectedItems[0].SubItems[4].Text;
        if (result == "0")
        {
            return "0: Success";
        }
        return result + ": Error";
    }

    /// <summary>
    /// Describes the selected log entry. The operation code in column 2 picks an operation name and
    /// the meaning of the four parameters. Only the alarm case and the cases that call
    /// GetOpLogResult show values taken from the row. The others show fixed descriptions or blanks.
    /// </summary>
    private void opLogListView_ItemSelectionChanged(object sender, ListViewItemSelectionChangedEventArgs e)
    {
        // A deselection arrives with nothing selected. Returning here leaves the last description
        // on screen.
        if (opLogListView.SelectedItems.Count < 1)
        {
            return;
        }
        string operationCode = opLogListView.SelectedItems[0].SubItems[2].Text;
        switch (operationCode)
        {
            case "0":
                ShowOpLogDetails("Power On", "Not used", "Not used", "Not used", "Not used");
                break;
            case "1":
                ShowOpLogDetails("Power Off", "Not used", "Not used", "Not used", "Not used");
                break;
            case "2":
                ShowOpLogDetails("Alarm Verify", "", "", "", "");
                break;
            // For an alarm, the code in column 3 is mapped to an alarm name. For example, "55"
            // becomes "55: Tamper Alarm". Unknown codes are shown as stored.
            case "3":
                {
                    string alarm = opLogListView.SelectedItems[0].SubItems[3].Text;
                    string alarmText;
                    if (alarm == "58")
                    {
                        alarmText = "58: False Alarm";
                    }
                    else if (alarm == "54")
                    {
                        alarmText = "54: Door Entry Alarm";
                    }
                    else if (alarm == "53")
                    {
                        alarmText = "53: Exit Button Alarm";
                    }
                    else if (alarm == "55")
                    {
                        alarmText = "55: Tamper Alarm";
                    }
                    else if (alarm == "65535")
                    {
                        alarmText = "65535: Tamper Alarm Off";
                    }
                    else
                    {
                        alarmText = alarm;
                    }
                    ShowOpLogDetails("Alarm", alarmText, "Not used", "Not used", "Not used");
                    break;
                }
            case "4":
                ShowOpLogDetails("Enter Menu", "Not used", "Not used", "Not used", "Not used");
                break;
            case "5":
                ShowOpLogDetails("Change Settings", "Number of the set option", "Not used", "Not used", "Not used");
                break;
            case "6":
                ShowOpLogDetails("Register a Fingerprint", "ID of the operated User", GetOpLogResult(), "Index of the registered Fingerprint", "Length of the fingerprint template (2: Threatened fingerprint)");
                break;
            case "7":
                ShowOpLogDetails("Register a Password", "ID of the operated User", GetOpLogResult(), "Not used", "Not used");
                break;
            case "8":
                ShowOpLogDetails("Enroll a RF Card", "", "", "", "");
                break;
            case "9":
                ShowOpLogDetails("Delete User", "", "", "", "");
                break;
            case "10":
                ShowOpLogDetails("Delete Fingerprint", "", "", "Index of the deleted Fingerprint", "");
                break;
            case "11":
                ShowOpLogDetails("Delete Password", "", "", "", "");
                break;
            case "12":
                ShowOpLogDetails("Delete RF Card", "", "", "", "");
                break;
            case "13":
                ShowOpLogDetails("Clear Data", "", "", "", "");
                break;
            case "14":
                ShowOpLogDetails("Create an MF Card", "ID of the operated User", GetOpLogResult(), "Number of fingerprints written into the MF card", "Size of fingerprint data written into the MF card");
                break;
            case "15":
                ShowOpLogDetails("Enroll MF Card", "", "", "", "");
                break;
            case "16":
                ShowOpLogDetails("Register a MF Card", "", "", "", "");
                break;
            case "17":
                ShowOpLogDetails("Unregister a MF Card", "", "", "", "");
                break;
            case "18":
                ShowOpLogDetails("Clear MF Card", "", "", "", "");
                break;
            case "19":
                ShowOpLogDetails("Move MF Card", "", "", "", "");
                break;
            case "20":
                ShowOpLogDetails("Copy data from the MF Card to the device", "ID of the operated User", GetOpLogResult(), "Number of fingerprints read out from the MF card", "Not used");
                break;
            case "21":
                ShowOpLogDetails("Set Time", "Year", "Month", "Day", "");
                break;
            case "22":
                ShowOpLogDetails("Restore Factory Settings", "Not used", "Not used", "Not used", "Not used");
                break;
            case "23":
                ShowOpLogDetails("Clear Log", "", "", "", "");
                break;
            case "24":
                ShowOpLogDetails("Clear Admin", "", "", "", "");
                break;
            case "25":
                ShowOpLogDetails("Access GRP", "", "", "", "");
                break;
            case "26":
                ShowOpLogDetails("Access User", "ID of the operated User", "", "", "");
                break;
            case "27":
                ShowOpLogDetails("Access TZ", "", "", "", "");
                break;
            case "28":
                ShowOpLogDetails("Access", "", "", "", "");
                break;
            case "29":
                ShowOpLogDetails("Unlock", "", "", "", "");
                break;
            case "30":
                ShowOpLogDetails("Enroll a New User", "ID of the operated User", "Operation result", "Not used", "Not used");
                break;
            case "31":
                ShowOpLogDetails("Change Fingerprint", "", "", "", "");
                break;
            case "32":
                ShowOpLogDetails("Threatened Alarm", "Whether to verify. 0: Key Alarm. 1: Verify Alarm", "Not used", "Not used", "Not used");
                break;
            case "34":
                ShowOpLogDetails("Anti-Pass Back", "Whether the alarm is an anti-pass back alarm.", "Not used", "Not used", "Not used");
                break;
            case "35":
                ShowOpLogDetails("Delete ATT Photo", "", "", "", "");
                break;
            // Codes 36 and 65 share one description.
            case "36":
            case "65":
                ShowOpLogDetails("Modify User", "", "", "", "");
                break;
            case "40":
                ShowOpLogDetails("Register a Face", "ID of the operated User", GetOpLogResult(), "Not used", "Not used");
                break;
            case "66":
                ShowOpLogDetails("Add Holiday TZ", "", "", "", "");
                break;
            case "67":
                ShowOpLogDetails("Delete Holiday TZ", "", "", "", "");
                break;
            case "70":
                ShowOpLogDetails("Change User Name", "", "", "", "");
                break;
            case "71":
                ShowOpLogDetails("Change User Priviledge", "", "", "", "");
                break;
            case "72":
                ShowOpLogDetails("Enroll EventCode (WorkCode) Picture", "", "", "", "");
                break;
            case "74":
                ShowOpLogDetails("Enroll EventCode (WorkCode)", "", "", "", "");
                break;
            case "76":
                ShowOpLogDetails("Set Group (OP_ACC_D_GRP)", "", "", "", "");
                break;
            case "77":
                ShowOpLogDetails("OP_ACC_D_USER", "", "", "", "");
                break;
            case "78":
                ShowOpLogDetails("OP_ACC_D_TZ", "", "", "", "");
                break;
            case "79":
                ShowOpLogDetails("OP_ACC_D", "", "", "", "");
                break;
            // An operation code not listed above clears all five labels rather than keeping the
            // previous entry's text.
            default:
                ShowOpLogDetails("", "", "", "", "");
                break;
        }
    }

    /// <summary>
    /// Wired to the close buttons on five tabs. The operation log tab has no close button.
    /// </summary>
    private void closeButton_Click(object sender, EventArgs e)
    {
        Close();
    }

    /// <summary>
    /// Creates one ColumnSorter per list, passes it one string per column, attaches it, and sets
    /// ascending order. Each array's length matches its list's column count: 8, 6, 5, 5, 8 and 8.
    /// </summary>
    private void InitializeSorters()
    {
        // Entry n of the array applies to column n of the list. Reordering the columns in
        // InitializeComponent means reordering these entries too.
        userSorter = new ColumnSorter(new string[] { StringTable.GetString184(), StringTable.GetString184(), StringTable.GetString194(), StringTable.GetString194(), StringTable.GetString184(), StringTable.GetString194(), StringTable.GetString184(), StringTable.GetString184() });
        userListView.ListViewItemSorter = userSorter;
        userListView.Sorting = SortOrder.Ascending;
        userListView.AutoArrange = true;

        extUserSorter = new ColumnSorter(new string[] { StringTable.GetString184(), StringTable.GetString185(), StringTable.GetString194(), StringTable.GetString194(), StringTable.GetString194(), StringTable.GetString194() });
        extUserListView.ListViewItemSorter = extUserSorter;
        extUserListView.Sorting = SortOrder.Ascending;
        extUserListView.AutoArrange = true;

        templateSorter = new ColumnSorter(new string[] { StringTable.GetString194(), StringTable.GetString184(), StringTable.GetString194(), StringTable.GetString194(), StringTable.GetString184() });
        templateListView.ListViewItemSorter = templateSorter;
        templateListView.Sorting = SortOrder.Ascending;
        templateListView.AutoArrange = true;

        template10Sorter = new ColumnSorter(new string[] { StringTable.GetString194(), StringTable.GetString184(), StringTable.GetString194(), StringTable.GetString194(), StringTable.GetString184() });
        template10ListView.ListViewItemSorter = template10Sorter;
        template10ListView.Sorting = SortOrder.Ascending;
        template10ListView.AutoArrange = true;

        faceSorter = new ColumnSorter(new string[] { StringTable.GetString194(), StringTable.GetString184(), StringTable.GetString194(), StringTable.GetString194(), StringTable.GetString194(), StringTable.GetString185(), StringTable.GetString194(), StringTable.GetString184() });
        faceListView.ListViewItemSorter = faceSorter;
        faceListView.Sorting = SortOrder.Ascending;
        faceListView.AutoArrange = true;

        opLogSorter = new ColumnSorter(new string[] { StringTable.GetString184(), StringTable.GetString184(), StringTable.GetString184(), StringTable.GetString184(), StringTable.GetString184(), StringTable.GetString184(), StringTable.GetString184(), StringTable.GetString185() });
        opLogListView.ListViewItemSorter = opLogSorter;
        opLogListView.Sorting = SortOrder.Ascending;
        opLogListView.AutoArrange = true;
    }

    /// <summary>
    /// Clicking the current sort column flips its direction, while clicking another column sorts
    /// that column ascending. For example, clicking column 2 three times gives ascending,
    /// descending, then ascending again.
    /// </summary>
    private static void SortByColumn(ListView listView, ColumnSorter sorter, int column)
    {
        if (column == sorter.SortColumn)
        {
            if (sorter.Order == SortOrder.Ascending)
            {
                sorter.Order = SortOrder.Descending;
            }
            else
            {
                sorter.Order = SortOrder.Ascending;
            }
        }
        else
        {
            sorter.SortColumn = column;
            sorter.Order = SortOrder.Ascending;
        }
        // ListView.Sort uses the sorter attached in InitializeSorters. The changes to SortColumn
        // and Order above must therefore happen before this call.
        listView.Sort();
    }

    private void userListView_ColumnClick(object sender, ColumnClickEventArgs e)
    {
        // The sender is the list whose header was clicked. Paired with this list's own sorter, it
        // keeps each tab's sort state separate.
        SortByColumn((ListView)sender, userSorter, e.Column);
    }

    private void userListView_MouseHover(object sender, EventArgs e)
    {
        // The tooltip text shows the row count as it is when the mouse hovers. The title is
        // blanked so that only the count is visible.
        toolTip.SetToolTip(userListView, "Total Users: " + userListView.Items.Count.ToString());
        toolTip.ToolTipTitle = "";
    }

    private void userListView_MouseLeave(object sender, EventArgs e)
    {
        // Clearing the text hides this list's tooltip. The title is restored because all controls
        // share the one tooltip and its title.
        toolTip.SetToolTip(userListView, "");
        toolTip.ToolTipTitle = "Function:";
    }

    private void extUserListView_ColumnClick(object sender, ColumnClickEventArgs e)
    {
        SortByColumn((ListView)sender, extUserSorter, e.Column);
    }

    private void extUserListView_MouseHover(object sender, EventArgs e)
    {
        // The prefix comes from the string table and the row count is appended as text.
        toolTip.SetToolTip(extUserListView, StringTable.GetString642() + extUserListView.Items.Count.ToString());
        toolTip.ToolTipTitle = "";
    }

    private void extUserListView_MouseLeave(object sender, EventArgs e)
    {
        toolTip.SetToolTip(extUserListView, "");
        toolTip.ToolTipTitle = "Function:";
    }

    private void templateListView_ColumnClick(object sender, ColumnClickEventArgs e)
    {
        SortByColumn((ListView)sender, templateSorter, e.Column);
    }

    private void templateListView_MouseHover(object sender, EventArgs e)
    {
        toolTip.SetToolTip(templateListView, "Total Templates: " + templateListView.Items.Count.ToString());
        toolTip.ToolTipTitle = "";
    }

    private void templateListView_MouseLeave(object sender, EventArgs e)
    {
        toolTip.SetToolTip(templateListView, "");
        // The title restored here comes from the same string table entry InitializeComponent gives
        // the tooltip at startup.
        toolTip.ToolTipTitle = StringTable.GetString169();
    }

    private void template10ListView_ColumnClick(object sender, ColumnClickEventArgs e)
    {
        SortByColumn((ListView)sender, template10Sorter, e.Column);
    }

    private void template10ListView_MouseHover(object sender, EventArgs e)
    {
        toolTip.SetToolTip(template10ListView, StringTable.GetString643() + template10ListView.Items.Count.ToString());
        toolTip.ToolTipTitle = "";
    }

    private void template10ListView_MouseLeave(object sender, EventArgs e)
    {
        toolTip.SetToolTip(template10ListView, "");
        toolTip.ToolTipTitle = StringTable.GetString169();
    }

    private void faceListView_ColumnClick(object sender, ColumnClickEventArgs e)
    {
        SortByColumn((ListView)sender, faceSorter, e.Column);
    }

    private void faceListView_MouseHover(object sender, EventArgs e)
    {
        toolTip.SetToolTip(faceListView, StringTable.GetString644() + faceListView.Items.Count.ToString());
        toolTip.ToolTipTitle = "";
    }

    private void faceListView_MouseLeave(object sender, EventArgs e)
    {
        toolTip.SetToolTip(faceListView, "");
        toolTip.ToolTipTitle = StringTable.GetString169();
    }

    private void opLogListView_ColumnClick(object sender, ColumnClickEventArgs e)
    {
        SortByColumn((ListView)sender, opLogSorter, e.Column);
    }

    private void opLogListView_MouseHover(object sender, EventArgs e)
    {
        toolTip.SetToolTip(opLogListView, StringTable.GetString645() + opLogListView.Items.Count.ToString());
        toolTip.ToolTipTitle = "";
    }

    private void opLogListView_MouseLeave(object sender, EventArgs e)
    {
        toolTip.SetToolTip(opLogListView, "");
        toolTip.ToolTipTitle = StringTable.GetString169();
    }

    /// <summary>
    /// Runs only when MessageDialog.AnimationsEnabled is set. Otherwise the group box and header
    /// stay visible as InitializeComponent created them. When it runs, each control is hidden and
    /// then passed to its own FadeAnimator with a time step of 0.06 and a different box style.
    /// </summary>
    private void StartAnimation()
    {
        if (!MessageDialog.AnimationsEnabled)
        {
            return;
        }
        FadeAnimator groupAnimator = new FadeAnimator();
        groupAnimator.Style = BoxStyle.CreateFramed();
        groupAnimator.TimeStep = 0.06f;
        // The control is made invisible before Show, so it first appears through the animator
        // rather than at full visibility straight away.
        mainGroupBox.Visible = false;
        groupAnimator.Show(mainGroupBox, false, null);

        FadeAnimator headerAnimator = new FadeAnimator();
        headerAnimator.Style = BoxStyle.CreateVertical();
        headerAnimator.TimeStep = 0.06f;
        headerPictureBox.Visible = false;
        headerAnimator.Show(headerPictureBox, false, null);
    }

    /// <summary>
    /// Releases the component container, and with it the tooltip, only when disposing is true. Base
    /// disposal runs in both cases.
    /// </summary>
    protected override void Dispose(bool disposing)
    {
        if (disposing && components != null)
        {
            components.Dispose();
        }
        base.Dispose(disposing);
    }

    /// <summary>
    /// Builds every control, sets position, size, text and anchors, adds each to its tab or the
    /// form, and wires each Click, ColumnClick, ItemSelectionChanged, MouseHover and MouseLeave
    /// handler. Layout is suspended for the group box, tab control, tab pages and form while they
    /// are filled and resumed at the end. The picture boxes are bracketed by BeginInit and EndInit.
    /// Captions, control names and image resource keys are taken from StringTable calls. Only the
    /// extended user and operation log lists handle selection changes.
    /// </summary>
    private void InitializeComponent()
    {
        this.components = new Container();
        ComponentResourceManager resources = new ComponentResourceManager(typeof(TemplateManagerForm));
        this.mainGroupBox = new GroupBox();
        this.mainTabControl = new TabControl();
        this.userTabPage = new TabPage();
        this.userNoteLabel = new Label();
        this.userPictureBox = new PictureBox();
        this.userCloseButton = new Button();
        this.userHintLabel = new Label();
        this.userSaveButton = new Button();
        this.userOpenButton = new Button();
        this.userListView = new ListView();
        this.userColumn0 = new ColumnHeader();
        this.userColumn1 = new ColumnHeader();
        this.userColumn2 = new ColumnHeader();
        this.userColumn3 = new ColumnHeader();
        this.userColumn4 = new ColumnHeader();
        this.userColumn5 = new ColumnHeader();
        this.userColumn6 = new ColumnHeader();
        this.userColumn7 = new ColumnHeader();
        this.extUserTabPage = new TabPage();
        this.verifyValueLabel = new Label();
        this.verifyCaptionLabel = new Label();
        this.infoValueLabel = new Label();
        this.infoCaptionLabel = new Label();
        this.extUserNoteLabel = new Label();
        this.extUserCloseButton = new Button();
        this.extUserHintLabel = new Label();
        this.extUserListView = new ListView();
        this.extUserColumn0 = new ColumnHeader();
        this.extUserColumn1 = new ColumnHeader();
        this.extUserColumn2 = new ColumnHeader();
        this.extUserColumn3 = new ColumnHeader();
        this.extUserColumn4 = new ColumnHeader();
        this.extUserColumn5 = new ColumnHeader();
        this.extUserSaveButton = new Button();
        this.extUserOpenButton = new Button();
        this.templateTabPage = new TabPage();
        this.templateNoteLabel = new Label();
        this.templatePictureBox = new PictureBox();
        this.templateCloseButton = new Button();
        this.templateHintLabel = new Label();
        this.templateSaveButton = new Button();
        this.templateOpenButton = new Button();
        this.templateListView = new ListView();
        this.templateColumn0 = new ColumnHeader();
        this.templateColumn1 = new ColumnHeader();
        this.templateColumn2 = new ColumnHeader();
        this.templateColumn3 = new ColumnHeader();
        this.templateColumn4 = new ColumnHeader();
        this.template10TabPage = new TabPage();
        this.template10NoteLabel = new Label();
        this.template10PictureBox = new PictureBox();
        this.template10CloseButton = new Button();
        this.template10HintLabel = new Label();
        this.template10ListView = new ListView();
        this.template10Column0 = new ColumnHeader();
        this.template10Column1 = new ColumnHeader();
        this.template10Column2 = new ColumnHeader();
        this.template10Column3 = new ColumnHeader();
        this.template10Column4 = new ColumnHeader();
        this.template10SaveButton = new Button();
        this.template10OpenButton = new Button();
        this.faceTabPage = new TabPage();
        this.faceNoteLabel = new Label();
        this.facePictureBox = new PictureBox();
        this.faceCloseButton = new Button();
        this.faceHintLabel = new Label();
        this.faceListView = new ListView();
        this.faceColumn0 = new ColumnHeader();
        this.faceColumn1 = new ColumnHeader();
        this.faceColumn2 = new ColumnHeader();
        this.faceColumn3 = new ColumnHeader();
        this.faceColumn4 = new ColumnHeader();
        this.faceColumn5 = new ColumnHeader();
        this.faceColumn6 = new ColumnHeader();
        this.faceColumn7 = new ColumnHeader();
        this.faceSaveButton = new Button();
        this.faceOpenButton = new Button();
        this.opLogTabPage = new TabPage();
        this.opLogInfoLabel = new Label();
        this.opLogFormatLabel = new Label();
        this.param4ValueLabel = new Label();
        this.param4CaptionLabel = new Label();
        this.param3ValueLabel = new Label();
        this.param3CaptionLabel = new Label();
        this.param2ValueLabel = new Label();
        this.param2CaptionLabel = new Label();
        this.param1ValueLabel = new Label();
        this.param1CaptionLabel = new Label();
        this.opTypeValueLabel = new Label();
        this.opTypeCaptionLabel = new Label();
        this.opLogHintLabel = new Label();
        this.opLogListView = new ListView();
        this.opLogColumn0 = new ColumnHeader();
        this.opLogColumn1 = new ColumnHeader();
        this.opLogColumn2 = new ColumnHeader();
        this.opLogColumn3 = new ColumnHeader();
        this.opLogColumn4 = new ColumnHeader();
        this.opLogColumn5 = new ColumnHeader();
        this.opLogColumn6 = new ColumnHeader();
        this.opLogColumn7 = new ColumnHeader();
        this.opLogSaveButton = new Button();
        this.opLogOpenButton = new Button();
        this.openFileDialog = new OpenFileDialog();
        this.saveFileDialog = new SaveFileDialog();
        this.toolTip = new ToolTip(this.components);
        this.headerPictureBox = new PictureBox();
        this.mainGroupBox.SuspendLayout();
        this.mainTabControl.SuspendLayout();
        this.userTabPage.SuspendLayout();
        ((ISupportInitialize)this.userPictureBox).BeginInit();
        this.extUserTabPage.SuspendLayout();
        this.templateTabPage.SuspendLayout();
        ((ISupportInitialize)this.templatePictureBox).BeginInit();
        this.template10TabPage.SuspendLayout();
        ((ISupportInitialize)this.template10PictureBox).BeginInit();
        this.faceTabPage.SuspendLayout();
        ((ISupportInitialize)this.facePictureBox).BeginInit();
        this.opLogTabPage.SuspendLayout();
        ((ISupportInitialize)this.headerPictureBox).BeginInit();
        this.SuspendLayout();
        // 
        // mainGroupBox
        // 
        this.mainGroupBox.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
        this.mainGroupBox.Controls.Add(this.mainTabControl);
        this.mainGroupBox.ForeColor = Color.MidnightBlue;
        this.mainGroupBox.Location = new Point(12, 34);
        this.mainGroupBox.Name = StringTable.GetString670();
        this.mainGroupBox.Size = new Size(707, 425);
        this.mainGroupBox.TabIndex = 0;
        this.mainGroupBox.TabStop = false;
        this.mainGroupBox.Text = StringTable.GetString671();
        // 
        // mainTabControl
        // 
        this.mainTabControl.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
        this.mainTabControl.Controls.Add(this.userTabPage);
        this.mainTabControl.Controls.Add(this.extUserTabPage);
        this.mainTabControl.Controls.Add(this.templateTabPage);
        this.mainTabControl.Controls.Add(this.template10TabPage);
        this.mainTabControl.Controls.Add(this.faceTabPage);
        this.mainTabControl.Controls.Add(this.opLogTabPage);
        this.mainTabControl.Location = new Point(12, 21);
        this.mainTabControl.Name = StringTable.GetString672();
        this.mainTabControl.SelectedIndex = 0;
        this.mainTabControl.Size = new Size(688, 395);
        this.mainTabControl.TabIndex = 4;
        // 
        // userTabPage
        // 
        this.userTabPage.BackColor = Color.Transparent;
        this.userTabPage.Controls.Add(this.userNoteLabel);
        this.userTabPage.Controls.Add(this.userPictureBox);
        this.userTabPage.Controls.Add(this.userCloseButton);
        this.userTabPage.Controls.Add(this.userHintLabel);
        this.userTabPage.Controls.Add(this.userSaveButton);
        this.userTabPage.Controls.Add(this.userOpenButton);
        this.userTabPage.Controls.Add(this.userListView);
        this.userTabPage.Location = new Point(4, 22);
        this.userTabPage.Name = StringTable.GetString673();
        this.userTabPage.Padding = new Padding(3);
        this.userTabPage.Size = new Size(680, 369);
        this.userTabPage.TabIndex = 1;
        this.userTabPage.Text = StringTable.GetString674();
        // 
        // userNoteLabel
        // 
        this.userNoteLabel.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
        this.userNoteLabel.ForeColor = Color.MidnightBlue;
        this.userNoteLabel.Location = new Point(6, 308);
        this.userNoteLabel.Name = StringTable.GetString675();
        this.userNoteLabel.Size = new Size(256, 30);
        this.userNoteLabel.TabIndex = 16;
        this.userNoteLabel.Text = StringTable.GetString676();
        // 
        // userPictureBox
        // 
        this.userPictureBox.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
        this.userPictureBox.Image = (Image)resources.GetObject(StringTable.GetString167());
        this.userPictureBox.Location = new Point(378, 314);
        this.userPictureBox.Name = StringTable.GetString168();
        this.userPictureBox.Size = new Size(162, 50);
        this.userPictureBox.SizeMode = PictureBoxSizeMode.CenterImage;
        this.userPictureBox.TabIndex = 15;
        this.userPictureBox.TabStop = false;
        // 
        // userCloseButton
        // 
        this.userCloseButton.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
        this.userCloseButton.Font = new Font(StringTable.GetString73(), 9.75f, FontStyle.Bold, GraphicsUnit.Point, 0);
        this.userCloseButton.ForeColor = Color.Black;
        this.userCloseButton.Image = (Image)resources.GetObject(StringTable.GetString172());
        this.userCloseButton.ImageAlign = ContentAlignment.MiddleLeft;
        this.userCloseButton.Location = new Point(600, 341);
        this.userCloseButton.Name = StringTable.GetString173();
        this.userCloseButton.Size = new Size(75, 23);
        this.userCloseButton.TabIndex = 2;
        this.userCloseButton.Text = StringTable.GetString174();
        this.userCloseButton.TextAlign = ContentAlignment.MiddleRight;
        this.userCloseButton.UseVisualStyleBackColor = true;
        this.userCloseButton.Click += new EventHandler(this.closeButton_Click);
        // 
        // userHintLabel
        // 
        this.userHintLabel.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
        this.userHintLabel.AutoSize = true;
        this.userHintLabel.ForeColor = Color.MidnightBlue;
        this.userHintLabel.Location = new Point(6, 289);
        this.userHintLabel.Name = StringTable.GetString677();
        this.userHintLabel.Size = new Size(232, 13);
        this.userHintLabel.TabIndex = 13;
        this.userHintLabel.Text = StringTable.GetString678();
        // 
        // userSaveButton
        // 
        this.userSaveButton.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
        this.userSaveButton.ForeColor = Color.Black;
        this.userSaveButton.Location = new Point(144, 341);
        this.userSaveButton.Name = StringTable.GetString679();
        this.userSaveButton.Size = new Size(132, 23);
        this.userSaveButton.TabIndex = 1;
        this.userSaveButton.Text = StringTable.GetString665();
        this.toolTip.SetToolTip(this.userSaveButton, StringTable.GetString680());
        this.userSaveButton.UseVisualStyleBackColor = true;
        this.userSaveButton.Click += new EventHandler(this.userSaveButton_Click);
        // 
        // userOpenButton
        // 
        this.userOpenButton.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
        this.userOpenButton.ForeColor = Color.Black;
        this.userOpenButton.Location = new Point(6, 341);
        this.userOpenButton.Name = StringTable.GetString681();
        this.userOpenButton.Size = new Size(132, 23);
        this.userOpenButton.TabIndex = 0;
        this.userOpenButton.Text = StringTable.GetString667();
        this.toolTip.SetToolTip(this.userOpenButton, StringTable.GetString682());
        this.userOpenButton.UseVisualStyleBackColor = true;
        this.userOpenButton.Click += new EventHandler(this.userOpenButton_Click);
        // 
        // userListView
        // 
        this.userListView.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
        this.userListView.Columns.AddRange(new ColumnHeader[] { this.userColumn0, this.userColumn1, this.userColumn2, this.userColumn3, this.userColumn4, this.userColumn5, this.userColumn6, this.userColumn7 });
        this.userListView.ForeColor = Color.Black;
        this.userListView.FullRowSelect = true;
        this.userListView.Location = new Point(6, 6);
        this.userListView.MultiSelect = false;
        this.userListView.Name = StringTable.GetString683();
        this.userListView.Size = new Size(669, 280);
        this.userListView.TabIndex = 1;
        this.userListView.UseCompatibleStateImageBehavior = false;
        this.userListView.View = View.Details;
        this.userListView.ColumnClick += new ColumnClickEventHandler(this.userListView_ColumnClick);
        this.userListView.MouseLeave += new EventHandler(this.userListView_MouseLeave);
        this.userListView.MouseHover += new EventHandler(this.userListView_MouseHover);
        // 
        // userColumn0
        // 
        this.userColumn0.Text = StringTable.GetString684();
        this.userColumn0.Width = 64;
        // 
        // userColumn1
        // 
        this.userColumn1.Text = StringTable.GetString293();
        this.userColumn1.Width = 140;
        // 
        // userColumn2
        // 
        this.userColumn2.Text = StringTable.GetString162();
        this.userColumn2.TextAlign = HorizontalAlignment.Right;
        this.userColumn2.Width = 90;
        // 
        // userColumn3
        // 
        this.userColumn3.Text = StringTable.GetString685();
        this.userColumn3.TextAlign = HorizontalAlignment.Right;
        this.userColumn3.Width = 54;
        // 
        // userColumn4
        // 
        this.userColumn4.Text = StringTable.GetString291();
        this.userColumn4.TextAlign = HorizontalAlignment.Right;
        this.userColumn4.Width = 70;
        // 
        // userColumn5
        // 
        this.userColumn5.Text = StringTable.GetString686();
        this.userColumn5.TextAlign = HorizontalAlignment.Right;
        this.userColumn5.Width = 50;
        // 
        // userColumn6
        // 
        this.userColumn6.Text = StringTable.GetString687();
        this.userColumn6.TextAlign = HorizontalAlignment.Right;
        this.userColumn6.Width = 120;
        // 
        // userColumn7
        // 
        this.userColumn7.Text = StringTable.GetString688();
        this.userColumn7.TextAlign = HorizontalAlignment.Right;
        this.userColumn7.Width = 70;
        // 
        // extUserTabPage
        // 
        this.extUserTabPage.BackColor = Color.Transparent;
        this.extUserTabPage.Controls.Add(this.verifyValueLabel);
        this.extUserTabPage.Controls.Add(this.verifyCaptionLabel);
        this.extUserTabPage.Controls.Add(this.infoValueLabel);
        this.extUserTabPage.Controls.Add(this.infoCaptionLabel);
        this.extUserTabPage.Controls.Add(this.extUserNoteLabel);
        this.extUserTabPage.Controls.Add(this.extUserCloseButton);
        this.extUserTabPage.Controls.Add(this.extUserHintLabel);
        this.extUserTabPage.Controls.Add(this.extUserListView);
        this.extUserTabPage.Controls.Add(this.extUserSaveButton);
        this.extUserTabPage.Controls.Add(this.extUserOpenButton);
        this.extUserTabPage.Location = new Point(4, 22);
        this.extUserTabPage.Name = StringTable.GetString689();
        this.extUserTabPage.Size = new Size(680, 369);
        this.extUserTabPage.TabIndex = 4;
        this.extUserTabPage.Text = StringTable.GetString690();
        // 
        // verifyValueLabel
        // 
        this.verifyValueLabel.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
        this.verifyValueLabel.AutoSize = true;
        this.verifyValueLabel.ForeColor = Color.Black;
        this.verifyValueLabel.Location = new Point(400, 308);
        this.verifyValueLabel.Name = StringTable.GetString691();
        this.verifyValueLabel.Size = new Size(0, 13);
        this.verifyValueLabel.TabIndex = 45;
        this.verifyValueLabel.UseMnemonic = false;
        // 
        // verifyCaptionLabel
        // 
        this.verifyCaptionLabel.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
        this.verifyCaptionLabel.AutoSize = true;
        this.verifyCaptionLabel.Font = new Font(StringTable.GetString73(), 8.25f, FontStyle.Bold, GraphicsUnit.Point, 0);
        this.verifyCaptionLabel.ForeColor = Color.MidnightBlue;
        this.verifyCaptionLabel.Location = new Point(312, 308);
        this.verifyCaptionLabel.Name = StringTable.GetString692();
        this.verifyCaptionLabel.Size = new Size(78, 13);
        this.verifyCaptionLabel.TabIndex = 44;
        this.verifyCaptionLabel.Text = StringTable.GetString693();
        // 
        // infoValueLabel
        // 
        this.infoValueLabel.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
        this.infoValueLabel.AutoSize = true;
        this.infoValueLabel.ForeColor = Color.Black;
        this.infoValueLabel.Location = new Point(400, 289);
        this.infoValueLabel.Name = StringTable.GetString694();
        this.infoValueLabel.Size = new Size(0, 13);
        this.infoValueLabel.TabIndex = 43;
        this.infoValueLabel.UseMnemonic = false;
        // 
        // infoCaptionLabel
        // 
        this.infoCaptionLabel.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
        this.infoCaptionLabel.AutoSize = true;
        this.infoCaptionLabel.Font = new Font(StringTable.GetString73(), 8.25f, FontStyle.Bold, GraphicsUnit.Point, 0);
        this.infoCaptionLabel.ForeColor = Color.MidnightBlue;
        this.infoCaptionLabel.Location = new Point(312, 289);
        this.infoCaptionLabel.Name = StringTable.GetString695();
        this.infoCaptionLabel.Size = new Size(83, 13);
        this.infoCaptionLabel.TabIndex = 42;
        this.infoCaptionLabel.Text = StringTable.GetString696();
        // 
        // extUserNoteLabel
        // 
        this.extUserNoteLabel.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
        this.extUserNoteLabel.ForeColor = Color.MidnightBlue;
        this.extUserNoteLabel.Location = new Point(6, 308);
        this.extUserNoteLabel.Name = StringTable.GetString697();
        this.extUserNoteLabel.Size = new Size(256, 30);
        this.extUserNoteLabel.TabIndex = 29;
        this.extUserNoteLabel.Text = StringTable.GetString698();
        // 
        // extUserCloseButton
        // 
        this.extUserCloseButton.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
        this.extUserCloseButton.Font = new Font(StringTable.GetString73(), 9.75f, FontStyle.Bold, GraphicsUnit.Point, 0);
        this.extUserCloseButton.ForeColor = Color.Black;
        this.extUserCloseButton.Image = (Image)resources.GetObject(StringTable.GetString699());
        this.extUserCloseButton.ImageAlign = ContentAlignment.MiddleLeft;
        this.extUserCloseButton.Location = new Point(600, 341);
        this.extUserCloseButton.Name = StringTable.GetString700();
        this.extUserCloseButton.Size = new Size(75, 23);
        this.extUserCloseButton.TabIndex = 2;
        this.extUserCloseButton.Text = StringTable.GetString174();
        this.extUserCloseButton.TextAlign = ContentAlignment.MiddleRight;
        this.extUserCloseButton.UseVisualStyleBackColor = true;
        this.extUserCloseButton.Click += new EventHandler(this.closeButton_Click);
        // 
        // extUserHintLabel
        // 
        this.extUserHintLabel.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
        this.extUserHintLabel.AutoSize = true;
        this.extUserHintLabel.ForeColor = Color.MidnightBlue;
        this.extUserHintLabel.Location = new Point(6, 289);
        this.extUserHintLabel.Name = StringTable.GetString701();
        this.extUserHintLabel.Size = new Size(300, 13);
        this.extUserHintLabel.TabIndex = 26;
        this.extUserHintLabel.Text = StringTable.GetString702();
        // 
        // extUserListView
        // 
        this.extUserListView.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
        this.extUserListView.Columns.AddRange(new ColumnHeader[] { this.extUserColumn0, this.extUserColumn1, this.extUserColumn2, this.extUserColumn3, this.extUserColumn4, this.extUserColumn5 });
        this.extUserListView.ForeColor = Color.Black;
        this.extUserListView.FullRowSelect = true;
        this.extUserListView.Location = new Point(6, 6);
        this.extUserListView.MultiSelect = false;
        this.extUserListView.Name = StringTable.GetString703();
        this.extUserListView.Size = new Size(669, 280);
        this.extUserListView.TabIndex = 24;
        this.extUserListView.UseCompatibleStateImageBehavior = false;
        this.extUserListView.View = View.Details;
        this.extUserListView.ColumnClick += new ColumnClickEventHandler(this.extUserListView_ColumnClick);
        this.extUserListView.ItemSelectionChanged += new ListViewItemSelectionChangedEventHandler(this.extUserListView_ItemSelectionChanged);
        this.extUserListView.MouseLeave += new EventHandler(this.extUserListView_MouseLeave);
        this.extUserListView.MouseHover += new EventHandler(this.extUserListView_MouseHover);
        // 
        // extUserColumn0
        // 
        this.extUserColumn0.Text = StringTable.GetString688();
        this.extUserColumn0.Width = 100;
        // 
        // extUserColumn1
        // 
        this.extUserColumn1.Text = StringTable.GetString704();
        this.extUserColumn1.Width = 160;
        // 
        // extUserColumn2
        // 
        this.extUserColumn2.Text = StringTable.GetString705();
        this.extUserColumn2.TextAlign = HorizontalAlignment.Right;
        this.extUserColumn2.Width = 80;
        // 
        // extUserColumn3
        // 
        this.extUserColumn3.Text = StringTable.GetString706();
        this.extUserColumn3.TextAlign = HorizontalAlignment.Right;
        this.extUserColumn3.Width = 80;
        // 
        // extUserColumn4
        // 
        this.extUserColumn4.Text = StringTable.GetString166();
        this.extUserColumn4.TextAlign = HorizontalAlignment.Right;
        this.extUserColumn4.Width = 80;
        // 
        // extUserColumn5
        // 
        this.extUserColumn5.Text = StringTable.GetString707();
        this.extUserColumn5.TextAlign = HorizontalAlignment.Right;
        this.extUserColumn5.Width = 100;
        // 
        // extUserSaveButton
        // 
        this.extUserSaveButton.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
        this.extUserSaveButton.ForeColor = Color.Black;
        this.extUserSaveButton.Location = new Point(144, 341);
        this.extUserSaveButton.Name = StringTable.GetString708();
        this.extUserSaveButton.Size = new Size(132, 23);
        this.extUserSaveButton.TabIndex = 1;
        this.extUserSaveButton.Text = StringTable.GetString665();
        this.toolTip.SetToolTip(this.extUserSaveButton, StringTable.GetString709());
        this.extUserSaveButton.UseVisualStyleBackColor = true;
        this.extUserSaveButton.Click += new EventHandler(this.extUserSaveButton_Click);
        // 
        // extUserOpenButton
        // 
        this.extUserOpenButton.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
        this.extUserOpenButton.ForeColor = Color.Black;
        this.extUserOpenButton.Location = new Point(6, 341);
        this.extUserOpenButton.Name = StringTable.GetString710();
        this.extUserOpenButton.Size = new Size(132, 23);
        this.extUserOpenButton.TabIndex = 0;
        this.extUserOpenButton.Text = StringTable.GetString667();
        this.toolTip.SetToolTip(this.extUserOpenButton, StringTable.GetString711());
        this.extUserOpenButton.UseVisualStyleBackColor = true;
        this.extUserOpenButton.Click += new EventHandler(this.extUserOpenButton_Click);
        // 
        // templateTabPage
        // 
        this.templateTabPage.BackColor = Color.Transparent;
        this.templateTabPage.Controls.Add(this.templateNoteLabel);
        this.templateTabPage.Controls.Add(this.templatePictureBox);
        this.templateTabPage.Controls.Add(this.templateCloseButton);
        this.templateTabPage.Controls.Add(this.templateHintLabel);
        this.templateTabPage.Controls.Add(this.templateSaveButton);
        this.templateTabPage.Controls.Add(this.templateOpenButton);
        this.templateTabPage.Controls.Add(this.templateListView);
        this.templateTabPage.Location = new Point(4, 22);
        this.templateTabPage.Name = StringTable.GetString712();
        this.templateTabPage.Size = new Size(680, 369);
        this.templateTabPage.TabIndex = 2;
        this.templateTabPage.Text = StringTable.GetString713();
        // 
        // templateNoteLabel
        // 
        this.templateNoteLabel.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
        this.templateNoteLabel.ForeColor = Color.MidnightBlue;
        this.templateNoteLabel.Location = new Point(6, 308);
        this.templateNoteLabel.Name = StringTable.GetString714();
        this.templateNoteLabel.Size = new Size(278, 30);
        this.templateNoteLabel.TabIndex = 30;
        this.templateNoteLabel.Text = StringTable.GetString715();
        // 
        // templatePictureBox
        // 
        this.templatePictureBox.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
        this.templatePictureBox.Image = (Image)resources.GetObject(StringTable.GetString716());
        this.templatePictureBox.Location = new Point(378, 314);
        this.templatePictureBox.Name = StringTable.GetString717();
        this.templatePictureBox.Size = new Size(162, 50);
        this.templatePictureBox.SizeMode = PictureBoxSizeMode.CenterImage;
        this.templatePictureBox.TabIndex = 29;
        this.templatePictureBox.TabStop = false;
        // 
        // templateCloseButton
        // 
        this.templateCloseButton.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
        this.templateCloseButton.Font = new Font(StringTable.GetString73(), 9.75f, FontStyle.Bold, GraphicsUnit.Point, 0);
        this.templateCloseButton.ForeColor = Color.Black;
        this.templateCloseButton.Image = (Image)resources.GetObject(StringTable.GetString718());
        this.templateCloseButton.ImageAlign = ContentAlignment.MiddleLeft;
        this.templateCloseButton.Location = new Point(600, 341);
        this.templateCloseButton.Name = StringTable.GetString719();
        this.templateCloseButton.Size = new Size(75, 23);
        this.templateCloseButton.TabIndex = 2;
        this.templateCloseButton.Text = StringTable.GetString174();
        this.templateCloseButton.TextAlign = ContentAlignment.MiddleRight;
        this.templateCloseButton.UseVisualStyleBackColor = true;
        this.templateCloseButton.Click += new EventHandler(this.closeButton_Click);
        // 
        // templateHintLabel
        // 
        this.templateHintLabel.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
        this.templateHintLabel.AutoSize = true;
        this.templateHintLabel.ForeColor = Color.MidnightBlue;
        this.templateHintLabel.Location = new Point(6, 289);
        this.templateHintLabel.Name = StringTable.GetString720();
        this.templateHintLabel.Size = new Size(449, 13);
        this.templateHintLabel.TabIndex = 27;
        this.templateHintLabel.Text = StringTable.GetString721();
        // 
        // templateSaveButton
        // 
        this.templateSaveButton.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
        this.templateSaveButton.ForeColor = Color.Black;
        this.templateSaveButton.Location = new Point(144, 341);
        this.templateSaveButton.Name = StringTable.CachedText722();
        this.templateSaveButton.Size = new Size(132, 23);
        this.templateSaveButton.TabIndex = 1;
        this.templateSaveButton.Text = StringTable.GetString665();
        this.toolTip.SetToolTip(this.templateSaveButton, StringTable.CachedText723());
        this.templateSaveButton.UseVisualStyleBackColor = true;
        this.templateSaveButton.Click += new EventHandler(this.templateSaveButton_Click);
        // 
        // templateOpenButton
        // 
        this.templateOpenButton.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
        this.templateOpenButton.ForeColor = Color.Black;
        this.templateOpenButton.Location = new Point(6, 341);
        this.templateOpenButton.Name = StringTable.CachedText724();
        this.templateOpenButton.Size = new Size(132, 23);
        this.templateOpenButton.TabIndex = 0;
        this.templateOpenButton.Text = StringTable.GetString667();
        this.toolTip.SetToolTip(this.templateOpenButton, StringTable.CachedText725());
        this.templateOpenButton.UseVisualStyleBackColor = true;
        this.templateOpenButton.Click += new EventHandler(this.templateOpenButton_Click);
        // 
        // templateListView
        // 
        this.templateListView.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
        this.templateListView.Columns.AddRange(new ColumnHeader[] { this.templateColumn0, this.templateColumn1, this.templateColumn2, this.templateColumn3, this.templateColumn4 });
        this.templateListView.ForeColor = Color.Black;
        this.templateListView.FullRowSelect = true;
        this.templateListView.Location = new Point(6, 6);
        this.templateListView.MultiSelect = false;
        this.templateListView.Name = StringTable.CachedText726();
        this.templateListView.Size = new Size(669, 280);
        this.templateListView.TabIndex = 1;
        this.templateListView.UseCompatibleStateImageBehavior = false;
        this.templateListView.View = View.Details;
        this.templateListView.ColumnClick += new ColumnClickEventHandler(this.templateListView_ColumnClick);
        this.templateListView.MouseLeave += new EventHandler(this.templateListView_MouseLeave);
        this.templateListView.MouseHover += new EventHandler(this.templateListView_MouseHover);
        // 
        // templateColumn0
        // 
        this.templateColumn0.Text = StringTable.GetString270();
        this.templateColumn0.Width = 53;
        // 
        // templateColumn1
        // 
        this.templateColumn1.Text = StringTable.GetString688();
        this.templateColumn1.Width = 45;
        // 
        // templateColumn2
        // 
        this.templateColumn2.Text = StringTable.CachedText727();
        this.templateColumn2.Width = 72;
        // 
        // templateColumn3
        // 
        this.templateColumn3.Text = StringTable.CachedText728();
        this.templateColumn3.Width = 87;
        // 
        // templateColumn4
        // 
        this.templateColumn4.Text = StringTable.CachedText729();
        this.templateColumn4.Width = 400;
        // 
        // template10TabPage
        // 
        this.template10TabPage.BackColor = Color.Transparent;
        this.template10TabPage.Controls.Add(this.template10NoteLabel);
        this.template10TabPage.Controls.Add(this.template10PictureBox);
        this.template10TabPage.Controls.Add(this.template10CloseButton);
        this.template10TabPage.Controls.Add(this.template10HintLabel);
        this.template10TabPage.Controls.Add(this.template10ListView);
        this.template10TabPage.Controls.Add(this.template10SaveButton);
        this.template10TabPage.Controls.Add(this.template10OpenButton);
        this.template10TabPage.Location = new Point(4, 22);
        this.template10TabPage.Name = StringTable.CachedText730();
        this.template10TabPage.Size = new Size(680, 369);
        this.template10TabPage.TabIndex = 6;
        this.template10TabPage.Text = StringTable.CachedText731();
        // 
        // template10NoteLabel
        // 
        this.template10NoteLabel.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
        this.template10NoteLabel.ForeColor = Color.MidnightBlue;
        this.template10NoteLabel.Location = new Point(6, 308);
        this.template10NoteLabel.Name = StringTable.CachedText732();
        this.template10NoteLabel.Size = new Size(286, 30);
        this.template10NoteLabel.TabIndex = 31;
        this.template10NoteLabel.Text = StringTable.CachedText733();
        // 
        // template10PictureBox
        // 
        this.template10PictureBox.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
        this.template10PictureBox.Image = (Image)resources.GetObject(StringTable.CachedText734());
        this.template10PictureBox.Location = new Point(378, 314);
        this.template10PictureBox.Name = StringTable.CachedText735();
        this.template10PictureBox.Size = new Size(162, 50);
        this.template10PictureBox.SizeMode = PictureBoxSizeMode.CenterImage;
        this.template10PictureBox.TabIndex = 30;
        this.template10PictureBox.TabStop = false;
        // 
        // template10CloseButton
        // 
        this.template10CloseButton.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
        this.template10CloseButton.Font = new Font(StringTable.GetString73(), 9.75f, FontStyle.Bold, GraphicsUnit.Point, 0);
        this.template10CloseButton.ForeColor = Color.Black;
        this.template10CloseButton.Image = (Image)resources.GetObject(StringTable.CachedText736());
        this.template10CloseButton.ImageAlign = ContentAlignment.MiddleLeft;
        this.template10CloseButton.Location = new Point(600, 341);
        this.template10CloseButton.Name = StringTable.CachedText737();
        this.template10CloseButton.Size = new Size(75, 23);
        this.template10CloseButton.TabIndex = 2;
        this.template10CloseButton.Text = StringTable.GetString174();
        this.template10CloseButton.TextAlign = ContentAlignment.MiddleRight;
        this.template10CloseButton.UseVisualStyleBackColor = true;
        this.template10CloseButton.Click += new EventHandler(this.closeButton_Click);
        // 
        // template10HintLabel
        // 
        this.template10HintLabel.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
        this.template10HintLabel.AutoSize = true;
        this.template10HintLabel.ForeColor = Color.MidnightBlue;
        this.template10HintLabel.Location = new Point(6, 289);
        this.template10HintLabel.Name = StringTable.CachedText738();
        this.template10HintLabel.Size = new Size(461, 13);
        this.template10HintLabel.TabIndex = 27;
        this.template10HintLabel.Text = StringTable.CachedText739();
        // 
        // template10ListView
        // 
        this.template10ListView.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
        this.template10ListView.Columns.AddRange(new ColumnHeader[] { this.template10Column0, this.template10Column1, this.template10Column2, this.template10Column3, this.template10Column4 });
        this.template10ListView.ForeColor = Color.Black;
        this.template10ListView.FullRowSelect = true;
        this.template10ListView.Location = new Point(6, 6);
        this.template10ListView.MultiSelect = false;
        this.template10ListView.Name = StringTable.CachedText740();
        this.template10ListView.Size = new Size(669, 280);
        this.template10ListView.TabIndex = 13;
        this.template10ListView.UseCompatibleStateImageBehavior = false;
        this.template10ListView.View = View.Details;
        this.template10ListView.ColumnClick += new ColumnClickEventHandler(this.template10ListView_ColumnClick);
        this.template10ListView.MouseLeave += new EventHandler(this.template10ListView_MouseLeave);
        this.template10ListView.MouseHover += new EventHandler(this.template10ListView_MouseHover);
        // 
        // template10Column0
        // 
        this.template10Column0.Text = StringTable.GetString270();
        this.template10Column0.Width = 53;
        // 
        // template10Column1
        // 
        this.template10Column1.Text = StringTable.GetString688();
        this.template10Column1.Width = 45;
        // 
        // template10Column2
        // 
        this.template10Column2.Text = StringTable.CachedText727();
        this.template10Column2.Width = 72;
        // 
        // template10Column3
        // 
        this.template10Column3.Text = StringTable.CachedText741();
        this.template10Column3.Width = 87;
        // 
        // template10Column4
        // 
        this.template10Column4.Text = StringTable.CachedText729();
        this.template10Column4.Width = 400;
        // 
        // template10SaveButton
        // 
        this.template10SaveButton.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
        this.template10SaveButton.ForeColor = Color.Black;
        this.template10SaveButton.Location = new Point(144, 341);
        this.template10SaveButton.Name = StringTable.CachedText742();
        this.template10SaveButton.Size = new Size(132, 23);
        this.template10SaveButton.TabIndex = 1;
        this.template10SaveButton.Text = StringTable.GetString665();
        this.toolTip.SetToolTip(this.template10SaveButton, StringTable.CachedText743());
        this.template10SaveButton.UseVisualStyleBackColor = true;
        this.template10SaveButton.Click += new EventHandler(this.template10SaveButton_Click);
        // 
        // template10OpenButton
        // 
        this.template10OpenButton.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
        this.template10OpenButton.ForeColor = Color.Black;
        this.template10OpenButton.Location = new Point(6, 341);
        this.template10OpenButton.Name = StringTable.CachedText744();
        this.template10OpenButton.Size = new Size(132, 23);
        this.template10OpenButton.TabIndex = 0;
        this.template10OpenButton.Text = StringTable.GetString667();
        this.toolTip.SetToolTip(this.template10OpenButton, StringTable.CachedText745());
        this.template10OpenButton.UseVisualStyleBackColor = true;
        this.template10OpenButton.Click += new EventHandler(this.template10OpenButton_Click);
        // 
        // faceTabPage
        // 
        this.faceTabPage.BackColor = Color.Transparent;
        this.faceTabPage.Controls.Add(this.faceNoteLabel);
        this.faceTabPage.Controls.Add(this.facePictureBox);
        this.faceTabPage.Controls.Add(this.faceCloseButton);
        this.faceTabPage.Controls.Add(this.faceHintLabel);
        this.faceTabPage.Controls.Add(this.faceListView);
        this.faceTabPage.Controls.Add(this.faceSaveButton);
        this.faceTabPage.Controls.Add(this.faceOpenButton);
        this.faceTabPage.Location = new Point(4, 22);
        this.faceTabPage.Name = StringTable.CachedText746();
        this.faceTabPage.Size = new Size(680, 369);
        this.faceTabPage.TabIndex = 5;
        this.faceTabPage.Text = StringTable.CachedText747();
        // 
        // faceNoteLabel
        // 
        this.faceNoteLabel.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
        this.faceNoteLabel.ForeColor = Color.MidnightBlue;
        this.faceNoteLabel.Location = new Point(6, 308);
        this.faceNoteLabel.Name = StringTable.CachedText748();
        this.faceNoteLabel.Size = new Size(286, 30);
        this.faceNoteLabel.TabIndex = 32;
        this.faceNoteLabel.Text = StringTable.CachedText749();
        // 
        // facePictureBox
        // 
        this.facePictureBox.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
        this.facePictureBox.Image = (Image)resources.GetObject(StringTable.CachedText750());
        this.facePictureBox.Location = new Point(378, 314);
        this.facePictureBox.Name = StringTable.CachedText751();
        this.facePictureBox.Size = new Size(162, 50);
        this.facePictureBox.SizeMode = PictureBoxSizeMode.CenterImage;
        this.facePictureBox.TabIndex = 31;
        this.facePictureBox.TabStop = false;
        // 
        // faceCloseButton
        // 
        this.faceCloseButton.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
        this.faceCloseButton.Font = new Font(StringTable.GetString73(), 9.75f, FontStyle.Bold, GraphicsUnit.Point, 0);
        this.faceCloseButton.ForeColor = Color.Black;
        this.faceCloseButton.Image = (Image)resources.GetObject(StringTable.CachedText752());
        this.faceCloseButton.ImageAlign = ContentAlignment.MiddleLeft;
        this.faceCloseButton.Location = new Point(600, 341);
        this.faceCloseButton.Name = StringTable.CachedText753();
        this.faceCloseButton.Size = new Size(75, 23);
        this.faceCloseButton.TabIndex = 2;
        this.faceCloseButton.Text = StringTable.GetString174();
        this.faceCloseButton.TextAlign = ContentAlignment.MiddleRight;
        this.faceCloseButton.UseVisualStyleBackColor = true;
        this.faceCloseButton.Click += new EventHandler(this.closeButton_Click);
        // 
        // faceHintLabel
        // 
        this.faceHintLabel.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
        this.faceHintLabel.AutoSize = true;
        this.faceHintLabel.ForeColor = Color.MidnightBlue;
        this.faceHintLabel.Location = new Point(6, 289);
        this.faceHintLabel.Name = StringTable.CachedText754();
        this.faceHintLabel.Size = new Size(385, 13);
        this.faceHintLabel.TabIndex = 28;
        this.faceHintLabel.Text = StringTable.CachedText755();
        // 
        // faceListView
        // 
        this.faceListView.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
        this.faceListView.Columns.AddRange(new ColumnHeader[] { this.faceColumn0, this.faceColumn1, this.faceColumn2, this.faceColumn3, this.faceColumn4, this.faceColumn5, this.faceColumn6, this.faceColumn7 });
        this.faceListView.ForeColor = Color.Black;
        this.faceListView.FullRowSelect = true;
        this.faceListView.Location = new Point(6, 6);
        this.faceListView.MultiSelect = false;
        this.faceListView.Name = StringTable.CachedText756();
        this.faceListView.Size = new Size(669, 280);
        this.faceListView.TabIndex = 27;
        this.faceListView.UseCompatibleStateImageBehavior = false;
        this.faceListView.View = View.Details;
        this.faceListView.ColumnClick += new ColumnClickEventHandler(this.faceListView_ColumnClick);
        this.faceListView.MouseLeave += new EventHandler(this.faceListView_MouseLeave);
        this.faceListView.MouseHover += new EventHandler(this.faceListView_MouseHover);
        // 
        // faceColumn0
        // 
        this.faceColumn0.Text = StringTable.GetString270();
        this.faceColumn0.Width = 41;
        // 
        // faceColumn1
        // 
        this.faceColumn1.Text = StringTable.GetString688();
        this.faceColumn1.TextAlign = HorizontalAlignment.Right;
        this.faceColumn1.Width = 50;
        // 
        // faceColumn2
        // 
        this.faceColumn2.Text = StringTable.CachedText757();
        this.faceColumn2.TextAlign = HorizontalAlignment.Right;
        this.faceColumn2.Width = 57;
        // 
        // faceColumn3
        // 
        this.faceColumn3.Text = StringTable.CachedText728();
        this.faceColumn3.TextAlign = HorizontalAlignment.Right;
        this.faceColumn3.Width = 49;
        // 
        // faceColumn4
        // 
        this.faceColumn4.Text = StringTable.CachedText758();
        this.faceColumn4.TextAlign = HorizontalAlignment.Right;
        // 
        // faceColumn5
        // 
        this.faceColumn5.Text = StringTable.CachedText759();
        this.faceColumn5.TextAlign = HorizontalAlignment.Right;
        this.faceColumn5.Width = 70;
        // 
        // faceColumn6
        // 
        this.faceColumn6.Text = StringTable.CachedText760();
        this.faceColumn6.TextAlign = HorizontalAlignment.Right;
        // 
        // faceColumn7
        // 
        this.faceColumn7.Text = StringTable.CachedText761();
        this.faceColumn7.Width = 260;
        // 
        // faceSaveButton
        // 
        this.faceSaveButton.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
        this.faceSaveButton.ForeColor = Color.Black;
        this.faceSaveButton.Location = new Point(144, 341);
        this.faceSaveButton.Name = StringTable.CachedText762();
        this.faceSaveButton.Size = new Size(132, 23);
        this.faceSaveButton.TabIndex = 1;
        this.faceSaveButton.Text = StringTable.GetString665();
        this.toolTip.SetToolTip(this.faceSaveButton, StringTable.CachedText763());
        this.faceSaveButton.UseVisualStyleBackColor = true;
        this.faceSaveButton.Click += new EventHandler(this.faceSaveButton_Click);
        // 
        // faceOpenButton
        // 
        this.faceOpenButton.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
        this.faceOpenButton.ForeColor = Color.Black;
        this.faceOpenButton.Location = new Point(6, 341);
        this.faceOpenButton.Name = StringTable.CachedText764();
        this.faceOpenButton.Size = new Size(132, 23);
        this.faceOpenButton.TabIndex = 0;
        this.faceOpenButton.Text = StringTable.GetString667();
        this.toolTip.SetToolTip(this.faceOpenButton, StringTable.CachedText765());
        this.faceOpenButton.UseVisualStyleBackColor = true;
        this.faceOpenButton.Click += new EventHandler(this.faceOpenButton_Click);
        // 
        // opLogTabPage
        // 
        this.opLogTabPage.BackColor = Color.Transparent;
        this.opLogTabPage.Controls.Add(this.opLogInfoLabel);
        this.opLogTabPage.Controls.Add(this.opLogFormatLabel);
        this.opLogTabPage.Controls.Add(this.param4ValueLabel);
        this.opLogTabPage.Controls.Add(this.param4CaptionLabel);
        this.opLogTabPage.Controls.Add(this.param3ValueLabel);
        this.opLogTabPage.Controls.Add(this.param3CaptionLabel);
        this.opLogTabPage.Controls.Add(this.param2ValueLabel);
        this.opLogTabPage.Controls.Add(this.param2CaptionLabel);
        this.opLogTabPage.Controls.Add(this.param1ValueLabel);
        this.opLogTabPage.Controls.Add(this.param1CaptionLabel);
        this.opLogTabPage.Controls.Add(this.opTypeValueLabel);
        this.opLogTabPage.Controls.Add(this.opTypeCaptionLabel);
        this.opLogTabPage.Controls.Add(this.opLogHintLabel);
        this.opLogTabPage.Controls.Add(this.opLogListView);
        this.opLogTabPage.Controls.Add(this.opLogSaveButton);
        this.opLogTabPage.Controls.Add(this.opLogOpenButton);
        this.opLogTabPage.Location = new Point(4, 22);
        this.opLogTabPage.Name = StringTable.CachedText766();
        this.opLogTabPage.Size = new Size(680, 369);
        this.opLogTabPage.TabIndex = 7;
        this.opLogTabPage.Text = StringTable.CachedText767();
        // 
        // opLogInfoLabel
        // 
        this.opLogInfoLabel.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
        this.opLogInfoLabel.AutoSize = true;
        this.opLogInfoLabel.ForeColor = Color.MidnightBlue;
        this.opLogInfoLabel.Location = new Point(6, 288);
        this.opLogInfoLabel.Name = StringTable.CachedText768();
        this.opLogInfoLabel.Size = new Size(252, 13);
        this.opLogInfoLabel.TabIndex = 47;
        this.opLogInfoLabel.Text = StringTable.CachedText769();
        // 
        // opLogFormatLabel
        // 
        this.opLogFormatLabel.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
        this.opLogFormatLabel.ForeColor = Color.MidnightBlue;
        this.opLogFormatLabel.Location = new Point(6, 309);
        this.opLogFormatLabel.Name = StringTable.CachedText770();
        this.opLogFormatLabel.Size = new Size(270, 29);
        this.opLogFormatLabel.TabIndex = 46;
        this.opLogFormatLabel.Text = StringTable.GetString639();
        // 
        // param4ValueLabel
        // 
        this.param4ValueLabel.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
        this.param4ValueLabel.AutoSize = true;
        this.param4ValueLabel.ForeColor = Color.Black;
        this.param4ValueLabel.Location = new Point(334, 350);
        this.param4ValueLabel.Name = StringTable.CachedText771();
        this.param4ValueLabel.Size = new Size(0, 13);
        this.param4ValueLabel.TabIndex = 45;
        this.param4ValueLabel.UseMnemonic = false;
        // 
        // param4CaptionLabel
        // 
        this.param4CaptionLabel.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
        this.param4CaptionLabel.AutoSize = true;
        this.param4CaptionLabel.Font = new Font(StringTable.GetString73(), 8.25f, FontStyle.Bold, GraphicsUnit.Point, 0);
        this.param4CaptionLabel.ForeColor = Color.MidnightBlue;
        this.param4CaptionLabel.Location = new Point(278, 350);
        this.param4CaptionLabel.Name = StringTable.CachedText772();
        this.param4CaptionLabel.Size = new Size(57, 13);
        this.param4CaptionLabel.TabIndex = 44;
        this.param4CaptionLabel.Text = StringTable.CachedText773();
        // 
        // param3ValueLabel
        // 
        this.param3ValueLabel.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
        this.param3ValueLabel.AutoSize = true;
        this.param3ValueLabel.ForeColor = Color.Black;
        this.param3ValueLabel.Location = new Point(334, 333);
        this.param3ValueLabel.Name = StringTable.CachedText774();
        this.param3ValueLabel.Size = new Size(0, 13);
        this.param3ValueLabel.TabIndex = 43;
        this.param3ValueLabel.UseMnemonic = false;
        // 
        // param3CaptionLabel
        // 
        this.param3CaptionLabel.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
        this.param3CaptionLabel.AutoSize = true;
        this.param3CaptionLabel.Font = new Font(StringTable.GetString73(), 8.25f, FontStyle.Bold, GraphicsUnit.Point, 0);
        this.param3CaptionLabel.ForeColor = Color.MidnightBlue;
        this.param3CaptionLabel.Location = new Point(278, 333);
        this.param3CaptionLabel.Name = StringTable.CachedText775();
        this.param3CaptionLabel.Size = new Size(57, 13);
        this.param3CaptionLabel.TabIndex = 42;
        this.param3CaptionLabel.Text = StringTable.CachedText776();
        // 
        // param2ValueLabel
        // 
        this.param2ValueLabel.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
        this.param2ValueLabel.AutoSize = true;
        this.param2ValueLabel.ForeColor = Color.Black;
        this.param2ValueLabel.Location = new Point(334, 314);
        this.param2ValueLabel.Name = StringTable.CachedText777();
        this.param2ValueLabel.Size = new Size(0, 13);
        this.param2ValueLabel.TabIndex = 41;
        this.param2ValueLabel.UseMnemonic = false;
        // 
        // param2CaptionLabel
        // 
        this.param2CaptionLabel.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
        this.param2CaptionLabel.AutoSize = true;
        this.param2CaptionLabel.Font = new Font(StringTable.GetString73(), 8.25f, FontStyle.Bold, GraphicsUnit.Point, 0);
        this.param2CaptionLabel.ForeColor = Color.MidnightBlue;
        this.param2CaptionLabel.Location = new Point(278, 314);
        this.param2CaptionLabel.Name = StringTable.GetString646();
        this.param2CaptionLabel.Size = new Size(57, 13);
        this.param2CaptionLabel.TabIndex = 40;
        this.param2CaptionLabel.Text = StringTable.GetString647();
        // 
        // param1ValueLabel
        // 
        this.param1ValueLabel.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
        this.param1ValueLabel.AutoSize = true;
        this.param1ValueLabel.ForeColor = Color.Black;
        this.param1ValueLabel.Location = new Point(334, 295);
        this.param1ValueLabel.Name = StringTable.GetString648();
        this.param1ValueLabel.Size = new Size(0, 13);
        this.param1ValueLabel.TabIndex = 39;
        this.param1ValueLabel.UseMnemonic = false;
        // 
        // param1CaptionLabel
        // 
        this.param1CaptionLabel.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
        this.param1CaptionLabel.AutoSize = true;
        this.param1CaptionLabel.Font = new Font(StringTable.GetString73(), 8.25f, FontStyle.Bold, GraphicsUnit.Point, 0);
        this.param1CaptionLabel.ForeColor = Color.MidnightBlue;
        this.param1CaptionLabel.Location = new Point(278, 295);
        this.param1CaptionLabel.Name = StringTable.GetString649();
        this.param1CaptionLabel.Size = new Size(57, 13);
        this.param1CaptionLabel.TabIndex = 38;
        this.param1CaptionLabel.Text = StringTable.GetString650();
        // 
        // opTypeValueLabel
        // 
        this.opTypeValueLabel.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
        this.opTypeValueLabel.AutoSize = true;
        this.opTypeValueLabel.ForeColor = Color.Black;
        this.opTypeValueLabel.Location = new Point(363, 275);
        this.opTypeValueLabel.Name = StringTable.GetString651();
        this.opTypeValueLabel.Size = new Size(0, 13);
        this.opTypeValueLabel.TabIndex = 37;
        this.opTypeValueLabel.UseMnemonic = false;
        // 
        // opTypeCaptionLabel
        // 
        this.opTypeCaptionLabel.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
        this.opTypeCaptionLabel.AutoSize = true;
        this.opTypeCaptionLabel.Font = new Font(StringTable.GetString73(), 8.25f, FontStyle.Bold, GraphicsUnit.Point, 0);
        this.opTypeCaptionLabel.ForeColor = Color.MidnightBlue;
        this.opTypeCaptionLabel.Location = new Point(278, 275);
        this.opTypeCaptionLabel.Name = StringTable.GetString652();
        this.opTypeCaptionLabel.Size = new Size(83, 13);
        this.opTypeCaptionLabel.TabIndex = 36;
        this.opTypeCaptionLabel.Text = StringTable.GetString653();
        // 
        // opLogHintLabel
        // 
        this.opLogHintLabel.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
        this.opLogHintLabel.AutoSize = true;
        this.opLogHintLabel.ForeColor = Color.MidnightBlue;
        this.opLogHintLabel.Location = new Point(6, 271);
        this.opLogHintLabel.Name = StringTable.GetString654();
        this.opLogHintLabel.Size = new Size(233, 13);
        this.opLogHintLabel.TabIndex = 35;
        this.opLogHintLabel.Text = StringTable.GetString655();
        // 
        // opLogListView
        // 
        this.opLogListView.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
        this.opLogListView.Columns.AddRange(new ColumnHeader[] { this.opLogColumn0, this.opLogColumn1, this.opLogColumn2, this.opLogColumn3, this.opLogColumn4, this.opLogColumn5, this.opLogColumn6, this.opLogColumn7 });
        this.opLogListView.ForeColor = Color.Black;
        this.opLogListView.FullRowSelect = true;
        this.opLogListView.Location = new Point(6, 8);
        this.opLogListView.MultiSelect = false;
        this.opLogListView.Name = StringTable.GetString656();
        this.opLogListView.Size = new Size(669, 260);
        this.opLogListView.TabIndex = 34;
        this.opLogListView.UseCompatibleStateImageBehavior = false;
        this.opLogListView.View = View.Details;
        this.opLogListView.ColumnClick += new ColumnClickEventHandler(this.opLogListView_ColumnClick);
        this.opLogListView.ItemSelectionChanged += new ListViewItemSelectionChangedEventHandler(this.opLogListView_ItemSelectionChanged);
        this.opLogListView.MouseLeave += new EventHandler(this.opLogListView_MouseLeave);
        this.opLogListView.MouseHover += new EventHandler(this.opLogListView_MouseHover);
        // 
        // opLogColumn0
        // 
        this.opLogColumn0.Text = StringTable.GetString657();
        this.opLogColumn0.Width = 80;
        // 
        // opLogColumn1
        // 
        this.opLogColumn1.Text = StringTable.GetString658();
        this.opLogColumn1.TextAlign = HorizontalAlignment.Right;
        this.opLogColumn1.Width = 120;
        // 
        // opLogColumn2
        // 
        this.opLogColumn2.Text = StringTable.GetString659();
        this.opLogColumn2.TextAlign = HorizontalAlignment.Right;
        this.opLogColumn2.Width = 80;
        // 
        // opLogColumn3
        // 
        this.opLogColumn3.Text = StringTable.GetString660();
        this.opLogColumn3.TextAlign = HorizontalAlignment.Right;
        this.opLogColumn3.Width = 54;
        // 
        // opLogColumn4
        // 
        this.opLogColumn4.Text = StringTable.GetString661();
        this.opLogColumn4.TextAlign = HorizontalAlignment.Right;
        this.opLogColumn4.Width = 54;
        // 
        // opLogColumn5
        // 
        this.opLogColumn5.Text = StringTable.GetString662();
        this.opLogColumn5.TextAlign = HorizontalAlignment.Right;
        this.opLogColumn5.Width = 54;
        // 
        // opLogColumn6
        // 
        this.opLogColumn6.Text = StringTable.GetString663();
        this.opLogColumn6.TextAlign = HorizontalAlignment.Right;
        this.opLogColumn6.Width = 54;
        // 
        // opLogColumn7
        // 
        this.opLogColumn7.Text = StringTable.GetString584();
        this.opLogColumn7.Width = 140;
        // 
        // opLogSaveButton
        // 
        this.opLogSaveButton.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
        this.opLogSaveButton.ForeColor = Color.Black;
        this.opLogSaveButton.Location = new Point(144, 341);
        this.opLogSaveButton.Name = StringTable.GetString664();
        this.opLogSaveButton.Size = new Size(132, 23);
        this.opLogSaveButton.TabIndex = 1;
        this.opLogSaveButton.Text = StringTable.GetString665();
        this.opLogSaveButton.UseVisualStyleBackColor = true;
        this.opLogSaveButton.Click += new EventHandler(this.opLogSaveButton_Click);
        // 
        // opLogOpenButton
        // 
        this.opLogOpenButton.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
        this.opLogOpenButton.ForeColor = Color.Black;
        this.opLogOpenButton.Location = new Point(6, 341);
        this.opLogOpenButton.Name = StringTable.GetString666();
        this.opLogOpenButton.Size = new Size(132, 23);
        this.opLogOpenButton.TabIndex = 0;
        this.opLogOpenButton.Text = StringTable.GetString667();
        this.opLogOpenButton.UseVisualStyleBackColor = true;
        this.opLogOpenButton.Click += new EventHandler(this.opLogOpenButton_Click);
        // 
        // toolTip
        // 
        this.toolTip.ToolTipTitle = StringTable.GetString169();
        // 
        // headerPictureBox
        // 
        this.headerPictureBox.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
        this.headerPictureBox.BackgroundImage = (Image)resources.GetObject(StringTable.GetString80());
        this.headerPictureBox.Image = (Image)resources.GetObject(StringTable.GetString81());
        this.headerPictureBox.Location = new Point(0, 0);
        this.headerPictureBox.Name = StringTable.GetString82();
        this.headerPictureBox.Size = new Size(729, 30);
        this.headerPictureBox.SizeMode = PictureBoxSizeMode.CenterImage;
        this.headerPictureBox.TabIndex = 2;
        this.headerPictureBox.TabStop = false;
        // 
        // TemplateManagerForm
        // 
        this.AutoScaleMode = AutoScaleMode.None;
        this.ClientSize = new Size(729, 464);
        this.Controls.Add(this.headerPictureBox);
        this.Controls.Add(this.mainGroupBox);
        this.ForeColor = Color.Black;
        this.Icon = (Icon)resources.GetObject(StringTable.GetString86());
        this.Name = StringTable.GetString668();
        this.StartPosition = FormStartPosition.CenterScreen;
        this.Text = StringTable.GetString669();
        this.mainGroupBox.ResumeLayout(false);
        this.mainTabControl.ResumeLayout(false);
        this.userTabPage.ResumeLayout(false);
        this.userTabPage.PerformLayout();
        ((ISupportInitialize)this.userPictureBox).EndInit();
        this.extUserTabPage.ResumeLayout(false);
        this.extUserTabPage.PerformLayout();
        this.templateTabPage.ResumeLayout(false);
        this.templateTabPage.PerformLayout();
        ((ISupportInitialize)this.templatePictureBox).EndInit();
        this.template10TabPage.ResumeLayout(false);
        this.template10TabPage.PerformLayout();
        ((ISupportInitialize)this.template10PictureBox).EndInit();
        this.faceTabPage.ResumeLayout(false);
        this.faceTabPage.PerformLayout();
        ((ISupportInitialize)this.facePictureBox).EndInit();
        this.opLogTabPage.ResumeLayout(false);
        this.opLogTabPage.PerformLayout();
        ((ISupportInitialize)this.headerPictureBox).EndInit();
        this.ResumeLayout(false);
    }
}
