/*
 * Manages short messages on a connected terminal: reading, writing and deleting one message,
 * linking a message to an enrolled user or unlinking it, and clearing all messages, all user links
 * or all user work codes. Each public method with a machine number wraps a Z_ method that builds a
 * request, sends it through myInterface.SendCmd and checks the reply code in cmd_return. A reply
 * code of 2000 is treated as success. Each method records its outcome in m_LastError: 1 for
 * success, -1 when not connected, and 0 or -2 for other failures. The wrappers often overwrite the
 * inner code with their own. NewSmsFormat chooses between the TSms and TSmsNew layouts, and
 * m_nLanguage chooses the text encoding.
 */
using System;
using System.Runtime.InteropServices;

namespace TalleVik
{
	public partial class CZKEUEMNetClass
	{
		/// <summary>
		/// Sends command 14 with a one-byte selector taken from FCT_USERWORKCODE. On success it
		/// also clears this object's cached work-code buffers.
		/// </summary>
		public bool Z_ClearUserWorkCode()
		{
			ushort cmd_return = 14;
			byte[] buffer = new byte[1];
			if (!this.Connected)
			{
				this.m_LastError = -1;
				return false;
			}
			// GetBytes returns four or more bytes, but the send length is 1, so only the first
			// byte goes out.
			buffer = BitConverter.GetBytes(CZKEUEMNetClass.FCT_USERWORKCODE);
			// Allows 3000 more than WaitTimeForACommand. The other clear commands below use only
			// the plain wait time.
			int returnValue = this.myInterface.SendCmd(ref cmd_return, buffer, 1, 1, 3000 + this.WaitTimeForACommand);
			if (cmd_return != CMD_ACK_OK)
			{
				this.m_LastError = -2;
				return false;
			}
			// These run only after a reply of 2000. Until then, the cached buffers and lengths are
			// left as they were.
			this.UserWCBuffer = null;
			this.UserRWCBuffer = null;
			this.UserRWCLen = 0;
			this.UserWCLen = 0;
			this.m_LastError = 1;
			return true;
		}

		/// <summary>
		/// Returns the result of Z_ClearUserWorkCode unchanged and leaves its m_LastError value in
		/// place.
		/// </summary>
		public bool ClearUserWorkCode()
		{
			bool cleared = false;
			cleared = this.Z_ClearUserWorkCode();
			if (cleared)
			{
				return true;
			}
			return false;
		}

		public bool GetSMS(int dwMachineNumber, int ID, ref int Tag, ref int ValidMinutes, ref string StartTime, ref string Content)
		{
			int tag = 0;
			int validMinutes = 0;
			int year = 0;
			int month = 0;
			int day = 0;
			int hour = 0;
			int minute = 0;
			int second = 0;
			byte[] content = new byte[CZKEUEMNetClass.MAX_SMSNEW_CONTENT_SIZE];
			if (!this.Connected)
			{
				this.m_LastError = -1;
				return false;
			}
			int nID = ID;
			// Any inner failure is reported here as -2, which replaces the inner code, including
			// -1 from a lost connection.
			if (!this.Z_GetSMS(nID, ref tag, ref validMinutes, ref year, ref month, ref day, ref hour, ref minute, ref second, content))
			{
				this.m_LastError = -2;
				return false;
			}
			Tag = tag;
			ValidMinutes = validMinutes;
			// Builds a fixed-width timestamp from 11 pieces. For example, year 7, month 3, day 5,
			// hour 8 becomes "0007-03-05 08:...". This means the array must hold at least 11
			// entries.
			string[] parts = new string[CZKEUEMNetClass.I_STOPBIT];
			parts[0] = year.ToString("D4");
			parts[1] = "-";
			parts[2] = month.ToString("D2");
			parts[3] = "-";
			parts[4] = day.ToString("D2");
			parts[5] = " ";
			parts[6] = hour.ToString("D2");
			parts[7] = ":";
			parts[8] = minute.ToString("D2");
			parts[9] = ":";
			parts[10] = second.ToString("D2");
			StartTime = string.Concat(parts);
			// The whole fixed-size buffer is decoded, so zero bytes after the text are kept in
			// Content.
			if (this.m_nLanguage == (int)this.LanguageVietnamese)
			{
				Content = System.Text.Encoding.Unicode.GetString(content);
			}
			else
			{
				Content = System.Text.Encoding.Default.GetString(content);
			}
			this.m_LastError = 1;
			return true;
		}

		/// <summary>
		/// Fetches one message by ID in the layout selected by NewSmsFormat and splits its encoded
		/// start time into separate date and time parts. Content must hold at least
		/// MAX_SMSNEW_CONTENT_SIZE bytes in the new format, or MAX_SMS_CONTENT_SIZE in the old one.
		/// </summary>
		public bool Z_GetSMS(int ID, ref int Tag, ref int ValidMinutes, ref int Year, ref int Month, ref int Day, ref int Hour, ref int Minute, ref int Second, byte[] Content)
		{
			ushort cmd_return = 71;
			ushort smsId = 0;
			if (this.NewSmsFormat != 0)
			{
				// ID is cut to 16 bits, so values above 65535 wrap around.
				smsId = (ushort)ID;
				var tSmsNew = new TSmsNew();
				byte[] buffer = new byte[Marshal.SizeOf(tSmsNew) + 2];
				if (!this.Connected)
				{
					this.m_LastError = -1;
					bool result = false;
					return result;
				}
				// The ID fills the first two bytes. The same buffer then receives the reply, which
				// is read back from offset 0 as the whole structure.
				Array.Copy(BitConverter.GetBytes(smsId), 0, buffer, 0, 2);
				this.myInterface.SendCmd(ref cmd_return, buffer, Marshal.SizeOf(tSmsNew) + 2, 2, this.WaitTimeForACommand);
				if (cmd_return != CMD_ACK_OK)
				{
					this.m_LastError = -2;
					bool result = false;
					return result;
				}
				var value = (TSmsNew)RawDeserialize(buffer, 0, typeof(TSmsNew));
				Tag = value.Tag;
				ValidMinutes = value.ValidMinutes;
				var dateTime = default(DateTime);
				// StartTime holds the device's packed time value, and DecodeTime expands it into a
				// DateTime.
				dateTime = DecodeTime((int)value.StartTime, dateTime);
				Year = dateTime.Year;
				Month = dateTime.Month;
				Day = dateTime.Day;
				Hour = dateTime.Hour;
				Minute = dateTime.Minute;
				Second = dateTime.Second;
				Array.Copy(value.Content, Content, CZKEUEMNetClass.MAX_SMSNEW_CONTENT_SIZE);
			}
			else
			{
				smsId = (ushort)ID;
				var tSms = new TSms();
				byte[] buffer = new byte[Marshal.SizeOf(tSms) + 2];
				if (!this.Connected)
				{
					this.m_LastError = -1;
					bool result = false;
					return result;
				}
				Array.Copy(BitConverter.GetBytes(smsId), 0, buffer, 0, 2);
				this.myInterface.SendCmd(ref cmd_return, buffer, Marshal.SizeOf(tSms) + 2, 2, this.WaitTimeForACommand);
				if (cmd_return != CMD_ACK_OK)
				{
					this.m_LastError = -2;
					bool result = false;
					return result;
				}
				tSms = (TSms)RawDeserialize(buffer, 0, typeof(TSms));
				Tag = tSms.Tag;
				ValidMinutes = (int)tSms.ValidMinutes;
				var dateTime2 = default(DateTime);
				dateTime2 = DecodeTime((int)tSms.StartTime, dateTime2);
				Year = dateTime2.Year;
				Month = dateTime2.Month;
				Day = dateTime2.Day;
				Hour = dateTime2.Hour;
				Minute = dateTime2.Minute;
				Second = dateTime2.Second;
				Array.Copy(tSms.Content, Content, CZKEUEMNetClass.MAX_SMS_CONTENT_SIZE);
			}
			this.m_LastError = 1;
			return true;
		}

		/// <summary>
		/// Turns a text start time into its parts and passes them to Z_SetSMS. It also records
		/// dwMachineNumber in m_MachineNumber.
		/// </summary>
		public bool SetSMS(int dwMachineNumber, int ID, int Tag, int ValidMinutes, string StartTime, string Content)
		{
			int nID = ID;
			int nTag = Tag;
			int nValidMinutes = ValidMinutes;
			string content = Content;
			DateTime dateTime = default(DateTime);
			// A blank or whitespace-only start time keeps default(DateTime), the minimum DateTime.
			// Any other text is parsed with Convert.ToDateTime, which throws if it cannot be
			// parsed.
			string trimmedStart = StartTime.Trim();
			string empty = "";
			if (trimmedStart != empty)
			{
				dateTime = Convert.ToDateTime(StartTime);
			}
			int nYear = dateTime.Year;
			int nMonth = dateTime.Month;
			int nDay = dateTime.Day;
			int nHour = dateTime.Hour;
			int nMinute = dateTime.Minute;
			int nSecond = dateTime.Second;
			this.m_MachineNumber = dwMachineNumber;
			if (!this.Z_SetSMS(nID, nTag, nValidMinutes, nYear, nMonth, nDay, nHour, nMinute, nSecond, content))
			{
				return false;
			}
			this.m_LastError = 1;
			return true;
		}

		/// <summary>
		/// Packs a message into TSms or TSmsNew, as NewSmsFormat selects, and writes it with
		/// CMD_SMS_WRQ.
		/// </summary>
		public bool Z_SetSMS(int ID, int Tag, int ValidMinutes, int Year, int Month, int Day, int Hour, int Minute, int Second, string Content)
		{
			ushort cmd_return = CZKEUEMNetClass.CMD_SMS_WRQ;
			int sent;
			if (!this.Connected)
			{
				this.m_LastError = -1;
				bool result = false;
				return result;
			}
			if (this.NewSmsFormat == 0)
			{
				var tSms = new TSms();
				tSms.ID = (ushort)ID;
				tSms.Tag = (byte)Tag;
				tSms.ValidMinutes = (ushort)ValidMinutes;
				// Invalid parts, such as month 13, make this constructor throw before anything is
				// sent.
				var dateTime = new DateTime(Year, Month, Day, Hour, Minute, Second);
				// The start time travels in the device's packed form from EncodeTime, which is the
				// reverse of the DecodeTime used when reading.
				tSms.StartTime = EncodeTime(dateTime);
				if (this.m_nLanguage == (int)this.LanguageVietnamese)
				{
					byte[] utf16 = System.Text.Encoding.Unicode.GetBytes(Content);
					Array.Copy(utf16, tSms.Content, Math.Min(utf16.Length, tSms.Content.Length));
				}
				else
				{
					byte[] bytes = System.Text.Encoding.Default.GetBytes(Content);
					Array.Copy(bytes, tSms.Content, Math.Min(bytes.Length, tSms.Content.Length));
				}
				byte[] buffer = new byte[Marshal.SizeOf(tSms)];
				int size = Marshal.SizeOf(tSms);
				// The structure is serialized into a byte block of exactly its marshalled size,
				// and that block is the request payload.
				Array.Copy(RawSerialize(tSms), buffer, size);
				sent = this.myInterface.SendCmd(ref cmd_return, buffer, Marshal.SizeOf(tSms), Marshal.SizeOf(tSms), this.WaitTimeForACommand);
			}
			else
			{
				var tSmsNew = new TSmsNew();
				tSmsNew.ID = (ushort)ID;
				tSmsNew.Tag = (byte)Tag;
				tSmsNew.ValidMinutes = (ushort)ValidMinutes;
				var dateTime2 = new DateTime(Year, Month, Day, Hour, Minute, Second);
				tSmsNew.StartTime = EncodeTime(dateTime2);
				if (this.m_nLanguage == (int)this.LanguageVietnamese)
				{
					byte[] utf16New = System.Text.Encoding.Unicode.GetBytes(Content);
					Array.Copy(utf16New, tSmsNew.Content, Math.Min(utf16New.Length, tSmsNew.Content.Length));
				}
				else
				{
					byte[] bytesNew = System.Text.Encoding.Default.GetBytes(Content);
					Array.Copy(bytesNew, tSmsNew.Content, Math.Min(bytesNew.Length, tSmsNew.Content.Length));
				}
				byte[] bufferNew = new byte[Marshal.SizeOf(tSmsNew)];
				Array.Copy(RawSerialize(tSmsNew), bufferNew, Marshal.SizeOf(tSmsNew));
				sent = this.myInterface.SendCmd(ref cmd_return, bufferNew, Marshal.SizeOf(tSmsNew), Marshal.SizeOf(tSmsNew), this.WaitTimeForACommand);
			}
			// Success here rests on the count that SendCmd returns being positive and on a reply
			// code of 2000 in cmd_return.
			if (sent <= 0 || cmd_return != CMD_ACK_OK)
			{
				this.m_LastError = -2;
				bool result = false;
				return result;
			}
			this.m_LastError = 1;
			return true;
		}

		/// <summary>
		/// On failure, m_LastError is set to -2 even when the inner call set 0 or -1.
		/// </summary>
		public bool DeleteSMS(int dwMachineNumber, int ID)
		{
			this.m_MachineNumber = dwMachineNumber;
			if (!this.Z_DeleteSMS(ID))
			{
				this.m_LastError = -2;
				return false;
			}
			this.m_LastError = 1;
			return true;
		}

		public bool Z_DeleteSMS(int ID)
		{
			if (!this.Connected)
			{
				this.m_LastError = -1;
				bool result = false;
				return result;
			}
			ushort cmd_return = CZKEUEMNetClass.CMD_DELETE_SMS;
			ushort smsId = (ushort)ID;
			byte[] buffer = BitConverter.GetBytes(smsId);
			int received = this.myInterface.SendCmd(ref cmd_return, buffer, 0, 2, this.WaitTimeForACommand);
			// A reply of 2001, or a result of exactly 2, counts as a refusal and gives 0. Any
			// other code except 2000 gives -2.
			if (cmd_return == CMD_ACK_ERROR || received == 2)
			{
				this.m_LastError = 0;
				return false;
			}
			if (cmd_return != CMD_ACK_OK)
			{
				this.m_LastError = -2;
				return false;
			}
			this.m_LastError = 1;
			return true;
		}

		/// <summary>
		/// Links a message to an enrolled user through Z_SetUData.
		/// </summary>
		public bool SetUserSMS(int dwMachineNumber, int dwEnrollNumber, int SMSID)
		{
			int pin = 0;
			int pin2 = 0;
			// With a PIN width of up to 5, the enrolment number is the device PIN itself. Wider
			// numbers go in as PIN2 and must first be resolved to a PIN.
			if (this.m_PINWidth <= 5)
			{
				pin = dwEnrollNumber;
			}
			else
			{
				pin2 = dwEnrollNumber;
			}
			if (this.Z_SetUData(pin, pin2, SMSID))
			{
				this.m_LastError = 1;
				return true;
			}
			this.m_LastError = 0;
			return false;
		}

		/// <summary>
		/// Sends a TUData record that pairs a user PIN with a message ID, using command 73.
		/// </summary>
		public bool Z_SetUData(int PIN, int PIN2, int SmsID)
		{
			ushort cmd_return = 73;
			if (!this.Connected)
			{
				this.m_LastError = -1;
				bool result = false;
				return result;
			}
			// A PIN of 0 means "resolve from PIN2". If the lookup returns 0, no user was found and
			// nothing is sent.
			if (PIN == 0)
			{
				int queriedPIN = Z_QueryUserByPIN2(PIN2);
				if (queriedPIN == 0)
				{
					this.m_LastError = 0;
					bool result = false;
					return result;
				}
				PIN = queriedPIN;
			}
			var tUData = default(TUData);
			// Both fields are 16-bit, so a PIN or message ID above 65535 wraps around.
			tUData.PIN = (ushort)PIN;
			tUData.SMSID = (ushort)SmsID;
			byte[] buffer = new byte[Marshal.SizeOf(tUData)];
			buffer = RawSerialize(tUData);
			this.myInterface.SendCmd(ref cmd_return, buffer, Marshal.SizeOf(tUData), Marshal.SizeOf(tUData), this.WaitTimeForACommand);
			if (cmd_return != CMD_ACK_OK)
			{
				this.m_LastError = -2;
				bool result = false;
				return result;
			}
			this.m_LastError = 1;
			return true;
		}

		/// <summary>
		/// Removes one user-message link, with the same PIN or PIN2 choice as SetUserSMS.
		/// </summary>
		public bool DeleteUserSMS(int dwMachineNumber, int dwEnrollNumber, int SMSID)
		{
			int pin = 0;
			int pin2 = 0;
			if (this.m_PINWidth <= 5)
			{
				pin = dwEnrollNumber;
			}
			else
			{
				pin2 = dwEnrollNumber;
			}
			// Any failure of Z_DeleteUData is reported here as -2, replacing its own code.
			if (this.Z_DeleteUData(pin, pin2, SMSID))
			{
				this.m_LastError = 1;
				return true;
			}
			this.m_LastError = -2;
			return false;
		}

		/// <summary>
		/// Sends the same TUData pairing as Z_SetUData, using command CMD_SMS_RRQ + 3. PIN 0 is
		/// resolved through PIN2 in the same way.
		/// </summary>
		public bool Z_DeleteUData(int PIN, int PIN2, int SmsID)
		{
			var tUData = default(TUData);
			int received = 0;
			int queriedPIN = 0;
			ushort cmd_return = CZKEUEMNetClass.CMD_SMS_RRQ + 3;
			if (!this.Connected)
			{
				this.m_LastError = -1;
				return false;
			}
			if (PIN == 0)
			{
				queriedPIN = Z_QueryUserByPIN2(PIN2);
				if (queriedPIN == 0)
				{
					this.m_LastError = 0;
					return false;
				}
				tUData.PIN = (ushort)queriedPIN;
			}
			else
			{
				tUData.PIN = (ushort)PIN;
			}
			tUData.SMSID = (ushort)SmsID;
			byte[] buffer = new byte[Marshal.SizeOf(tUData)];
			buffer = RawSerialize(tUData);
			received = this.myInterface.SendCmd(ref cmd_return, buffer, 0, Marshal.SizeOf(tUData), this.WaitTimeForACommand);
			// These rules are the same as in Z_DeleteSMS: 2001 or a result of 2 gives 0, and any
			// other code except 2000 gives -2.
			if (cmd_return == CMD_ACK_ERROR || received == 2)
			{
				this.m_LastError = 0;
				return false;
			}
			if (cmd_return != CMD_ACK_OK)
			{
				this.m_LastError = -2;
				return false;
			}
			this.m_LastError = 1;
			return true;
		}

		/// <summary>
		/// Reports -2 for any failure of Z_ClearSMS, replacing its own code.
		/// </summary>
		public bool ClearSMS(int dwMachineNumber)
		{
			if (!this.Z_ClearSMS())
			{
				this.m_LastError = -2;
				return false;
			}
			this.m_LastError = 1;
			return true;
		}

		public bool Z_ClearSMS()
		{
			ushort cmd_return = 14;
			byte[] buffer = new byte[1];
			if (!this.Connected)
			{
				this.m_LastError = -1;
				return false;
			}
			// Command 14 with selector byte 6. Only the first byte of the integer is sent.
			buffer = BitConverter.GetBytes(6);
			this.myInterface.SendCmd(ref cmd_return, buffer, 1, 1, this.WaitTimeForACommand);
			if (cmd_return != CMD_ACK_OK)
			{
				this.m_LastError = -2;
				return false;
			}
			this.m_LastError = 1;
			return true;
		}

		/// <summary>
		/// Reports -2 for any failure of Z_ClearUData, replacing its own code.
		/// </summary>
		public bool ClearUserSMS(int dwMachineNumber)
		{
			if (!this.Z_ClearUData())
			{
				this.m_LastError = -2;
				return false;
			}
			this.m_LastError = 1;
			return true;
		}

		public bool Z_ClearUData()
		{
			ushort cmd_return = 14;
			byte[] buffer = new byte[1];
			if (!this.Connected)
			{
				this.m_LastError = -1;
				return false;
			}
			// Command 14 with selector byte 7, so this shares its command with the message and
			// work-code clears and differs only in the selector.
			buffer = BitConverter.GetBytes(7);
			this.myInterface.SendCmd(ref cmd_return, buffer, 1, 1, this.WaitTimeForACommand);
			if (cmd_return != CMD_ACK_OK)
			{
				this.m_LastError = -2;
				bool result = false;
				return result;
			}
			this.m_LastError = 1;
			return true;
		}
	}
}
