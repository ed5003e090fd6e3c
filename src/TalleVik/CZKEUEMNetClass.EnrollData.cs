/*
 * Client-side wrappers that turn the terminal's public calls into the lower-level Z_ commands, and
 * read or write user records, fingerprint templates, logs and device options. Most methods check
 * Connected, send one command through myInterface.SendCmd, and treat a reply code of 2000 as
 * success. Every method records its outcome in m_LastError, with 1 meaning success, and usually
 * returns whether it equals 1. m_PINWidth, m_ValueSet, m_CardNumber, m_Group and m_TZs are shared
 * with the user-record methods. These fields carry values from one call to the next, so the order
 * of calls matters.
 */
namespace TalleVik
{
    using System;
    using System.Text;

    public partial class CZKEUEMNetClass
    {
        /// <summary>
        /// The backup number picks the action: 12 deletes the whole user, I_STOPBIT deletes all ten
        /// fingers, 10 rewrites the user record, and 0 to 9 deletes one finger and may then remove
        /// a user who is left with no templates.
        /// </summary>
        public bool DeleteEnrollData(
            int dwMachineNumber,
            int dwEnrollNumber,
            int dwEMachineNumber,
            int dwBackupNumber)
        {
            if (dwBackupNumber == 12)
            {
                return this.Z_DelUser(dwEnrollNumber);
            }

            // Deletes fingers 0 to 9 in turn; 0 is tolerated as a per-finger result, but any other
            // code besides 1 stops the loop. The return value reflects only the last finger tried,
            // so a run that ends on a finger reporting 0 returns false even if earlier fingers
            // were deleted.
            if (dwBackupNumber == I_STOPBIT)
            {
                for (dwBackupNumber = 0; dwBackupNumber < 10; dwBackupNumber++)
                {
                    this.Z_DelUserTmp(dwEnrollNumber, dwBackupNumber);
                    if (this.m_LastError != 1 && this.m_LastError != 0)
                    {
                        break;
                    }

                    if (this.m_LastError == 1)
                    {
                        // Set once any single deletion reports 1, and left set even if a later
                        // finger fails.
                        this.m_NeedRefresh = true;
                    }
                }

                return this.m_LastError == 1;
            }

            if (dwBackupNumber == 10)
            {
                var userId = 0;
                var privilege = 0;
                var enabled = 0;
                var group = 0;
                var pin = 0;
                var tzs = new int[5];
                var password = new byte[10];
                var name = new byte[10];
                var card = new byte[10];
                if (!this.Z_GetUserInfo(ref userId, name, ref privilege, ref enabled, password, card, ref pin,
                    ref group, tzs))
                {
                    return this.m_LastError == 1;
                }

                // A record whose password starts with a zero byte has no password, so there is
                // nothing to rewrite and the call reports success at once.
                if (password[0] == 0)
                {
                    this.m_LastError = 1;
                    return true;
                }

                this.Z_SetUserInfo(userId, name, privilege, enabled, password, card, pin, group, tzs);
                if (this.m_LastError != 1)
                {
                    return false;
                }

                var size = 0;
                var template = new byte[2048];
                var hasTemplate = false;
                for (var finger = 0; finger < 10; finger++)
                {
                    if (this.Z_GetUserTmp(dwEnrollNumber, finger, template, ref size))
                    {
                        hasTemplate = true;
                        break;
                    }
                }

                if (!hasTemplate)
                {
                    this.Z_DelUser(dwEnrollNumber);
                }

                return this.m_LastError == 1;
            }

            // Only finger indexes 0 to 9 reach the per-finger path; any other value that matched
            // none of the special cases is rejected with error 4.
            if (dwBackupNumber < 0 || dwBackupNumber >= 10)
            {
                this.m_LastError = 4;
                return false;
            }

            this.Z_DelUserTmp(dwEnrollNumber, dwBackupNumber);
            // As in the all-fingers loop, both 0 and 1 let the method go on to check the remaining
            // fingers.
            if (this.m_LastError != 1 && this.m_LastError != 0)
            {
                return this.m_LastError == 1;
            }

            var tempSize = 0;
            var array = new byte[2048];
            var flag = false;
            // Looks for any other finger that still holds a template; if one is found the user is
            // kept. For example, deleting finger 3 while finger 5 remains returns right after this
            // loop.
            for (var finger = 0; finger < 10; finger++)
            {
                if (finger == dwBackupNumber)
                {
                    continue;
                }

                if (this.Z_GetUserTmp(dwEnrollNumber, finger, array, ref tempSize))
                {
                    flag = true;
                    break;
                }
            }

            if (flag)
            {
                return this.m_LastError == 1;
            }

            var userName = new byte[10];
            var userPassword = new byte[10];
            var userCard = new byte[10];
            var userPrivilege = 0;
            var userEnabled = 0;
            var userPin = 0;
            var userGroup = 0;
            var userTzs = new int[5];
            var enrollNumber = dwEnrollNumber;
            // With PINs wider than five digits the user is looked up by PIN, with 0 passed as the
            // ID. enrollNumber keeps the original number for the delete call.
            if (this.m_PINWidth > 5)
            {
                userPin = dwEnrollNumber;
                dwEnrollNumber = 0;
            }

            // The user is removed only when the query returns nonzero and the record has no
            // password, so a user who can still log in by password survives losing all
            // fingerprints.
            if (this.Z_QueryUserInfo(dwEnrollNumber, userName, ref userPrivilege, ref userEnabled, userPassword,
                    userCard, ref userPin, ref userGroup, userTzs) != 0 && userPassword[0] == 0)
            {
                this.Z_DelUser(enrollNumber);
            }

            return this.m_LastError == 1;
        }

        public bool Z_ClearLogData()
        {
            if (!this.Connected)
            {
                this.m_LastError = -1;
                return false;
            }

            ushort funRS = I_FunRS485;
            var @interface = this.myInterface;
            byte[] array = null;
            var num5 = 0;
            var num6 = 0;
            // The clear command gets 2000 ms on top of the shared per-command wait.
            var timeout = 2000 + WaitTimeForACommand;
            @interface.SendCmd(ref funRS, array, num5, num6, timeout);
            if (funRS == CMD_ACK_OK)
            {
                this.m_LastError = 1;
            }
            else
            {
                this.m_LastError = -2;
            }

            return this.m_LastError == 1;
        }

        public bool ClearGLog(int dwMachineNumberl)
        {
            return this.Z_ClearLogData();
        }

        /// <summary>
        /// Fetches one fingerprint template, then the user's password. dwEnrollData is passed by
        /// ref, so the callee may replace the caller's array. dwTempSize receives the template
        /// length.
        /// </summary>
        public bool GetEnrollData(
            int dwMachineNumber,
            int AUserID,
            int dwEMachineNumber,
            int dwBackupNumber,
            ref int dwMachinePrivilege,
            ref byte[] dwEnrollData,
            ref int dwPassWord,
            ref int dwTempSize)
        {
            var @as = new byte[I_VThreshold];
            var @default = Encoding.Default;
            // The ID is written as decimal text into a zero-filled buffer of I_VThreshold bytes.
            // For AUserID 123 the bytes for "123" are copied and the rest stays zero.
            Array.Copy(@default.GetBytes(AUserID.ToString()), @as, AUserID.ToString().Length);
            var tempSize = 32768;
            var privilege = 0;
            // Both machine-number arguments must match, or the call fails with error 4 before any
            // device traffic.
            if (dwEMachineNumber != dwMachineNumber)
            {
                this.m_LastError = 4;
                return false;
            }

            if (dwBackupNumber < 10)
            {
                // Trailing zero bytes are stripped before parsing, so "123" followed by zeros
                // parses back to 123.
                var userId = Encoding.ASCII.GetString(@as).Replace("\0", "");
                this.m_LastError = this.Z_QueryUserTempEx(int.Parse(userId), dwBackupNumber, ref privilege,
                    ref dwEnrollData, ref tempSize);
            }
            else
            {
                // A backup number of 10 or more skips the template query and is treated as
                // success, so only privilege and password are then filled in.
                m_LastError = 1;
            }

            if (m_LastError != 1)
            {
                return false;
            }

            dwMachinePrivilege = privilege;
            dwTempSize = tempSize;
            var name = new byte[I_VThreshold];
            var array = new byte[FCT_USERWORKCODE];
            var num2 = 0;
            var num4 = 0;
            var num5 = 0;
            int num6 = this.SSR_Z_QueryUserInfo(@as, name, ref num2, ref num4, array, this.m_CardNumber,
                ref this.m_Group, this.m_TZs, ref num5);
            // dwPassWord is changed only when the query returns 1 and the password buffer is not
            // empty. Otherwise it keeps the caller's value.
            if (1 == num6 && array[0] != 0)
            {
                dwPassWord = int.Parse(Encoding.Default.GetString(array));
            }

            return true;
        }

        public bool GetEnrollDataStr(
            int dwMachineNumber,
            int dwEnrollNumber,
            int dwEMachineNumber,
            int dwBackupNumber,
            ref int dwMachinePrivilege,
            ref string dwEnrollData,
            ref int dwPassWord)
        {
            // The 4096-byte array is only a starting buffer, since GetEnrollData may hand back a
            // different array through its ref parameter.
            var length = 0;
            var array = new byte[4096];
            if (!this.GetEnrollData(dwMachineNumber, dwEnrollNumber, dwEMachineNumber, dwBackupNumber,
                ref dwMachinePrivilege, ref array, ref dwPassWord, ref length))
            {
                return false;
            }

            var chars = new char[4096];
            // EncodeStr turns the first length bytes into characters. Unused slots stay '\0' and
            // are removed from the string below.
            this.EncodeStr(chars, array, length);
            dwEnrollData = new string(chars);
            dwEnrollData = dwEnrollData.Replace("\0", "");
            return true;
        }

        public bool SetUserTmp(
            int dwMachineNumber,
            int dwEnrollNumber,
            int dwFingerIndex,
            byte[] TmpData,
            int dwTmpSize)
        {
            var num2 = dwFingerIndex;
            var data = TmpData;
            var num3 = dwTmpSize;
            var num4 = dwEnrollNumber;
            return this.Z_SetUserTmp(num4, num2, data, num3);
        }

        public bool SetUserInfo(
            int dwMachineNumber,
            int dwEnrollNumber,
            string Name,
            string Password,
            int Privilege,
            bool Enabled)
        {
            var array = new byte[40];
            var array2 = new byte[FCT_USERWORKCODE];
            // A blank or whitespace-only name leaves the 40-byte name buffer zero-filled. Outside
            // Vietnamese mode, a name of FCT_USERWORKCODE characters or more is also left empty.
            if (Name.Trim() != "")
            {
                if (this.m_nLanguage == this.LanguageVietnamese)
                {
                    var nameBytes = Encoding.Unicode.GetBytes(Name);
                    Array.Copy(nameBytes, array, Math.Min(nameBytes.Length, array.Length));
                }
                else if (Name.Length < FCT_USERWORKCODE)
                {
                    Array.Copy(Encoding.Default.GetBytes(Name), array, Name.Length);
                }
            }

            Array.Copy(Encoding.Default.GetBytes(Password), array2, Password.Length);
            // A password whose first byte is 45 is sent as an all-zero buffer.
            if (array2[0] == 45)
            {
                Array.Clear(array2, 0, array2.Length);
            }

            var tzs = this.m_TZs;
            // When the first three time-zone slots are all zero, null is passed so no time zones
            // are sent with the record.
            if (this.m_TZs[0] == 0 && this.m_TZs[1] == 0 && this.m_TZs[2] == 0)
            {
                tzs = null;
            }

            // With PINs wider than five digits, the enrollment number goes in the PIN slot and the
            // user ID is 0. m_ValueSet decides whether the stored group and time zones are used,
            // or group 1 with no time zones.
            if (this.m_PINWidth > 5)
            {
                if (this.m_ValueSet)
                {
                    this.Z_SetUserInfo(0, array, Privilege, Enabled ? 1 : 0, array2, this.m_CardNumber,
                        dwEnrollNumber, this.m_Group, tzs);
                }
                else
                {
                    this.Z_SetUserInfo(0, array, Privilege, Enabled ? 1 : 0, array2, this.m_CardNumber,
                        dwEnrollNumber, 1, null);
                }
            }
            else if (dwEnrollNumber >= 65535)
            {
                this.m_LastError = Z_ERROR_LENOVER;
            }
            else
            {
                this.Z_SetUserInfo(dwEnrollNumber, array, Privilege, Enabled ? 1 : 0, array2, this.m_CardNumber, 0,
                    this.m_Group, tzs);
            }

            // The card number and the m_ValueSet flag apply to one call only. Callers must set
            // them again before each SetUserInfo.
            this.m_ValueSet = false;
            Array.Clear(this.m_CardNumber, 0, this.m_CardNumber.Length);
            return this.m_LastError == 1;
        }

        public bool BeginBatchUpdate(int dwMachineNumber, int UpdateFlag)
        {
            var num2 = this.Z_QueryDevStatus();
            // If either of the two lowest status bits is set, the device is reported busy and no
            // batch update is started.
            if ((num2 & 1) > 0 || (num2 & 2) > 0)
            {
                this.m_LastError = this.Z_ERROR_DEVBUSY;
                return false;
            }

            return this.Z_BeginBatchUpdate(UpdateFlag);
        }

        public bool BatchUpdate(int dwMachineNumber)
        {
            return this.Z_BatchUpdate();
        }

        public bool CancelBatchUpdate(int dwMachineNumber)
        {
            return this.Z_CancelBatchUpdate();
        }

        public bool ReadAllTemplate(int dwMachineNumber)
        {
            return this.Z_ReadTempData() != 0;
        }

        /// <summary>
        /// Reads a user record through Z_GetUserInfo, which may change dwEnrollNumber. It turns the
        /// raw name and password bytes into strings and keeps the 8-byte card buffer in
        /// m_CardNumber.
        /// </summary>
        public bool GetAllUserInfo(
            int dwMachineNumber,
            ref int dwEnrollNumber,
            ref string Name,
            ref string Password,
            ref int Privilege,
            ref bool Enabled)
        {
            var num2 = 0;
            var num3 = 0;
            var num4 = 0;
            var array = new byte[24];
            var array2 = new byte[FCT_USERWORKCODE];
            var array4 = new int[5];
            var array3 = new byte[8];
            Array.Clear(array3, 0, 8);
            if (!this.Z_GetUserInfo(ref dwEnrollNumber, array, ref Privilege, ref num2, array2, array3, ref num3,
                ref num4, array4))
            {
                return false;
            }

            // On wide-PIN devices a nonzero PIN replaces the returned ID, matching how SetUserInfo
            // stores wide numbers in the PIN slot.
            if (this.m_PINWidth > 5 && num3 != 0)
            {
                dwEnrollNumber = num3;
            }

            this.m_ValueSet = false;
            if (this.m_nLanguage == this.LanguageVietnamese)
            {
                Name = Encoding.Unicode.GetString(array);
            }
            else
            {
                Name = Encoding.Default.GetString(array);
            }

            // Each string is cut at its first zero character, so padding from the fixed-size
            // buffers is dropped.
            if (Name.IndexOf("\0") != -1)
            {
                Name = Name.Remove(Name.IndexOf("\0"));
            }

            var default_ = Encoding.Default;
            Password = default_.GetString(array2);
            if (Password.IndexOf("\0") != -1)
            {
                Password = Password.Remove(Password.IndexOf("\0"));
            }

            Enabled = num2 == 1;
            this.m_ValueSet = false;
            // m_CardNumber now refers to this call's buffer. A following SetUserInfo sends this
            // card and then zeroes it.
            this.m_CardNumber = array3;
            return true;
        }

        public bool DelUserTmp(
            int dwMachineNumber,
            int dwEnrollNumber,
            int dwFingerIndex)
        {
            return this.Z_DelUserTmp(dwEnrollNumber, dwFingerIndex);
        }

        public bool Z_ClearAdministrators()
        {
            ushort cmdCode = FCT_USERWORKCODE;
            if (!this.Connected)
            {
                this.m_LastError = -1;
                return false;
            }

            var @interface = this.myInterface;
            byte[] data = null;
            var param = 0;
            var commOffset = 0;
            var ptTimeOut = 2000;
            var timeout = ptTimeOut + WaitTimeForACommand;
            @interface.SendCmd(ref cmdCode, data, param, commOffset, timeout);
            if (cmdCode != CMD_ACK_OK)
            {
                this.m_LastError = -2;
                return false;
            }

            // Also drops the locally cached user data so later reads do not use records held
            // before the clear.
            if (this.UserBuffer != null)
            {
                this.UserBuffer = null;
                this.UserBufferLen = 0;
                this.UserSize = 0;
            }

            this.m_LastError = 1;
            return true;
        }

        public bool ClearAdministrators(int dwMachineNumber)
        {
            return this.Z_ClearAdministrators();
        }

        public bool ClearKeeperData(int dwMachineNumber)
        {
            if (!this.Connected)
            {
                this.m_LastError = -1;
                return false;
            }

            // Clearing all data uses a longer 3000 ms base timeout than the other clear commands.
            ushort cmdCode = 14;
            var @interface = this.myInterface;
            @interface.SendCmd(ref cmdCode, null, 0, 0, 3000 + this.WaitTimeForACommand);
            if (cmdCode != CMD_ACK_OK)
            {
                this.m_LastError = -2;
                return false;
            }

            if (this.Buffer != null)
            {
                this.Buffer = null;
            }

            // UserBuffer is kept, but its recorded size is reset to zero.
            if (this.UserBuffer != null)
            {
                this.UserSize = 0;
            }

            if (this.Buffer_Aux != null)
            {
                this.Buffer_Aux = null;
            }

            this.m_LastError = 1;
            return true;
        }

        public bool Z_GetDeviceInfo(int InfoItem, ref int Value)
        {
            if (!this.Connected)
            {
                this.m_LastError = -1;
                return false;
            }

            ushort num2 = I_STOPBIT;
            var array = new byte[100];
            // Items 1, 10, 11 and 12 are answered with fixed values without contacting the device.
            // Item 8999 sends Value as four bytes and reports only whether the device accepted it.
            switch (InfoItem)
            {
            case 1:
                Value = 500;
                this.m_LastError = 1;
                return true;
            case 10:
                Value = 0;
                this.m_LastError = 1;
                return true;
            case 11:
                Value = 0;
                this.m_LastError = 1;
                return true;
            case 12:
                Value = 1;
                this.m_LastError = 1;
                return true;
            case 8999:
                Array.Copy(BitConverter.GetBytes(Value), array, 4);
                this.myInterface.SendCmd(ref num2, array, 100,
                    5, this.WaitTimeForACommand);
                if (num2 != CMD_ACK_OK)
                {
                    this.m_LastError = -2;
                }
                else
                {
                    this.m_LastError = 1;
                }
                return this.m_LastError == 1;
            }

            // Items 1 to OptionCount are allowed. Because item 1 already returned, InfoItem - 2
            // below never goes negative.
            if (InfoItem < 1 || InfoItem > OptionCount)
            {
                this.m_LastError = 4;
                return false;
            }

            if (InfoItem == 65)
            {
                this.m_LastError = 4;
                return false;
            }

            var option = this.OptionStrs[InfoItem - 2];
            Array.Copy(Encoding.Default.GetBytes(option), array, option.Length);
            this.myInterface.SendCmd(ref num2, array, 100, option.Length, this.WaitTimeForACommand);
            if (num2 != CMD_ACK_OK)
            {
                this.m_LastError = -2;
                return false;
            }
            // The reply value is read as four characters starting just past the option name and
            // one separator. For a six-character option name, bytes 7 to 10 are read.
            var text = Encoding.Default.GetString(array, option.Length + 1, 4);
            var num3 = 0;
            // An empty or zero-led reply leaves the value at 0.
            if (text.Length > 0 && text[0] > '\0')
            {
                // Only the leading number counts, as C's atoi takes it: an address such as
                // "127.0.0.1" gives 127.
                int sign = text[0] == '-' ? 1 : 0;
                int end = sign;
                while (end < text.Length && char.IsDigit(text[end]))
                {
                    end++;
                }
                num3 = end > sign ? Convert.ToInt32(text.Substring(0, end)) : 0;
            }
            // Item 3 maps three specific codes to 0, 2 and 3, and any other code to 1.
            if (InfoItem == 3)
            {
                Value = num3;
                switch (Value)
                {
                case 69:
                    Value = 0;
                    break;
                case 84:
                    Value = 2;
                    break;
                case 76:
                    Value = 3;
                    break;
                default:
                    Value = 1;
                    break;
                }
            }
            else if (InfoItem == 9)
            {
                // Item 9 turns a baud rate into an index from 0 to 6, for example 9600 gives 3.
                // Any rate not listed gives 7.
                switch (num3)
                {
                case 1200:
                    Value = 0;
                    break;
                case 2400:
                    Value = 1;
                    break;
                case 4800:
                    Value = 2;
                    break;
                case 9600:
                    Value = 3;
                    break;
                case 19200:
                    Value = 4;
                    break;
                case 38400:
                    Value = 5;
                    break;
                case 57600:
                    Value = 6;
                    break;
                default:
                    Value = 7;
                    break;
                }
            }
            else if (InfoItem < I_MThreshold || InfoItem > I_VThreshold)
            {
                Value = num3;
            }
            else if (string.Compare(this.version, StringTable.ThresholdVersion()) < 0)
            {
                Value = num3 - FCT_USERWORKCODE;
            }
            else
            {
                Value = this.CalcNewThreshold(num3);
            }

            this.m_LastError = 1;
            return true;
        }
    }
}
