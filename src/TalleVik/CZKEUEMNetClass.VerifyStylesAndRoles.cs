/*
 * Sets and reads per-user validity periods and verification styles on a connected terminal, and
 * reads its application, function and role tables. Single-user calls copy the user ID into a
 * zero-padded 24-byte PIN2 buffer. They then pass it to a private Z_ helper that builds a command
 * structure, sends it through myInterface.SendCmd and turns the reply code into a status. Batch
 * and table calls go through Z_GetDeviceData or Z_SetDeviceData with tab-separated field names.
 * Every public method stores its outcome in the shared m_LastError and returns true only when that
 * value is 1.
 */
using System;
using System.Text;
using System.Runtime.InteropServices;

namespace TalleVik
{
	public partial class CZKEUEMNetClass
	{
		/// <summary>
		/// Parses the optional dates and forwards them with the PIN2 buffer to Z_SetUserVD.
		/// m_LastError ends as -1 when not connected, -2 when the device rejects the command, and 1
		/// on success.
		/// </summary>
		public bool SetUserValidDate(int dwMachineNumber, string UserID, int Expires, int ValidCount, string StartDate, string EndDate)
		{
			if (!Connected)
			{
				m_LastError = -1;
				return false;
			}
			// The copy length is the ID's byte count, so the ID's bytes must fit in 24,
			// or Array.Copy throws.
			byte[] pin2 = new byte[24];
			byte[] userBytes = Encoding.Default.GetBytes(UserID);
			Array.Copy(userBytes, pin2, userBytes.Length);

			// A blank date keeps the default DateTime (year 1, month 1, day 1, midnight), and
			// those fields are sent unchanged. Convert.ToDateTime throws FormatException on text
			// it cannot parse.
			DateTime startTime = new DateTime();
			if (StartDate.Trim() != "")
			{
				startTime = Convert.ToDateTime(StartDate);
			}
			DateTime endTime = new DateTime();
			if (EndDate.Trim() != "")
			{
				endTime = Convert.ToDateTime(EndDate);
			}

			m_LastError = Z_SetUserVD(pin2, Expires, ValidCount,
				startTime.Year, startTime.Month, startTime.Day, startTime.Hour, startTime.Minute, startTime.Second,
				endTime.Year, endTime.Month, endTime.Day, endTime.Hour, endTime.Minute, endTime.Second);
			return m_LastError == 1;
		}

		private int Z_SetUserVD(byte[] pin2, int expires, int validCount,
			int startYear, int startMonth, int startDay, int startHour, int startMinute, int startSecond,
			int endYear, int endMonth, int endDay, int endHour, int endMinute, int endSecond)
		{
			if (!Connected)
			{
				return -1;
			}
			ushort command = 10021;
			TmTime start = new TmTime();
			TmTime end = new TmTime();
			int startValue = 0;
			int endValue = 0;
			TLawfulDay lawfulDay = new TLawfulDay();

			// Fields follow the C tm convention: the year counts from 1900 and the month from
			// zero. For example, year 2024 and month 3 become tm_year 124 and tm_mon 2, and the
			// default year 1 becomes -1899.
			start.tm_year = startYear - 1900;
			start.tm_mday = startDay;
			start.tm_mon = startMonth - 1;
			start.tm_hour = startHour;
			start.tm_min = startMinute;
			start.tm_sec = startSecond;

			end.tm_year = endYear - 1900;
			end.tm_mday = endDay;
			end.tm_mon = endMonth - 1;
			end.tm_hour = endHour;
			end.tm_min = endMinute;
			end.tm_sec = endSecond;

			// OldEncodeTime turns each TmTime into the int stored in StartDate and FinishDate.
			startValue = OldEncodeTime(ref start);
			endValue = OldEncodeTime(ref end);

			Array.Copy(pin2, lawfulDay.PIN2, 24);
			lawfulDay.Expires = expires;
			lawfulDay.ValidCount = validCount;
			lawfulDay.StartDate = startValue;
			lawfulDay.FinishDate = endValue;

			// The serialized TLawfulDay is sent at its marshaled size. The reply code comes back
			// through command, and anything other than 2000 is reported as -2.
			myInterface.SendCmd(ref command, RawSerialize(lawfulDay), Marshal.SizeOf(lawfulDay), Marshal.SizeOf(lawfulDay), WaitTimeForACommand);
			if (command != CMD_ACK_OK)
			{
				return -2;
			}
			return 1;
		}

		/// <summary>
		/// Reads the validity columns of every user row into a buffer of BufferSize plus 2048 bytes
		/// and returns it hex-encoded. dwMachineNumber is not used.
		/// </summary>
		public bool GetUserValidDateBatch(int dwMachineNumber, ref string Buffer, int BufferSize)
		{
			byte[] data = new byte[BufferSize + 2048];
			string fields = "";
			if (!Connected)
			{
				m_LastError = -1;
				return false;
			}
			if (data == null)
			{
				m_LastError = -1;
				return false;
			}
			fields = "PIN2\tvalid\tVaildCount\tStartDatetime\tEndDatetime";
			int result = Z_GetDeviceData(ref data, BufferSize + 2048, "user", fields, "", "");
			// Runs even when the read fails. Every byte, including unused trailing zeros, becomes
			// dash-separated hex, e.g. bytes 0x31, 0x00 become "31-00", so callers must decode it
			// back.
			Buffer = BitConverter.ToString(data);
			// Any non-negative result counts as success and becomes 1. A negative result is kept
			// as the error code.
			if (result >= 0)
			{
				m_LastError = 1;
			}
			else
			{
				m_LastError = result;
			}
			if (data != null)
			{
				data = null;
			}
			return 1 == m_LastError;
		}

		/// <summary>
		/// Writes caller-formatted user rows through Z_SetDeviceData; Datas is passed on unchanged.
		/// </summary>
		public bool SetUserValidDateBatch(int dwMachineNumber, string Datas)
		{
			if (!Connected)
			{
				m_LastError = -1;
				return false;
			}
			int result;
			// Blank or whitespace-only Datas skips the device call and records Z_ERROR_MEMORY,
			// whose sign then decides the stored status.
			if (Datas.Trim() != "")
			{
				result = Z_SetDeviceData("user", Datas, "");
			}
			else
			{
				result = Z_ERROR_MEMORY;
			}
			if (result >= 0)
			{
				m_LastError = 1;
			}
			else
			{
				m_LastError = result;
			}
			return m_LastError == 1;
		}

		/// <summary>
		/// Builds the PIN2 buffer the same way SetUserValidDate does and fills VerifyStyle from the
		/// device. Reserved is passed along but never written.
		/// </summary>
		public bool GetUserVerifyStyle(int dwMachineNumber, string dwEnrollNumber, ref int VerifyStyle, ref byte Reserved)
		{
			byte[] pin2 = new byte[24];
			if (!Connected)
			{
				m_LastError = -1;
				return false;
			}
			byte[] enrollBytes = Encoding.Default.GetBytes(dwEnrollNumber);
			Array.Copy(enrollBytes, pin2, enrollBytes.Length);
			m_LastError = Z_GetUserVerifyStyle(pin2, ref VerifyStyle, ref Reserved);
			return m_LastError == 1;
		}

		private int Z_GetUserVerifyStyle(byte[] pin2, ref int verifyStyle, ref byte reserved)
		{
			if (!Connected)
			{
				return -1;
			}
			TExtUser user = new TExtUser();
			// After the send, RawDeserialize reads a TExtUser from offset 0 of this same buffer,
			// which is two bytes longer than the structure.
			byte[] request = new byte[Marshal.SizeOf(user) + 2];
			ushort command = 80;
			// SSR_GetPIN1 turns the PIN2 buffer into the numeric PIN the command carries. If it
			// returns -1, this method returns 0, so the public caller returns false with
			// m_LastError 0.
			int pin = SSR_GetPIN1(pin2);
			if (pin == -1)
			{
				return 0;
			}
			// The int PIN's four bytes fill the start of the request, and the remaining bytes stay
			// zero.
			byte[] pinBytes = BitConverter.GetBytes(pin);
			Array.Copy(pinBytes, request, pinBytes.Length);
			myInterface.SendCmd(ref command, request, Marshal.SizeOf(user) + 2, 2, WaitTimeForACommand);
			if (command != CMD_ACK_OK)
			{
				return -2;
			}
			user = (TExtUser)RawDeserialize(request, 0, typeof(TExtUser));
			verifyStyle = user.VerifyStyle;
			return 1;
		}

		/// <summary>
		/// Mirrors GetUserVerifyStyle but writes VerifyStyle. The same status rules apply,
		/// including 0 when the PIN cannot be resolved.
		/// </summary>
		public bool SetUserVerifyStyle(int dwMachineNumber, string dwEnrollNumber, int VerifyStyle, ref byte Reserved)
		{
			byte[] pin2 = new byte[24];
			if (!Connected)
			{
				m_LastError = -1;
				return false;
			}
			byte[] enrollBytes = Encoding.Default.GetBytes(dwEnrollNumber);
			Array.Copy(enrollBytes, pin2, dwEnrollNumber.Length);
			m_LastError = Z_SetUserVerifyStyle(pin2, VerifyStyle, ref Reserved);
			return m_LastError == 1;
		}

		private int Z_SetUserVerifyStyle(byte[] pin2, int verifyStyle, ref byte reserved)
		{
			if (!Connected)
			{
				return -1;
			}
			TExtUser user = new TExtUser();
			ushort command = 79;
			int pin = SSR_GetPIN1(pin2);
			if (pin == -1)
			{
				return 0;
			}
			// The casts keep only the low bits: a PIN above 65535 wraps, and style 257 is sent as
			// 1.
			user.PIN = (ushort)pin;
			user.VerifyStyle = (byte)verifyStyle;
			// Only PIN and VerifyStyle are set; every other TExtUser field is sent at its default
			// value.
			myInterface.SendCmd(ref command, RawSerialize(user), Marshal.SizeOf(user), Marshal.SizeOf(user), WaitTimeForACommand);
			if (command != CMD_ACK_OK)
			{
				return -2;
			}
			return 1;
		}

		/// <summary>
		/// Same flow as GetUserValidDateBatch, but only the PIN2 and verified columns are
		/// requested. Reserved is unused.
		/// </summary>
		public bool GetUserVerifyStyleBatch(int dwMachineNumber, ref string Buffer, int BufferSize, ref byte Reserved)
		{
			byte[] data = new byte[BufferSize + 2048];
			string fields = "";
			if (!Connected)
			{
				m_LastError = -1;
				return false;
			}
			if (data == null)
			{
				m_LastError = -1;
				return false;
			}
			fields = "PIN2\tverified";
			int result = Z_GetDeviceData(ref data, BufferSize + 2048, "user", fields, "", "");
			Buffer = BitConverter.ToString(data);
			if (result >= 0)
			{
				m_LastError = 1;
			}
			else
			{
				m_LastError = result;
			}
			if (data != null)
			{
				data = null;
			}
			return 1 == m_LastError;
		}

		/// <summary>
		/// Same write path and blank-input rule as SetUserValidDateBatch. Reserved is unused.
		/// </summary>
		public bool SetUserVerifyStyleBatch(int dwMachineNumber, string Datas, ref byte Reserved)
		{
			if (!Connected)
			{
				m_LastError = -1;
				return false;
			}
			int result;
			if (Datas.Trim() != "")
			{
				result = Z_SetDeviceData("user", Datas, "");
			}
			else
			{
				result = Z_ERROR_MEMORY;
			}
			if (result >= 0)
			{
				m_LastError = 1;
			}
			else
			{
				m_LastError = result;
			}
			return m_LastError == 1;
		}

		/// <summary>
		/// The m_IsNewFirmware check comes before the connection check, so a device without it gets
		/// -100 even when disconnected.
		/// </summary>
		public bool GetAllAppFun(int dwMachineNumber, ref string AppName, ref string FunofAppName)
		{
			if (m_IsNewFirmware != 1)
			{
				m_LastError = -100;
				return false;
			}
			byte[] appData = new byte[4096];
			byte[] funData = new byte[4096];
			string fields = "";
			if (!Connected)
			{
				m_LastError = -1;
				return false;
			}
			if (appData == null || funData == null)
			{
				m_LastError = -1;
				return false;
			}
			fields = "app_name";
			int result = Z_GetDeviceData(ref appData, 4096, "app_func", fields, "", "");
			// Bytes are decoded as ASCII, NUL padding is removed, and the rows are split on CRLF.
			AppName = Encoding.ASCII.GetString(appData).Replace("\0", "");
			string[] lines = AppName.Split(new string[] { "\r\n" }, StringSplitOptions.None);
			AppName = "";
			// A row is kept only if it does not already appear as a whole row in the accumulated
			// string. Rows "A", "B", "A" give "A\r\nB\r\n", and the empty piece after a final
			// CRLF is always skipped.
			for (int i = 0; i < lines.Length; i++)
			{
				if (lines[i] != "" && !("\r\n" + AppName).Contains("\r\n" + lines[i] + "\r\n"))
				{
					AppName = AppName + lines[i] + "\r\n";
				}
			}
			fields = "app_name\tfunc_name";
			// The second read overwrites result, so only this read decides m_LastError; a failure
			// of the first read alone still reports success.
			result = Z_GetDeviceData(ref funData, 4096, "app_func", fields, "", "");
			FunofAppName = Encoding.ASCII.GetString(funData).Replace("\0", "");
			if (result >= 0)
			{
				m_LastError = 1;
			}
			else
			{
				m_LastError = result;
			}
			if (appData != null)
			{
				appData = null;
			}
			if (funData != null)
			{
				funData = null;
			}
			return 1 == m_LastError;
		}

		/// <summary>
		/// The table and field names come from f.dx and f.dw. The text is decoded like the app
		/// names, but duplicates are not removed.
		/// </summary>
		public bool GetAllRole(int dwMachineNumber, ref string RoleName)
		{
			if (m_IsNewFirmware != 1)
			{
				m_LastError = -100;
				return false;
			}
			byte[] data = new byte[4096];
			string fields = "";
			if (!Connected)
			{
				m_LastError = -1;
				return false;
			}
			if (data == null)
			{
				m_LastError = -1;
				return false;
			}
			fields = f.dw();
			int result = Z_GetDeviceData(ref data, 4096, f.dx(), fields, "", "");
			RoleName = Encoding.ASCII.GetString(data).Replace("\0", "");
			if (result >= 0)
			{
				m_LastError = 1;
			}
			else
			{
				m_LastError = result;
			}
			if (data != null)
			{
				data = null;
			}
			return 1 == m_LastError;
		}

		public bool GetAppOfRole(int dwMachineNumber, int Permission, ref string AppName)
		{
			if (m_IsNewFirmware != 1)
			{
				m_LastError = -100;
				return false;
			}
			byte[] data = new byte[4096];
			string fields = "";
			string filter = "";
			if (!Connected)
			{
				m_LastError = -1;
				return false;
			}
			// A value outside 0–4 sets m_LastError to 4 and returns false, because the inner test
			// always holds.
			if (Permission < 0 || Permission > 4)
			{
				m_LastError = 4;
				if (1 != m_LastError)
				{
					return false;
				}
			}
			// Caller levels map 0→0, 1→2, 2→6, 3→14, 4→10. The check below accepts only 2, 6 and
			// 10, so inputs 0 and 3 also end with error 4.
			if (Permission == 0)
			{
				Permission = 0;
			}
			else if (Permission == 1)
			{
				Permission = 2;
			}
			else if (Permission == 2)
			{
				Permission = 6;
			}
			else if (Permission == 3)
			{
				Permission = 14;
			}
			else if (Permission == 4)
			{
				Permission = 10;
			}
			if (Permission != 10 && Permission != 6 && Permission != 2)
			{
				m_LastError = 4;
				if (1 != m_LastError)
				{
					return false;
				}
			}
			if (!Connected)
			{
				m_LastError = -1;
				return false;
			}
			if (data == null)
			{
				m_LastError = -1;
				return false;
			}
			fields = f.dy();
			// The filter is the text from f.dz followed by the mapped number; for example, input 2
			// appends "6".
			filter = f.dz() + Permission.ToString();
			int result = Z_GetDeviceData(ref data, 4096, f.ea(), fields, filter, "");
			AppName = Encoding.ASCII.GetString(data).Replace("\0", "");
			// Repeated application names are merged by the same whole-row rule used in
			// GetAllAppFun.
			string[] lines = AppName.Split(new string[] { "\r\n" }, StringSplitOptions.None);
			AppName = "";
			for (int i = 0; i < lines.Length; i++)
			{
				if (lines[i] != "" && !("\r\n" + AppName).Contains("\r\n" + lines[i] + "\r\n"))
				{
					AppName = AppName + lines[i] + "\r\n";
				}
			}
			if (result >= 0)
			{
				m_LastError = 1;
			}
			else
			{
				m_LastError = result;
			}
			if (data != null)
			{
				data = null;
			}
			return 1 == m_LastError;
		}

		/// <summary>
		/// Same validation and mapping as GetAppOfRole, but it queries func_permission with a
		/// filter such as "permission=10" for input 4. Unlike GetAppOfRole, it checks the
		/// connection only once.
		/// </summary>
		public bool GetFunOfRole(int dwMachineNumber, int Permission, ref string FunName)
		{
			if (m_IsNewFirmware != 1)
			{
				m_LastError = -100;
				return false;
			}
			byte[] data = new byte[4096];
			string fields = "";
			string filter = "";
			if (!Connected)
			{
				m_LastError = -1;
				return false;
			}
			if (Permission < 0 || Permission > 4)
			{
				m_LastError = 4;
				if (1 != m_LastError)
				{
					return false;
				}
			}
			if (Permission == 0)
			{
				Permission = 0;
			}
			else if (Permission == 1)
			{
				Permission = 2;
			}
			else if (Permission == 2)
			{
				Permission = 6;
			}
			else if (Permission == 3)
			{
				Permission = 14;
			}
			else if (Permission == 4)
			{
				Permission = 10;
			}
			if (Permission != 10 && Permission != 6 && Permission != 2)
			{
				m_LastError = 4;
				if (1 != m_LastError)
				{
					return false;
				}
			}
			if (data == null)
			{
				m_LastError = -1;
				return false;
			}
			fields = "func_name";
			filter = "permission=" + Permission.ToString();
			int result = Z_GetDeviceData(ref data, 4096, "func_permission", fields, filter, "");
			FunName = Encoding.ASCII.GetString(data).Replace("\0", "");
			// Function names are deduplicated with the same whole-row rule, and only the read's
			// result sets m_LastError.
			string[] lines = FunName.Split(new string[] { "\r\n" }, StringSplitOptions.None);
			FunName = "";
			for (int i = 0; i < lines.Length; i++)
			{
				if (lines[i] != "" && !("\r\n" + FunName).Contains("\r\n" + lines[i] + "\r\n"))
				{
					FunName = FunName + lines[i] + "\r\n";
				}
			}
			if (result >= 0)
			{
				m_LastError = 1;
			}
			else
			{
				m_LastError = result;
			}
			if (data != null)
			{
				data = null;
			}
			return 1 == m_LastError;
		}
	}
}
