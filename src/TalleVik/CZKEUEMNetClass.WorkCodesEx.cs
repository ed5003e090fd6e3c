/*
 * Wraps terminal commands for work codes, fingerprint templates and a user's validity period. Each
 * public method checks Connected and validates its input, then calls a private Z_ helper. The
 * helper builds a request buffer, sends it through myInterface.SendCmd and maps the reply command
 * (2000) to 1, and other replies to 0 or negative codes. The public method stores that code in
 * m_LastError and returns true only when it is 1. Template upload in batch mode sends nothing; it
 * appends records to the shared TmpOpBuf/TmpsBuf buffers and advances their length counters, so
 * call order decides record order.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Runtime.InteropServices;
namespace TalleVik
{
	public partial class CZKEUEMNetClass
	{
		/// <summary>
		/// Returns true only when the helper returns 1. m_LastError is -1 when disconnected. Both
		/// buffers must be 25 bytes because the helper writes a terminator at index 24.
		/// </summary>
		public bool SSR_GetWorkCodeExByID(int dwMachineNumber, int workcodeID, ref string WorkCodeNum, ref string Name)
		{
			checked
			{
				int result = 1;
				byte[] nameBytes = new byte[25];
				byte[] numBytes = new byte[25];
				if (!Connected)
				{
					m_LastError = -1;
					return false;
				}
				// The helper fills numBytes and nameBytes in place.
				m_LastError = Z_SSR_GetWorkCodeExByID(workcodeID, ref numBytes, ref nameBytes);
				if (result == m_LastError)
				{
					WorkCodeNum = Encoding.Default.GetString(numBytes);
					// Device fields are fixed-size and NUL-padded, so the text is cut at the first
					// NUL; for example "A1\0\0" becomes "A1".
					if (WorkCodeNum.IndexOf("\0") != -1)
					{
						WorkCodeNum = WorkCodeNum.Remove(WorkCodeNum.IndexOf("\0"));
					}
					Name = Encoding.Default.GetString(nameBytes);
					if (Name.IndexOf("\0") != -1)
					{
						Name = Name.Remove(Name.IndexOf("\0"));
					}
					return true;
				}
				return false;
			}
		}
		
		/// <summary>
		/// Sends command 10025 with byte 0 set to zero and bytes 1–4 holding the ID in BitConverter
		/// order. The buffer is sized to the struct plus 2 so the reply can be deserialized from
		/// the same array. Returns 1, -1 or -2.
		/// </summary>
		private int Z_SSR_GetWorkCodeExByID(int dwWorkcodeID, ref byte[] szWorkCodeNum, ref byte[] szName)
		{
			checked
			{
				if (!Connected)
				{
					return -1;
				}
				TWorkCodeInfo tWorkCodeInfo = new TWorkCodeInfo();
				byte[] data = new byte[Marshal.SizeOf(tWorkCodeInfo) + 2];
				ushort command = 10025;
				data[0] = 0;
				byte[] idBytes = BitConverter.GetBytes(dwWorkcodeID);
				Array.Copy(idBytes, 0, data, 1, Marshal.SizeOf((object)dwWorkcodeID));
				// SendCmd overwrites data with the reply and replaces command with the reply code.
				myInterface.SendCmd(ref command, data, data.Length, 30, WaitTimeForACommand);
				if (command == CMD_ACK_OK)
				{
					tWorkCodeInfo = ((TWorkCodeInfo)RawDeserialize(data, 0, typeof(TWorkCodeInfo)));
					// Copies whole field lengths, so the caller's arrays must be at least as long
					// as these struct fields.
					Array.Copy(tWorkCodeInfo.workCodeNum, 0, szWorkCodeNum, 0, tWorkCodeInfo.workCodeNum.Length);
					Array.Copy(tWorkCodeInfo.workCodeName, 0, szName, 0, tWorkCodeInfo.workCodeName.Length);
					// Forces a terminator so the caller's NUL trim always finds one, even when the
					// name fills the field.
					szName[24] = 0;
					return 1;
				}
				return -2;
			}
		}
		
		/// <summary>
		/// Rejects numbers longer than MAX_WORKCODE_LEN_NEW, or blank ones, with m_LastError 0
		/// before any device traffic.
		/// </summary>
		public bool SSR_GetWorkCodeEx(int dwMachineNumber, string WorkCodeNum, ref string Name)
		{
			checked
			{
				int result = 1;
				byte[] nameBytes = new byte[25];
				if (!Connected)
				{
					m_LastError = -1;
					return false;
				}
				if (WorkCodeNum.Length > MAX_WORKCODE_LEN_NEW || WorkCodeNum.Trim() == "")
				{
					m_LastError = 0;
					return false;
				}
				m_LastError = Z_SSR_GetWorkCodeEx(WorkCodeNum, ref nameBytes);
				if (result == m_LastError)
				{
					Name = Encoding.Default.GetString(nameBytes);
					if (Name.IndexOf("\0") != -1)
					{
						Name = Name.Remove(Name.IndexOf("\0"));
					}
					return true;
				}
				return false;
			}
		}
		
		/// <summary>
		/// Command 10023. The number is copied as ASCII after a leading zero byte; ASCII gives one
		/// byte per character, so the string length matches the byte count.
		/// </summary>
		private int Z_SSR_GetWorkCodeEx(string dwWorkCodeNum, ref byte[] szName)
		{
			checked
			{
				if (!Connected)
				{
					return -1;
				}
				TWorkCodeInfo tWorkCodeInfo = new TWorkCodeInfo();
				byte[] data = new byte[Marshal.SizeOf(tWorkCodeInfo) + 2];
				ushort command = 10023;
				data[0] = 0;
				byte[] bytes = Encoding.ASCII.GetBytes(dwWorkCodeNum);
				Array.Copy(bytes, 0, data, 1, dwWorkCodeNum.Length);
				myInterface.SendCmd(ref command, data, data.Length, 30, WaitTimeForACommand);
				if (command == CMD_ACK_OK)
				{
					tWorkCodeInfo = ((TWorkCodeInfo)RawDeserialize(data, 0, typeof(TWorkCodeInfo)));
					Array.Copy(tWorkCodeInfo.workCodeName, 0, szName, 0, tWorkCodeInfo.workCodeName.Length);
					szName[24] = 0;
					return 1;
				}
				return -2;
			}
		}
		
		/// <summary>
		/// Rejects an over-long number or a blank name with m_LastError 0. On success m_LastError
		/// ends as 1.
		/// </summary>
		public bool SSR_SetWorkCodeEx(int dwMachineNumber, string WorkCodeNum, string Name)
		{
			checked
			{
				int result = 1;
				if (!Connected)
				{
					m_LastError = -1;
					return false;
				}
				if (WorkCodeNum.Length > MAX_WORKCODE_LEN_NEW || Name.Trim() == "")
				{
					m_LastError = 0;
					return false;
				}
				m_LastError = Z_SSR_SetWorkCodeEx(WorkCodeNum, Name);
				return result == m_LastError;
			}
		}
		
		/// <summary>
		/// Command 10022 sends a serialized TWorkCodeInfo with ID 0, carrying the number and the
		/// name encoded with Encoding.Default. The device does not return any fields.
		/// </summary>
		private int Z_SSR_SetWorkCodeEx(string dwWorkCodeNum, string Name)
		{
			checked
			{
				if (!Connected)
				{
					return -1;
				}
				ushort command = 10022;
				TWorkCodeInfo tWorkCodeInfo = new TWorkCodeInfo();
				tWorkCodeInfo.workCodeID = 0;
				if (Name.Length > tWorkCodeInfo.workCodeName.Length)
				{
					return 0;
				}
				byte[] bytes = Encoding.Default.GetBytes(dwWorkCodeNum);
				Array.Copy(bytes, tWorkCodeInfo.workCodeNum, dwWorkCodeNum.Length);
				Array.Copy(Encoding.Default.GetBytes(Name), tWorkCodeInfo.workCodeName, Name.Length);
				myInterface.SendCmd(ref command, RawSerialize(tWorkCodeInfo), Marshal.SizeOf(tWorkCodeInfo), Marshal.SizeOf(tWorkCodeInfo), WaitTimeForACommand);
				if (command == CMD_ACK_OK)
				{
					return 1;
				}
				return -2;
			}
		}
		
		/// <summary>
		/// An over-long number gives m_LastError 0. Otherwise the helper's code is stored, so a 0
		/// from the helper also yields false.
		/// </summary>
		public bool SSR_DeleteWorkCodeEx(int dwMachineNumber, string WorkCodeNum)
		{
			checked
			{
				if (Connected)
				{
					if (WorkCodeNum.Length > MAX_WORKCODE_LEN_NEW)
					{
						m_LastError = 0;
						return false;
					}
					m_LastError = Z_SSR_DeleteWorkCodeEx(WorkCodeNum);
					return 1 == m_LastError;
				}
				m_LastError = -1;
				return false;
			}
		}
		
		/// <summary>
		/// Command 10024 carries a zero-terminated ASCII number in a buffer of
		/// MAX_WORKCODE_LEN_NEW+1 bytes. A 2001 reply together with SendCmd returning 2 gives 0,
		/// any other non-2000 reply gives -2, and 2000 gives 1.
		/// </summary>
		private int Z_SSR_DeleteWorkCodeEx(string dwWorkCodeNum)
		{
			checked
			{
				ushort command = 10024;
				byte[] data = new byte[MAX_WORKCODE_LEN_NEW + 1];
				int ret = 0;
				if (!Connected)
				{
					return -1;
				}
				byte[] bytes = Encoding.ASCII.GetBytes(dwWorkCodeNum);
				Array.Copy(bytes, data, dwWorkCodeNum.Length);
				// The timeout is extended by 4000 over the usual command wait.
				ret = myInterface.SendCmd(ref command, data, 0, MAX_WORKCODE_LEN_NEW + 1, 4000 + WaitTimeForACommand);
				if (command == CMD_ACK_ERROR && ret == 2)
				{
					return 0;
				}
				if (command != CMD_ACK_OK)
				{
					return -2;
				}
				return 1;
			}
		}
		
		/// <summary>
		/// Reads the "workcode" table's WC_Code and WC_Name columns, tab-separated, into a buffer
		/// 2048 bytes larger than BufferSize. Buffer is assigned even on failure. The whole array
		/// is decoded, so trailing NULs stay in the string. Any non-negative result is normalised
		/// to 1.
		/// </summary>
		public bool SSR_GetWorkCodeExBatch(int dwMachineNumber, ref string Buffer, int BufferSize)
		{
			checked
			{
				int ret = default(int);
				byte[] data = new byte[BufferSize + 2048];
				if (!Connected)
				{
					m_LastError = -1;
					return false;
				}
				string fields = "WC_Code\tWC_Name";
				ret = Z_GetDeviceData(ref data, BufferSize + 2048, "workcode", fields, "", "");
				Buffer = Encoding.Default.GetString(data);
				if (ret >= 0)
				{
					m_LastError = 1;
				}
				else
				{
					m_LastError = ret;
				}
				data = null;
				return 1 == m_LastError;
			}
		}
		
		/// <summary>
		/// Blank Datas skips the device call. ret then stays at 101, so the call counts as success
		/// with m_LastError 1.
		/// </summary>
		public bool SSR_SetWorkCodeExBatch(int dwMachineNumber, string Datas)
		{
			checked
			{
				if (Connected)
				{
					int ret = 101;
					if (Datas.Trim() != "")
					{
						ret = Z_SetDeviceData("workcode", Datas, "");
					}
					if (ret >= 0)
					{
						m_LastError = 1;
					}
					else
					{
						m_LastError = ret;
					}
					if (1 == m_LastError)
					{
						return true;
					}
					return false;
				}
				m_LastError = -1;
				return false;
			}
		}
		
		/// <summary>
		/// Uploads one template, or queues it when IsBatchUpdate is set. cmdBuf starts with the
		/// header length (6), then byte 0 is overwritten with the PIN byte, byte 2 with the finger
		/// and byte 3 with the flag, and the template length goes from byte 4. Returns 1 on
		/// success, -1 when disconnected, -3 for a bad length, -100 when TestTemplate41_ is
		/// positive under version 10, and 0, -4, -5 or -2 from the send.
		/// </summary>
		private int Z_SetUserTmpEx(byte[] UserID, int FingerID, int Flag, byte[] TmpData)
		{
			checked
			{
				if (Connected)
				{
					ushort command = 87;
					byte[] cmdBuf = new byte[2048];
					byte[] tmpBuf = new byte[TMP_BUF_LEN];
					int tmpLen = 0;
					int tmp10Len = 0;
					int headerLen = 0;
					int pin = 0;
					int ret;
					headerLen = 6;
					if (EmKeyOptions.ZKFPVersion == 10)
					{
						Array.Copy(BitConverter.GetBytes(headerLen), cmdBuf, Marshal.SizeOf(headerLen));
						if ((tmpLen = TestTemplate41_(TmpData, cmdBuf)) > 0)
						{
							return -100;
						}
						// The version-10 length is big-endian in bytes 8–9: 0x02,0x00 gives 512.
						// It must be between 128 and TMP_BUF_LEN.
						tmp10Len = unchecked(TmpData[8] * 256 + TmpData[9]);
						if (tmp10Len > TMP_BUF_LEN || tmp10Len < 128)
						{
							return -3;
						}
						Array.Copy(TmpData, tmpBuf, tmp10Len);
						tmpLen = tmp10Len;
					}
					else
					{
						Array.Copy(BitConverter.GetBytes(headerLen), cmdBuf, Marshal.SizeOf(headerLen));
						tmpLen = TestTemplate41_(TmpData, cmdBuf);
						// An over-size template is shortened by SetBiokeyTemplateLen_. A result of
						// 0, or any length under 50, is rejected.
						if (tmpLen > MAXVALIDTMPSIZE)
						{
							tmpLen = SetBiokeyTemplateLen_(TmpData, MAXVALIDTMPSIZE);
							if (tmpLen == 0)
							{
								return -3;
							}
						}
						if (tmpLen < 50)
						{
							return -3;
						}
					}
					if (Is_TFTMachine != 1)
					{
						// Non-TFT devices read the first four UserID bytes as an int, so UserID
						// needs at least four bytes.
						pin = BitConverter.ToInt32(UserID, 0);
						Array.Copy(BitConverter.GetBytes((ushort)SSR_GetPIN1(BitConverter.GetBytes(pin))), 0, cmdBuf, 0, 2);
					}
					else
					{
						Array.Copy(BitConverter.GetBytes((ushort)SSR_GetPIN1(UserID)), 0, cmdBuf, 0, 2);
					}
					cmdBuf[2] = (byte)FingerID;
					cmdBuf[3] = (byte)Flag;
					Array.Copy(BitConverter.GetBytes(tmpLen), 0, cmdBuf, 4, Marshal.SizeOf(tmpLen));
					// Appends an 8-byte op record: the op type (2 when forced, else 1), cmdBuf
					// bytes 0–1, the finger, and the 4-byte offset into TmpsBuf. For example, a
					// 500-byte template at TmpsBufLen 0 records offset 0 and moves TmpsBufLen to
					// 502.
					if (IsBatchUpdate)
					{
						if (IsForceUpdate == 1)
						{
							Array.Copy(BitConverter.GetBytes(2), 0, TmpOpBuf, TmpOpBufLen, 1);
						}
						else
						{
							Array.Copy(BitConverter.GetBytes(1), 0, TmpOpBuf, TmpOpBufLen, 1);
						}
						Array.Copy(cmdBuf, 0, TmpOpBuf, unchecked(TmpOpBufLen + 1), 2);
						Array.Copy(BitConverter.GetBytes(FingerID), 0, TmpOpBuf, unchecked(TmpOpBufLen + 3), 1);
						Array.Copy(BitConverter.GetBytes(TmpsBufLen), 0, TmpOpBuf, unchecked(TmpOpBufLen + 4), 4);
						TmpOpBufLen += 8;
						if (EmKeyOptions.ZKFPVersion == 10)
						{
							Array.Copy(BitConverter.GetBytes((ushort)tmpLen), 0, TmpsBuf, TmpsBufLen, 2);
							Array.Copy(tmpBuf, 0, TmpsBuf, unchecked(TmpsBufLen + 2), tmpLen);
						}
						else
						{
							Array.Copy(BitConverter.GetBytes((ushort)tmpLen), 0, TmpsBuf, TmpsBufLen, 2);
							Array.Copy(cmdBuf, headerLen, TmpsBuf, unchecked(TmpsBufLen + 2), tmpLen);
						}
						TmpsBufLen += tmpLen + 2;
						tmpBuf = null;
						return 1;
					}
					// Version 10 sends the header and tmpBuf separately. Otherwise cmdBuf already
					// holds the header plus the template, so tmpLen+headerLen bytes are sent.
					if (EmKeyOptions.ZKFPVersion == 10)
					{
						ret = myInterface.ZEMBPRO_SENDCMDDATA(ref command, tmpBuf, tmp10Len, cmdBuf, headerLen, WaitTimeFor1KData);
					}
					else
					{
						ret = myInterface.SendCmd(ref command, cmdBuf, 0, tmpLen + headerLen, 1000 + WaitTimeForACommand);
					}
					tmpBuf = null;
					if (command == CMD_ACK_OK)
					{
						return 1;
					}
					// With no 2000 reply, SendCmd results 2, 1 and 4 map to 0, -4 and -5. Anything
					// else maps to -2.
					if (ret == 2)
					{
						return 0;
					}
					if (ret == 1)
					{
						return -4;
					}
					if (ret == 4)
					{
						return -5;
					}
					return -2;
				}
				return -1;
			}
		}
		
		/// <summary>
		/// UserID is encoded with Encoding.Default into a 25-byte buffer, of which the helper uses
		/// 24. Dates are formatted year-month-day hour:minute:second without zero padding, so
		/// single-digit parts stay one digit.
		/// </summary>
		public bool GetUserValidDate(int dwMachineNumber, string UserID, ref int Expires, ref int ValidCount, ref string StartDate, ref string EndDate)
		{
			checked
			{
				if (!Connected)
				{
					m_LastError = -1;
					return false;
				}
				byte[] pin = new byte[25];
				int expires = default(int);
				int validCount = default(int);
				int pYear = default(int);
				int pMonth = default(int);
				int pDay = default(int);
				int pHour = default(int);
				int pMinute = default(int);
				int pSecond = default(int);
				int pYear2 = default(int);
				int pMonth2 = default(int);
				int pDay2 = default(int);
				int pHour2 = default(int);
				int pMinute2 = default(int);
				int pSecond2 = default(int);
				Array.Copy(Encoding.Default.GetBytes(UserID), pin, Encoding.Default.GetByteCount(UserID));
				m_LastError = Z_GetUserVD(pin, ref expires, ref validCount, ref pYear, ref pMonth, ref pDay, ref pHour, ref pMinute, ref pSecond, ref pYear2, ref pMonth2, ref pDay2, ref pHour2, ref pMinute2, ref pSecond2);
				if (1 != m_LastError)
				{
					return false;
				}
				Expires = expires;
				ValidCount = validCount;
				StartDate = pYear + "-" + pMonth + "-" + pDay + " " + pHour + ":" + pMinute + ":" + pSecond;
				EndDate = pYear2 + "-" + pMonth2 + "-" + pDay2 + " " + pHour2 + ":" + pMinute2 + ":" + pSecond2;
				return true;
			}
		}
		
		/// <summary>
		/// Command 10020 sends a TLawfulDay holding PIN2 and deserializes the reply from the same
		/// array. The start and finish values are decoded by OldDecodeTime into tm-style fields.
		/// </summary>
		private int Z_GetUserVD(byte[] PIN2, ref int Expires, ref int ValidCount, ref int pYear, ref int pMonth, ref int pDay, ref int pHour, ref int pMinute, ref int pSecond, ref int pYear2, ref int pMonth2, ref int pDay2, ref int pHour2, ref int pMinute2, ref int pSecond2)
		{
			checked
			{
				if (!Connected)
				{
					return -1;
				}
				TLawfulDay tLawfulDay = new TLawfulDay();
				TmTime t = default(TmTime);
				TmTime t2 = default(TmTime);
				ushort command = 10020;
				byte[] pinBuf = new byte[50];
				Array.Copy(PIN2, tLawfulDay.PIN2, 24);
				byte[] data = RawSerialize(tLawfulDay);
				myInterface.SendCmd(ref command, data, Marshal.SizeOf(tLawfulDay), Marshal.SizeOf(tLawfulDay), WaitTimeForACommand);
				if (command != CMD_ACK_OK)
				{
					return -2;
				}
				tLawfulDay = (TLawfulDay)RawDeserialize(data, 0, typeof(TLawfulDay));
				Array.Copy(tLawfulDay.PIN2, pinBuf, 24);
				int finishDate = tLawfulDay.FinishDate;
				Expires = tLawfulDay.Expires;
				ValidCount = tLawfulDay.ValidCount;
				int startDate = tLawfulDay.StartDate;
				OldDecodeTime(startDate, ref t);
				OldDecodeTime(finishDate, ref t2);
				// tm_year counts from 1900 and tm_mon from 0, so tm_mon 0 is reported as month 1.
				pYear = t.tm_year + 1900;
				pMonth = t.tm_mon + 1;
				pDay = t.tm_mday;
				pHour = t.tm_hour;
				pMinute = t.tm_min;
				pSecond = t.tm_sec;
				pYear2 = t2.tm_year + 1900;
				pMonth2 = t2.tm_mon + 1;
				pDay2 = t2.tm_mday;
				pHour2 = t2.tm_hour;
				pMinute2 = t2.tm_min;
				pSecond2 = t2.tm_sec;
				return 1;
			}
		}
	}
}
