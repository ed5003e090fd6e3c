/*
 * Adds to the partial CZKEUEMNetClass the calls that manage role rights, ID-card records and
 * shortcut-key lookups on a connected device. The role and key calls work on the device's named
 * data tables through Z_GetDeviceData, Z_SetDeviceData and Z_DeleteDeviceData. They pass
 * tab-separated field=value conditions, parse the comma-separated text that comes back, and refuse
 * to run unless m_IsNewFirmware is 1. The ID-card calls instead pack the enroll number into a
 * fixed binary packet, send one command through myInterface.SendCmd and map the reply code to a
 * status. Each public method stores its status in m_LastError, where 1 means success, and returns
 * true only when it is 1.
 */
namespace TalleVik
{
	using System;
	using System.Collections.Generic;
	using System.ComponentModel;
	using System.Text;

	public partial class CZKEUEMNetClass
	{
		/// <summary>
		/// Grants a role one function. It first makes sure an app_permission row exists for AppName
		/// and the mapped role code. It then adds a func_permission row for FunName unless the
		/// lookup built from f's values already finds one. When both records already exist nothing
		/// is written and the call returns true, because m_LastError was set to 1 at the start.
		/// </summary>
		public bool SetPermOfAppFun(int dwMachineNumber, int Permission, string AppName, string FunName)
		{
			string str;
			int num;
			byte[] numArray;
			string str2;
			string str3;
			if (this.m_IsNewFirmware != 1)
			{
				this.m_LastError = -100;
				return false;
			}
			num = 0;
			str = "";
			str2 = "";
			str3 = "";
			numArray = new byte[0x1000];
			this.m_LastError = 1;
			// Permission must be 0 to 4; any other value fails with error 4.
			if ((Permission < 0) || (Permission > 4))
			{
				this.m_LastError = 4;
				if (1 != this.m_LastError)
				{
					return false;
				}
			}
			// Maps the caller's role number to the device's role code: 0 becomes 0, 1 becomes 2, 2
			// becomes 6, 3 becomes 14 and 4 becomes 10.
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
			// Only codes 2, 6 and 10 pass, so caller values 0 and 3 (codes 0 and 14) fail here
			// with error 4. For example, Permission 2 becomes 6 and continues.
			if (((Permission != 10) && (Permission != 6)) && (Permission != 2))
			{
				this.m_LastError = 4;
				if (1 != this.m_LastError)
				{
					return false;
				}
			}
			str2 = "app_name";
			str3 = "app_name=" + AppName.Trim() + "\tpermission=" + Permission.ToString();
			// A result of zero or less means no app_permission row matched, so the row is written;
			// if the write fails, the call ends with the device's status.
			num = this.Z_GetDeviceData(ref numArray, 0x1000, "app_permission", str2, str3, "");
			if (num <= 0)
			{
				str = "app_name=" + AppName.Trim() + "\tpermission=" + Permission.ToString();
				this.m_LastError = this.Z_SetDeviceData("app_permission", str, "");
				if (1 != this.m_LastError)
				{
					return false;
				}
			}
			str2 = f.eb();
			str3 = f.ec() + FunName.Trim() + f.ed() + Permission.ToString();
			numArray = new byte[0x1000];
			num = this.Z_GetDeviceData(ref numArray, 0x1000, f.ee(), str2, str3, "");
			// Nothing found means the function has no permission row for this code yet. Before one
			// is added, app_func must list FunName under AppName; otherwise the call fails with
			// Z_ERROR_MENUNOTOPEN.
			if (num <= 0)
			{
				str2 = "func_name";
				str3 = "app_name=" + AppName.Trim() + "\tfunc_name=" + FunName.Trim();
				numArray = new byte[0x1000];
				num = this.Z_GetDeviceData(ref numArray, 0x1000, "app_func", str2, str3, "");
				if (num <= 0)
				{
					this.m_LastError = Z_ERROR_MENUNOTOPEN;
					if (1 != this.m_LastError)
					{
						return false;
					}
				}
				str = "func_name=" + FunName.Trim() + "\tpermission=" + Permission.ToString();
				this.m_LastError = this.Z_SetDeviceData("func_permission", str, "");
				if (1 != this.m_LastError)
				{
					return false;
				}
			}
			if (1 == this.m_LastError)
			{
				return true;
			}
			return false;
		}

		/// <summary>
		/// Revokes a role's right to one function and, when the check on the app's function list
		/// allows it, the role's right to the app as well. Role numbers are checked and mapped the
		/// same way as in SetPermOfAppFun.
		/// </summary>
		public bool DeletePermOfAppFun(int dwMachineNumber, int Permission, string AppName, string FunName)
		{
			int num;
			string str;
			string str2;
			string str3;
			byte[] numArray;
			byte[] numArray2;
			int flag;
			if (this.m_IsNewFirmware != 1)
			{
				this.m_LastError = -100;
				return false;
			}
			num = 0;
			str = "";
			str2 = "";
			str3 = "";
			numArray = new byte[0x1000];
			numArray2 = new byte[0x1000];
			flag = 1;
			if ((Permission < 0) || (Permission > 4))
			{
				this.m_LastError = 4;
				if (1 != this.m_LastError)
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
			if ((Permission != 10) && (Permission != 6))
			{
				if (Permission != 2)
				{
					this.m_LastError = 4;
					if (1 != this.m_LastError)
					{
						return false;
					}
				}
			}
			str = "func_name=" + FunName.Trim() + "\tpermission=" + Permission.ToString();
			// Z_DeleteDeviceData reports success as a positive count; zero or a negative value is
			// kept as the error and ends the call.
			num = this.Z_DeleteDeviceData("func_permission", str, "");
			if (num > 0)
			{
				this.m_LastError = 1;
			}
			else
			{
				this.m_LastError = num;
			}
			if (1 != this.m_LastError)
			{
				return false;
			}
			str2 = "func_name";
			str3 = "permission=" + Permission.ToString();
			// Only a negative result stops the call; an empty result is not an error.
			num = this.Z_GetDeviceData(ref numArray, 0x1000, "func_permission", str2, str3, "");
			if (num < 0)
			{
				this.m_LastError = num;
				if (1 != this.m_LastError)
				{
					return false;
				}
			}
			str2 = "func_name";
			str3 = "app_name=" + AppName.Trim();
			num = this.Z_GetDeviceData(ref numArray2, 0x1000, "app_func", str2, str3, "");
			if (num < 0)
			{
				this.m_LastError = num;
				if (1 != this.m_LastError)
				{
					return false;
				}
			}
			// The app's function list is read as ASCII text. If it contains the value from f.eb(),
			// flag drops to 0 and the app-level row stays. Otherwise that row is deleted, using
			// the table and condition built from f's values.
			string appFunctions = Encoding.ASCII.GetString(numArray2);
			if (appFunctions.Contains(f.eb()))
			{
				flag = 0;
			}
			if (flag > 0)
			{
				str = f.ef() + AppName.Trim() + f.ed() + Permission.ToString();
				num = this.Z_DeleteDeviceData(f.ea(), str, "");
				if (num > 0)
				{
					this.m_LastError = 1;
				}
				else
				{
					this.m_LastError = num;
				}
				if (1 != this.m_LastError)
				{
					return false;
				}
			}
			if (1 == this.m_LastError)
			{
				return true;
			}
			return false;
		}

		/// <summary>
		/// Reports through Enable whether the role that Permission maps to is switched on, after
		/// checking and mapping Permission as SetPermOfAppFun does. Two lookups run: the first by
		/// the mapped code, the second on the role table's status column. Either one fails the call
		/// if it returns a negative count, or if no value follows the column header in its text,
		/// which forces num to -1.
		/// </summary>
		public bool IsUserDefRoleEnable(int dwMachineNumber, int Permission, ref bool Enable)
		{
			string str;
			byte[] buffer;
			string str2;
			string str3;
			int num;
			if (this.m_IsNewFirmware != 1)
			{
				this.m_LastError = -100;
				return false;
			}
			str = "";
			string sRowName = "";
			buffer = new byte[0x1000];
			str2 = "";
			str3 = "";
			num = 0;
			this.m_LastError = 1;
			if ((Permission < 0) || (Permission > 4))
			{
				this.m_LastError = 4;
				if (1 != this.m_LastError)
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
			if ((Permission != 10) && (Permission != 6) && (Permission != 2))
			{
				this.m_LastError = 4;
				if (1 != this.m_LastError)
				{
					return false;
				}
			}
			str = f.eg();
			sRowName = f.dz() + Permission.ToString();
			num = this.Z_GetDeviceData(ref buffer, 0x1000, f.dx(), str, sRowName, "");
			str2 = FirstReplyValue(buffer);
			if ((num >= 0) && (str2.Trim() == ""))
			{
				num = -1;
			}
			if (num < 0)
			{
				this.m_LastError = num;
				if (1 != this.m_LastError)
				{
					return false;
				}
			}
			str = "status";
			sRowName = "role_name=" + str2.Trim();
			buffer = new byte[0x1000];
			num = this.Z_GetDeviceData(ref buffer, 0x1000, "role", str, sRowName, "");
			str3 = FirstReplyValue(buffer);
			if ((num >= 0) && (str3.Trim() == ""))
			{
				num = -1;
			}
			if (num < 0)
			{
				this.m_LastError = num;
				if (1 != this.m_LastError)
				{
					return false;
				}
			}
			// An empty status gives false. Otherwise the status is parsed as an integer and any
			// positive value means enabled, so "1" gives true and "0" gives false. Text that is
			// not a number makes int.Parse throw.
			if (str3.Trim() == "")
			{
				Enable = false;
			}
			else
			{
				Enable = int.Parse(str3) > 0;
			}
			if (1 == this.m_LastError)
			{
				return true;
			}
			return false;
		}

		/// <summary>
		/// Returns the first value line after the header line of a device reply, or an empty
		/// string when the reply has no value line.
		/// </summary>
		private static string FirstReplyValue(byte[] reply)
		{
			string text = Encoding.ASCII.GetString(reply).Replace("\0", "");
			int start = text.IndexOf("\r\n");
			if (start < 0)
			{
				return "";
			}
			text = text.Substring(start + 2);
			int end = text.IndexOf("\r\n");
			if (end >= 0)
			{
				text = text.Remove(end);
			}
			return text;
		}

		/// <summary>
		/// Requests a user's ID-card record by enroll number and passes back only the first byte of
		/// the reply buffer through IDCardData; DataLen goes to the device call by reference.
		/// Without a connection the call fails with -1.
		/// </summary>
		public bool GetUserIDCardInfo(int dwMachineNumber, string strEnrollNumber, ref byte IDCardData, ref int DataLen)
		{
			if (this.Connected)
			{
				byte[] buffer = new byte[0x18];
				Encoding default2 = Encoding.Default;
				// The enroll number is copied into a zero-padded 24-byte field; a number longer
				// than 24 bytes makes Array.Copy throw.
				Array.Copy(default2.GetBytes(strEnrollNumber), buffer, default2.GetByteCount(strEnrollNumber));
				byte[] destinationArray = new byte[0x19];
				this.m_LastError = this.Z_GetUserIDCard(buffer, ref destinationArray, ref DataLen);
				if (1 != this.m_LastError)
				{
					return false;
				}
				IDCardData = destinationArray[0];
				return true;
			}
			this.m_LastError = -1;
			return false;
		}

		/// <summary>
		/// Builds a 25-byte packet from the 24-byte enroll field plus a zero at index 24, and sends
		/// command 0x2744 with the longer 1K-data wait. pIDCardData is replaced with a new array
		/// before sending. Reply code 0x7d0 maps to 1, 0x7d1 to 0, and any other code to -2.
		/// </summary>
		private int Z_GetUserIDCard(byte[] sEnrollNumber, ref byte[] pIDCardData, ref int pDataLen)
		{
			if (!this.Connected)
			{
				return -1;
			}
			ushort sCmdCode = 0x2744;
			pIDCardData = new byte[0x19];
			Array.Copy(sEnrollNumber, pIDCardData, sEnrollNumber.Length);
			pIDCardData[0x18] = 0;
			this.myInterface.SendCmd(ref sCmdCode, pIDCardData, pDataLen, 0x19, this.WaitTimeFor1KData);
			if (sCmdCode == 0x7d1)
			{
				return 0;
			}
			if (sCmdCode == 0x7d0)
			{
				return 1;
			}
			return -2;
		}

		/// <summary>
		/// Sends an ID-card record for an enroll number. On success it copies the first byte of the
		/// card buffer to IDCardData and sets m_NeedRefresh. Without a connection the call fails
		/// with -1.
		/// </summary>
		public bool SetUserIDCardInfo(int dwMachineNumber, string strEnrollNumber, ref byte IDCardData, int DataLen)
		{
			if (!this.Connected)
			{
				this.m_LastError = -1;
				return false;
			}
			byte[] buffer = new byte[0x18];
			Array.Copy(Encoding.Default.GetBytes(strEnrollNumber), buffer, Encoding.Default.GetByteCount(strEnrollNumber));
			byte[] cardData = new byte[0x19];
			cardData[0] = IDCardData;
			this.m_LastError = this.Z_SetUserIDCard(buffer, ref cardData, DataLen);
			if (1 != this.m_LastError)
			{
				return false;
			}
			IDCardData = cardData[0];
			this.m_NeedRefresh = true;
			return true;
		}

		/// <summary>
		/// Lays out the request as follows: the enroll field in bytes 0 to 23, a zero at 24, the
		/// low two bytes of DataLen at 25 and 26 in the host's byte order, then DataLen bytes of
		/// card data from 27 on. The length sent is 27 plus DataLen, so DataLen 10 sends 37 bytes.
		/// A DataLen larger than pIDCardData makes Array.Copy throw.
		/// </summary>
		private int Z_SetUserIDCard(byte[] sEnrollNumber, ref byte[] pIDCardData, int DataLen)
		{
			ushort sCmdCode;
			byte[] numArray;
			int IDNumbers;
			if (!this.Connected)
			{
				return -1;
			}
			sCmdCode = 0x2743;
			numArray = new byte[0x1000];
			IDNumbers = 0;
			int destinationIndex = 0;
			Array.Copy(sEnrollNumber, numArray, sEnrollNumber.Length);
			destinationIndex += 0x18;
			numArray[0x18] = 0;
			destinationIndex++;
			byte[] bytes = BitConverter.GetBytes(DataLen);
			Array.Copy(bytes, 0, numArray, destinationIndex, 2);
			destinationIndex += 2;
			Array.Copy(pIDCardData, 0, numArray, destinationIndex, DataLen);
			destinationIndex += DataLen;
			// Waits 2000 plus WaitTimeForACommand. Reply code 0x7d0 gives 1. Otherwise the SendCmd
			// return picks the status: 2 gives 0, 1 gives -4, 4 gives -5, and anything else gives
			// -2.
			IDNumbers = this.myInterface.SendCmd(ref sCmdCode, numArray, 0, destinationIndex, 0x7d0 + this.WaitTimeForACommand);
			if (sCmdCode == 0x7d0)
			{
				return 1;
			}
			if (IDNumbers == 2)
			{
				return 0;
			}
			if (IDNumbers == 1)
			{
				return -4;
			}
			if (IDNumbers == 4)
			{
				return -5;
			}
			return -2;
		}

		/// <summary>
		/// Deletes a user's ID-card record and sets m_NeedRefresh on success; without a connection
		/// it fails with -1.
		/// </summary>
		public bool DelUserIDCardInfo(int dwMachineNumber, string strEnrollNumber)
		{
			if (this.Connected)
			{
				byte[] buffer = new byte[0x18];
				Encoding default2 = Encoding.Default;
				Array.Copy(default2.GetBytes(strEnrollNumber), buffer, default2.GetByteCount(strEnrollNumber));
				this.m_LastError = this.Z_DelUserIDCard(buffer);
				if (1 != this.m_LastError)
				{
					return false;
				}
				this.m_NeedRefresh = true;
				return true;
			}
			this.m_LastError = -1;
			return false;
		}

		/// <summary>
		/// Returns -100 without sending anything when EmKeyOptions.ZKFACEVersion is 0. Otherwise it
		/// sends command 0x2745 with the 25-byte enroll field and waits 4000 plus
		/// WaitTimeForACommand. Reply 0x7d1 together with a SendCmd return of 2, or reply 0x137f,
		/// gives 0; 0x7d0 gives 1; any other reply gives -2.
		/// </summary>
		private int Z_DelUserIDCard(byte[] sEnrollNumber)
		{
			int IDNumbers;
			ushort sCmdCode;
			byte[] numArray;
			if (!this.Connected)
			{
				return -1;
			}
			if (this.EmKeyOptions.ZKFACEVersion == 0)
			{
				return -100;
			}
			sCmdCode = 0x2745;
			numArray = new byte[0x1c];
			Array.Copy(sEnrollNumber, numArray, sEnrollNumber.Length);
			numArray[0x18] = 0;
			IDNumbers = this.myInterface.SendCmd(ref sCmdCode, numArray, 0, 0x19, 0xfa0 + this.WaitTimeForACommand);
			if ((sCmdCode == 0x7d1) && (IDNumbers == 2))
			{
				return 0;
			}
			if (sCmdCode == 0x137f)
			{
				return 0;
			}
			if (sCmdCode != 0x7d0)
			{
				return -2;
			}
			return 1;
		}

		/// <summary>
		/// Reads both name lists as text. It takes function ids and names from funclist rows
		/// matching Flag=1, and every key id and key from keyfunc. Each buffer gets 2048 bytes more
		/// than the requested size, and NUL padding is stripped before the text is passed back.
		/// </summary>
		public bool GetAllSFIDName(int dwMachineNumber, ref string ShortkeyIDName, int BufferSize1, ref string FunctionIDName, int BufferSize2)
		{
			if (this.m_IsNewFirmware != 1)
			{
				this.m_LastError = -100;
				return false;
			}
			if (this.Connected)
			{
				byte[] bArray;
				byte[] buffer2;
				string str;

				bArray = new byte[BufferSize1 + 0x800];
				buffer2 = new byte[BufferSize2 + 0x800];
				str = "funid\tfuncname";
				int num = this.Z_GetDeviceData(ref bArray, BufferSize1 + 0x800, "funclist", str, "Flag=1", "");
				str = "keyid\tkey";
				num = this.Z_GetDeviceData(ref buffer2, BufferSize2 + 0x800, "keyfunc", str, "", "");
				ShortkeyIDName = Encoding.ASCII.GetString(buffer2).Replace("\0", "");
				FunctionIDName = Encoding.ASCII.GetString(bArray).Replace("\0", "");
				// Only the keyfunc read decides success, since num is overwritten; zero rows still
				// count as success.
				if (num >= 0)
				{
					this.m_LastError = 1;
				}
				else
				{
					this.m_LastError = num;
				}
				if (1 == this.m_LastError)
				{
					return true;
				}
				return false;
			}
			this.m_LastError = -1;
			return false;
		}

		/// <summary>
		/// Reads one shortcut key in up to four lookups. It reads the key's keyfunc row, then for a
		/// state key the statekey row, the state's time-zone name from statelist, and finally the
		/// seven day times for that zone. ShortKeyID must be 0 to 15; otherwise the call fails with
		/// error 4.
		/// </summary>
		public bool GetShortkey(int dwMachineNumber, int ShortKeyID, ref string ShortKeyName, ref string FunctionName, ref int ShortKeyFun, ref int StateCode, ref string StateName, ref string Description, ref int AutoChange, ref string AutoChangeTime)
		{
			string sRowName;
			byte[] bArray;
			string str2;
			string str3;
			string[] strArray;
			string str4;
			string[] strArray2;
			string str5;
			int num3;
			int monTime;
			int tueTime;
			int wedTime;
			int thuTime;
			int friTime;
			int satTime;
			int sunTime;
			string str6;

			if (this.m_IsNewFirmware != 1)
			{
				this.m_LastError = -100;
				return false;
			}
			sRowName = "";
			bArray = new byte[0x3e8];
			str2 = "";
			monTime = 0;
			tueTime = 0;
			wedTime = 0;
			thuTime = 0;
			friTime = 0;
			satTime = 0;
			sunTime = 0;
			str6 = "";
			if ((ShortKeyID < 0) || (ShortKeyID > 15))
			{
				this.m_LastError = 4;
				return false;
			}
			str2 = "keyid=" + ShortKeyID.ToString();
			// Z_GetDeviceData must return exactly 1 here; any other value stays in m_LastError and
			// fails the call.
			this.m_LastError = this.Z_GetDeviceData(ref bArray, 0x3e8, "keyfunc", "key\tfuncname\tflag", str2, "");
			if (1 != this.m_LastError)
			{
				return false;
			}
			// The reply is stripped of padding, the header line and line breaks, then split on
			// commas. The first field is the key name and the last is the flag; any fields between
			// are rejoined with commas. For example, F1,In,Out,0 gives name F1, function In,Out
			// and flag 0. With fewer than three fields, FunctionName and ShortKeyFun keep the
			// caller's values.
			str4 = Encoding.Default.GetString(bArray).Replace("\0", "").Replace("key,funcname,flag\r\n", "").Replace("\r\n", "");
			strArray2 = str4.Split(new char[] { ',' });
			if (strArray2 != null)
			{
				ShortKeyName = strArray2[0];
				if (strArray2.Length == 3)
				{
					FunctionName = strArray2[1];
					ShortKeyFun = int.Parse(strArray2[2]);
				}
				else if (strArray2.Length > 3)
				{
					ShortKeyFun = int.Parse(strArray2[strArray2.Length - 1]);
					str5 = "";
					for (num3 = 1; num3 < (strArray2.Length - 2); num3++)
					{
						str5 = str5 + strArray2[num3] + ",";
					}
					str5 = str5 + strArray2[strArray2.Length - 2];
					FunctionName = str5;
				}
			}
			// The device flag is inverted so that 0 becomes 1 and 1 becomes 0; other values pass
			// through unchanged. A result of 0 or less ends the call successfully without reading
			// state details, so a device flag of 1 returns here.
			if (ShortKeyFun == 0)
			{
				ShortKeyFun = 1;
			}
			else if (ShortKeyFun == 1)
			{
				ShortKeyFun = 0;
			}
			if (ShortKeyFun <= 0)
			{
				return true;
			}
			str3 = "funcname=" + FunctionName;
			bArray = new byte[0x3e8];
			this.m_LastError = this.Z_GetDeviceData(ref bArray, 0x3e8, "statekey", "statecode\tstatename\tautochange", str3, "");
			if (1 != this.m_LastError)
			{
				return false;
			}
			// StateName takes the function name. The statekey row is parsed like the keyfunc row:
			// state code first, autochange last, and the description rejoined from the fields
			// between.
			StateName = FunctionName;
			str4 = Encoding.Default.GetString(bArray).Replace("\0", "").Replace("statecode,statename,autochange\r\n", "").Replace("\r\n", "");
			strArray = str4.Split(new char[] { ',' });
			if (strArray != null)
			{
				StateCode = int.Parse(strArray[0]);
				if (strArray.Length == 3)
				{
					Description = strArray[1];
					AutoChange = int.Parse(strArray[2]);
				}
				else if (strArray.Length > 3)
				{
					AutoChange = int.Parse(strArray[strArray.Length - 1]);
					str5 = "";
					for (num3 = 1; num3 < (strArray.Length - 2); num3++)
					{
						str5 = str5 + strArray[num3] + ",";
					}
					str5 = str5 + strArray[strArray.Length - 2];
					Description = str5;
				}
			}
			str3 = "funcname=" + FunctionName;
			this.m_LastError = this.Z_GetDeviceData(ref bArray, 0x3e8, "statelist", "statetimezonename", str3, "");
			// Here any result of 1 or more counts as success.
			if (this.m_LastError < 1)
			{
				return false;
			}
			// Writes a zero two positions before the end of the NUL-stripped text, cutting off its
			// last two characters; for text of 24 characters, index 22 is cleared. Text shorter
			// than two characters makes the index negative and throws. The zone name is then the
			// text after the first line break, cut at the next one if there is one.
			bArray[Encoding.ASCII.GetString(bArray).Replace("\0", "").Length - 2] = 0;
			if (Encoding.Default.GetString(bArray).Contains("\r\n"))
			{
				str6 = Encoding.Default.GetString(bArray).Substring(Encoding.Default.GetString(bArray).IndexOf("\r\n") + 2);
				if (str6.IndexOf("\r\n") >= 0)
				{
					str6 = str6.Remove(str6.IndexOf("\r\n"));
				}
			}
			// An empty zone name fails the call, and m_LastError keeps the statelist result.
			if (str6.Trim() != "")
			{
				sRowName = str6;
			}
			else
			{
				return false;
			}
			str3 = "statetimezonename=" + sRowName;
			this.m_LastError = this.Z_GetDeviceData(ref bArray, 0x3e8, f.eh(), f.ei(), str3, "");
			if (1 != this.m_LastError)
			{
				return false;
			}
			// The header line is removed and the text is split on commas. Only with at least seven
			// fields are the first seven parsed as Monday to Sunday times; otherwise every day
			// stays 0.
			str4 = Encoding.Default.GetString(bArray).Replace("montime,tuetime,wedtime,thutime,fritime,sattime,suntime\r\n", "");
			strArray = str4.Split(new char[] { ',' });
			if ((strArray != null) && (strArray.Length >= 7))
			{
				monTime = int.Parse(strArray[0]);
				tueTime = int.Parse(strArray[1]);
				wedTime = int.Parse(strArray[2]);
				thuTime = int.Parse(strArray[3]);
				friTime = int.Parse(strArray[4]);
				satTime = int.Parse(strArray[5]);
				sunTime = int.Parse(strArray[6]);
			}
			// Each day is padded to four digits and the days are joined with semicolons from
			// Monday to Sunday. For example, 800 on every day gives
			// 0800;0800;0800;0800;0800;0800;0800.
			string[] strArray3 = new string[13];
			strArray3[0] = monTime.ToString("D4");
			strArray3[1] = ";";
			strArray3[2] = tueTime.ToString("D4");
			strArray3[3] = ";";
			strArray3[4] = wedTime.ToString("D4");
			strArray3[5] = ";";
			strArray3[6] = thuTime.ToString("D4");
			strArray3[7] = ";";
			strArray3[8] = friTime.ToString("D4");
			strArray3[9] = ";";
			strArray3[10] = satTime.ToString("D4");
			strArray3[11] = ";";
			strArray3[12] = sunTime.ToString("D4");

			AutoChangeTime = string.Concat(strArray3);
			return true;
		}

	}
}
