/*
 * Reads and sets device settings over the connection in myInterface: platform and IP text, card
 * support, relay flags, user SMS links, voice playback, state, and a data download to a file. Each
 * public method calls a private Z_ helper, stores its integer status in m_LastError and returns
 * true only when that status is 1. The helpers return -1 when Connected is false. Otherwise they
 * fill a byte buffer, pass a command code by ref to SendCmd or ZEMBPRO_READDATA, and read the
 * reply code back from that same variable. A reply code of 0x7d0 means success, other codes give
 * -2, and reply data is decoded from the request buffer. The SMS helpers search a cached user
 * list, UserBuffer, loaded on demand by Z_ReadUserInfo. No method here reads dwMachineNumber.
 */
#define TRACE
namespace TalleVik
{
    using System;
    using System.IO;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    using System.Text;
    using zt.b;

    public partial class CZKEUEMNetClass
    {
        public bool GetPlatform(int dwMachineNumber, ref string Platform)
        {
            string str2 = "~Platform";
            m_LastError = Z_GetSysOption(ref str2, ref Platform);
            if ((m_LastError != 1))
            {
                return false;
            }
            // Any text after the first NUL is dropped, and then several fixed character sequences
            // are stripped.
            if ((Platform.IndexOf("\0") != -1))
            {
                Platform = Platform.Remove(Platform.IndexOf("\0"));
            }
            Platform = Platform.Replace("\0", "").Replace("ÿÿÿE¥çv", "").Replace("u\f\x0090É\x0004\u00A0Ø‡", "").Replace("¥", "").Replace("*v,", "");
            return true;
        }

        /// <summary>
        /// Sends the option name in a 100-byte buffer, and the reply overwrites that buffer. The
        /// value starts after the option's length plus one character, so for "~Platform" the first
        /// 10 characters are skipped. The value keeps any trailing NULs, which callers such as
        /// GetPlatform cut off.
        /// </summary>
        private int Z_GetSysOption(ref string option, ref string value)
        {
            ushort num2 = 11;
            byte[] array = new byte[100];
            if (!Connected)
            {
                return -1;
            }
            byte[] sourceArray = Encoding.Default.GetBytes(option);
            Array.Copy(sourceArray, array, option.Length);
            // The payload length is the option length plus one, so at least one zero byte after
            // the name is sent.
            this.myInterface.SendCmd(ref num2, array, 100, option.Length + 1, this.WaitTimeForACommand);
            if ((num2 != 0x7d0))
            {
                return -2;
            }
            value = Encoding.ASCII.GetString(array).Substring(option.Length + 1);
            return 1;
        }

        /// <summary>
        /// Returns CardFun as 1, 2 or 0. The first query sends a zeroed 100-byte buffer and parses
        /// the reply text from offset 0x11 (17). A result of 1 ends the method there. If that
        /// result is anything else, or the reply code is not 0x7d0, the method queries "~RFCardOn"
        /// instead and maps a value of 1 to 2 and any other value to 0.
        /// </summary>
        private int Z_GetCardFun(ref int CardFun)
        {
            ushort num2 = 11;
            byte[] array = new byte[100];
            if (!Connected)
            {
                return -1;
            }
            myInterface.SendCmd(ref num2, array, 100, array.Length, WaitTimeForACommand);
            if ((num2 == 0x7d0))
            {
                string str = Encoding.ASCII.GetString(array).Substring(0x11);
                if (str.IndexOf("\0") != -1)
                {
                    str = str.Remove(str.IndexOf("\0")).Trim();
                }
                // An empty reply field counts as 0, so control falls through to the second query.
                if (str != "")
                {
                    CardFun = int.Parse(str);
                }
                else
                {
                    CardFun = 0;
                }
                if (CardFun == 1)
                {
                    return 1;
                }
            }
            ushort num3 = 11;
            // The buffer is cleared so bytes left from the first reply can't mix into the second
            // request.
            Array.Clear(array, 0, array.Length);
            Array.Copy(Encoding.Default.GetBytes("~RFCardOn"), array, 9);
            myInterface.SendCmd(ref num3, array, 100, array.Length, WaitTimeForACommand);
            if ((num3 != 0x7d0))
            {
                return -2;
            }
            Encoding encoding2 = Encoding.ASCII;
            // The reply value starts after the 9-character option name plus one character.
            string s = encoding2.GetString(array).Substring(10);
            CardFun = int.Parse(s);
            if ((CardFun == 1))
            {
                CardFun = 2;
            }
            else
            {
                CardFun = 0;
            }
            return 1;
        }

        public bool GetCardFun(int dwMachineNumber, ref int CardFun)
        {
            if (Connected)
            {
                this.m_LastError = this.Z_GetCardFun(ref CardFun);
            }
            else
            {
                this.m_LastError = -1;
            }
            if ((m_LastError != 1))
            {
                return false;
            }
            return true;
        }

        public bool GetDataFile(int dwMachineNumber, int DataFlag, string FileName)
        {
            this.m_LastError = this.Z_GetData(DataFlag, FileName.ToString());
            if ((this.m_LastError != 1))
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Downloads the data block selected by flag and writes it, minus its first 4 bytes, to
        /// fileName. The file is created or overwritten. Status codes: -1 not connected, 0 nothing
        /// received, -2 bad reply code, 1 written, 4 copy or write failed. An exception while
        /// opening the file is not caught here.
        /// </summary>
        private int Z_GetData(int flag, string fileName)
        {
            byte[] buffer = new byte[MAXSIZE];
            byte[] data = new byte[MAXSIZE];
            int result = -100;
            int length = 0;
            if (!Connected)
            {
                return -1;
            }
            if (buffer == null)
            {
                return result;
            }
            ushort num2 = 7;
            result = -2;
            // The number of flag bytes copied equals the count of its decimal digits; flag 5
            // copies one byte.
            Array.Copy(BitConverter.GetBytes(flag), data, flag.ToString().Length);
            int received = this.myInterface.ZEMBPRO_READDATA(ref num2, data, MAXSIZE, 1, this.BlockSize, 0x7d0);
            if ((num2 == 0x7d0))
            {
                // The first 4 received bytes are not file data. For example, 104 bytes received
                // gives 100 bytes written from offset 4.
                length = received - 4;
                // Waits on the current thread with a 1000 ms timeout before the data is used.
                WaitForSingleObject(GetCurrentThread(), 1000);
            }
            // A count of zero or less returns 0 before the reply code is checked.
            if (received <= 0)
            {
                return 0;
            }
            if ((num2 != 0x7d0))
            {
                return -2;
            }
            using (FileStream stream = new FileStream(fileName, FileMode.Create))
            {
                try
                {
                    Array.Copy(data, 4, buffer, 0, length);
                    stream.Write(buffer, 0, length);
                    result = 1;
                }
                catch
                {
                    result = 4;
                }
            }
            return result;
        }

        public bool GetDeviceIP(int dwMachineNumber, ref string IPAddr)
        {
            m_LastError = Z_GetIPAddress(ref IPAddr);
            if ((m_LastError != 1))
            {
                return false;
            }
            // Uses the same cleanup as GetPlatform: cut at the first NUL, then remove the fixed
            // sequences.
            if ((IPAddr.IndexOf("\0") != -1))
            {
                IPAddr = IPAddr.Remove(IPAddr.IndexOf("\0"));
            }
            string str = IPAddr.Replace("\0", "").Replace("ÿÿÿE¥çv", "").Replace("u\f\x0090É\x0004\u00A0Ø‡", "");
            string str2 = "¥";
            IPAddr = str.Replace(str2, "").Replace("*v,", "");
            return true;
        }

        /// <summary>
        /// Copies the first nine bytes of f.bm()'s string as the request. Like Z_GetSysOption, it
        /// drops the first ten reply characters.
        /// </summary>
        private int Z_GetIPAddress(ref string addr)
        {
            ushort num2 = 11;
            byte[] array = new byte[100];
            if (!Connected)
            {
                return -1;
            }
            byte[] sourceArray = Encoding.Default.GetBytes(f.bm());
            Array.Copy(sourceArray, array, 9);
            this.myInterface.SendCmd(ref num2, array, 100, array.Length, this.WaitTimeForACommand);
            if ((num2 != 0x7d0))
            {
                return -2;
            }
            addr = Encoding.ASCII.GetString(array).Substring(10);
            return 1;
        }

        /// <summary>
        /// Both outputs start at 0, so a failed call leaves them 0 and never leaves stale caller
        /// values.
        /// </summary>
        public bool GetRelayPrivilege_Spa(int dwMachineNumber, int dwEnrollNumber, ref int EnableRelay1, ref int EnableRelay2)
        {
            int num2 = 0;
            int num3 = 0;
            EnableRelay1 = 0;
            EnableRelay2 = 0;
            this.m_LastError = this.Z_GetRelayPrivilege(dwEnrollNumber, ref num2, ref num3);
            if ((m_LastError != 1))
            {
                return false;
            }
            EnableRelay1 = num2;
            EnableRelay2 = num3;
            return true;
        }

        /// <summary>
        /// Sends enrollNumber in a buffer sized for TRelayPrivilege plus 2 bytes and reads the
        /// reply from offset 0. Privilege 1 sets relay1 and Privilege 2 sets relay2. Any other
        /// value leaves both unchanged, which the caller has set to 0.
        /// </summary>
        private int Z_GetRelayPrivilege(int enrollNumber, ref int relay1, ref int relay2)
        {
            ushort num2 = 0x6bc;
            TRelayPrivilege privilege = new TRelayPrivilege();
            byte[] buffer = new byte[Marshal.SizeOf(privilege) + 2];
            if (!Connected)
            {
                return -1;
            }
            // Copies one byte per decimal digit, at most 4. For example, 123 copies 3 bytes of its
            // BitConverter form.
            Array.Copy(BitConverter.GetBytes(enrollNumber), buffer, Math.Min(enrollNumber.ToString().Length, 4));
            this.myInterface.SendCmd(ref num2, buffer, buffer.Length, buffer.Length, this.WaitTimeForACommand);
            if ((num2 != 0x7d0))
            {
                return -2;
            }
            privilege = (TRelayPrivilege)RawDeserialize(buffer, 0, typeof(TRelayPrivilege));
            if (privilege.Privilege == 1)
            {
                relay1 = 1;
            }
            if (privilege.Privilege == 2)
            {
                relay2 = 1;
            }
            return 1;
        }

        public bool GetSDKVersion(ref string strVersion)
        {
            this.m_LastError = this.Z_GetSDKVersion(ref strVersion);
            if ((this.m_LastError != 1))
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Only calls f.cg(), so it does not check Connected and always returns 1.
        /// </summary>
        private int Z_GetSDKVersion(ref string version)
        {
            version = f.cg();
            return 1;
        }

        public bool PlayVoice(int Position, int Length)
        {
            if (Connected)
            {
                this.m_LastError = this.Z_PlayVoice(Position, Length);
            }
            else
            {
                this.m_LastError = -1;
            }
            if ((m_LastError == 1))
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Both arguments are cast to a byte, so only their low 8 bits are sent; a start of 300 is
        /// sent as 44.
        /// </summary>
        private int Z_PlayVoice(int start, int len)
        {
            ushort num2 = 0x3f9;
            byte[] parameter = new byte[2];
            if (!this.Connected)
            {
                return -1;
            }
            parameter[0] = (byte) start;
            parameter[1] = (byte) len;
            myInterface.SendCmd(ref num2, parameter, 2, 2, WaitTimeForACommand);
            if ((num2 != 0x7d0))
            {
                return -2;
            }
            return 1;
        }

        public bool PlayVoiceByIndex(int Index)
        {
            if (!this.Connected)
            {
                this.m_LastError = -1;
            }
            else
            {
                this.m_LastError = this.Z_PlayVoiceByIndex(Index);
            }
            if ((this.m_LastError == 1))
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Uses the same command code, 0x3f9, as Z_PlayVoice, but sends only the first byte, the
        /// index truncated to 8 bits.
        /// </summary>
        private int Z_PlayVoiceByIndex(int voiceIndex)
        {
            ushort num2 = 0x3f9;
            byte[] parameter = new byte[2];
            if (!this.Connected)
            {
                return -1;
            }
            parameter[0] = (byte) voiceIndex;
            myInterface.SendCmd(ref num2, parameter, 2, 1, WaitTimeForACommand);
            if ((num2 != 0x7d0))
            {
                return -2;
            }
            return 1;
        }

        public bool QueryState(ref int State)
        {
            if (!this.Connected)
            {
                this.m_LastError = -1;
            }
            else
            {
                this.m_LastError = this.Z_QueryState(ref State);
            }
            if ((this.m_LastError == 1))
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Sends command 0x40 with no payload. The state is SendCmd's return value, not data read
        /// from the buffer.
        /// </summary>
        private int Z_QueryState(ref int state)
        {
            ushort num2 = 0x40;
            int length = 100;
            byte[] arr = new byte[length];
            if (!Connected)
            {
                return -1;
            }
            int num3 = this.myInterface.SendCmd(ref num2, arr, 100, 0, this.WaitTimeForACommand);
            if ((num2 != 0x7d0))
            {
                return -2;
            }
            state = num3;
            return 1;
        }

        /// <summary>
        /// Each flag must be 0 or 1. Any other value sets m_LastError to 4 and returns false
        /// without contacting the device.
        /// </summary>
        public bool SetRelayPrivilege_Spa(int dwMachineNumber, int dwEnrollNumber, int EnableRelay1, int EnableRelay2)
        {
            if ((EnableRelay1 < 0) || (EnableRelay1 > 1) || (EnableRelay2 < 0) || (EnableRelay2 > 1))
            {
                this.m_LastError = 4;
                return false;
            }
            this.m_LastError = this.Z_SetRelayPrivilege(dwEnrollNumber, EnableRelay1, EnableRelay2);
            if ((m_LastError != 1))
            {
                return false;
            }
            return true;
        }

        public bool SSR_SetUserSMS(int dwMachineNumber, string dwEnrollNumber, int SMSID)
        {
            // A blank or whitespace PIN returns false without updating m_LastError.
            if ((dwEnrollNumber.Trim() == ""))
            {
                return false;
            }
            this.m_LastError = this.Z_SetSsrUData(dwEnrollNumber, SMSID);
            if ((this.m_LastError != 1))
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Looks up the user whose PIN text matches pin and sends that user's PIN with the SMS id
        /// as a TUData record under command 0x49. Returns 0 when no cached user matches.
        /// </summary>
        private int Z_SetSsrUData(string pin, int smsid)
        {
            ushort num2 = 0x49;
            TUData updata = new TUData();
            SSR_TUser user = new SSR_TUser();
            if (!Connected)
            {
                return -1;
            }
            // Fills the user cache on first use, because SSR_SearchPIN2 searches only UserBuffer.
            if ((this.UserBuffer == null) || (this.UserBufferLen == 0))
            {
                Z_ReadUserInfo();
            }
            // The PIN text is placed in a 24-byte zero-filled field for the search.
            byte[] buffer = new byte[0x18];
            byte[] sourceArray = Encoding.Default.GetBytes(pin);
            Array.Copy(sourceArray, buffer, pin.Length);
            user = this.SSR_SearchPIN2(this.UserBuffer, this.UserSize, buffer);
            if (user == null)
            {
                return 0;
            }
            updata.PIN = user.PIN;
            // The id is truncated to 16 bits; 70000 becomes 4464.
            updata.SMSID = (ushort)smsid;
            byte[] destinationArray = RawSerialize(updata);
            byte[] buffer3 = new byte[Marshal.SizeOf(updata)];
            Array.Copy(destinationArray, buffer3, Marshal.SizeOf(updata));
            this.myInterface.SendCmd(ref num2, buffer3, Marshal.SizeOf(updata), Marshal.SizeOf(updata), this.WaitTimeForACommand);
            if ((num2 != 0x7d0))
            {
                return -2;
            }
            return 1;
        }

        public bool SSR_DeleteUserSMS(int dwMachineNumber, string dwEnrollNumber, int SMSID)
        {
            if ((dwEnrollNumber.Trim() == ""))
            {
                return false;
            }
            this.m_LastError = this.Z_DelSsrUData(dwEnrollNumber, SMSID);
            if ((m_LastError == 1))
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Mirrors Z_SetSsrUData but sends command 0x4a and allows an extra 0xfa0 (4000) on top of
        /// the usual wait.
        /// </summary>
        private int Z_DelSsrUData(string pin, int smsid)
        {
            ushort num2 = 0x4a;
            TUData updata = new TUData();
            SSR_TUser user = new SSR_TUser();
            int num3 = 0;
            if (!Connected)
            {
                return -1;
            }
            if ((this.UserBuffer == null) || (this.UserBufferLen == 0))
            {
                this.Z_ReadUserInfo();
            }
            byte[] buffer = new byte[0x18];
            Array.Copy(Encoding.Default.GetBytes(pin), buffer, pin.Length);
            user = this.SSR_SearchPIN2(this.UserBuffer, this.UserSize, buffer);
            if (user == null)
            {
                return 0;
            }
            updata.PIN = user.PIN;
            updata.SMSID = (ushort)smsid;
            byte[] destinationArray = RawSerialize(updata);
            byte[] buffer3 = new byte[Marshal.SizeOf(updata)];
            Array.Copy(destinationArray, buffer3, Marshal.SizeOf(updata));
            num3 = this.myInterface.SendCmd(ref num2, buffer3, 0, Marshal.SizeOf(updata), 0xfa0 + WaitTimeForACommand);
            // Reply code 0x7d1 with a SendCmd result of 2 returns 0, the same value as an unknown
            // user, instead of -2.
            if ((num2 == 0x7d1) && (num3 == 2))
            {
                return 0;
            }
            if ((num2 != 0x7d0))
            {
                return -2;
            }
            return 1;
        }
    }
}
