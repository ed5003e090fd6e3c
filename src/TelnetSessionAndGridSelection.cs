/*
 * Two unrelated helpers share this file: a small telnet client over TCP and a rectangular cell
 * range on a PdfTable. TelnetSession connects in its constructor, and Login then runs the prompt
 * exchange through SendLine and ReadResponse. ReadResponse drains incoming bytes through
 * DoCommand, which answers option negotiation in place and keeps only data bytes. GridSelection
 * stores inclusive corner indices and applies each text, colour, font or span setting by walking
 * the cells between those corners.
 */
using System;
using System.Collections;
using System.Net.Sockets;
using System.Text;
using System.Windows.Forms;
using System.Drawing;
using System.Threading;
internal sealed class TelnetSession
{
    TcpClient m_oTcpClient;
    /// <summary>
    /// Milliseconds ReadResponse sleeps between drains; 100 unless Login has swapped in its
    /// timeout.
    /// </summary>
    System.Int32 m_nRefreshTime;
    public TelnetSession(string Hostname, int Port)
    {
        m_nRefreshTime = 100;
        // A failed connection ends the whole process after the error box closes, so a constructed
        // session always holds a TcpClient.
        try
        {
            m_oTcpClient = new TcpClient(Hostname, Port);
        }
        catch (Exception ex)
        {
            ErrorDialog oMsgBox = new ErrorDialog(StringTable.LookupString3180(), ex.Message, null, null, 0, null, SystemIcons.Error);
            oMsgBox.ShowBox();
            Environment.Exit(0);
        }
    }
    public String Login(string Username, string Password, Int32 LoginTimeOut)
    {
        System.Int32 nWaitTill = m_nRefreshTime;
        string strResponse;
        // The login timeout replaces the refresh delay only for the login exchange, so each prompt
        // may take up to LoginTimeOut ms to arrive; the old delay is restored at the end, even
        // when an exception is thrown.
        m_nRefreshTime = LoginTimeOut;
        try
        {
            strResponse = ReadResponse();
            while (true)
            {
                // The first response is checked only once: unless its trimmed text ends in a
                // colon, login fails before anything is sent.
                if (strResponse.TrimEnd().EndsWith(":"))
                    break;
                else
                    throw new System.Exception("Failed to connect : no login prompt");
            }
            
            SendLine(Username);
            // Responses are appended, so the returned string holds the whole exchange, prompts
            // included.
            strResponse += ReadResponse();
            if (!strResponse.TrimEnd().EndsWith(":"))
                throw new System.Exception("Failed to connect : no password prompt");
            
            SendLine(Password);
            strResponse += ReadResponse();
        }
        finally
        {
            m_nRefreshTime = nWaitTill;
        }
        return strResponse;
    }
    public void SendLine(string cmd)
    {
        SendText(cmd + "\n");
    }
    public void SendText(string cmd)
    {
        if (!m_oTcpClient.Connected)
            return;
        // The text passes through a string-table replacement and is then ASCII-encoded; characters
        // outside ASCII are written as '?'.
        byte[] buf = System.Text.ASCIIEncoding.ASCII.GetBytes(cmd.Replace(StringTable.LookupString3181(), StringTable.LookupString3182()));
        m_oTcpClient.GetStream().Write(buf, 0, buf.Length);
    }
    public string ReadResponse()
    {
        // Returns null rather than an empty string when the socket has already closed.
        if (!m_oTcpClient.Connected)
            return null;
        System.Text.StringBuilder sb = new StringBuilder();
        // A response ends once no bytes are waiting after a full sleep. Data arriving in bursts
        // closer together than m_nRefreshTime is joined into one string.
        do
        {
            DoCommand(sb);
            System.Threading.Thread.Sleep(this.m_nRefreshTime);
        }
        while (this.m_oTcpClient.Available > 0);
        return sb.ToString();
    }
    private void DoCommand(System.Text.StringBuilder sb)
    {
        // Reads only while bytes are already buffered, so a command whose later bytes have not
        // arrived yet reads -1 and is dropped.
        while (m_oTcpClient.Available > 0)
        {
            int inByte = m_oTcpClient.GetStream().ReadByte();
            int inByte2;
            int inByte3;
            switch (inByte)
            {
                case (-1):
                    break;
                // 255 is the telnet IAC byte that starts a command; all other bytes are data and
                // are appended as chars.
                case 255:
                    inByte2 = m_oTcpClient.GetStream().ReadByte();
                    
                    if (inByte2 == (-1))
                        break;
                    switch (inByte2)
                    {
                        case 251://will								
                        case 252://wo't								
                        case 253://do								
                        case 254://don't								
                            inByte3 = m_oTcpClient.GetStream().ReadByte();
                            
                            if (inByte3 == (-1))
                                break;
                            // Each negotiation is answered with IAC, a verb and the same option.
                            // Option 3 (suppress go-ahead) is accepted: DO gets WILL, and WILL,
                            // WONT or DONT get DO. Every other option is refused: DO gets WONT,
                            // and the rest get DONT. For example, 255 253 24 is answered with 255
                            // 252 24.
                            m_oTcpClient.GetStream().WriteByte(255);
                            if (inByte3 == 3)
                                m_oTcpClient.GetStream().WriteByte((inByte2 == 253) ? (byte)251 : (byte)253);
                            else
                                m_oTcpClient.GetStream().WriteByte((inByte2 == 253) ? (byte)252 : (byte)254);
                            m_oTcpClient.GetStream().WriteByte((byte)inByte3);
                            break;
                        // A doubled 255 is an escaped literal data byte, added to the text as a
                        // single character.
                        case 255:
                            sb.Append((char)inByte2);
                            break;
                    }
                    // Command bytes other than the four verbs and 255 are consumed and ignored,
                    // with no reply.
                    break;
                default:
                    sb.Append((char)inByte);
                    break;
            }
        }
    }
    public bool IsConnected
    {
        get { return m_oTcpClient.Connected; }
    }
}
public class GridSelection
{
    internal int startRow;
    internal int endRow;
    internal int startColumn;
    internal int endColumn;
    internal PdfTable owner;
    internal GridSelection()
    {}
    /// <summary>
    /// Both corner cells are looked up before any field is set, and the lookup results are not
    /// used. Bounds are inclusive on all four sides.
    /// </summary>
    internal GridSelection(PdfTable owner, int startRow, int startColumn, int endRow, int endColumn)
    {
        owner.GetCell(startRow, startColumn);
        owner.GetCell(endRow, endColumn);
        this.owner = owner;
        this.startColumn = startColumn;
        this.startRow = startRow;
        this.endColumn = endColumn;
        this.endRow = endRow;
    }
    internal PdfBox Span
    {
        // The rectangle covering the bounds of the top-left and bottom-right corner cells.
        get { return owner.GetCell(startRow, startColumn).GetBounds().Union(owner.GetCell(endRow, endColumn).GetBounds()); }
    }
    public System.Collections.ArrayList Cells
    {
        get
        {
            System.Collections.ArrayList list = new System.Collections.ArrayList();
            // Row-major order over the inclusive range, read from Cells2 by "row,column" keys.
            // Rows 1–2 and columns 0–1 give "1,0", "1,1", "2,0", "2,1".
            for (int i = startRow; i <= endRow; i++)
            {
                for (int j = startColumn; j <= endColumn; j++)
                {
                    list.Add(this.owner.Cells2[i + "," + j] as Cell);
                }
            }
            return list;
        }
    }
    public void SetText(string text)
    {
        foreach (Cell cell in this.Cells)
        {
            cell.SetFormatString(text);
        }
    }
    public void SetValue(object obj)
    {
        foreach (Cell cell in this.Cells)
        {
            cell.SetContent(obj);
        }
    }
    public void SetForeColor(Color color)
    {
        foreach (Cell cell in this.Cells)
        {
            cell.SetForeColor(color);
        }
    }
    public void FillColors(Color stripeColor, Color baseColor)
    {
        // The base colour goes on every cell first, and then every second row from startRow is
        // overwritten. With rows 2–6, rows 2, 4 and 6 get stripeColor.
        this.SetForeColor(baseColor);
        for (int i = this.startRow; i <= this.endRow; i += 2)
        {
            for (int j = this.startColumn; j <= this.endColumn; j++)
            {
                this.owner.GetCell(i, j).SetForeColor(stripeColor);
            }
        }
    }
    public void SetBackColor(Color color)
    {
        foreach (Cell cell in this.Cells)
        {
            cell.SetBackColor(color);
        }
    }
    /// <summary>
    /// All cells get foreColor. Back colours follow the same striping as FillColors: baseColor
    /// everywhere, then stripeColor on rows startRow, startRow+2, and so on.
    /// </summary>
    public void FillBorder(Color foreColor, Color stripeColor, Color baseColor)
    {
        foreach (Cell cell in this.Cells)
        {
            cell.SetForeColor(foreColor);
        }
        Color color = baseColor;
        this.SetBackColor(color);
        for (int i = this.startRow; i <= this.endRow; i += 2)
        {
            for (int j = this.startColumn; j <= this.endColumn; j++)
            {
                this.owner.GetCell(i, j).SetBackColor(stripeColor);
            }
        }
    }
    public void SetCellColors(Color foreColor, Color backColor)
    {
        foreach (Cell cell in this.Cells)
        {
            cell.SetForeColor(foreColor);
        }
        foreach (Cell cell in this.Cells)
        {
            cell.SetBackColor(backColor);
        }
    }
    public void SetAlignment(System.Drawing.ContentAlignment alignment)
    {
        foreach (Cell cell in this.Cells)
        {
            cell.SetAlignment(alignment);
        }
    }
    // The names the screens use.
    public void SetColors(Color foreColor, Color backColor) { this.SetCellColors(foreColor, backColor); }
    public void gys(Color foreColor, Color backColor) { this.SetCellColors(foreColor, backColor); }
    public void SetColors(Color foreColor, Color stripeColor, Color baseColor) { this.FillBorder(foreColor, stripeColor, baseColor); }
    public void gyr(Color foreColor, Color stripeColor, Color baseColor) { this.FillBorder(foreColor, stripeColor, baseColor); }
    public void SetContentAlignment(System.Drawing.ContentAlignment alignment) { this.SetAlignment(alignment); }
    public void gyr(System.Drawing.ContentAlignment alignment) { this.SetAlignment(alignment); }
    public void SetFont(Font font)
    {
        foreach (Cell cell in this.Cells)
        {
            cell.SetFont(font);
        }
    }
    /// <summary>
    /// Calls MarkVisible on every cell in the range. No span is set here; SetSpan does that.
    /// </summary>
    public void Merge()
    {
        foreach (Cell cell in this.Cells)
        {
            cell.MarkVisible();
        }
    }
    public void SetSize(double value)
    {
        foreach (Cell cell in this.Cells)
        {
            cell.SetCellPadding(value);
        }
    }
    /// <summary>
    /// Only the top-left cell is changed, and it gets spans equal to the range's size. Rows 1–3 and
    /// columns 2–2 give a row span of 3 and a column span of 1.
    /// </summary>
    public void SetSpan()
    {
        try
        {
            Cell cell1 = this.owner.Rows[this.startRow][this.startColumn];
            cell1.SetRowSpan(this.endRow - this.startRow + 1);
            cell1.SetColumnSpan(this.endColumn - this.startColumn + 1);
        }
        catch
        {
            throw new Exception(StringTable.GetString215());
        }
    }
}
