/*
 * Sends numbered commands to a connected fingerprint terminal: it reads the firmware version,
 * reads platform options to set model flags, turns off or closes alarms and reads bell schedule
 * entries. Each public method calls a private Z_ helper and stores that helper's code in
 * m_LastError. It returns true only when the code is 1; -1 means not connected, and -2 means the
 * reply code was not 2000. Device search works differently: it opens a UDP broadcast link of its
 * own and gathers the replies as tab-separated records joined by CRLF in a buffer the caller
 * sizes. Most calls need Connected to be set first.
 */
namespace TalleVik
{
	using System;
	using System.Runtime.InteropServices;

	public partial class CZKEUEMNetClass
	{
		/// <summary>
		/// Takes the text after the first '=' and cuts it at the first split character, so
		/// "Port=4370,x" with ',' gives 4370. It returns defaultValue when the string is empty or
		/// when '=' is missing or comes first; int.Parse throws on a non-numeric value.
		/// </summary>
		private int extractValueInt(String str, String findStr, char split, int defaultValue)									
		{
			if(str.Length <= 0) return defaultValue;
			if(str.IndexOf("=") <= 0) return defaultValue;
			str = str.Substring(str.IndexOf("=") + 1);
			if(str.IndexOf(split.ToString()) > 0) str = str.Remove(str.IndexOf(split.ToString()));
			return int.Parse(str.Trim());
		}

		/// <summary>
		/// A value of 0 sets bNewFirmware to true and any other value sets it to false; the method
		/// returns true whenever Connected is set.
		/// </summary>
		public bool SetCompatOldFirmware(int nCompatIldFirmware)
		{
			m_LastError = Z_SetParameters(PARAMETERCODE_COMPATOLDFIRMWARE, nCompatIldFirmware);
			if(m_LastError == 1) return true;
			return false;
		}

		/// <summary>
		/// Nothing is sent to the device here: the compat code only changes the local flag, and any
		/// other code is accepted and returns 1.
		/// </summary>
		private int Z_SetParameters( int PARAMETERCODE, int PARAMETERVALUE )
		{
			if( Connected == false ) return -1;
			if( PARAMETERCODE == PARAMETERCODE_COMPATOLDFIRMWARE )
			{
				bNewFirmware = ( PARAMETERVALUE == 0 )? true: false;
			}
			return 1;
		}
		public bool put_BatchDataMode(int newVal)
		{
			m_IsUserDeviceDataAPI = newVal;
			return true;
		}

		// 得到设备的固件版本号
		public bool GetDeviceFirmwareVersion( int dwMachineNumber, ref string strVersion )
		{
			// The buffer holds 100 bytes but only 50 are requested, so trailing zero bytes remain
			// for the NUL cut below.
			int pszVersion_Len = 100;
			byte[] pszVersion = new byte[pszVersion_Len];

			if( Connected == false )
			{
				m_LastError = -1;
				return false;
			}

			m_LastError = Z_GetDeviceFirmwareVersion(pszVersion);

			if( m_LastError == 1 )
			{
				strVersion = (System.Text.Encoding.Default.GetString( pszVersion ));
				if (strVersion.IndexOf("\0") != -1)
					strVersion = strVersion.Remove(strVersion.IndexOf("\0"));
				return true;
			}
			return false;
		}
		private int Z_GetDeviceFirmwareVersion( byte[] pszVersion )
		{
			ushort cmdOut = 10019;
			// The loop body runs once, and the early return inside it leaves on no connection.
			do{
				if( Connected == false ) 
					return -1;
				myInterface.SendCmd( ref cmdOut, pszVersion, 50, 0, WaitTimeForACommand );
			}while( false );
			// A reply code of 2000 is the only one treated as success by the command helpers in
			// this class.
			if( cmdOut != CMD_ACK_OK )
			{
				return -2;
			}
			return 1;
		}
		/// <summary>
		/// Writes the SDK build option first, then reads the face version. An empty value or "NONE"
		/// leaves EmKeyOptions.ZKFACEVersion as it was, and any other non-numeric text makes
		/// int.Parse throw.
		/// </summary>
		private bool InitCompatibleEnvirment()
		{
			Z_SetSysOption(System.Text.Encoding.ASCII.GetBytes(SDKBULIDVER_NAME), System.Text.Encoding.ASCII.GetBytes(SDKBULIDVER_VALUE));
			string Value = ReadOption(Constant.OPTION_ZKFACEVERSION);
			if (Value.Trim() != "")
			{
				if( Value.Trim() != "NONE" )
					EmKeyOptions.ZKFACEVersion = int.Parse(Value);
			}

			return true;
		}

		/// <summary>
		/// Only code 0 is handled, and it sets libusb_flag; other codes are ignored.
		/// </summary>
		private void ZEMBPRO_SetParameter(int nCode, int param)
		{
			switch( nCode ) {
				case 0:
					libusb_flag = param;
					break;
			}
		}

		/// <summary>
		/// Returns false and changes no flags when Ver is blank; otherwise it sets the model flags
		/// below from device options and returns true.
		/// </summary>
		private bool getDeviceBaseInfo(string Ver)
		{
			string str = "";

			if (Ver.Trim() != "")
			{
				// Ver is passed by ref, so the version comparisons below use the string as
				// ConvertMonth leaves it.
				ConvertMonth(ref Ver);
				str = ReadOption("~OS");
				if ((str.Trim() == "") || (str.Trim() == "NONE"))
				{
					DeviceType = 0;
				}
				else
				{
					DeviceType = 1;
				}
				str = "";
				str = ReadOption("~ExtendFmt");
				if (str.Trim() == "")
				{
					m_ExtendFmt = false;
				}
				else
				{
					m_ExtendFmt = true;
				}
				str = "";
				str = ReadOption("ExtendOPLog");
				if (str.Trim() == "")
				{
					ExtendOPLog = 0;
				}
				else
				{
					ExtendOPLog = int.Parse(str);
				}
				// Versions are compared as text, so the order depends on both strings sharing the
				// same layout character by character.
				if (string.Compare(Ver, VER601) < 0)
				{
					RegEvent(1, 32767);
				}
				RTLogNum = 0;
				str = "";
				str = ReadOption("~Platform");
				// The platform string picks the model: "TFT" turns on TFT handling and the new SMS
				// format, "AK3750" sets libusb_flag, and "ZMM" marks new firmware. An empty
				// platform clears all three.
				if (str.Trim() != "")
				{
					Is_TFTMachine = 0;
					NewSmsFormat = 0;
					if (str.Contains("TFT"))
					{
						Is_TFTMachine = 1;
						NewSmsFormat = 1;
					}
					if (str.Contains("AK3750"))
					{
						libusb_flag = 1;
						ZEMBPRO_SetParameter(0, 1);
					}
					if (str.Contains("ZMM"))
					{
						m_IsNewFirmware = 1;
					}
					else
					{
						m_IsNewFirmware = 0;
					}
				}
				else
				{
					NewSmsFormat = 0;
					Is_TFTMachine = 0;
					m_IsNewFirmware = 0;
				}
				IsNewRTStru = 0;
				// This test must come after the platform step, because it reads Is_TFTMachine: the
				// new real-time layout is used only on non-TFT devices newer than VER61820070807.
				if (((string.Compare(Ver, VER61820070807) > 0) && (Is_TFTMachine == 0)))
				{
					IsNewRTStru = 1;
				}
				str = "";
				str = ReadOption("~ZKFPVersion");
				// Falls back to version 9 when the option is blank or equals the default constant.
				if ((str.Trim() == "") || (str.Trim() == Constant.ZKFPVERSION_DEFAULT))
					EmKeyOptions.ZKFPVersion = 9;
				else
					EmKeyOptions.ZKFPVersion = int.Parse(str);
				return true;
			}
			return false;
		}

		public bool IsNewFirmwareMachine( int dwMachineNumber ) 
		{
			int nValue = 0;
			if( Connected == false )
			{
				m_LastError = -1;
				return false;
			}
			// The helper's return code is not checked and m_LastError is left unchanged, so only
			// nValue decides the result.
			Z_IsNewFirmwareMachine(ref nValue);
			if( 1 == nValue ) 
				return true;
			return false; 
		}

		private int Z_IsNewFirmwareMachine(ref int bValue) 
		{ 
			byte[] szOption; 
			string sOption = ""; 
			bValue = 0; 

			if(Connected == false)
			{
				return -1;
			}

			String oper = "~Platform";
			// The option name is copied into a buffer of exactly its length, with no terminating
			// zero byte added.
			szOption = new byte[oper.Length]; 
			byte[] _debtor = System.Text.Encoding.Default.GetBytes(oper); 
			Array.Copy(_debtor, szOption, oper.Length);

			Z_GetSysOption(szOption, ref sOption); 
			// Only a platform string containing OPTION_PLATFORM_TEST counts as new firmware.
			if( sOption.Trim().Contains(Constant.OPTION_PLATFORM_TEST))
			{
				bValue = 1;
			}else
			{
				bValue = 0;
			}
			
			return 1;
		}

		public bool TurnOffAlarm( int dwMachineNumber ) 
		{ 
			if( this.Connected == false ) 
			{ 
				bool returnbool = false; 
				m_LastError = -1; 
				return returnbool; 
			} 
			m_LastError = Z_TurnOffAlarm(); 
			if( 1 == m_LastError ) return true; 
			return false; 
		}

		private int Z_TurnOffAlarm() 
		{ 
			// Command 10030 carries no payload; CloseAlarm below follows the same steps with
			// command 10034.
			ushort cmdOut = 10030; 
			if(  Connected == false ) return -1; 
			myInterface.SendCmd( ref cmdOut, null, 0, 0, WaitTimeForACommand ); 
			if( cmdOut != CMD_ACK_OK ) 
			{ 
				return -2; 
			} 
			return 1; 
		}

		public bool CloseAlarm( int dwMachineNumber ) 
		{ 
			if( this.Connected == false ) 
			{ 
				m_LastError = -1; 
				return false; 
			}
			m_LastError = Z_CloseAlarm(); 
			if( 1 == m_LastError ) 
			{ 
				bool returnbool = true; 
				return returnbool; 
			}
			else
			{
				return false;
			}
		}

		private int Z_CloseAlarm() 
		{ 
			ushort cmdOut = 10034; 

			if(  Connected == false ) return -1; 
			myInterface.SendCmd( ref cmdOut, null, 0, 0, WaitTimeForACommand ); 
			if( cmdOut != CMD_ACK_OK ) 
			{ 
				return -2; 
			} 
			return 1; 
		}

		public bool SearchDevice(string commType, string address, ref string DevBuffer, int DevBufferSize)
		{
			// A DevBufferSize of 0 gives an empty buffer, which Z_SearchDevice rejects with code
			// 4.
			byte[] Buffer = new byte[DevBufferSize];
			if(Buffer == null)
			{
				m_LastError = Z_ERROR_NO_MEM;
				return false;
			}
			m_LastError = Z_SearchDevice(commType, address, ref Buffer, DevBufferSize);
			if(m_LastError == 1)
			{
				// Bytes are decoded as ASCII and cut at the first NUL, so unused space in the
				// buffer does not reach the caller.
				DevBuffer = System.Text.Encoding.ASCII.GetString(Buffer); 
				if (DevBuffer.IndexOf("\0") != -1)
					DevBuffer = DevBuffer.Remove(DevBuffer.IndexOf("\0"));
				return true;
			}
			return false;
		}

		private int Z_SearchDevice(string commType, string address, ref byte[] DevBuffer, int DevBufferSize)
		{
			// Blank commType or zero size returns 4, and the WDM types return -100. Only WAN, UDP
			// and TCP broadcast the "X" request, with step 1 and a timeout of 5000.
			if(commType.Trim() == "" || DevBuffer == null || DevBufferSize == 0) return 4;
			if( (commType.Trim() == COMM_WDM) || (commType.Trim() == COMM_WDM_HTTP) || (commType.Trim() == COMM_WDM_HTTPS))
			{
				return -100;
			}
			if( (commType.Trim() == COMM_WAN) || (commType.Trim() == COMM_UDP) || (commType.Trim() == COMM_TCP))
			{
				return ZEMBPRO_BROADCAST(address, "X", 1, DevBuffer, DevBufferSize, 5000);
			}else
				return	-100;
		}

		private int ZEMBPRO_BROADCAST(string ipBroadCast, string strcmd, int uistep, byte[] out_buf, int cbBufSize, int timeout)
		{
			int in_len; //available data has been received
			int counter = 0;
			int ret_len = 0; //total size of found machine data
			int start_time = System.Environment.TickCount;
			int result = 1;
			// The number of slash-separated fields kept per reply is I_FunVoice, and each field
			// buffer holds FILE_ATTRIBUTE_NORMAL bytes.
			int nOption = I_FunVoice;
			int MAX_PATH = FILE_ATTRIBUTE_NORMAL;
			int machinecnt = 0; //total number of machine has been found
			int k;

			byte[] data_recv;
			byte[][] aStr;
			byte[] machInfo;

			//save found machines' information to the pszAttributes
			aStr = new byte[nOption][];      
			if (aStr == null)
			{
				return Z_ERROR_NO_MEM;
			}

			for (k = 0; k < nOption; k++) 
			{      
				aStr[k] = new byte[MAX_PATH];
			}

			int rtn;
			// The search has a broadcast link of its own, so it needs no earlier connection and
			// leaves an open one as it is.
			IMyInterface myInterface = new Commpro();
			try
			{
				// Initialises that link on BROADCAST_PORT; a non-positive result or any
				// exception returns -1.
				rtn = myInterface.Init(ipBroadCast, BROADCAST_PORT, new ReadCallBack(readcallback), 0, ConnTimeOutMS);
				if (rtn <= 0)
				{
					return -1;
				}
			}
			catch
			{
				return -1;
			}

			ushort cmdr = 1000;

			rtn = myInterface.SendCmd(ref cmdr, System.Text.Encoding.ASCII.GetBytes(strcmd), strcmd.Length, uistep, WaitTimeFor1KData);
			if(rtn<=0)
			{
				myInterface.Close();
				return -2;
			}

			do
			{
				data_recv = new byte[8192];
				// A read counts as a device reply only if it is longer than one byte and starts
				// with 'X', 'W' or CMD_SMS_RRQ. Any other read adds to counter, and after eleven
				// of them the loop stops.
				in_len = myInterface.EMBUDP_READ(data_recv, 8192, 500);
				if ((1 < in_len) && ((data_recv[0] == 'X') || (data_recv[0] == 'W') || (data_recv[0] == CMD_SMS_RRQ))) // then its a UDP chatting packet!
				{ 
					// Each valid reply restarts the timeout window, so a steady stream of replies
					// keeps the search going.
					start_time = System.Environment.TickCount;
					// refresh the aStrs
					for (k = 0; k < nOption; k++) 
					{      
						// The fields are cleared again so that bytes from a longer earlier reply
						// cannot remain in this reply's shorter fields.
						aStr[k] = new byte[MAX_PATH];
					}

					machInfo = new byte[in_len - 1];
					Array.Copy( data_recv, 1, machInfo, 0, machInfo.Length );
					
					int itree = SplitString(machInfo, aStr, nOption, MAX_PATH, '/');
					// SplitString returns 0 when a reply has too many fields or a field is too
					// long, so such replies are dropped here.
					if (itree>=2 && AttributeToString(aStr[0])!="(null)")
					{
						if (itree == 4)
						{
							data_recv = System.Text.Encoding.ASCII.GetBytes("no="+machinecnt.ToString() 
								+ "\tstatus=1\tpolicy=1\tcategory=1\tname= " + AttributeToString(aStr[2])
								+ "\tport=4370\tisfromWDMS=0\tmac=" + AttributeToString(aStr[0]) + "\ttcpip="+ AttributeToString(aStr[1]) + "\tsn="+AttributeToString(aStr[3]) ); 
						}
						else if (itree >= 5) 
						{
							data_recv = System.Text.Encoding.ASCII.GetBytes("no="+AttributeToString(aStr[4])
								+ "\tstatus=1\tpolicy=1\tcategory=1\tname=" + AttributeToString(aStr[2])
								+ "\tport=4370\tisfromWDMS=0\tmac=" + AttributeToString(aStr[0]) + "\ttcpip="+ AttributeToString(aStr[1])
								+ "\tsn="+AttributeToString(aStr[3])); 
						}
						else
						{
							// With two or three fields the name is written as null, and
							// BROADCAST_RECORD_END is appended to the record.
							data_recv = System.Text.Encoding.ASCII.GetBytes("no="+machinecnt.ToString()
								+"\tstatus=1\tpolicy=1\tcategory=1\tname=null"
								+"\tport=4370\tisfromWDMS=0\tmac=" + AttributeToString(aStr[0])+"\ttcpip="+ AttributeToString(aStr[1])
								+ Constant.BROADCAST_RECORD_END); 
						}

						// A record that does not fit ends the search with Z_ERROR_NO_MEM, but
						// records copied before it stay in out_buf.
						if (ret_len + data_recv.Length > cbBufSize)
						{
							result = Z_ERROR_NO_MEM;
							break;
						}
						machinecnt++;
						if (ret_len > 0)
						{
							Array.Copy(System.Text.Encoding.ASCII.GetBytes("\r\n"), 0, out_buf, ret_len, "\r\n".Length);
							ret_len += 2;
						}
						Array.Copy(data_recv, 0, out_buf, ret_len, data_recv.Length);
						ret_len += data_recv.Length;
					}
				}
				else
				{
					counter++;
				}

				if (counter > 10) break;
				if (System.Environment.TickCount - start_time > timeout)
				{
					result = 0;
					break;
				}
			}
			while (true);
			myInterface.Close();

			// Any collected record makes the result 1, even after a timeout or Z_ERROR_NO_MEM.
			// With no records, non-matching reads give 0.
			if (ret_len > 0) 
			{
				result = 1;
			}
			else if (counter > 0) 
			{
				result = 0;
			}
			return result;
		}

		private string AttributeToString(byte[] attribute)
		{
			string text = System.Text.Encoding.ASCII.GetString(attribute);
			if (text.IndexOf("\0") != -1)
				text = text.Remove(text.IndexOf("\0"));
			return text;
		}

		/// <summary>devides a string into several field identified by the char c</summary>
		/// <param name="szSource">string resource</param>
		/// <param name="pszAttributes">store the substrings devided</param>
		/// <param name="cnAttribteNumber">allow the max number of the substrings</param> 
		/// <param name="cbBuffSize">each substring's buffer length</param>
		/// <returns>rnew = the number of substrings</returns>
		private int SplitString(byte[] szSource, byte[][] pszAttributes, int cnAttribteNumber, int cbBuffSize, char c) 
		{         
			// A field ends at a separator or at the last byte, and nLastChk < i skips empty
			// fields; a last byte that is not a separator is a field of its own. For "ab/cd", the
			// '/' at index 2 copies "ab", then index 4 copies 4-3+1 = 2 bytes, "cd", so the method
			// returns 2.
			int i = 0;
			int nLastChk = 0;
			int cbSour = szSource.Length;
			int rnew = 0;

			while (i < cbSour)
			{
				// Returns 0 as soon as another byte is read after cnAttribteNumber fields are
				// already filled.
				if (rnew >= cnAttribteNumber)
					return 0;

				if( ( szSource[i] == c || ( i + 1 >= cbSour )) && ( nLastChk < i || szSource[i] != c ) )
				{		
					if ((i - nLastChk) > cbBuffSize) 
						return 0;

					if (i + 1 < cbSour)
					{
						Array.Copy( szSource, nLastChk, pszAttributes[rnew], 0, i - nLastChk );
					}
					else
					{
						Array.Copy( szSource, nLastChk, pszAttributes[rnew], 0, i - nLastChk + 1);
					}
					rnew++;     
				}

				if ( szSource[i] == c ) 
					nLastChk = (i+1); 

				i++;  
			}
			return rnew;
		}

		public bool GetBellSchDataEx( int dwMachineNumber, int weekDay, int Index, ref int Enable, ref int hour, ref int min, ref int voice, ref int way, ref int InerBellDelay, ref int ExtBellDelay)
		{
			if( Connected == false )
			{
				m_LastError = -1;
				return false;
			}
			m_LastError = Z_GetBellSetting(weekDay, Index, ref Enable, ref hour, ref min, ref voice, ref way, ref InerBellDelay, ref ExtBellDelay);
			if (m_LastError != 1) 
			{
				return false;
			}
			else
			{
				return true;
			}
		}

		private int Z_GetBellSetting( int whichday, int whichid, ref int Enable, 
			ref int hour, ref int min, ref int voice, ref int way, ref int InerBellDelay, ref int ExtBellDelay)
		{
			// Command 10015 sends the serialized TBellInfo, with the weekday in schInfo and the
			// index in bellID, and uses the struct's size as both the send length and the expected
			// reply length; the reply is read back into beu.
			ushort cmdOut = 10015;
			if( Connected == false ) return -1;
			TBellInfo beu = new TBellInfo();
			beu.schInfo = (byte)whichday;
			beu.bellID = (uint)whichid;
			byte[] data = RawSerialize(beu);
			myInterface.SendCmd( ref cmdOut, data,
				Marshal.SizeOf(beu), Marshal.SizeOf(beu), WaitTimeForACommand);
			if( cmdOut != CMD_ACK_OK )
			{
				return -2;
			}	
			beu = (TBellInfo)RawDeserialize(data, 0, typeof(TBellInfo));
			Enable  = beu.valid;
			// bellTime holds hours and minutes as HHMM, so 830 gives hour 8 and min 30.
			hour = (int)(beu.bellTime/100);
			min =  (int)(beu.bellTime%100);
			voice  = (int)beu.bellWaveIndex;
			way    = beu.bellWay;
			InerBellDelay = (int)beu.bellDelay;
			ExtBellDelay = (int)beu.extbellDelay;
			return 1;
		}
	}
}
