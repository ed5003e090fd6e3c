/*
 * Runs request–reply commands against a connected terminal through myInterface, for photo counts,
 * meal-concept lists, per-user balances, the fingerprint template store, the language setting and
 * device status. Each public method checks its input and then calls a private Z_ helper. The
 * helper returns -1 when Connected is false. Otherwise it sends a command number and treats the
 * reply code 2000, written back into cmd, as success (1) and anything else as -2. The public
 * methods keep that code, or 4 for rejected input, in m_LastError before turning buffers into
 * strings or numbers. Balances travel as a serialized USERBALANCE header with FCT_USERWORKCODE
 * ten-byte records from offset 44. The template read resets the shared log and user-data fields
 * and fills TmpSize, which the quick-search indexing then relies on.
 */
using System;
using System.Text;
using System.Runtime.InteropServices;

namespace TalleVik
{
    public partial class CZKEUEMNetClass
    {
		/// <summary>
		/// Count is written only when the reply is accepted. On any failure the caller's value is
		/// left as it was and false is returned.
		/// </summary>
		public bool GetPhotoCount(int dwMachineNumber, ref int Count, int iFlag)
		{
		  	bool result = false;
			Byte[] recvBuffer;
			// One buffer does both jobs: its first 4 bytes carry iFlag out, and the reply is
			// written back over it.
			recvBuffer = new Byte[10];
			m_LastError = Z_GetPhotoCount(iFlag, ref recvBuffer );
			if (1 == m_LastError)
			{
				// The count is the reply's first four bytes, read as an Int32 in host byte order.
				Count = BitConverter.ToInt32(recvBuffer, 0);
				result = true;
			}
			return result;
		}
		
		private int Z_GetPhotoCount(int iFlag, ref Byte[] recvBuffer)
		{
			int recvLen = 0;
			ushort cmd =0;

			cmd = 2013;

			byte[] byteArr = BitConverter.GetBytes(iFlag);
			Array.Copy(byteArr, recvBuffer, 4);

			if (Connected == false)
				return(-1);
            // SendCmd replaces cmd with the reply code. 10 is the receive capacity and 4 is the
            // number of bytes sent. This command waits 3000 ms longer than the usual timeout.
            recvLen = myInterface.SendCmd(ref cmd, recvBuffer, 10, 4, WaitTimeForACommand + 3000);

			switch(cmd)
			{
				case CMD_ACK_OK:
				  return 1;
				default:
				  return -2;
			}
		}
		
		// 得到概念⊥暧 2004.08.30
		public  bool  SSR_GetConceptInfo(ref String Concepts)
		{
			//调用通信接口发送指令，返回所有联机注册卡放置概念定义
			Int32 result = 0;
			Byte[] recvBuffer=null;	
			
			recvBuffer = new byte[2048];
			m_LastError = Z_SSR_GetConceptInfo(recvBuffer);//调用通信接口发送指令，返回所有联机注册卡放置概念定义
			result = 1;
			if(m_LastError == result)
			{
				if(recvBuffer != null)
				{
					// Everything from the first NUL on is padding, cut off as in the array overload.
					Concepts = Encoding.Default.GetString(recvBuffer).Split('\0')[0];
				}
				return true;
			}
			return false; 
		}
		
		// 得到概念⊥暧 2004.08.30
		public  bool  SSR_GetConceptInfo(ref String[] Concepts)
		{
			//调用通信接口发送指令，返回所有联机注册卡放置概念定义
			Int32 result = 0;
			Byte[] recvBuffer=null;	
			String buffer;
			
			recvBuffer = new byte[2048];
			m_LastError = Z_SSR_GetConceptInfo(recvBuffer);//调用通信接口发送指令，返回所有联机注册卡放置概念定义
			result = 1;
			if(m_LastError == result)
			{
				if(recvBuffer != null)
				{
					buffer = Encoding.Default.GetString(recvBuffer);
					if(buffer.IndexOf("\0") != -1)
					{
						// Everything from the first NUL on is padding. Example:
						// "Lunch#Dinner\0\0…" becomes "Lunch#Dinner", which splits into two
						// entries. An empty reply gives a single empty string.
						buffer = buffer.Remove(buffer.IndexOf("\0"));
					}
					Concepts = buffer.Split(new Char[] {'#'});
				}
				return true;
			}
			return false;
		}
		
		
		private int Z_SSR_GetConceptInfo(Byte[] recvBuffer)
		{
			//调用通信接口发送指令，返回所有联机注册卡放置概念定义
			int recvLen = 0;
			ushort cmd =0;

			cmd = 3036;

			//首先判断是否连接成功，如果未连接，则返回-1
			if(!Connected)
				return(-1);

			// Only 10 bytes of the zeroed buffer are sent. The concept list comes back into the
			// same 2048-byte buffer.
			recvLen = myInterface.SendCmd(ref cmd,recvBuffer,2048,10, WaitTimeForACommand) ;

			switch(cmd)
			{
				case CMD_ACK_OK:
				  return 1;
				default:
					//当接收权特领佑则返回-2。
					return -2;
			}
		}
		
		// 设置概念⊥暧 2004.08.30
		public bool SSR_SetConceptInfo( String AllConcepts )
		{
			//调用通信接口发送指令，设置概念定义
			String[] Concepts=null;
			
			// Split never returns null, so here only the count limit can fail. A null AllConcepts
			// throws instead of setting error 4.
			Concepts = AllConcepts.Split(new Char[] {'#'});			
			if(Concepts == null || Concepts.Length > FCT_USERWORKCODE)
			{
				m_LastError = 4 ;
				return false;
			}
			
			for(int i = 0;i<Concepts.Length;i++)
			{
				// The limit counts characters, not encoded bytes.
				if(Concepts[i].Length > 50)
				{
					m_LastError = 4;
					return false;
				}
			}

			m_LastError = Z_SSR_SetConceptInfo(Concepts);//调用通信接口发送指令，设置概念定义
			if( 1 == m_LastError )
			{
				return true;
			}
			else
				return false;
		}
		
		// 设置概念⊥暧 2004.08.30
		public bool SSR_SetConceptInfo( String[] Concepts )
		{
			//调用通信接口发送指令，设置概念定义
			int i = 0;
			
			// At most FCT_USERWORKCODE concepts of at most 50 characters each are accepted;
			// anything else sets error 4 before any send.
			if(Concepts == null || Concepts.Length > FCT_USERWORKCODE)
			{
				m_LastError = 4 ;
				return false;
			}
			
			for(i = 0;i<Concepts.Length;i++)
			{
				if(Concepts[i].Length > 50)
				{
					m_LastError = 4;
					return false;
				}
			}

			m_LastError = Z_SSR_SetConceptInfo(Concepts);//调用通信接口发送指令，设置概念定义
			if( 1 == m_LastError )
			{
				return true;
			}
			else
				return false;			
		}
		
		private int Z_SSR_SetConceptInfo(string[] Concepts)
		{
			ushort cmd = 0;
			int i = 0;
			byte[] sendBuffer;
			string strTemp;
			
			//调用通信接口发送指令，设置概念定义
			cmd = 3022;
			
			//首先判断是否连接成功，如果未连接，则返回-1
			if(!Connected)
				return(-1);
			strTemp = "";
			for(i = 0;i<Concepts.Length;i++)
			{
				// '#' is stripped from each entry so it cannot add separators. Example:
				// {"Lunch","A#B"} builds "Lunch#AB#".
				strTemp = strTemp + Concepts[i].Replace("#","") + "#";
			}
			// This drops the trailing '#'. On an empty array strTemp is empty and Remove throws
			// ArgumentOutOfRangeException.
			strTemp = strTemp.Remove(strTemp.Length - 1,1);
			// The extra byte stays zero and ends the text on the wire.
			byte[] strBytes = System.Text.Encoding.Default.GetBytes(strTemp);
			sendBuffer = new Byte[strBytes.Length + 1];//放置用户的命名
			
			Array.Copy(strBytes, sendBuffer, strBytes.Length);
			
			// The terminating NUL is sent along with the text.
			myInterface.SendCmd(ref cmd,sendBuffer,strBytes.Length + 1,strBytes.Length + 1,WaitTimeForACommand);
			if(cmd != CMD_ACK_OK)
				return -2;
			else
				return 1;
		}
		
		// 读取联机消费用户余额 2004.08.30
		public  bool SSR_GetUserBalance( String UserID, ref string Date, ref String UserBalance)
		{
			// 调用通信接口发送指令，读取联机消费用户余额
			int length  , i , index ;
			Byte[] sendBuffer;
			Byte[] recvBuffer = null;
			Byte[] tmp=null;	
			Byte[] cardUsed = null;

			length = UserID.Length ;
			sendBuffer = new Byte[length];
			// Input that is only whitespace is rejected, but the untrimmed UserID is what gets
			// sent.
			if(UserID.Trim() == String.Empty)
			{
				m_LastError = 4 ;
				return false;
			}
			else
			{
				Array.Copy(System.Text.Encoding.Default.GetBytes(UserID), sendBuffer, UserID.Length);
			}

			// Date and UserBalance are touched only when the helper filled its buffers, which
			// happens only on reply 2000.
			m_LastError = Z_SSR_GetUserBalance(sendBuffer, ref recvBuffer, ref cardUsed);

			if(recvBuffer != null)
			{
				Date = Encoding.Default.GetString(recvBuffer);
				if(Date.IndexOf("\0") != -1)
				{
					Date = Date.Remove(Date.IndexOf("\0"));
				}
			}
			
			if(cardUsed != null)
			{
				tmp = new Byte[6];
				index = 0;
				// Each record is 10 bytes: a 4-byte Int32 value, then a 6-byte field whose first 4
				// bytes are read as an Int32. FCT_USERWORKCODE records must fit in the 1024-byte
				// cardUsed array.
				for(i=0;i<FCT_USERWORKCODE;i++)
				{
					Array.Copy(cardUsed, index, tmp, 0, 4);
					// Text is appended to whatever UserBalance already holds (null counts as
					// empty). Example: two records (5, 100) and (7, 0) give "5:100,7:0,".
					UserBalance = UserBalance + BitConverter.ToInt32(tmp, 0) + ":";
					index+=4;
					Array.Copy(cardUsed, index, tmp, 0, 6);
					UserBalance = UserBalance + BitConverter.ToInt32(tmp, 0) + ",";
					index+=6;
                }

                if(UserBalance.IndexOf("\0") != -1)
                {
                	UserBalance = UserBalance.Remove(UserBalance.IndexOf("\0"));
                }
                // This removes the final ',' so the result matches the "value:count,…" form that
                // SSR_SetUserBalance parses.
                UserBalance = UserBalance.Remove(UserBalance.Length - 1, 1);
			}
			
			if(1 == m_LastError)
			{
				return true;
			}
			else
			{
				return false;
			}
		}
		
		private int Z_SSR_GetUserBalance(Byte[] PIN2, ref Byte[] Date, ref Byte[] cardUsed)
		{
			// 调用通信接口发送指令，读取联机消费用户余额
			int recvLen   ;
			ushort cmd = 0;
			USERBALANCE userBalance;
			Byte[] recvBuffer;

			//首先判断是否连接成功，如果未连接，则返回-1
			if(!Connected)
				return(-1);

			cmd = 3034;
			userBalance = new USERBALANCE();
			recvBuffer = new Byte[1024];
			Array.Copy(PIN2, recvBuffer, PIN2.Length);
			// The PIN is sent as 10 bytes, zero-padded. The reply overwrites the same 1024-byte
			// buffer.
			recvLen = myInterface.SendCmd(ref cmd,recvBuffer ,1024,10, WaitTimeForACommand);
			if(cmd == CMD_ACK_OK)
			{
				// Date comes from the USERBALANCE header at offset 0.
				userBalance = (USERBALANCE)RawDeserialize(recvBuffer, 0,typeof(USERBALANCE));
				Date = userBalance.Date;
				cardUsed = new Byte[1024];
				// The record area runs from offset 44 to the end of the buffer (44 + 980 = 1024).
				Array.Copy(recvBuffer, 44, cardUsed, 0, 980);
				
			} 
			else
				return -2;
			return 1;
		}

		// 设置联机消费用户余额 2004.08.31
		public bool SSR_SetUserBalance( String UserID, String Date, String UserBalance) 
		{
			// 调用通信接口发送指令，设置联机消费用户余额
			int length ;
			Byte[] PIN2, NewDate;

			// A whitespace-only UserID is rejected with error 4. The bytes sent come from the
			// untrimmed string.
			length = UserID.Trim().Length ;
			if(length == 0)
			{
				m_LastError = 4 ;
				return false;
			}
			length = UserID.Length;
			PIN2 = new Byte[length];
			Array.Copy(System.Text.Encoding.Default.GetBytes(UserID), PIN2, UserID.Length);
			
			NewDate = new Byte[Date.Length];
			Array.Copy(System.Text.Encoding.Default.GetBytes(Date), NewDate, Date.Length);

			m_LastError = Z_SSR_SetUserBalance(PIN2, NewDate, UserBalance) ;
			if(1 == m_LastError)
			{
				return true;
			}
			else
			{
				return false;
			}
		}
		
		private int Z_SSR_SetUserBalance(Byte[] PIN2, Byte[] Date, String allCardUsed) 
		{
			// 调用通信接口发送指令，设置联机消费用户余额
			int posIndex;
			ushort cmd = 0;
			USERBALANCE userBalance;
			Byte[] sendBuffer;
			
			//首先判断是否连接成功，如果未连接，则返回-1
			if(!Connected) 
				return(-1) ;
			
			cmd = 3033;
			userBalance = new USERBALANCE();
			// PIN2 and Date must not be longer than the struct's arrays, or Array.Copy throws.
			Array.Copy(PIN2, userBalance.PIN2, PIN2.Length);
			Array.Copy(Date, userBalance.Date, Date.Length);
			sendBuffer = new Byte[240];
			// The header fills the start of the 240-byte buffer. Records follow from offset 44,
			// the same layout SSR_GetUserBalance reads.
			Array.Copy(RawSerialize(userBalance), sendBuffer, Marshal.SizeOf(userBalance));
			posIndex = 44;
			//这里是数据区，从此处开始设置概念⊥暧
			if(allCardUsed.Length > 0)
			{
				// This expects at least FCT_USERWORKCODE "value:count" pairs. Fewer pairs, or text
				// that is not numeric, throws.
				String[] cardUsed =  allCardUsed.Split(new Char[] {','} );
				string[] extraTMP;
				for(int i=0;i<FCT_USERWORKCODE;i++)
				{
					extraTMP = cardUsed[i].Split(new Char[] {':'} );
					// On a little-endian host, the low 4 bytes of the value and the low 2 bytes of
					// the count are written. The remaining 4 bytes of each 6-byte slot stay zero.
					// Example: "12:3" writes 0C 00 00 00 03 00 00 00 00 00.
					Array.Copy(BitConverter.GetBytes(Int64.Parse(extraTMP[0])), 0, sendBuffer, posIndex, 4);
					posIndex += 4;

					Array.Copy(BitConverter.GetBytes(Int32.Parse(extraTMP[1])), 0, sendBuffer, posIndex, 2);
					posIndex = posIndex + 6;
				}
			}
			
			myInterface.SendCmd(ref cmd,sendBuffer,1024, 240, WaitTimeForACommand);
			if(cmd == CMD_ACK_OK)
			{
				return 1;
			}
			else
				return -2;
		}

		// 删除联机消费用户余额 2004.08.30
		public  bool SSR_DeleteUserBalance( String UserID) 
		{
			// 调用通信接口发送指令，删除联机消费用户余额
			int length ;
			Byte[] PIN2;

			length = UserID.Length;
			
			// PIN2 holds one byte per character of UserID and no terminator; only these bytes are
			// sent.
			PIN2 = new Byte[length];
			if(UserID.Trim() == String.Empty)
			{
				m_LastError = 4 ;
				return false;
			}
			else
			{
			    Byte[] temp = System.Text.Encoding.Default.GetBytes(UserID);
				Array.Copy(temp, PIN2, length);
			}
			
            m_LastError = Z_SSR_DeleteUserBalance(PIN2) ;
			if(1 == m_LastError)
			{
				return true;
			}
			else
			{
				return false;
			}
		}
		
		private int Z_SSR_DeleteUserBalance(Byte[] PIN2) 
		{
			// 调用通信接口发送指令，删除联机消费用户余额
			ushort cmd = 0;
					
			//首先判断是否连接成功，如果未连接，则返回-1
			if(Connected)
			{
				cmd = 3035;
				myInterface.SendCmd(ref cmd, PIN2, 1024, PIN2.Length, WaitTimeForACommand) ;
				if(cmd == CMD_ACK_OK)
					return 1;
				else
					return -2;
			}
			else
				return(-1) ;
		}

        /// <summary>
        /// Reads the whole template store in pieces into the shared Buffer, allocating MAXSIZE
        /// bytes on first use. On success it zeroes every log and user-data offset and size, stores
        /// the received length in TmpSize and points cTmpBuffer at TmpBuffer. From then on, later
        /// readers see only templates.
        /// </summary>
        private int Z_ReadLargeTmp()
        {
            ushort cmd = 0;
            int len, totalsize;
			cmd = 2017;
			len = 0;
			totalsize = 0;
			if(Connected ==false)
				return -1;
			if (BufferLen == 0 || Buffer == null)
			{
				BufferLen = MAXSIZE;
				Buffer = new byte[BufferLen];
			}
			len = myInterface.READDATA_PICE_BY_PICE(ref cmd, Buffer, 0, Buffer, BufferLen,true, 50000000, ref totalsize);
			if (cmd == CMD_ACK_OK)
			{
				OLogSize = 0;
				OLogBuffer = 0;
				cOLogBuffer = 0;
				ALogBuffer = 0;
				cALogBuffer = 0;
				ALogSize = 0;
				UDataSize = 0;
				UDataBuffer = 0;
				cUDataBuffer = 0;
				TmpSize = len;
				cTmpBuffer = TmpBuffer;
				return 1;
			}
			else
				return -2;

		}
        /// <summary>
        /// Deserializes a TTemplate from TmpBuffer and stores the running offset plus 6 in
        /// fingerquicksearch for FingerID values 0 through 9. It stops on a null template, a
        /// position at or past TmpBuffer + TmpSize, or a PIN above 50000. It returns -1 when not
        /// connected and 1 in every other case.
        /// </summary>
        public int InitQuickUserTempEx()
        {
        	int size = 0;
        	TTemplate template = new TTemplate();
        	
			if(Connected == false)
				return -1;
       		template = (TTemplate)RawDeserialize(Buffer, TmpBuffer, typeof(TTemplate));
        	while (1==1)	
        	{
                if (template == null) return 1;
                // The walk ends at the end of the loaded store.
                if (size >= TmpSize)
                    return 1;
                if (template.PIN > 50000) return 1;
                switch (template.FingerID)
                {
                    case 0:
                        fingerquicksearch.index0 = size + 6;
                        break;
                    case 1:
                        fingerquicksearch.index1 = size + 6;
                        break;
                    case 2:
                        fingerquicksearch.index2 = size + 6;
                        break;
                    case 3:
                        fingerquicksearch.index3 = size + 6;
                        break;
                    case 4:
                        fingerquicksearch.index4 = size + 6;
                        break;
                    case 5:
                        fingerquicksearch.index5 = size + 6;
                        break;
                    case 6:
                        fingerquicksearch.index6 = size + 6;
                        break;
                    case 7:
                        fingerquicksearch.index7 = size + 6;
                        break;
                    case 8:
                        fingerquicksearch.index8 = size + 6;
                        break;
                    case 9:
                        fingerquicksearch.index9 = size + 6;
                        break;
                    default:
                        break;
                }
                // size accumulates each template's Size, so the next finger index is measured from
                // the start of the store.
                size += template.Size;
                Byte[] temp = new Byte[MAX_TASK_NAME_LEN];
                Array.Copy(RawSerialize(template), temp, Marshal.SizeOf(template));
				UInt16 sss = template.Size;
				Array.Copy(BitConverter.GetBytes(sss), temp, Marshal.SizeOf(template.Size));
                
                if (template == null || template.Size == 0 || size >= TmpSize)
                {
                	break;
                }
                template = (TTemplate)RawDeserialize(Buffer, TmpBuffer + size, typeof(TTemplate));
            }
            return 1;
        }

        private void getLanguage()
        {
            int lang = 0;
            // m_nLanguage changes only after a successful read; on failure it keeps its old value.
            if (Z_GetLanguage(ref lang) == 1)
            {
                m_nLanguage = lang;
            }
        }

        private int Z_GetLanguage(ref int lang)
        {
            ushort cmd;
            string buffer;
            int readBufferLen;
            Byte[] recvBuffer;

            cmd = I_STOPBIT;
            if (Connected == false)
                return -1;
            buffer = "Language";
            recvBuffer = new Byte[200];
            // The request is the option name followed by the zero byte already in the 200-byte
            // buffer. That is why buffer.Length + 1 bytes are sent.
            Array.Copy(Encoding.Default.GetBytes(buffer), recvBuffer, buffer.Length);

            Byte[] cmdBuffer = recvBuffer;
            readBufferLen = 100;
            
            myInterface.SendCmd(ref cmd, cmdBuffer, readBufferLen, (buffer.Length + 1), WaitTimeForACommand);
            switch (cmd)
            {
                case CMD_ACK_OK:
                    break;
                default:
                    return -2;
            }
            string tempstr;
            // The value starts just after the echoed name and its NUL. For "Language" that is
            // offset 9, and up to 32 bytes are read from there.
            tempstr = Encoding.Default.GetString(recvBuffer, (buffer.Length + 1), 32);
            while (tempstr.IndexOf("\0") != -1)
            {
                tempstr = tempstr.Remove(tempstr.IndexOf("\0"));
            }

            // A reply that is empty or not numeric throws FormatException here rather than
            // returning an error code.
            lang = Int32.Parse(tempstr.Trim());
            return 1;
        }

        /// <summary>
        /// The result is 0 both when not connected and when the reply is refused, so those cases
        /// look the same as a status of 0.
        /// </summary>
        public int GetDeviceStatusEx(int dwMachineNumber)
        {
            return Z_QueryDevStatus();
        }
        private int Z_QueryDevStatus()
        {
            ushort cmd;
            int readBufferLen;
            Byte[] recvBuffer;
            
            cmd = 0;
            recvBuffer = new Byte[256];
            if (Connected == false)
                return 0;
            cmd = 2998;
            readBufferLen = 256;
            myInterface.SendCmd(ref cmd, recvBuffer, readBufferLen, 0, 3000);
            if (cmd != CMD_ACK_OK)
                return 0;
            // Forcing the last byte to zero keeps the decoded text ending inside the buffer.
            recvBuffer[255] = 0;

            String retStr = Encoding.Default.GetString(recvBuffer);

            String ddStr = f.cq() ;
            // The reply text is passed to extractValueInt as lines split on '\n', with the key
            // from f.cq() and 0 as the last argument.
            return extractValueInt(retStr, ddStr, '\n', 0);
        }
    }
}
