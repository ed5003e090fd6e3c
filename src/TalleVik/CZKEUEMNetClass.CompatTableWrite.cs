/*
 * Parses tab-separated name=value records, one record per line, and sends them to a connected
 * terminal as user, fingerprint or face entries, deletes such entries, and reads attendance logs
 * for a time span. PreSetDeviceData checks the connection and the table structure, then routes the
 * text to PreSetUserInfo, PreSetFinger or PreSetFace by matching the table and data against
 * strings from f. Each record method splits lines with slSetLines and fields with slSetText, picks
 * values by field name, and chooses the device call from Is_TFTMachine, m_PINWidth, the
 * fingerprint version or the firmware version string. Multi-record uploads run between
 * Z_BeginBatchUpdate and Z_BatchUpdate, with Z_CancelBatchUpdate on some failures.
 * ReadTimeGLogData resets the shared log* counters and fills LogBuffer and strLogLines.
 */
using System;
using System.Linq;
using System.Runtime.InteropServices;
using System.Text;

namespace TalleVik {
    public partial class CZKEUEMNetClass {
        /// <summary>
        /// The outcome is passed back through ret, and every path returns false, so callers must
        /// read ret rather than the bool.
        /// </summary>
        private bool PreSetDeviceData(string table, string data, string options, ref int ret) {
            // -1 for a closed connection is the same code that ReadTimeGLogData stores in
            // m_LastError.
            if (Connected == false) {
                ret = -1;
                return false;
            }
            // 4 is the code used throughout this class for null, empty or unparsable input; the
            // null check here also lets the helpers call data.Trim() without a null test.
            if (table == null || data == null) {
                ret = 4;
                return false;
            }
            // The table structure is read on first use, while nReadTableStruct still holds
            // TABLESTRUCT_UNKNOW.
            if (nReadTableStruct == TABLESTRUCT_UNKNOW) {
                Z_ReadTableStruct();
            }
            // On a pull-structured device only two cases go on: data matching the first table
            // pattern while ZKFPVersion is below I_STOPBIT, or data containing f.di() while
            // ZKFACEVersion is below 8. Everything else returns Z_ERROR_NEWMODE.
            if (nReadTableStruct == TABLESTRUCT_PULL) {
                bool oldFinger = table.StartsWith(f.dd()) && data.Contains(f.de()) && EmKeyOptions.ZKFPVersion < I_STOPBIT;
                if (!oldFinger && (!data.Contains(f.di()) || EmKeyOptions.ZKFACEVersion >= 8)) {
                    ret = Z_ERROR_NEWMODE;
                    return false;
                }
            }
            // The order of tests matters. The user table needs an exact match. Finger and face
            // both need a table starting with f.dd() and are told apart by the data, with finger
            // tested first. Anything left over gives -100.
            if (table == f.dc()) {
                ret = PreSetUserInfo(table, data, options);
            } else if (table.StartsWith(f.dd()) && data.Contains(f.de()) && !(data.Contains(f.df()) && data.Contains(f.dg()) && data.Contains(f.dh()))) {
                ret = PreSetFinger(table, data, options);
            } else if (table.StartsWith(f.dd()) && data.Contains(f.di()) && !(data.Contains(f.df()) && data.Contains(f.dj()))) {
                ret = PreSetFace(table, data, options);
            } else {
                ret = -100;
                return false;
            }
            return false;
        }

        /// <summary>
        /// Each line is one user. Lines without a Pin field are skipped. With more than one line
        /// the writes run as batch mode 0: the first failing user cancels the batch and returns its
        /// code, and otherwise the Z_BatchUpdate result is mapped to 1 or 0. A single line returns
        /// the device call's result directly.
        /// </summary>
        private int PreSetUserInfo(string table, string data, string options) {
            TStrList lines = slCreate("");
            TStrList fields = slCreate("");
            int ret = 4;
            if (data.Trim() == "") {
                return 4;
            }
            if (lines == null || fields == null) {
                return Z_ERROR_MEMORY;
            }
            // Encoding.ASCII replaces every non-ASCII character with '?' before the lines are
            // split.
            slSetLines(ref lines, Encoding.ASCII.GetBytes(data));
            if (lines.count <= 0) {
                return 4;
            }
            int lineCount = lines.count;
            // A single user is written directly without opening a batch.
            if (lineCount > 1) {
                Z_BeginBatchUpdate(0);
            }
            for (int i = 0; i < lineCount; i++) {
                byte[] pin = null;
                byte[] password = null;
                byte[] privilege = null;
                int enabled = 0;
                byte[] name = null;
                byte[] cardNo = null;
                byte[] group = null;
                byte[] timezone1 = null;
                byte[] timezone2 = null;
                byte[] timezone3 = null;
                // There are five slots, but only the first three are filled, from Timezone1 to
                // Timezone3. Unset slots stay 0.
                int[] timezones = new int[5];
                string fieldName = "";
                string userName = "";
                slSetText(fields, lines.strs[i], "\t");
                // An empty line is skipped here, whereas PreSetFinger and the delete methods abort
                // the whole call on one.
                if (fields.size <= 0) {
                    continue;
                }
                for (int j = 0; j < fields.count; j++) {
                    if (slNameAt(fields, j, ref fieldName) <= 0) {
                        continue;
                    }
                    if (fieldName.Trim() == "Pin") {
                        pin = slValueAt(fields, j);
                    } else if (fieldName.Trim() == "Password") {
                        password = slValueAt(fields, j);
                    } else if (fieldName.Trim() == "Pri") {
                        privilege = slValueAt(fields, j);
                    } else if (fieldName.Trim() == "Name") {
                        name = slValueAt(fields, j);
                        if (name != null) {
                            byte[] source = name;
                            byte[] converted = null;
                            UTF8ToGBK(source, ref converted);
                            userName = Encoding.ASCII.GetString(converted);
                        }
                    } else if (fieldName.Trim() == "CardNo") {
                        cardNo = slValueAt(fields, j);
                    } else if (fieldName.Trim() == "verified") {
                        slValueAt(fields, j);
                    } else if (fieldName.Trim() == "Group") {
                        group = slValueAt(fields, j);
                    } else if (fieldName.Trim() == "Timezone1") {
                        timezone1 = slValueAt(fields, j);
                    } else if (fieldName.Trim() == "Timezone2") {
                        timezone2 = slValueAt(fields, j);
                    } else if (fieldName.Trim() == "Timezone3") {
                        timezone3 = slValueAt(fields, j);
                    }
                }
                // A record with no Pin is dropped silently and leaves ret unchanged.
                if (pin == null) {
                    continue;
                }
                // Each timezone slot takes only the first byte of its field value.
                if (timezone1 != null) {
                    timezones[0] = timezone1[0];
                }
                if (timezone2 != null) {
                    timezones[1] = timezone2[0];
                }
                if (timezone3 != null) {
                    timezones[2] = timezone3[0];
                }
                // The privilege text is parsed as a decimal number, and a positive value sets
                // enabled to 1. For example, "5" gives privilege 5 and enabled 1.
                if (privilege != null && Int32.Parse(Encoding.ASCII.GetString(privilege)) > 0) {
                    enabled = 1;
                }
                // TFT machines get the PIN as bytes plus the parsed timezones. Other devices get
                // zeroed timezones and the PIN as an integer, which goes in the second PIN slot
                // when m_PINWidth exceeds 5 and in the first slot otherwise. Bool results are
                // mapped to 1 or 0.
                if (Is_TFTMachine == 1) {
                    ret = SSR_Z_SetUserInfo(pin, Encoding.ASCII.GetBytes(userName), privilege == null ? 0 : Int32.Parse(Encoding.ASCII.GetString(privilege)), enabled, password, cardNo, group == null ? 0 : Int32.Parse(Encoding.ASCII.GetString(group)), timezones);
                } else if (m_PINWidth > 5) {
                    timezones = new int[5];
                    ret = Z_SetUserInfo(0, Encoding.ASCII.GetBytes(userName), privilege == null ? 0 : Int32.Parse(Encoding.ASCII.GetString(privilege)), enabled, password, cardNo, Int32.Parse(Encoding.ASCII.GetString(pin)), group == null ? 0 : Int32.Parse(Encoding.ASCII.GetString(group)), timezones) ? 1 : 0;
                } else {
                    timezones = new int[5];
                    ret = Z_SetUserInfo(Int32.Parse(Encoding.ASCII.GetString(pin)), Encoding.ASCII.GetBytes(userName), privilege == null ? 0 : Int32.Parse(Encoding.ASCII.GetString(privilege)), enabled, password, cardNo, 0, group == null ? 0 : Int32.Parse(Encoding.ASCII.GetString(group)), timezones) ? 1 : 0;
                }
                // The first failure ends the loop. An open batch is cancelled before the code is
                // returned.
                if (ret != 1) {
                    if (lineCount > 1) {
                        Z_CancelBatchUpdate();
                    }
                    return ret;
                }
            }
            if (lineCount > 1) {
                ret = Z_BatchUpdate() ? 1 : 0;
            }
            return ret;
        }

        /// <summary>
        /// Each line needs Pin, No, a flag from Valid or Duress, and a Base64 Tmp value, and lines
        /// missing any of these are skipped. At MIN_BATCH_COUNT lines or more, batch mode 1 is
        /// opened. stored counts the records written, so a batch that stored nothing is cancelled
        /// and returns 4.
        /// </summary>
        private int PreSetFinger(string table, string data, string options) {
            TStrList lines = slCreate("");
            TStrList fields = slCreate("");
            int ret = 4;
            int lineCount = 0;
            int stored = 0;
            if (data == null) {
                return 4;
            }
            if (lines == null || fields == null) {
                return Z_ERROR_MEMORY;
            }
            slSetLines(ref lines, Encoding.ASCII.GetBytes(data));
            if (lines.count <= 0) {
                return 4;
            }
            lineCount = lines.count;
            if (lineCount >= MIN_BATCH_COUNT) {
                Z_BeginBatchUpdate(1);
            }
            for (int i = 0; i < lineCount; i++) {
                byte[] pin = null;
                byte[] fingerIndex = null;
                byte[] flag = null;
                byte[] template = null;
                byte[] buffer = new byte[2048];
                string fieldName = "";
                slSetText(fields, lines.strs[i], "\t");
                // An empty line aborts the whole upload with 4 and cancels an open batch.
                if (fields.size <= 0) {
                    if (lineCount >= MIN_BATCH_COUNT) {
                        Z_CancelBatchUpdate();
                    }
                    return 4;
                }
                for (int j = 0; j < fields.count; j++) {
                    if (slNameAt(fields, j, ref fieldName) <= 0) {
                        continue;
                    }
                    if (fieldName.Trim() == "Pin") {
                        pin = slValueAt(fields, j);
                    } else if (fieldName.Trim() == "No") {
                        fingerIndex = slValueAt(fields, j);
                    } else if (fieldName.Trim() == "Valid") {
                        flag = slValueAt(fields, j);
                    } else if (fieldName.Trim() == "Duress") {
                        // Duress 0 becomes flag "1" and Duress 1 becomes "3". Other numbers pass
                        // through unchanged, and a non-numeric value makes Int32.Parse throw
                        // FormatException.
                        flag = slValueAt(fields, j);
                        if (Int32.Parse(Encoding.Default.GetString(flag)) == 0) {
                            flag = Encoding.Default.GetBytes("1");
                        } else if (1 == Int32.Parse(Encoding.Default.GetString(flag))) {
                            flag = Encoding.Default.GetBytes("3");
                        }
                    } else if (fieldName.Trim() == "Tmp") {
                        template = slValueAt(fields, j);
                    }
                }
                if (pin == null || fingerIndex == null || flag == null || template == null) {
                    continue;
                }
                // The template is decoded into a fixed 2048-byte buffer, and Z_SetUserTmp receives
                // the full buffer length, not the decoded size.
                char[] encoded = Encoding.Default.GetString(template).ToCharArray();
                Decode64(encoded, buffer);
                // Call selection: on TFT machines, ZKFPVersion 10 uses Z_SetUserTmpEx with the
                // flag. Otherwise a version string that sorts before VER636 uses SSR_Z_SetUserTmp
                // without the flag, and any other uses Z_SetUserTmpEx. string.Compare is a
                // culture-sensitive text comparison, not a numeric one.
                if (Is_TFTMachine == 1) {
                    if (EmKeyOptions.ZKFPVersion == 10) {
                        ret = Z_SetUserTmpEx(pin, Int32.Parse(Encoding.Default.GetString(fingerIndex)), Int32.Parse(Encoding.Default.GetString(flag)), buffer);
                    } else if (string.Compare(version, VER636) < 0) {
                        ret = SSR_Z_SetUserTmp(pin, Int32.Parse(Encoding.Default.GetString(fingerIndex)), buffer);
                    } else {
                        ret = Z_SetUserTmpEx(pin, Int32.Parse(Encoding.Default.GetString(fingerIndex)), Int32.Parse(Encoding.Default.GetString(flag)), buffer);
                    }
                } else if (string.Compare(version, VER660) < 0) {
                    ret = Z_SetUserTmp(Int32.Parse(Encoding.Default.GetString(pin)), Int32.Parse(Encoding.Default.GetString(fingerIndex)), buffer, buffer.Length) ? 1 : 0;
                } else {
                    ret = Z_SetUserTmpEx(pin, Int32.Parse(Encoding.Default.GetString(fingerIndex)), Int32.Parse(Encoding.Default.GetString(flag)), buffer);
                }
                // The first failing record ends the call with that record's code.
                if (1 != ret) {
                    if (lineCount >= MIN_BATCH_COUNT) {
                        Z_CancelBatchUpdate();
                    }
                    return ret;
                }
                stored++;
            }
            // The batch is committed only if at least one record was stored.
            if (lineCount >= MIN_BATCH_COUNT) {
                if (stored > 0) {
                    ret = Z_BatchUpdate() ? 1 : 0;
                } else {
                    Z_CancelBatchUpdate();
                    ret = 4;
                }
            }
            return ret;
        }

        /// <summary>
        /// Each line gives Pin, No, Tmp and Valid. Tmp is Base64-decoded into a 4096-byte buffer
        /// and copied into a TCommuFaceTmp, and Z_SetUserFace is called with the held PIN, faceData
        /// and faceDataSize. After the loop, one more Z_SetUserFace call sends what remains when
        /// faceCount is above zero.
        /// </summary>
        private int PreSetFace(string table, string data, string options) {
            TStrList lines = slCreate("");
            TStrList fields = slCreate("");
            int ret = 4;
            int lineCount = 0;
            // currentPin holds up to 128 PIN bytes, and faceData is a 131072-byte block that is
            // reallocated whenever a new PIN starts.
            byte[] currentPin = new byte[128];
            byte[] faceData = new byte[131072];
            int faceCount = 0;
            int faceDataSize = 0;
            TCommuFaceTmp face = new TCommuFaceTmp();
            if (data.Trim() == "") {
                return 4;
            }
            if (lines == null || fields == null) {
                return Z_ERROR_MEMORY;
            }
            slSetLines(ref lines, Encoding.ASCII.GetBytes(data));
            if (lines.count <= 0) {
                return 4;
            }
            lineCount = lines.count;
            for (int i = 0; i < lineCount; i++) {
                byte[] pin = null;
                byte[] faceId = null;
                byte[] template = null;
                byte[] valid = null;
                int templateSize = 0;
                string fieldName = "";
                byte[] buffer = new byte[4096];
                slSetText(fields, lines.strs[i], "\t");
                if (fields.size <= 0) {
                    return 4;
                }
                for (int j = 0; j < fields.count; j++) {
                    if (slNameAt(fields, j, ref fieldName) <= 0) {
                        continue;
                    }
                    if (fieldName.Trim() == "Pin") {
                        pin = slValueAt(fields, j);
                    } else if (fieldName.Trim() == "No") {
                        faceId = slValueAt(fields, j);
                    } else if (fieldName.Trim() == "Tmp") {
                        template = slValueAt(fields, j);
                    } else if (fieldName.Trim() == "Valid") {
                        valid = slValueAt(fields, j);
                    }
                }
                // Records without Pin, No or Tmp are skipped. Valid is not part of this check.
                if (pin == null || faceId == null || template == null) {
                    continue;
                }
                char[] encoded = Encoding.Default.GetString(template).ToCharArray();
                templateSize = Decode64(encoded, buffer);
                byte[] paddedPin = new byte[128];
                Array.Copy(pin, paddedPin, pin.Length);
                if (faceCount > 0 && !paddedPin.SequenceEqual(currentPin)) {
                    ret = Z_SetUserFace(currentPin, 50, faceData, faceDataSize);
                    if (1 != ret) {
                        return ret;
                    }
                    faceCount = 0;
                    faceDataSize = 0;
                    currentPin = new byte[128];
                    Array.Copy(pin, currentPin, pin.Length);
                    faceData = new byte[131072];
                } else if (faceCount == 0) {
                    Array.Copy(pin, currentPin, pin.Length);
                }
                Array.Copy(buffer, face.Face, templateSize);
                face.Size = (ushort)templateSize;
                face.PIN = BitConverter.ToUInt16(currentPin, 0);
                face.FaceID = faceId[0];
                face.Valid = valid == null ? (byte)0 : valid[0];
                // Each record is appended to faceData, and faceDataSize grows by the marshalled size
                // of TCommuFaceTmp.
                Array.Copy(RawSerialize(face), 0, faceData, faceDataSize, Marshal.SizeOf((object)face));
                faceDataSize += Marshal.SizeOf((object)face);
                faceCount++;
            }
            if (faceCount > 0) {
                ret = Z_SetUserFace(currentPin, 50, faceData, faceDataSize);
            }
            return ret;
        }

        /// <summary>
        /// Empty data or "*" clears everything through Z_ClearDataEx(5). Otherwise every line must
        /// carry a Pin, and only the first Pin field on a line is used. The first line without one
        /// returns 4, and deletions already made for earlier lines are not undone here.
        /// </summary>
        private int PreDeleteUserInfo(string table, string data, string options) {
            TStrList lines = slCreate("");
            TStrList fields = slCreate("");
            if (lines == null || fields == null) {
                return Z_ERROR_MEMORY;
            }
            if (data.Trim() == "" || data.Trim() == "*") {
                return Z_ClearDataEx(5);
            }
            slSetLines(ref lines, Encoding.ASCII.GetBytes(data));
            if (lines.count <= 0) {
                return 4;
            }
            for (int i = 0; i < lines.count; i++) {
                byte[] pin = null;
                string fieldName = "";
                slSetText(fields, lines.strs[i], "\t");
                if (fields.size <= 0) {
                    return 4;
                }
                for (int j = 0; j < fields.count; j++) {
                    if (slNameAt(fields, j, ref fieldName) > 0 && fieldName.Trim() == "Pin") {
                        pin = slValueAt(fields, j);
                        break;
                    }
                }
                if (pin == null || pin.Length <= 0) {
                    return 4;
                }
                // TFT machines take the PIN as bytes. Others take its text parsed as a decimal
                // integer. A failed delete returns m_LastError.
                if (Is_TFTMachine == 1) {
                    if (SSR_Z_DelUser(pin) != 1) {
                        return m_LastError;
                    }
                } else if (!Z_DelUser(Int32.Parse(Encoding.Default.GetString(pin)))) {
                    return m_LastError;
                }
            }
            return 1;
        }

        /// <summary>
        /// Each line must carry Pin and No, and a line without either ends the call with 4. The
        /// results of the delete calls are ignored, so 1 means every line parsed, not that every
        /// delete succeeded.
        /// </summary>
        private int PreDeleteFinger(string table, string data, string options) {
            TStrList lines = slCreate("");
            TStrList fields = slCreate("");
            // Empty data is rejected first, so it never reaches the clear-all below, unlike
            // PreDeleteUserInfo where empty data clears.
            if (data.Trim() == "") {
                return 4;
            }
            if (lines == null || fields == null) {
                return Z_ERROR_MEMORY;
            }
            // Non-empty data with no "Pin=" anywhere skips per-record deletes and calls
            // Z_ClearDataEx(2) instead.
            if (!data.Trim().Contains("Pin=")) {
                return Z_ClearDataEx(2);
            }
            slSetLines(ref lines, Encoding.ASCII.GetBytes(data));
            if (lines.count <= 0) {
                return 4;
            }
            for (int i = 0; i < lines.count; i++) {
                byte[] pin = null;
                byte[] fingerIndex = null;
                string fieldName = "";
                slSetText(fields, lines.strs[i], "\t");
                if (fields.size <= 0) {
                    return 4;
                }
                for (int j = 0; j < fields.count; j++) {
                    if (slNameAt(fields, j, ref fieldName) > 0) {
                        if (fieldName.Trim() == "Pin") {
                            pin = slValueAt(fields, j);
                        } else if (fieldName.Trim() == "No") {
                            fingerIndex = slValueAt(fields, j);
                        }
                    }
                }
                if (pin == null || pin.Length <= 0 || fingerIndex == null || fingerIndex.Length <= 0) {
                    return 4;
                }
                // The finger index text is parsed as a decimal integer on both paths.
                if (Is_TFTMachine == 1) {
                    SSR_Z_DelUserTmp(pin, Int32.Parse(Encoding.Default.GetString(fingerIndex)));
                } else {
                    Z_DelUserTmp(Int32.Parse(Encoding.Default.GetString(pin)), Int32.Parse(Encoding.Default.GetString(fingerIndex)));
                }
            }
            return 1;
        }

        /// <summary>
        /// Data with no "Pin=" returns -100 here instead of clearing. Within a line the last Pin
        /// field wins, since the field loop does not break. Z_DelUserFace results are ignored.
        /// </summary>
        private int PreDeleteFace(string table, string data, string options) {
            TStrList lines = slCreate("");
            TStrList fields = slCreate("");
            if (data.Trim() == "") {
                return 4;
            }
            if (lines == null || fields == null) {
                return Z_ERROR_MEMORY;
            }
            if (!data.Trim().Contains("Pin=")) {
                return -100;
            }
            slSetLines(ref lines, Encoding.ASCII.GetBytes(data));
            if (lines.count <= 0) {
                return 4;
            }
            for (int i = 0; i < lines.count; i++) {
                byte[] pin = null;
                string fieldName = "";
                slSetText(fields, lines.strs[i], "\t");
                if (fields.size <= 0) {
                    return 4;
                }
                for (int j = 0; j < fields.count; j++) {
                    if (slNameAt(fields, j, ref fieldName) > 0 && fieldName.Trim() == "Pin") {
                        pin = slValueAt(fields, j);
                    }
                }
                if (pin == null || pin.Length <= 0) {
                    return 4;
                }
                Z_DelUserFace(pin, 50);
            }
            return 1;
        }

        /// <summary>
        /// Returns true only when m_LastError ends as 1. The newer path is used when
        /// m_IsUserDeviceDataAPI is positive and the Z_ReadTimeLog path otherwise, and m_LastError
        /// holds the outcome either way.
        /// </summary>
        public bool ReadTimeGLogData(int dwMachineNumber, string sTime, string eTime) {
            TmTime startTime = default, endTime = default;
            if (!Connected) {
                m_LastError = -1;
                return false;
            }
            DateTime start = default(DateTime);
            // A null sTime or eTime throws on Trim. An empty one leaves DateTime's default of 1
            // January year 1 at midnight. Convert.ToDateTime parses with the current culture and
            // throws FormatException on unreadable text.
            if (sTime.Trim() != "") {
                start = Convert.ToDateTime(sTime);
            }
            DateTime end = default(DateTime);
            if (eTime.Trim() != "") {
                end = Convert.ToDateTime(eTime);
            }
            if (m_IsUserDeviceDataAPI > 0) {
                int bufferSize = 0;
                int recordCount = 0;
                string fields = "";
                string filter = "";
                // The DateTime parts are copied into TmTime and rebuilt into DateTime below, so
                // startValue and endValue equal start and end to the second.
                startTime.tm_year = start.Year;
                startTime.tm_mon = start.Month;
                startTime.tm_mday = start.Day;
                startTime.tm_hour = start.Hour;
                startTime.tm_min = start.Minute;
                startTime.tm_sec = start.Second;
                endTime.tm_year = end.Year;
                endTime.tm_mon = end.Month;
                endTime.tm_mday = end.Day;
                endTime.tm_hour = end.Hour;
                endTime.tm_min = end.Minute;
                endTime.tm_sec = end.Second;
                if (!Connected) {
                    m_LastError = -1;
                    return false;
                }
                // All log-stepping state is reset before each read, so a new call always starts
                // from record offset 0.
                logStep = 0;
                logStepContinue = 0;
                logStepRecordCount = 0;
                logIndex = 0;
                // The count is taken over the whole transaction table, and filter is still empty
                // at this point.
                logSize = Z_GetDeviceDataCount("transaction", ref filter, "");
                // A count of zero or below is stored as m_LastError, so an empty log returns
                // false.
                if (logSize <= 0) {
                    m_LastError = logSize;
                    logStepContinue = 0;
                } else {
                    // The buffer allows 128 bytes per record: 250 records give 32000 bytes.
                    bufferSize = logSize * 128;
                    // Only when LogBuffer is null are strLogLines created and logStepContinue set
                    // to 1. A leftover LogBuffer is released, and logStepContinue then stays 0.
                    if (LogBuffer == null) {
                        strLogLines = slCreate("");
                        logStepContinue = 1;
                    } else {
                        LogBuffer = null;
                    }
                    fields = "PIN2\tverified\ttime_second\tstatus\tworkcode";
                    DateTime startValue = new DateTime(startTime.tm_year, startTime.tm_mon, startTime.tm_mday, startTime.tm_hour, startTime.tm_min, startTime.tm_sec);
                    DateTime endValue = new DateTime(endTime.tm_year, endTime.tm_mon, endTime.tm_mday, endTime.tm_hour, endTime.tm_min, endTime.tm_sec);
                    // With logIndex just reset, the filter reads start_time_second=<start>, then
                    // end_time_second=<end>, then RecordOffset=0, tab-separated, with both times
                    // converted by EncodeTime.
                    filter = "start_time_second=" + EncodeTime(startValue).ToString() + "\tend_time_second=" + EncodeTime(endValue).ToString() + "\tRecordOffset=" + logIndex.ToString();
                    recordCount = Z_GetDeviceData(ref LogBuffer, bufferSize, "transaction", fields, filter, "");
                    // On success the returned rows are split into strLogLines and the row count is
                    // kept in logStepRecordCount. On failure the device code is stored and
                    // stepping is stopped.
                    if (recordCount > 0) {
                        slSetLines(ref strLogLines, LogBuffer);
                        m_LastError = 1;
                        logStepRecordCount = recordCount;
                    } else {
                        m_LastError = recordCount;
                        logStepContinue = 0;
                    }
                }
            } else {
                // The older path passes the date and time parts separately, and its return code
                // becomes the result.
                m_LastError = Z_ReadTimeLog(start.Year, start.Month, start.Day, start.Hour, start.Minute, start.Second, end.Year, end.Month, end.Day, end.Hour, end.Minute, end.Second);
            }
            return m_LastError == 1;
        }
    }
}
