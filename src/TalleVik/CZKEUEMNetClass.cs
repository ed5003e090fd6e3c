/*
 * Declares the codes, state and interop surface of CZKEUEMNetClass, a client for fingerprint
 * time-attendance terminals. The public constants name device option codes and the values those
 * options take, status counters, result codes, privilege bits and file content types. The private
 * fields hold the connection flag, byte buffers with their length and counter integers, the user
 * and key-option records, and language and table settings. Native template helpers and kernel32
 * wait and file functions are bound through P/Invoke, and four events carry attendance,
 * job-costing and finger-scan notifications to subscribers.
 */
using System;
using System.Runtime.InteropServices;
using System.Threading;

namespace TalleVik
{
	public partial class CZKEUEMNetClass
	{
		#region Members

		/// <summary>
		/// I_ names option codes; the constants with a longer prefix right after some of them (IL_,
		/// ILC_, IB_, IC_, IS_, ID_) are the values that option takes. I_AdminCount and
		/// S_AdminCount are both 1 but belong to separate code sets, so the prefix, not the number,
		/// tells which is meant.
		/// </summary>
		public const int I_AdminCount = 1;	//1.Administrators Count to view
		public const int I_DeviceNumber = 2;	//2.Device ID number
		public const int I_Language = 3;	//3.Language
		public const int IL_English = 0;
		public const int IL_Chinese = 1;
		public const int IL_TChinese = 2;
		public const int IL_Tai = 3;
		public const int I_AutoPowerOff = 4;	//4.Auto Power Off
		public const int I_LockControl = 5;	//5.Lock receiving ctrl signal
		/// <summary>
		/// ILC_On is 0 and ILC_Off is 1, so a stored 1 means off, the reverse of reading the value
		/// as a boolean.
		/// </summary>
		public const int ILC_On = 0;
		public const int ILC_Off = 1;
		public const int I_AlertGLog = 6;	//6.Attendance records alert
		public const int I_AlertSLog = 7;	//7.Manager record to view alert
		public const int I_ReLogInterval = 8;	//8.Re-login time interval
		public const int I_BaudRate = 9;	//9.Baud Rate
		/// <summary>
		/// The IB_ values run 0 to 7 in the same order as the rates in their names, so they are
		/// indexes, not bit rates; 9600 is written as IB_9600, which is 3.
		/// </summary>
		public const int IB_1200 = 0;
		public const int IB_2400 = 1;
		public const int IB_4800 = 2;
		public const int IB_9600 = 3;
		public const int IB_19200 = 4;
		public const int IB_38400 = 5;
		public const int IB_57600 = 6;
		public const int IB_115200 = 7;
		public const int I_CRC = 10;	//10.Comm. Encryption
		public const int IC_NONE = 0;
		public const int IC_EVE = 1;
		public const int IC_ODD = 2;
		public const int I_STOPBIT = 11;	//11.Stop Bit
		public const int IS_1 = 0;
		public const int IS_2 = 1;
		public const int I_DATESP = 12;	//12.Date Separate
		public const int ID_SLASH = 0;
		public const int ID_MINUS = 1;
		public const int I_FunNet = 13;	//13.TCP/IP function
		public const int I_FunRS232 = 14;	//14.RS232 function
		public const int I_FunRS485 = 15;	//15.RS485 function
		public const int I_FunVoice = 16;	//16.Voice function
		public const int I_MatchSpeed = 17;
		public const int I_MThreshold = 23;
		public const int I_EThreshold = 24;
		public const int I_VThreshold = 25;
		public const int I_Option = 8999;

		/// <summary>
		/// The S_ status codes start at 1, like the I_ option codes, so 0 is not a valid status
		/// code.
		/// </summary>
		public const int S_AdminCount = 1;	//1.Administrators Count to view
		public const int S_UserCount = 2;	//2.Users Count to view
		public const int S_FPCount = 3;	//3.Fingerprint Count to view
		public const int S_PwdCount = 4;	//!4.Password Count to view (Not available)
		public const int S_SLogCount = 5;	//5.Manager records count to view
		public const int S_GLogCount = 6;	//6.Attendance Records Count to view

		/// <summary>
		/// S_CLOSE_NET and S_CLOSE_COM are 0 and 1 and form their own small set.
		/// </summary>
		public const int S_CLOSE_NET = 0;
		public const int S_CLOSE_COM = 1;

		/// <summary>
		/// Success is 1 and most failures are negative, but the set is not strictly signed: see
		/// Z_ERROR_PARAM and Z_ERROR_MEMORY.
		/// </summary>
		public const int Z_ERROR_LENOVER = -10;
		public const int Z_ERROR_OK = 1;
		public const int Z_ERROR_NO_DATA = 0;
		/// <summary>
		/// Shares the value 0 with Z_ERROR_NO_DATA, so a result of 0 cannot tell no data from
		/// repeated data.
		/// </summary>
		public const int Z_ERROR_REPEAT_DATA = 0;
		public const int Z_ERROR_UNSUPPORT = -100;
		public const int Z_ERROR_NOT_INIT = -1;
		public const int Z_ERROR_IO = -2;		///< Network failure or the set of execution errors
		public const int Z_ERROR_SIZE = -3;
		public const int Z_ERROR_NO_SPACE = -4;		///< 4.Device User space is full
		public const int Z_ERROR_DATA_EXISTED = -5;	///< User has Enrolled, and not allow to enroll again
		/// <summary>
		/// Z_ERROR_PARAM (4) and Z_ERROR_MEMORY (101) are positive, so a check such as result &lt;
		/// 0 does not catch them, and only a comparison with Z_ERROR_OK (1) separates success from
		/// these.
		/// </summary>
		public const int Z_ERROR_PARAM = 4;
		/// <summary>
		/// Shares -100 with Z_ERROR_UNSUPPORT, so the two cannot be told apart by value.
		/// </summary>
		public const int Z_ERROR_DATA_NOEXISTED = -100;
		public const int Z_ERROR_MEMORY = 101;
		public const int Z_ERROR_FACE_VER = -102;
		public const int Z_ERROR_FACE_VER_DEV = -103;
		public const int Z_ERROR_MENUNOTOPEN = -15003;

		//------------------------------------------------------------
		//Firmware Version
		public const string VER504 = "Ver 5.04";
		public const string VER511 = "Ver 5.11";
		public const string VER601 = "Ver 6.01";
		public const string VER61820070807 = "Ver 6.18 20070807";
		public const string VER636 = "Ver 6.36";
		public const string VER660 = "Ver 6.60";

		//------------------------------------------------------------
		//Privil bit
		public const int PRI_VALIDUSER = 0;
		/// <summary>
		/// PRI_INVALIDUSER and PRI_VALIDBIT are both 1 and so name the same lowest bit;
		/// PRI_VALIDUSER is 0 and sets no bit.
		/// </summary>
		public const int PRI_INVALIDUSER = 1;	//Invalid User bit
		public const int PRI_VALIDBIT = 1;	//Valid Effect bit
		public const int PRI_ENROLL = 2;	//Enroll Bit
		public const int PRI_OPTIONS = 4;	//Modify System Option bit
		public const int PRI_SUPERVISOR = 8;	//SuperRight bit

		//Privillege
		public const int PRIVILLEGE0 = PRI_VALIDUSER;	//General User
		/// <summary>
		/// The bits are distinct powers of two, so each sum equals their bitwise OR: Enroller is
		/// 0+2 = 2, Manager 0+2+4 = 6, Supervisor 0+2+4+8 = 14 and Super Enroller 0+2+8 = 10.
		/// </summary>
		public const int PRIVILLEGE1 = PRI_VALIDUSER + PRI_ENROLL;	//Enroller
		public const int PRIVILLEGE2 = PRI_VALIDUSER + PRI_ENROLL + PRI_OPTIONS;	//Manager
		public const int PRIVILLEGE3 = PRI_VALIDUSER + PRI_ENROLL + PRI_OPTIONS + PRI_SUPERVISOR;	//Supervisor
		public const int PRIVILLEGE4 = PRI_VALIDUSER + PRI_ENROLL + PRI_SUPERVISOR;	//Super Enroller

		/// <summary>
		/// Written in hex; 0x04 is decimal 4, next to FCT_USER at 5.
		/// </summary>
		public const int FCT_OPLOG = 0x04;

		// File Content type
		public const int FCT_USER = 5;

		/// <summary>
		/// The job-costing table codes are not in name order: project 36, task 37, job number 38,
		/// job-number-to-task link 39, project-to-job-number link 41.
		/// </summary>
		public const int FCT_PROJECT = 36; ///< firmware Ver 6.60
		public const int FCT_JOBNUMBER = 38;
		public const int FCT_TASK = 37;
		public const int FCT_RELJOBNUMBTASKS = 39;
		public const int FCT_RELPROJECTJOBNUMBERS = 41;

		/// <summary>
		/// Three consecutive command codes, 70 to 72, for writing, reading and deleting short
		/// messages.
		/// </summary>
		public const int CMD_SMS_WRQ = 70;		///< firmware Ver 6.18
		public const int CMD_SMS_RRQ = 71;		///< firmware Ver 6.18
		public const int CMD_DELETE_SMS = 72;	///< firmware Ver 6.18

		public const int MAX_SMS_CONTENT_SIZE = 60;		///< firmware Ver 6.18
		public const int MAX_SMSNEW_CONTENT_SIZE = 320;		///< firmware Ver 6.18

		/// <summary>
		/// 0x14 is decimal 20.
		/// </summary>
		public const int FCT_USERWORKCODE = 0x14;


		//-----------------------------------------------------------
		//Other
		public const int MAXSIZE = 73400320;
		/// <summary>
		/// 73400320 is 70 × 1048576 and 3145728 is 3 × 1048576.
		/// </summary>
		public const int CUSTFILESIZE = 3145728;
		public const int AttLogSize1 = 4;
		public const int AttLogSize2 = 8;
		public const int MAX_WORKCODE_LEN = 9;
		public const int MAX_WORKCODE_NAME_LEN = 24;

		/// <summary>
		/// Each job-costing record kind has its own set of maximum field lengths; project and
		/// job-number names share the limit of 40 and all four date fields have a limit of 10.
		/// </summary>
		public const int MAX_PROJECT_LEN = 8;
		public const int MAX_PROJECT_NAME_LEN = 40;
		public const int MAX_PROJECT_STARTDATE_LEN = 10;
		public const int MAX_PROJECT_FINISHDATE_LEN = 10;

		public const int MAX_JOBNUMBER_LEN = 12;
		public const int MAX_JOBNUMBER_NAME_LEN = 40;
		public const int MAX_JOBNUMBER_UNITS_LEN = 7;
		public const int MAX_JOBNUMBER_STARTDATE_LEN = 10;
		public const int MAX_JOBNUMBER_FINISHDATE_LEN = 10;

		public const int MAX_TASK_LEN = 5;
		public const int MAX_TASK_NAME_LEN = 30;

		private const int OptionCount = 80;
		/// <summary>
		/// 0x80000000 and 0x40000000 are above int.MaxValue, so the cast needs unchecked to
		/// compile; it keeps the bit pattern, making GENERIC_READ negative. GENERIC_READ |
		/// GENERIC_WRITE gives 0xC0000000 as the int that CreateFile's dwDesiredAccess takes.
		/// </summary>
		internal const int GENERIC_READ = unchecked((int)0x80000000);
		internal const int GENERIC_WRITE = unchecked((int)0x40000000);
		internal const int FILE_SHARE_READ = 1;
		internal const int FILE_SHARE_WRITE = 2;
		/// <summary>
		/// Typed uint to match CreateFile's UInt32 dwCreationDisposition parameter; OPEN_ALWAYS
		/// opens the file if it exists and creates it if not.
		/// </summary>
		internal const uint OPEN_ALWAYS = 4U;
		/// <summary>
		/// A positive int constant converts implicitly to the UInt32 dwFlagsAndAttributes parameter
		/// of CreateFile.
		/// </summary>
		internal const int FILE_ATTRIBUTE_NORMAL = 128;

		//Private Dim
		private bool Connected;
		private byte[] Buffer;
		private byte[] UserBuffer;
		private byte[] Buffer_Aux;
		private byte[] ProjectBuffer;
		private byte[] JobNumberBuffer;
		private byte[] TaskBuffer;
		private byte[] RelProjJobNumbBuffer;
		private byte[] RelJobNumbTaskBuffer;
		private IntPtr pBuffer;
		private int BufferLen;
		private int UserSize;
		private int TmpSize;
		private int ALogSize;
		private int OLogSize;
		private int UserBufferLen;
		private int UDataSize;
		private int OLogSizeEx;
		private int Bellsize;
		/// <summary>
		/// Each job-costing table keeps the same group of members: a byte array, a Size, a
		/// BufferLen and a c-prefixed int, declared together for project, job number, task and the
		/// two link tables.
		/// </summary>
		private int ProjectSize;
		private int ProjectBufferLen;
		private int cProjectBuffer;
		private int JobNumberSize;
		private int JobNumberBufferLen;
		private int cJobNumberBuffer;
		private int TaskSize;
		private int TaskBufferLen;
		private int cTaskBuffer;
		private int RelProjJobNumbSize;
		private int RelProjJobNumbBufferLen;
		private int cRelProjJobNumbBuffer;
		private int RelJobNumbTaskSize;
		private int RelJobNumbTaskBufferLen;
		private int cRelJobNumbTaskBuffer;
		/// <summary>
		/// Unlike ProjectBuffer and its kin, TmpBuffer, ALogBuffer, OLogBuffer, OLogBufferEx and
		/// UDataBuffer are ints, not byte arrays.
		/// </summary>
		private int TmpBuffer;
		private int ALogBuffer;
		private int OLogBuffer;
		private int OLogBufferEx;
		private int UDataBuffer;
		private int cUserBuffer;
		private int cTmpBuffer;
		private int cALogBuffer;
		private int cOLogBuffer;
		private int cOLogBufferEx;
		private int cUDataBuffer;
		private int cBellBuffer;
		private byte[] cAttRuleBuffer;
		private byte[] aAttRuleBuffer;
		private byte[] cDPTBuffer;
		private byte[] aDPTBuffer;
		private byte[] cTurnBuffer;
		private byte[] aTurnBuffer;
		private byte[] BellBuffer;
		private int AttRulueLen;
		private int DPTBufferLen;
		private int TrunBufferLen;
		private int WaitTimeForACommand;
		private int WaitTimeFor1KData;
		private int LastCmd;
		private uint LastTime;
		private string version;
		private int DeviceType;
		private bool IsBatchUpdate;
		private int IsForceUpdate;
		private byte[] TmpOpBuf;
		private byte[] UserInfoOpBuf;
		private byte[] TmpsBuf;
		private int TmpOpBufLen;
		private int UserInfoOpBufLen;
		private int TmpsBufLen;
		private byte[] BatchTmpUserInfo;
		private int BatchTmpSize;
		private bool m_ExtendFmt;	// for new update user/template data api
		private int dcTmp;			// new control byte of man according write user data mode
		private int dcUser;			// new control byte of user according write user data mode
		private int dcLog;			// new control byte of log according write user data mode
		private int dcInit;
		private int BlockSize;
		private int RTLogNum;
		private int NewSmsFormat;
		private int Dialup;
		private int IsNewRTStru;
		private int Is_TFTMachine;
		private int InnerID;
		private byte[] UserIDs;
		private int m_BASE64;
		private int m_PIN2;
		private int m_Group;
		private int[] m_TZs;
		private byte[] m_CardNumber;
		/// <summary>
		/// m_PINWidth, m_SupportWorkCode and MachineNumber are public fields, so callers can read
		/// and change them directly without any check.
		/// </summary>
		public int m_PINWidth;
		//////////////////////////////////////////////////////////////////  
		private int m_UseGroup;
		private int m_IsTFTMachine;
		private bool m_NeedRefresh;
		private bool m_ValueSet;
		private int m_SSRPin;
		private int m_ReadMark;
		private int m_CommPort;
		private int m_com;
		private int m_CommKey;
		private int m_MachineNumber;
		private int m_BaudRate;
		private int m_LastEnrollNumber;
		public int m_SupportWorkCode;
		private int m_nInputSize;
		private int m_nBitsRemaining;
		private uint m_lBitStorage;
		private byte[] m_szInput;
		private string m_comport;
		/// <summary>
		/// MachineNumber is a separate field from the private m_MachineNumber; writing one leaves
		/// the other unchanged.
		/// </summary>
		public int MachineNumber;
		private int m_LastError;
		private int UserRWCLen;
		private byte[] UserWCBuffer;
		private byte[] UserRWCBuffer;
		private int UserWorkCodeSize;
		private int nfwcd;
		private int UserWCLen;
		private int MAX_PIN2_LEN;
		private int ExtendOPLog;
		private string[] monname;
		private int libusb_flag;
		private string SDKBULIDVER_NAME;
		private string SDKBULIDVER_VALUE;
		private int MAXVALIDTMPSIZE;
		private int PARAMETERCODE_COMPATOLDFIRMWARE;
		private int MIN_BATCH_COUNT;
		private int MAX_WORKCODE_LEN_NEW;
		private int BROADCAST_PORT;
		private int m_IsNewFirmware;
		private bool bNewFirmware;
		private int TABLE_STRUCTURE_DATA_LEN;
		private int m_IsUserDeviceDataAPI;
		private int m_nLanguage;
		private int nReadTableStruct;
		private byte[] proStruct;
		//////////////////////////////////////////////////////////////////
		private int TABLESTRUCT_UNKNOW;
		private int TABLESTRUCT_PULL;
		private int TABLESTRUCT_COMPATIABLE;
		/////<summary>
		///The size of the log buffer (in bytes).
		///</summary>  
		private int logSize;
		/////<summary>
		///The index pointer of the log buffer.
		///</summary>  
		private int logIndex;
		/////<summary>
		///The step number of log downloading for the sliding-progress-bar
		///</summary>  
		private int logStep;
		/////<summary>
		///The step number of log-step from last step.
		///</summary>  
		private int logStepContinue;
		/////<summary>
		///The step-record-count of log downloading for the sliding-progress-bar
		///</summary>  
		private int logStepRecordCount;
		private byte[] LogBuffer;
		private byte[] TemplateBuffer;
		private byte[] OpLogBuf;
		private TStrList strLogLines;
		private TStrList strRTLogLines;
		private TStrList strUserLines;
		private TStrList strTemplateLines;
		private TStrList strOplogLines;
		private int ROW_DATA_LEN;
		private int DATA_BUFFER_SIZE;
		/// <summary>
		/// Unlike the public Z_ERROR_ constants, these codes are mutable instance fields that start
		/// at 0 in a new instance, the same value as Z_ERROR_NO_DATA, until assigned.
		/// </summary>
		private int Z_ERROR_NEWMODE;
		private int Z_ERROR_DEVBUSY;
		private int Z_ERROR_NOTABLE_STRUCT;
		private int Z_ERROR_NOFIELD_INSTRUCT;
		private int Z_ERROR_FIELD_DIFFER;
		private int Z_ERROR_FIELDORDER_DIFFER;
		private int Z_ERROR_NO_MEM;
		private int Z_ERROR_DATA_ERROR;
		private int Z_ERROR_BUFFER_OVER;
		private int Z_ERROR_INVALID_OPTIONS;
		private int Z_ERROR_DATA_TABLEID_ERROR;
		private int Z_ERROR_DATA_FIELD_COUNT_ERROR;
		private int Z_ERROR_DATA_FIELD_COUNT_VARIANCE;
		private int Z_ERROR_REPEATSTATEVALUE;
		private int Z_ERROR_REPEATSTATDES;

		/// <summary>
		/// TEmKeyOptions is a struct, so copying this field into a local gives a copy; changes to
		/// the copy do not reach the instance until written back.
		/// </summary>
		private TEmKeyOptions EmKeyOptions;
		private char LanguageTraditionalChinese;
		private char LanguageSimplifiedChinese;
		private char LanguageEnglish;
		private char LanguageThailand;
		private char LanguageIndonesian;
		private char LanguageJapanese;
		private char LanguageKorean;
		private char LanguageMalaysia;
		private char LanguageMongolia;
		private char LanguageVietnamese;
		private char LanguageTurkish;
		private char LanguageSpa;
		private char LanguageLatinSpa;
		private char LanguageSpaHit;
		private char LanguageArab;
		private char LanguageHebRew;
		private char LanguagePers;
		private char LanguageFra;
		private char LanguageCze;
		private char LanguageRus;
		private char LanguageIta;
		private char LanguageGer;
		private char LanguageNel;
		private char LanguagePor;
		private char LanguageSol;
		private char LanguageGre;
		private char LanguagePol;
		private char LanguageMayar;
		private char LanguageFinnish;
		private char LanguageDansk;
		private char LanguageSwedish;
		/// <summary>
		/// Static, so one value is shared by every instance of the class.
		/// </summary>
		private static int CAP_SIZE;
		private int LINE_SIZE;
		private int MAXLINEC;
		private int MAXFILELINE;
		/// <summary>
		/// Static like CAP_SIZE, so every instance reads and writes the same array reference.
		/// </summary>
		private static int[] map;
		private int gIsEnroll;
		private byte HIDEvent;
		private byte[] ENVENT_CardNumver;

		private byte[] HolidayBuf;
		private int HolidayIndex;
		private int MINHOLIDAYNO;
		private int NEWMINHOLIDAYNO;
		private int HTZ_START;
		private int HTZ_END;
		private int HTZ_MONTH;
		private int HTZ_DAY;
		private int HTZID;
		private int MAXCOMBNO;
		private int MAXGROUPNO;
		private int MAXTZNO;
		private int FACE_BUF_LEN;
		//<<< add this part for calculate the Real-Time Log size >>>
		private int RTLOGSIZE;
		private int TFTRTLOGSIZE;		// @ RTLOGSIZEsometimes is too small to suit TFT MA100's requeirement, so introduce this.
		private byte[] GetRTLogStartAddr;
		private int GetRTLogStartPos;
		private byte[] GetRTLogLoopAddr;
		private byte[] ReadRTLogBuf;
		private int RTLogSize;
		// @ Below are about Data('cause Data always associate with a specific Data Address, so use below names to avoid redefination error).
		private byte[] DataBuffer;
		private int ZKFPV10_FINGER_INDEX;	// @ byte index of ZKFPV10 template
		private int TMP_BUF_LEN;
		private int MAX_BARCODE_NAME_LEN;
		private byte[] EticketDataBuf;
		private byte[] ReadedEticketData;
		private byte[] EticketDataAddr;
		private int EticketSize;
		private int RealEticketSize;
		private int STATE_NAME_LEN;
		/// <summary>
		/// tuser and tssr_user hold user records; assigning one to another variable shares the
		/// record rather than copying it.
		/// </summary>
		private TUser tuser;
		private SSR_TUser tssr_user;
		private IMyInterface myInterface;
		private TFPindex fingerquicksearch;
		private int isfingerquick;
		private int lastpin;
		private char[] HEXCHAR;
		private string Base64Alphabet;
		private int[] Base64Mask;
		private string[] OptionStrs;
		private int CardID;
		private int ConnTimeOutMS;
		private int userBufferPos;
		#endregion;

		#region ADAPT NEW FIRMWARE INTHE COMPLICATED CONDITION @ LongDistance & WIEGAND
		/// <summary>
		/// The unsafe modifier permits pointer members, but every field here is a single value or a
		/// managed array, so password, group and the time fields each hold one UTF-16 char, and
		/// menuitem6 is null until an array is assigned.
		/// </summary>
		public unsafe struct User_1
		{
			public int cardno;	/* user card number */
			public int pin;	//* PIN to display before the user privilege symbol */
			public char password; //[8];	/* Password */
			public char group;	/* Group number */
			public char starttime; //[5];	/* Start time of the group */
			public char endtime; //[5];	/* End time of the group */
			public int pri;	/* user privilege */

			public char privilege; //[17];	/* privilege for system options. */
			public char verify_style; //[25];	///< '\0' - default; "1" - use card only; "2" - use pin only; "3" - use both pin and card.
			public int tzs; //[50];	// ',' + hexadecimal time zone
			public int enablesrvpri;	// whether to enable service menu option for specific user. '1' value enable and accessible
			public char menuitem0; //[16];
			public char menuitem1; //[3];
			public char menuitem2; //[5];
			public char menuitem3; //[18];
			public char menuitem4; //[17];
			public char menuitem5; //[25];	///< '\0' - default; "1" - use card only; "2" - use pin only; "3" - use both pin and card.
			public char[] menuitem6; //[50];
		}
		/// <summary>
		/// strPIN and Password are char arrays that are null in a default-constructed value, so
		/// they must be assigned before use.
		/// </summary>
		public unsafe struct _SSR_User_1
		{
			public int PIN;
			public char[] strPIN;
			public char[] Password;
			public char Privilege;
			public char Card_Number;
			public int FingerWeight; //4 size=4
			public int TimeZone1;
			public int TimeZone2;
			public int TimeZone3;
		};

		/// <summary>
		/// All members are ints, so a default TEmKeyOptions has every option at 0.
		/// </summary>
		public struct TEmKeyOptions
		{
			public int cWG1218Opt;
			public int WGUseUnicard;
			public int SMSBaudrate;
			public int WGPulseWidth;
			public int WGPulseInterval;
			public int WGCodeOutType;
			public int WGBits;
			public int WGInFailID;
			public int WGOutFailID;
			public int IOMEnable;
			public int WGFormat;
			public int WGFailID;
			public int WGbuzzerDelay;
			public int ZKFPVersion;
			public int ZKFACEVersion;
			public int ZKFPSensor;
			public int ZKFPFakeFunOn;
			public int ZKFPEngineVer;
			public int ZKFPSecLevel;
			public int PinWidth;
			public int SCLEnabled;
			public int LockPower;
			//CardOption
			public int CardID;
			public int ReadCardPartiy;
			public int CardTrans;
			public int CardTimeFormat;
			public int CardUserBit;
			public int CardTimeBit;
			public int CardIDBit;
			public int CardsBit;
			public int CardType;
			public int ProduceKind;
			public int IsOnlyRFMachine;
			//<<< added for UTC time >>>
			public int IfTFT;
			public int WiegandOutSDKControlled;

			#region mod for compiling
			public int MFOptions;
			public int ExtendFmt;
			#endregion
		}

		#endregion

		#region Method

		/// <summary>
		/// Without CallingConvention, DllImport uses the platform default (stdcall on Windows), and
		/// each byte[] argument is passed to native code as a pointer to its first element.
		/// </summary>
		[DllImport("ZKFingerObj.dll")]
		public static extern int TestTemplate_(byte[] ATemplate, byte[] AResult);

		[DllImport("ZKFingerObj.dll")]
		public static extern int TestTemplate41_(byte[] ATemplate, byte[] AResult);

		[DllImport("ZKFingerObj.dll")]
		public static extern int SetBiokeyTemplateLen_(byte[] ATemplate, int Len);

		/// <summary>
		/// EntryPoint binds the managed name BiokeyTemplateLength to the native export
		/// BiokeyTemplateLength_, which carries the trailing underscore the other imports keep in
		/// their C# names.
		/// </summary>
		[DllImport("ZKFingerObj.dll", EntryPoint = "BiokeyTemplateLength_")]
		public static extern int BiokeyTemplateLength(byte[] ATemplate);

		#region TFT
		/// <summary>
		/// p0 is the handle to wait on and p1 the timeout in milliseconds; SetLastError lets
		/// Marshal.GetLastWin32Error report the cause when the call fails.
		/// </summary>
		[DllImport("kernel32", ExactSpelling = true, CharSet = CharSet.Ansi, SetLastError = true)]
		internal extern static int WaitForSingleObject(IntPtr p0, int p1);

		/// <summary>
		/// Returns a pseudo-handle for the calling thread, which stands for whichever thread uses
		/// it and does not need closing.
		/// </summary>
		[DllImport("kernel32.dll", ExactSpelling = true, CharSet = CharSet.Auto)]
		public static extern IntPtr GetCurrentThread();

		/// <summary>
		/// With no CharSet the string is marshalled as ANSI and the call binds to CreateFileA. On
		/// failure it returns INVALID_HANDLE_VALUE (-1), not IntPtr.Zero, so that is the value to
		/// test before using the handle.
		/// </summary>
		[DllImport("kernel32.dll", SetLastError = true)]
		public static extern IntPtr CreateFile(string lpFileName, int dwDesiredAccess, int dwShareMode, IntPtr lpSecurityAttributes, System.UInt32 dwCreationDisposition, System.UInt32 dwFlagsAndAttributes, IntPtr hTemplateFile);

		/// <summary>
		/// lpOverlapped is a ref parameter, so a NativeOverlapped value must always be passed. For
		/// a handle opened without FILE_FLAG_OVERLAPPED, a non-null overlapped structure makes the
		/// write start at its Offset, so a zeroed one writes at the start of the file. Without
		/// SetLastError, Marshal.GetLastWin32Error does not reflect this call.
		/// </summary>
		[DllImport("kernel32.dll")]
		public static extern bool WriteFile(IntPtr hFile, byte[] lpBuffer,
										   uint nNumberOfBytesToWrite, out uint lpNumberOfBytesWritten,
										   [In] ref System.Threading.NativeOverlapped lpOverlapped);

		/// <summary>
		/// Private, unlike the other imports, so only code inside this class can flush a handle.
		/// </summary>
		[DllImport("kernel32.dll")]
		private static extern bool FlushFileBuffers(IntPtr p0);

		/// <summary>
		/// Closes a handle such as one returned by CreateFile; each successful open should be
		/// paired with exactly one close.
		/// </summary>
		[DllImport("kernel32.dll", SetLastError = true)]
		public static extern bool CloseHandle(IntPtr hObject);
		#endregion
		#endregion

		#region CZKEUEMNetClass Events
		/// <summary>
		/// An event with no subscribers is null, so code that raises one of these must check for
		/// null first.
		/// </summary>
		public event OnAttTransactionEvent OnAttTransaction { add { onAttTransaction += value; } remove { onAttTransaction -= value; } }
		public event OnAttTransactionExEvent OnAttTransactionEx { add { onAttTransactionEx += value; } remove { onAttTransactionEx -= value; } }
		public event OnJobCostingTransactionExEvent OnJobCostingTransactionEx { add { onJobCostingTransactionEx += value; } remove { onJobCostingTransactionEx -= value; } }
		public event OnFingerEvent OnFinger { add { onFinger += value; } remove { onFinger -= value; } }
		#endregion
	}
}
