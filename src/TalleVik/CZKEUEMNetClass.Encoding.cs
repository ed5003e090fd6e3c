/*
 * Converts terminal data between bytes and text and between byte arrays and fixed-layout records,
 * and exposes notification events. Text encoding goes through EncodeStr, which picks Base64 or hex
 * from m_BASE64, and DecodeStr, which tries hex first and then one or both decoders. Encode64,
 * Decode64, read_bits and write_bits share the bit buffer fields m_lBitStorage and
 * m_nBitsRemaining. Each Base64 routine resets those fields before it starts, so two conversions
 * must not run at the same time on one instance.
 */
using System;
using System.Runtime.InteropServices;

namespace TalleVik
{
    public partial class CZKEUEMNetClass
    {
        /// <summary>
        /// Each event's add and remove combine the handler into, or take it out of, the field named
        /// in its accessor with += and -=.
        /// </summary>
        public event OnWriteCardEvent OnWriteCard
        {
            add { onWriteCard += value; }
            remove { onWriteCard -= value; }
        }

        public event OnEmptyCardEvent OnEmptyCard
        {
            add { onEmptyCard += value; }
            remove { onEmptyCard -= value; }
        }

        public event OnDeleteTemplateEvent OnDeleteTemplate
        {
            add { onDeleteTemplate += value; }
            remove { onDeleteTemplate -= value; }
        }

        public event OnEnterMenuEvent OnEnterMenu
        {
            add { onEnterMenu += value; }
            remove { onEnterMenu -= value; }
        }

        public event OnEventNumEvent OnEventNum
        {
            add { onEventNum += value; }
            remove { onEventNum -= value; }
        }

        public event OnIsInvalidUserEvent OnIsInvalidUser
        {
            add { onIsInvalidUser += value; }
            remove { onIsInvalidUser -= value; }
        }

        /// <summary>
        /// Marshals the object into unmanaged memory sized by Marshal.SizeOf, then copies those
        /// bytes into a new managed array, so the result follows the marshalled layout, not the
        /// managed field order.
        /// </summary>
        public static byte[] RawSerialize(object anything)
        {
            int rawsize = Marshal.SizeOf(anything);
            IntPtr buffer = Marshal.AllocHGlobal(rawsize);
            Marshal.StructureToPtr(anything, buffer, false);
            byte[] rawdatas = new byte[rawsize];
            Marshal.Copy(buffer, rawdatas, 0, rawsize);
            Marshal.FreeHGlobal(buffer);
            return rawdatas;
        }

        public static object RawDeserialize(byte[] rawdatas, int startIndex, Type anytype)
        {
            // Returns null when the record is larger than the bytes left after startIndex.
            int rawsize = Marshal.SizeOf(anytype);
            if (rawsize > rawdatas.Length - startIndex)
                return null;
            IntPtr buffer = Marshal.AllocHGlobal(rawsize);
            Marshal.Copy(rawdatas, startIndex, buffer, rawsize);
            object retobj = Marshal.PtrToStructure(buffer, anytype);
            Marshal.FreeHGlobal(buffer);
            return retobj;
        }

        /// <summary>
        /// Pulls count bits from m_szInput, loading whole bytes into m_lBitStorage until enough are
        /// held or input runs out. lBytes reports how many real bits were taken, and 0 means the
        /// input is used up. When fewer than count bits are left, they are shifted left so the
        /// missing low bits are zero. The result is masked with the Base64Mask entry for count.
        /// </summary>
        private uint read_bits(int count, ref int lBytes, ref int nIndex)
        {
            uint nRet;

            while ((m_nBitsRemaining < count) && (nIndex < m_nInputSize))
            {
                m_lBitStorage = (m_lBitStorage << 8) | (uint)(m_szInput[nIndex] & 0xFF);
                m_nBitsRemaining += 8;
                nIndex++;
            }
            if (m_nBitsRemaining < count)
            {
                nRet = m_lBitStorage << (count - m_nBitsRemaining);
                lBytes = m_nBitsRemaining;
                m_nBitsRemaining = 0;
            }
            else
            {
                nRet = m_lBitStorage >> (m_nBitsRemaining - count);
                lBytes = count;
                m_nBitsRemaining -= count;
            }
            return (nRet & (uint)Base64Mask[count]);
        }

        /// <summary>
        /// Appends count bits to the buffer and writes out every complete byte at nIndex, keeping
        /// up to 7 leftover bits for the next call.
        /// </summary>
        private void write_bits(uint code, int count, byte[] szInput, ref int nIndex)
        {
            m_lBitStorage = (m_lBitStorage << count) | code;
            m_nBitsRemaining += count;
            while (m_nBitsRemaining > 7)
            {
                uint  tmp = m_lBitStorage >> (m_nBitsRemaining - 8);
                byte[] o=szInput;
                int tt;
                tt = nIndex; 
                nIndex = nIndex + 1; 
                o[tt] = (byte)(tmp & (uint)(0xFF));
                m_nBitsRemaining -= 8;
            }
        }
                     
        /// <summary>
        /// Example: one input byte gives 8 bits. The first read returns 6 bits and the second
        /// returns 2 bits padded with zeros. The third read reports 0 bits, so two characters are
        /// written and then padded to four with '='.
        /// </summary>
        private int Encode64( byte[] input, char[] output, int Size) 
        {   
            int nOut = 0; 
            uint  b; 
            int nIn = 0; 
            int tmpn = 0; 
            if (input == null) return 0; 
            m_szInput = input; 
            m_nInputSize = Size; 
            m_lBitStorage = 0; 
            m_nBitsRemaining = 0; 
            
            while (true) 
            { 
                b = read_bits(6, ref tmpn, ref nIn); 
                if (tmpn > 0) 
                    output[nOut++]= Base64Alphabet[(int)b]; 
                else 
                    break; 
            } 
            while ( nOut % 4 != 0) 
               output[nOut++]='='; 

            return nOut; 
        }
      
        /// <summary>
        /// Each character is masked to 7 bits before lookup, so a character and the same character
        /// with its high bit set decode alike.
        /// </summary>
        private int Decode64( char[] input, byte[] output) 
        { 
            char[] szTmp; 
            int nIn=0; 
            int tmpn; 
            int tmpn2=0; 
            if (output == null) return 0; 
            if (input == null) return 0; 
            szTmp = input;

            int[]  Base64Decode = new int[256]; 
            if (szTmp.GetLength(0) ==0) return 0; 

            m_lBitStorage = 0; 
            m_nBitsRemaining = 0; 
            // Unknown characters map to -2, which makes the whole decode return 0. '=' maps to -1
            // and is skipped.
            for( int x=0; x < 256; x++ ) 
                Base64Decode[x] = -2; 

            for( int x = 0; x < 64; x++ )
            { 
                Base64Decode[Base64Alphabet[x]&0x7F] = x; 
                Base64Decode[Base64Alphabet[x] | 0x80] = x; 
                Base64Decode['='] = -1; 
                Base64Decode['=' | 0x80] = -1; 
            } 

            // Output must hold at least input length + 1 bytes.
            Array.Clear(output, 0, szTmp.GetLength(0) + 1); 

            while (nIn < szTmp.GetLength(0)) 
            { 
                char c = szTmp[nIn];
                tmpn = Base64Decode[c & 0x7F];
                if (tmpn < -1) 
                    return 0; 
                else if (tmpn >= 0) 
                    write_bits((uint)(tmpn & 0x3F), 6, output, ref tmpn2); 
                nIn++; 
            }

            // Leftover bits fewer than 8 are dropped. Example: four characters with two '=' give
            // 12 bits, so one byte is written and 4 bits are discarded.
            return tmpn2; 
        }

        /// <summary>
        /// Each byte becomes two characters: the first is chosen by dividing by I_FunVoice, the
        /// second by masking with I_FunRS485. szOutput needs room for 2*nSize+1 chars because a
        /// terminating zero char follows.
        /// </summary>
        private int Encode16(char[] szOutput, byte[] szInput, int nSize) 
        {   
            byte CC;
            int i;
            for (i = 0; i < nSize; i++)
            {
                CC = szInput[i];
                szOutput[2 * i] = HEXCHAR[CC / I_FunVoice];
                szOutput[i * 2 + 1] = HEXCHAR[CC & I_FunRS485];
            }

            szOutput[2*i] = (char)0;
            return (2*i);
        }

        /// <summary>
        /// Returns 0 on the first pair with a character below '0' or a value above I_FunRS485.
        /// Pairs read before that are already written to buff. A trailing odd character is ignored.
        /// </summary>
        private int Decode16(char[] hexstr, byte[] buff) 
        { 
            int i, j; 
            int i2;
            int tmpj;
            i2 = hexstr.GetLength(0) / 2; 
            for(i=0;i< i2;i++) 
            { 
                int k = hexstr[i*2]; 
                // Letters map to 10 and up, so 'B' gives 11.
                if(k>='a') 
                { j = k-'a'+10; } 
                else if(k>='A') 
                { j = k-'A'+10; } 
                else 
                { j = k-'0'; }

                k = hexstr[i*2+1]; 
                if(k>='a')
                { tmpj = k-'a'+10; }
                else if(k>='A')
                { tmpj = k-'A'+10; }
                else
                { tmpj = k-'0'; }

                if (j < 0) return 0;
                if (tmpj < 0) return 0;

                if (j > I_FunRS485 || tmpj > I_FunRS485) return 0; 
                buff[i] = (byte)(j * I_FunVoice+tmpj);		
            }
            return i2;
        }
        
        /// <summary>
        /// The argument order differs between the two encoders. The return value is the number of
        /// characters written.
        /// </summary>
        public int EncodeStr(char[] String, byte[] Data, int Size)
        {    
         if(m_BASE64 != 0)         
            return Encode64(Data, String, Size);   
         else
         return Encode16(String, Data, Size);         
        }

        private int DecodeStr(string str, byte[] buff) 
         { 
             char[] hexstr; 
             int i=0,j=0; 

             hexstr= new char[str.Length];
             j = 0;
             hexstr= str.ToCharArray();
             // The hex result is kept at once when its length is above MAX_SMS_CONTENT_SIZE and
             // below 2048 and its first two bytes equal 161 and 202.
             j = Decode16(hexstr,buff);
             if((j>MAX_SMS_CONTENT_SIZE) &&(j <2048))
             {
                 if(buff[0]==161 && buff[1]==202)
                    return j;
             }

             // Otherwise the preferred format is tried first, with the other as fallback when the
             // first returns 0. buff may still hold bytes from the earlier attempt.
             if(m_BASE64 != 0 )
             {              
                 j=Decode64(hexstr,buff);
                 if(j == 0) 
                      return Decode16(hexstr,buff); 
                 else 
                 return j; 
             }

             i = Decode16(hexstr,buff);       
             if(i == 0)
                return  Decode64(hexstr,buff); 
        
             return i; 
     }

        /// <summary>
        /// True when any bit other than the lowest is set: 1 gives false, 2 and 3 give true.
        /// </summary>
        private bool ISADMIN(int a)
        {
            return ((( a & (~1)) != 0) ? true : false);
        }

        private bool ISINVALIDUSER(TUser a)
        {
            int x = 1;
            // True only when the lowest bit of Privillege is set.
            return ((((byte)a.Privillege & x) != 0) ? true : false);
        }
    }
}
