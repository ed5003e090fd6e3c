/*
 * Fixed-layout records that the terminal SDK exchanges with a terminal. Each one is packed
 * (Pack = 1) and its arrays are inline (ByValArray), so RawSerialize and RawDeserialize turn it
 * into exactly the bytes of the wire record; the constructors allocate every array at its
 * marshalled length, so callers can fill a new record in place.
 */
using System.Runtime.InteropServices;

namespace TalleVik
{
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public class TExtendAttLog
    {
        public uint PIN;
        public uint time_second;
        public byte status;
        public byte verified;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 2)]
        public byte[] reserved;
        public uint workcode;

        public TExtendAttLog()
        {
            reserved = new byte[2];
        }
    }

    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public class TAttLogx
    {
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 10)]
        public byte[] PIN2;
        public byte verified;
        public uint time_second;
        public byte status;
        public uint workcode;

        public TAttLogx()
        {
            PIN2 = new byte[10];
        }
    }

    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public class SSR_TAttLog
    {
        public ushort PIN;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 24)]
        public byte[] PIN2;
        public byte verified;
        public uint time_second;
        public byte status;
        public uint workcode;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 4)]
        public byte[] reserved;

        public SSR_TAttLog()
        {
            PIN2 = new byte[24];
            reserved = new byte[4];
        }
    }

    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public class SSR_TAttLogEx
    {
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 24)]
        public byte[] PIN2;
        public byte verified;
        public byte status;
        public int time_second;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 24)]
        public byte[] workcode;

        public SSR_TAttLogEx()
        {
            PIN2 = new byte[24];
            workcode = new byte[24];
        }
    }

    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public class POPLog
    {
        public ushort Admin;
        public byte OP;
        public uint time_second;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 4)]
        public ushort[] Users;

        public POPLog()
        {
            Users = new ushort[4];
        }
    }

    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public class POPLogOld
    {
        public ushort Admin;
        public byte OP;
        public uint time_second;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 4)]
        public ushort[] Users;

        public POPLogOld()
        {
            Users = new ushort[4];
        }
    }

    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public class TExtOPLog
    {
        public int Admin;
        public int OP;
        public uint time_second;
        public int User;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 3)]
        public int[] Params;

        public TExtOPLog()
        {
            Params = new int[3];
        }
    }

    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public class TTemplate
    {
        public ushort Size;
        public ushort PIN;
        public byte FingerID;
        public byte Valid;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 1)]
        public byte[] Template;

        public TTemplate()
        {
            Template = new byte[1];
        }
    }

    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public class TExtUser
    {
        public ushort PIN;
        public byte VerifyStyle;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 21)]
        public byte[] reserved;

        public TExtUser()
        {
            reserved = new byte[21];
        }
    }

    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public class THolidayTz
    {
        public ushort ID;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 5)]
        public byte[] HDate;
        public byte TZID;
        public int reserved;

        public THolidayTz()
        {
            HDate = new byte[5];
        }
    }

    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public class TGroup
    {
        public byte ID;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 3)]
        public ushort[] TZID;
        public byte VerifyStyle;

        public TGroup()
        {
            TZID = new ushort[3];
        }
    }

    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public class TWORKCODE
    {
        public ushort WORKID;
        public uint WORKCODE;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 2)]
        public byte[] Reserver;

        public TWORKCODE()
        {
            Reserver = new byte[2];
        }
    }

    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public class TWORKCODEEX
    {
        public ushort WORKID;
        public ushort WORKCODE;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 2)]
        public byte[] Reserver;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 12)]
        public byte[] WorkDetail;

        public TWORKCODEEX()
        {
            Reserver = new byte[2];
            WorkDetail = new byte[12];
        }
    }

    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public class TWORKCODE_TFT
    {
        public int PIN;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 8)]
        public byte[] Code;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 24)]
        public byte[] Name;

        public TWORKCODE_TFT()
        {
            Code = new byte[8];
            Name = new byte[24];
        }
    }

    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public class TWorkCodeInfo
    {
        public int workCodeID;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 24)]
        public byte[] workCodeNum;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 24)]
        public byte[] workCodeName;

        public TWorkCodeInfo()
        {
            workCodeNum = new byte[24];
            workCodeName = new byte[24];
        }
    }

    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public class TUserWorkCode
    {
        public uint Pin;
        public uint WorkCode;
    }

    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public class TSms
    {
        public byte Tag;
        public ushort ID;
        public ushort ValidMinutes;
        public ushort reserved;
        public uint StartTime;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 61)]
        public byte[] Content;

        public TSms()
        {
            Content = new byte[61];
        }
    }

    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public class TSmsNew
    {
        public byte Tag;
        public ushort ID;
        public ushort ValidMinutes;
        public ushort reserved;
        public uint StartTime;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 321)]
        public byte[] Content;

        public TSmsNew()
        {
            Content = new byte[321];
        }
    }

    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct TUData
    {
        public ushort PIN;
        public ushort SMSID;
    }

    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public class TUserHoliday
    {
        public int PIN;
        public int Start;
        public int Finish;
        public int Index;
    }

    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public class TUserHolidayEx
    {
        public int PIN;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 24)]
        public int[] Start;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 24)]
        public int[] Finish;

        public TUserHolidayEx()
        {
            Start = new int[24];
            Finish = new int[24];
        }
    }

    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public class TUserHolidayEx_Aux
    {
        public int PIN;
        public int Start;
        public int Finish;
    }

    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public class TCommuFaceTmp
    {
        public ushort Size;
        public ushort PIN;
        public byte FaceID;
        public byte Valid;
        public ushort Reserved;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 2048)]
        public byte[] Face;

        public TCommuFaceTmp()
        {
            Face = new byte[2048];
        }
    }

    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public class TRTLog
    {
        public ushort EventType;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 14)]
        public byte[] Data;

        public TRTLog()
        {
            Data = new byte[14];
        }
    }

    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public class TNewRTLog
    {
        public ushort EventType;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 30)]
        public byte[] Data;

        public TNewRTLog()
        {
            Data = new byte[30];
        }
    }

    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public class TTFTRTLog
    {
        public ushort EventType;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 36)]
        public byte[] Data;

        public TTFTRTLog()
        {
            Data = new byte[36];
        }
    }

    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public class TRelayPrivilege
    {
        public uint UserID;
        public byte Privilege;
    }

    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public class TNightFlag
    {
        public uint UserID;
        public byte Flag;
    }

    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public class TBarCodeData
    {
        public byte CodeID;
        public byte CodeLength;
        public ushort CodeFun;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 16)]
        public byte[] FunStart;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 16)]
        public byte[] FunLen;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 24)]
        public byte[] CodeName;

        public TBarCodeData()
        {
            FunStart = new byte[16];
            FunLen = new byte[16];
            CodeName = new byte[24];
        }
    }

    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public class TUnlockComb
    {
        public byte ID;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 5)]
        public byte[] GroupID;
        public byte MemberCount;

        public TUnlockComb()
        {
            GroupID = new byte[5];
        }
    }

    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public class TBellInfo
    {
        public byte schInfo;
        public uint bellID;
        public byte valid;
        public uint bellTime;
        public uint bellWaveIndex;
        public byte bellWay;
        public uint bellDelay;
        public uint extbellDelay;
    }

    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public class TCustVoice
    {
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 4)]
        public byte[] Identity;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 32)]
        public byte[] Name;
        public byte UseCustVoice;

        public TCustVoice()
        {
            Identity = new byte[4];
            Name = new byte[32];
        }
    }

    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public class TCustState
    {
        public short Identity;
        public ushort CustState;
        public byte UseCustState;
    }

    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public class TUSBSet
    {
        public int filemode;
        public int deleteatt;
        public int seplit_type;
        public int seplit_value;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 10)]
        public byte[] file_fixed_name;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 10)]
        public byte[] field;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 10)]
        public byte[] field_fixed;

        public TUSBSet()
        {
            file_fixed_name = new byte[10];
            field = new byte[10];
            field_fixed = new byte[10];
        }
    }

    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public class _eu_shortkey
    {
        public int id;
        public int shortkey_index;
        public int active_weekday;
        public int from_time;
        public int to_time;
        public int workcode_code;
        public int set_default;
        public int allow_punch;
        public uint att_code;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 32)]
        public byte[] showtext;

        public _eu_shortkey()
        {
            showtext = new byte[32];
        }
    }

    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public class TPROJECT
    {
        public ushort PIN;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 8)]
        public byte[] Code;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 40)]
        public byte[] Name;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 10)]
        public byte[] StartDate;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 10)]
        public byte[] FinishDate;

        public TPROJECT()
        {
            Code = new byte[8];
            Name = new byte[40];
            StartDate = new byte[10];
            FinishDate = new byte[10];
        }
    }

    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public class TJOBNUMBER
    {
        public ushort PIN;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 12)]
        public byte[] Code;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 40)]
        public byte[] Name;
        public uint Units;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 10)]
        public byte[] StartDate;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 10)]
        public byte[] FinishDate;

        public TJOBNUMBER()
        {
            Code = new byte[12];
            Name = new byte[40];
            StartDate = new byte[10];
            FinishDate = new byte[10];
        }
    }

    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public class TTASK
    {
        public ushort PIN;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 5)]
        public byte[] Code;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 30)]
        public byte[] Name;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 2)]
        public byte[] Hour;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 2)]
        public byte[] Minutes;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 2)]
        public byte[] Seconds;

        public TTASK()
        {
            Code = new byte[5];
            Name = new byte[30];
            Hour = new byte[2];
            Minutes = new byte[2];
            Seconds = new byte[2];
        }
    }

    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public class TRELPROJECTJOBNUMBERS
    {
        public ushort PIN;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 8)]
        public byte[] CodeProject;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 12)]
        public byte[] CodeJobNumber;

        public TRELPROJECTJOBNUMBERS()
        {
            CodeProject = new byte[8];
            CodeJobNumber = new byte[12];
        }
    }

    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public class TRELJOBNUMBTASKS
    {
        public ushort PIN;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 12)]
        public byte[] CodeJobNumber;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 5)]
        public byte[] CodeTask;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 30)]
        public byte[] RelNameTask;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 4)]
        public byte[] RelHour;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 2)]
        public byte[] RelMinutes;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 2)]
        public byte[] RelSeconds;

        public TRELJOBNUMBTASKS()
        {
            CodeJobNumber = new byte[12];
            CodeTask = new byte[5];
            RelNameTask = new byte[30];
            RelHour = new byte[4];
            RelMinutes = new byte[2];
            RelSeconds = new byte[2];
        }
    }

    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public class USERBALANCE
    {
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 24)]
        public byte[] PIN2;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 20)]
        public byte[] Date;

        public USERBALANCE()
        {
            PIN2 = new byte[24];
            Date = new byte[20];
        }
    }

    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public class TLawfulDay
    {
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 24)]
        public byte[] PIN2;
        public int StartDate;
        public int FinishDate;
        public int Expires;
        public int ValidCount;

        public TLawfulDay()
        {
            PIN2 = new byte[24];
        }
    }

    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public class TDataField
    {
        public int fieldIndex;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 64)]
        public byte[] fieldName;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 4)]
        public byte[] fieldChar;
        public byte fieldType;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 256)]
        public byte[] fieldValue;

        public TDataField()
        {
            fieldName = new byte[64];
            fieldChar = new byte[4];
            fieldValue = new byte[256];
        }
    }

    /// <summary>
    /// Holiday block of command 300/301: the holiday time-zone number, then 24 intervals of four
    /// values, each value in the first byte of its 2-byte slot. The marshaller cannot carry a
    /// three-dimensional array, so intervals[i, j, k] is read from the flat block.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public class THoliday
    {
        public int HTZID;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 206)]
        public byte[] Data;

        public THoliday()
        {
            Data = new byte[206];
        }

        public byte[,,] intervals
        {
            get
            {
                byte[,,] result = new byte[24, 2, 2];
                for (int i = 0; i < 24; i++)
                    for (int j = 0; j < 2; j++)
                        for (int k = 0; k < 2; k++)
                            result[i, j, k] = Data[i * 8 + (j * 2 + k) * 2];
                return result;
            }
        }
    }

    public struct UserVerifyTable
    {
        public ushort PIN;
        public byte[] PIN2;
        public byte VerifyStyle;
    }

    public struct UserTimeZoneTable
    {
        public ushort PIN;
        public byte[] PIN2;
        public ushort[] TimeZones;
    }

    /// <summary>
    /// One unpacked attendance record; a class, because UnpackAttLog fills the caller's instance.
    /// </summary>
    public class TAttLog
    {
        public ushort PIN;
        public byte verified;
        public byte status;
        public uint time_second;
    }

    /// <summary>
    /// Start of each finger's template (offset + 6) in the cached template dump, for fingers 0-9.
    /// </summary>
    public struct TFPindex
    {
        public int index0;
        public int index1;
        public int index2;
        public int index3;
        public int index4;
        public int index5;
        public int index6;
        public int index7;
        public int index8;
        public int index9;
    }

    public class TShortKeyStd
    {
        public int keyID;
        public int keyFun;
        public int stateCode;
        public bool autochange;
        public int Time1;
        public int Time2;
        public int Time3;
        public int Time4;
        public int Time5;
        public int Time6;
        public int Time7;
    }

    public class TShortKey : TShortKeyStd
    {
    }

    public class TOldShortKey : TShortKeyStd
    {
    }

    /// <summary>
    /// A list of text lines, each optionally split into name/value items (slCreate, slSetLines,
    /// slSetText). strs holds the current lines or items and count their number.
    /// </summary>
    public class TStrList
    {
        public int capability;
        public int count;
        public int allCount;
        public int size;
        public int nextStr;
        public int nextName;
        public int bufferCapability;
        public string[] strs;
        public string[] allStrs;
        public byte[] buffer;
        public byte[] valueSeparator = new byte[8];
        public int[] sortIndex;
        public int[] strHash;
        public int[] nameHash;
    }

    /// <summary>
    /// A growable byte buffer for the data-table requests: bufPtr holds the bytes written so far
    /// and bufEnd the room that is left.
    /// </summary>
    public class TBuffer
    {
        public byte[] buffer;
        public int bufferSize;
        public byte[] bufPtr;
        public byte[] bufEnd;
        public int isRom;
    }
}
