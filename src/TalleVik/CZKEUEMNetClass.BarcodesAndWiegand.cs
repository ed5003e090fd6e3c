/*
 * Sends device commands for barcode definitions, Wiegand format, door state, unlock group
 * combinations, and vendor and product strings. Each public method calls a private Z_ method,
 * stores its integer result in m_LastError and returns true only when that result is 1. Each Z_
 * method returns -1 without sending anything if Connected is false. Otherwise it packs its request
 * into a byte buffer, using RawSerialize for structures, and sends it through myInterface.SendCmd
 * with a ushort command id passed by reference. The id left after the call is the reply code:
 * 0x7d0 is success, most other replies give -2, and range checks return 4 before anything is sent.
 */
namespace TalleVik
{
    using System.Runtime.InteropServices;
    using System.Text;
    using System;
    public partial class CZKEUEMNetClass
    {
        // Methods
        private int Z_SSR_SetBarCode(int iCodeLen, string strCodeName, string strCheckBarCode, string strDeleteBarCode, string strCheckDeleteBarCode, string strCheckAllCode, string strCheckSpecialCode)
        {
            // Builds a TBarCodeData for codes of iCodeLen characters and sends it with command
            // 0xbbd. Each of the five code strings is a decimal number packed as slot*10000 +
            // start*100 + length. For example 20308 gives slot 2, so bit 1 of funMask is set,
            // FunStart[1] = 3 and FunLen[1] = 8. Returns 1 on reply 0x7d0, -2 on any other reply,
            // -1 when disconnected and 4 when a length is over its slot's limit.
            TBarCodeData data = new TBarCodeData();
            int specialCode = 0;
            int funMask = 0;
            int checkCode = 0;
            int deleteCode = 0;
            int checkDeleteCode = 0;
            int checkAllCode = 0;
            if (!this.Connected)
            {
                return -1;
            }
            data.CodeID = 0;
            data.CodeLength = (byte)iCodeLen;
            // Copies the encoded name into the CodeName array, one byte for each character of the
            // string.
            Array.Copy(Encoding.Default.GetBytes(strCodeName), data.CodeName, strCodeName.Length);
            // An empty string leaves its value at 0, which the slot tests below treat as absent.
            // Any other text that isn't an integer makes int.Parse throw.
            if (strCheckBarCode != "")
            {
                checkCode = int.Parse(strCheckBarCode);
            }
            if (strDeleteBarCode != "")
            {
                deleteCode = int.Parse(strDeleteBarCode);
            }
            if (strCheckDeleteBarCode != "")
            {
                checkDeleteCode = int.Parse(strCheckDeleteBarCode);
            }
            if (strCheckAllCode != "")
            {
                checkAllCode = int.Parse(strCheckAllCode);
            }
            if (strCheckSpecialCode != "")
            {
                specialCode = int.Parse(strCheckSpecialCode);
            }
            // checkCode / 10000 is the 1-based slot number, and 0 means no slot. Slot n sets bit
            // n-1 of funMask and fills FunStart and FunLen at index n-1. The length limit depends
            // on the index: index 0 may not exceed m_PINWidth, index 1 may not exceed 0x18 (24)
            // and index 2 may not exceed 10. Other indexes have no limit here.
            if ((checkCode / 0x2710) != 0)
            {
                funMask |= 1 << ((checkCode / 0x2710) - 1);
                data.FunStart[(checkCode / 0x2710) - 1] = (byte)((checkCode / 100) % 100);
                data.FunLen[(checkCode / 0x2710) - 1] = (byte)(checkCode % 100);
                if (((((checkCode / 0x2710) - 1) == 0) && (data.FunLen[(checkCode / 0x2710) - 1] > this.m_PINWidth)) || ((((checkCode / 0x2710) - 1) == 1) && (data.FunLen[(checkCode / 0x2710) - 1] > 0x18)))
                {
                    return 4;
                }
                if ((((checkCode / 0x2710) - 1) == 2) && (data.FunLen[(checkCode / 0x2710) - 1] > 10))
                {
                    return 4;
                }
            }
            // Uses the same decoding and limits as the check code. When two codes name the same
            // slot, the later one overwrites FunStart and FunLen, and the mask bit is set again
            // with no change.
            if ((deleteCode / 0x2710) != 0)
            {
                funMask |= 1 << ((deleteCode / 0x2710) - 1);
                data.FunStart[(deleteCode / 0x2710) - 1] = (byte)((deleteCode / 100) % 100);
                data.FunLen[(deleteCode / 0x2710) - 1] = (byte)(deleteCode % 100);
                if (((((deleteCode / 0x2710) - 1) == 0) && (data.FunLen[(deleteCode / 0x2710) - 1] > this.m_PINWidth)) || ((((deleteCode / 0x2710) - 1) == 1) && (data.FunLen[(deleteCode / 0x2710) - 1] > 0x18)))
                {
                    return 4;
                }
                if ((((deleteCode / 0x2710) - 1) == 2) && (data.FunLen[(deleteCode / 0x2710) - 1] > 10))
                {
                    return 4;
                }
            }
            if ((checkDeleteCode / 0x2710) != 0)
            {
                funMask |= 1 << ((checkDeleteCode / 0x2710) - 1);
                data.FunStart[(checkDeleteCode / 0x2710) - 1] = (byte)((checkDeleteCode / 100) % 100);
                data.FunLen[(checkDeleteCode / 0x2710) - 1] = (byte)(checkDeleteCode % 100);
                if (((((checkDeleteCode / 0x2710) - 1) == 0) && (data.FunLen[(checkDeleteCode / 0x2710) - 1] > this.m_PINWidth)) || ((((checkDeleteCode / 0x2710) - 1) == 1) && (data.FunLen[(checkDeleteCode / 0x2710) - 1] > 0x18)))
                {
                    return 4;
                }
                if ((((checkDeleteCode / 0x2710) - 1) == 2) && (data.FunLen[(checkDeleteCode / 0x2710) - 1] > 10))
                {
                    return 4;
                }
            }
            // Uses the same packing as above, with the slot index held in a local.
            if ((checkAllCode / 0x2710) != 0)
            {
                int index = (checkAllCode / 0x2710) - 1;
                funMask |= 1 << index;
                data.FunStart[index] = (byte)((checkAllCode / 100) % 100);
                data.FunLen[index] = (byte)(checkAllCode % 100);
                if (((index == 0) && (data.FunLen[index] > this.m_PINWidth)) || ((index == 1) && (data.FunLen[index] > 0x18)))
                {
                    return 4;
                }
                if ((index == 2) && (data.FunLen[index] > 10))
                {
                    return 4;
                }
            }
            if ((specialCode / 0x2710) != 0)
            {
                int specialIndex = (specialCode / 0x2710) - 1;
                funMask |= 1 << specialIndex;
                data.FunStart[specialIndex] = (byte)((specialCode / 100) % 100);
                data.FunLen[specialIndex] = (byte)(specialCode % 100);
                if (((specialIndex == 0) && (data.FunLen[specialIndex] > this.m_PINWidth)) || ((specialIndex == 1) && (data.FunLen[specialIndex] > 0x18)))
                {
                    return 4;
                }
                if ((specialIndex == 2) && (data.FunLen[specialIndex] > 10))
                {
                    return 4;
                }
            }
            // The mask records which slots were filled and is narrowed to 16 bits for CodeFun.
            data.CodeFun = (ushort)funMask;
            // The buffer has two zero bytes beyond the serialized structure; only the structure's
            // size is passed to SendCmd.
            byte[] buffer = new byte[Marshal.SizeOf(data) + 2];
            Array.Copy(RawSerialize(data), buffer, Marshal.SizeOf(data));
            ushort nCmdId = 0xbbd;
            this.myInterface.SendCmd(ref nCmdId, buffer, Marshal.SizeOf(data), Marshal.SizeOf(data), this.WaitTimeForACommand);
            if (nCmdId != 0x7d0)
            {
                return -2;
            }
            return 1;
        }

        public bool SSR_DeleteBarCode(int Length)
        {
            // Lengths outside 5 to 50 are rejected here: m_LastError becomes 0 and nothing is
            // sent.
            if ((Length < 5) || (Length > 50))
            {
                this.m_LastError = 0;
                return false;
            }
            // The result is kept in m_LastError so a caller can read why false was returned.
            if (!(this.m_LastError = this.Z_SSR_DeleteBarCode(Length)).Equals(1))
            {
                return false;
            }
            return true;
        }

        private int Z_SSR_DeleteBarCode(int iCodeLen)
        {
            if (this.Connected)
            {
                // The length goes out as the four bytes BitConverter gives for an int. The timeout
                // is WaitTimeForACommand plus 0xfa0 (4000).
                byte[] buffer = BitConverter.GetBytes(iCodeLen);
                ushort nCmdId = 0xbbf;
                int received = this.myInterface.SendCmd(ref nCmdId, buffer, 0, 4, 0xfa0 + this.WaitTimeForACommand);
                // A 0x7d1 reply with a return value of 2 from SendCmd gives 0, which
                // SSR_DeleteBarCode reports as false. A 0x7d1 reply with any other count falls
                // through to -2.
                if ((nCmdId == 0x7d1) && (received == 2))
                {
                    return 0;
                }
                if (nCmdId != 0x7d0)
                {
                    return -2;
                }
                return 1;
            }
            return -1;
        }

        public bool SSR_ClearBarCode()
        {
            if (!(this.m_LastError = this.Z_SSR_ClearBarCode()).Equals(1))
            {
                return false;
            }
            return true;
        }

        private int Z_SSR_ClearBarCode()
        {
            ushort nCmdId = 14;
            if (this.Connected)
            {
                // The send length is 1, so only the first byte of dw goes out; on little-endian
                // platforms that is 0x33. The timeout is WaitTimeForACommand plus 0xbb8 (3000).
                uint dw = 0x33;
                byte[] buffer = BitConverter.GetBytes(dw);
                this.myInterface.SendCmd(ref nCmdId, buffer, 1, 1, 0xbb8 + this.WaitTimeForACommand);
                if (nCmdId != 0x7d0)
                {
                    return -2;
                }
                return 1;
            }
            return -1;
        }

        public bool GetWiegandFmt(int dwMachineNumber, ref string sWiegandFmt)
        {
            // On success the text is cut at its first NUL. A fixed list of byte sequences and
            // every space are then removed.
            this.m_LastError = this.Z_GetWiegandFmt(ref sWiegandFmt);
            if (this.m_LastError.Equals(1))
            {
                if (sWiegandFmt.IndexOf("\0") != -1)
                {
                    sWiegandFmt = sWiegandFmt.Remove(sWiegandFmt.IndexOf("\0"));
                }
                sWiegandFmt = sWiegandFmt.Replace("\0", "").Replace("ÿÿÿE¥çv", "").Replace("u\f\x0090É\x0004\x00A0Ø‡", "").Replace("¥", "").Replace("*v,", "").Replace(" ", "");
                return true;
            }
            return false;
        }

        private int Z_GetWiegandFmt(ref string pStr)
        {
            ushort nCmdId = 11;
            byte[] bytes = new byte[100];
            if (!this.Connected)
            {
                return -1;
            }
            // The request text from f.cb() is copied into a zeroed 100-byte buffer. Passing
            // pStr.Length + 1 sends the zero byte after the text as well.
            pStr = f.cb();
            byte[] sourceArray = Encoding.Default.GetBytes(pStr);
            Array.Copy(sourceArray, bytes, pStr.Length);
            this.myInterface.SendCmd(ref nCmdId, bytes, 100, pStr.Length + 1, this.WaitTimeForACommand);
            // A 0x7d1 reply counts as success with an empty string.
            if (nCmdId == 0x7d1)
            {
                pStr = "";
                return 1;
            }
            if (nCmdId != 0x7d0)
            {
                return -2;
            }
            // The same buffer is read back after the call. All 100 bytes are decoded as ASCII and
            // the first 11 characters are dropped, leaving trailing NULs for GetWiegandFmt to
            // trim.
            Encoding ascii = Encoding.ASCII;
            pStr = ascii.GetString(bytes).Substring(11);
            return 1;
        }

        public bool SetWiegandFmt(int dwMachineNumber, string sWiegandFmt)
        {
            if (!(this.m_LastError = this.Z_SetWiegandFmt(sWiegandFmt)).Equals(1))
            {
                return false;
            }
            return true;
        }

        private int Z_SetWiegandFmt(string sWiegandFmt)
        {
            ushort nCmdId = 12;
            byte[] bytes = new byte[100];
            if (!this.Connected)
            {
                return -1;
            }
            // The text from f.cc() is put in front of the format before copying, and the send
            // length again includes one zero byte after it.
            sWiegandFmt = f.cc() + sWiegandFmt;
            byte[] sourceArray = Encoding.Default.GetBytes(sWiegandFmt);
            Array.Copy(sourceArray, bytes, sWiegandFmt.Length);
            this.myInterface.SendCmd(ref nCmdId, bytes, 100, sWiegandFmt.Length + 1, this.WaitTimeForACommand);
            // Only 0x7d0 is success here; a 0x7d1 reply gives -2 like any other.
            if (nCmdId != 0x7d0)
            {
                return -2;
            }
            return 1;
        }

        public bool GetDoorState(int MachineNumber, ref int State)
        {
            this.m_LastError = this.Z_GetDoorState(ref State);
            if (this.m_LastError.Equals(1))
            {
                return true;
            }
            return false;
        }

        private int Z_GetDoorState(ref int State)
        {
            if (this.Connected)
            {
                ushort nCmdId = 0x4b;
                // The reply comes back in a one-byte buffer. State is set from that byte only on
                // 0x7d0, so on failure the caller's value is left as it was.
                byte[] buffer = new byte[1];
                int received = this.myInterface.SendCmd(ref nCmdId, buffer, 1, 0, this.WaitTimeForACommand);
                if (nCmdId != 0x7d0)
                {
                    return -2;
                }
                State = buffer[0];
                return 1;
            }
            return -1;
        }

        public bool SSR_GetUnLockGroup(int dwMachineNumber, int CombNo, ref int Group1, ref int Group2, ref int Group3, ref int Group4, ref int Group5)
        {
            // Results go into locals first, so the caller's ref arguments stay unchanged when the
            // call fails.
            int group1 = 0;
            int group2 = 0;
            int group3 = 0;
            int group4 = 0;
            int group5 = 0;
            if ((this.m_LastError = this.Z_GetlockComb(CombNo, ref group1, ref group2, ref group3, ref group4, ref group5)).Equals(1))
            {
                Group1 = group1;
                Group2 = group2;
                Group3 = group3;
                Group4 = group4;
                Group5 = group5;
                return true;
            }
            return false;
        }

        private int Z_GetlockComb(int iCombNo, ref int dwUnLockGroup1, ref int dwUnLockGroup2, ref int dwUnLockGroup3, ref int dwUnLockGroup4, ref int dwUnLockGroup5)
        {
            ushort nCmdId = 0x1d;
            byte[] buffer = new byte[10];
            TUnlockComb stuff = new TUnlockComb();
            if (!this.Connected)
            {
                return -1;
            }
            // CombNo must lie in 0..MAXCOMBNO inclusive; otherwise 4 is returned without sending.
            if (iCombNo < 0)
            {
                return 4;
            }
            if (iCombNo > this.MAXCOMBNO)
            {
                return 4;
            }
            // Only ID is set before serializing into the 10-byte buffer. On success the reply is
            // deserialized from that same buffer.
            stuff.ID = (byte)iCombNo;
            Array.Copy(RawSerialize(stuff), buffer, RawSerialize(stuff).Length);
            this.myInterface.SendCmd(ref nCmdId, buffer, Marshal.SizeOf(stuff), Marshal.SizeOf(stuff), this.WaitTimeForACommand);
            if (nCmdId == 0x7d0)
            {
                stuff = (TUnlockComb)RawDeserialize(buffer, 0, typeof(TUnlockComb));
                // The five GroupID bytes become the five out values, in order.
                dwUnLockGroup1 = stuff.GroupID[0];
                dwUnLockGroup2 = stuff.GroupID[1];
                dwUnLockGroup3 = stuff.GroupID[2];
                dwUnLockGroup4 = stuff.GroupID[3];
                dwUnLockGroup5 = stuff.GroupID[4];
                return 1;
            }
            // A 0x7d1 reply maps to -100, apart from the -2 given for other replies.
            if (nCmdId == 0x7d1)
            {
                return -100;
            }
            return -2;
        }

        public bool SSR_SetUnLockGroup(int dwMachineNumber, int CombNo, int Group1, int Group2, int Group3, int Group4, int Group5)
        {
            if (!(this.m_LastError = this.Z_SetlockComb(CombNo, Group1, Group2, Group3, Group4, Group5)).Equals(1))
            {
                return false;
            }
            return true;
        }

        private int Z_SetlockComb(int iCombNo, int iGroup1, int iGroup2, int iGroup3, int iGroup4, int iGroup5)
        {
            ushort nCmdId = 0x1e;
            byte[] buffer = new byte[10];
            int memberCount = 0;
            if (!this.Connected)
            {
                return -1;
            }
            // The combination is bounded by MAXCOMBNO and each group by MAXGROUPNO. Any value
            // above its bound returns 4 before anything is sent.
            if ((iCombNo > this.MAXCOMBNO) || (iGroup1 > this.MAXGROUPNO) || (iGroup2 > this.MAXGROUPNO) || (iGroup3 > this.MAXGROUPNO) || (iGroup4 > this.MAXGROUPNO) || (iGroup5 > this.MAXGROUPNO))
            {
                return 4;
            }
            if ((iCombNo < 0) || (iGroup2 < 0) || (iGroup3 < 0) || (iGroup4 < 0) || (iGroup5 < 0))
            {
                return 4;
            }
            // MemberCount is the number of groups greater than zero. For groups 3, 0, 7, 0, 0 it
            // is 2, whatever their positions.
            if (iGroup1 > 0)
            {
                memberCount++;
            }
            if (iGroup2 > 0)
            {
                memberCount++;
            }
            if (iGroup3 > 0)
            {
                memberCount++;
            }
            if (iGroup4 > 0)
            {
                memberCount++;
            }
            if (iGroup5 > 0)
            {
                memberCount++;
            }
            // Group numbers are narrowed to bytes when they are stored.
            TUnlockComb stuff = new TUnlockComb {
                ID = (byte)iCombNo,
                GroupID = {
                    [0] = (byte)iGroup1,
                    [1] = (byte)iGroup2,
                    [2] = (byte)iGroup3
                }
            };
            stuff.GroupID[3] = (byte)iGroup4;
            stuff.GroupID[4] = (byte)iGroup5;
            stuff.MemberCount = (byte)memberCount;
            byte[] sourceArray = RawSerialize(stuff);
            Array.Copy(sourceArray, buffer, RawSerialize(stuff).Length);
            // The serialized structure is the whole payload, and only a 0x7d0 reply counts as
            // success.
            this.myInterface.SendCmd(ref nCmdId, buffer, 0, Marshal.SizeOf(stuff), this.WaitTimeForACommand);
            if (nCmdId != 0x7d0)
            {
                return -2;
            }
            return 1;
        }

        public bool GetVendor(ref string strVendor)
        {
            // Applies the same trimming as GetWiegandFmt, and only after a result of 1.
            this.m_LastError = this.Z_GetVendor(ref strVendor);
            if (this.m_LastError.Equals(1))
            {
                if (strVendor.IndexOf("\0") != -1)
                {
                    strVendor = strVendor.Remove(strVendor.IndexOf("\0"));
                }
                strVendor = strVendor.Replace("\0", "").Replace("ÿÿÿE¥çv", "").Replace("u\f\x0090É\x0004\x00A0Ø‡", "").Replace("¥", "").Replace("*v,", "").Replace(" ", "");
                return true;
            }
            return false;
        }

        private int Z_GetVendor(ref string pStr)
        {
            ushort nCmdId = 11;
            byte[] bytes = new byte[100];
            if (!this.Connected)
            {
                return -1;
            }
            // f.cd() supplies the request text, sent with command 11 like the Wiegand read.
            pStr = f.cd();
            byte[] sourceArray = Encoding.Default.GetBytes(pStr);
            Array.Copy(sourceArray, bytes, pStr.Length);
            this.myInterface.SendCmd(ref nCmdId, bytes, 100, pStr.Length + 1, this.WaitTimeForACommand);
            // On 0x7d1 the result is replaced by f.ce() and still counts as success.
            if (nCmdId == 0x7d1)
            {
                pStr = f.ce();
                return 1;
            }
            if (nCmdId != 0x7d0)
            {
                return -2;
            }
            Encoding ascii = Encoding.ASCII;
            // Drops the first 11 characters of the decoded 100-byte buffer, as the Wiegand read
            // does.
            pStr = ascii.GetString(bytes).Substring(11);
            return 1;
        }

        public bool GetProductCode(int dwMachineNumber, ref string lpszProductCode)
        {
            this.m_LastError = this.Z_GetProductName(ref lpszProductCode);
            if (!this.m_LastError.Equals(1))
            {
                return false;
            }
            // Trimming runs only after a result of 1, as in GetVendor.
            if (lpszProductCode.IndexOf("\0") != -1)
            {
                lpszProductCode = lpszProductCode.Remove(lpszProductCode.IndexOf("\0"));
            }
            lpszProductCode = lpszProductCode.Replace("\0", "").Replace("ÿÿÿE¥çv", "").Replace("u\f\x0090É\x0004\x00A0Ø‡", "").Replace("¥", "").Replace("*v,", "").Replace(" ", "");
            return true;
        }

        private int Z_GetProductName(ref string proName)
        {
            ushort nCmdId = 11;
            byte[] bytes = new byte[100];
            if (!this.Connected)
            {
                return -1;
            }
            proName = f.bg();
            byte[] sourceArray = Encoding.Default.GetBytes(proName);
            Array.Copy(sourceArray, bytes, proName.Length);
            this.myInterface.SendCmd(ref nCmdId, bytes, 100, proName.Length + 1, this.WaitTimeForACommand);
            if (nCmdId == 0x7d1)
            {
                // On 0x7d1 the name is replaced by f.cf() and the call still returns 1.
                proName = f.cf();
                return 1;
            }
            if (nCmdId != 0x7d0)
            {
                return -2;
            }
            Encoding ascii = Encoding.ASCII;
            // The reply text starts after 12 characters here, one more than for the vendor and
            // Wiegand reads.
            proName = ascii.GetString(bytes).Substring(12);
            return 1;
        }
    }
}
