/*
 * Builds the shared state for ConnectionForm once, before the type is first used: two client
 * objects and four pairs of code and message arrays. In each pair, the code at an index is
 * described by the text at the same index in the partner array. The nested FormCloser closes an
 * open form by its position. ThreadExecutionNative wraps the Win32 call that keeps the system from
 * sleeping.
 */
using System.Runtime.InteropServices;
using System.Windows.Forms;
using TalleVik;

public sealed partial class ConnectionForm : Form
{
	/// <summary>
	/// Runs once, so every ConnectionForm instance shares these client objects and tables.
	/// </summary>
	static ConnectionForm()
	{
		netClient = new CZKEUEMNetClass();
		comSdk = new zkeuemkeeper.CZKEUEMClass();
		// Same length and order as connectionErrorMessages: code "-6" at index 5 maps to
		// "Authentication Error (ERR_AUTH)", also at index 5.
		connectionErrorCodes = new string[8] { "-202", "-1", "-2", "-3", "-5", "-6", "-7", "-8" };
		connectionErrorMessages = new string[8]
		{
			"Max. Connections Reached (ERR_MAXCONNECT)", "Error Getting Process (ERR_GETPROC)", "Error Initializing (ERR_INIT)", "Error Initializing Parameter (INIT_PARAM)", "Error Reading Mode (ERR_READ_MODE)", "Authentication Error (ERR_AUTH)", "Reply Error (ERR_REPLY)", "Timeout Error (ERR_TIMEOUT)"
		};
		// Pairs with ackErrorMessages by index; "-1" and "65534" both describe an initialization
		// error.
		errorCodesCom = new string[11]
		{
			"-1", "2001", "2002", "2003", "2004", "2005", "65531", "65532", "65533", "65534",
			"65535"
		};
		ackErrorMessages = new string[11]
		{
			"Error Initializing (Same as Error Code = 65534, ACK_ERROR_INIT)",
			"Error executing command (ACK_ERROR)",
			"Error returning Data (ACK_DATA)",
			"Registered event occorred (ACK_RETRY)",
			"ACK_REPEAT",
			"Authentication Error (ACK_UNAUTH)",
			"Unknown Command (ACK_UNKNOWN)",
			"Timeout Error (ACK_NO)",
			"Parameter Error (ACK_ERROR_CMD)",
			"Error Initializing (ACK_ERROR_INIT)",
			"Data Error (ACK_ERROR_DATA)"
		};
		// Its 26 codes match by position the 26 texts built just below.
		errorCodesNetAlt = new string[26]
		{
			"-15001", "-15002", "-15100", "-15101", "-15102", "-15103", "-15104", "-15105", "-15106", "-15108",
			"-15113", "-15114", "-15115", "-199", "-103", "-102", "-101", "-100", "-10", "-5",
			"-4", "-3", "-2", "-1", "0", "4"
		};
		// Filled slot by slot from StringTable, and each slot must stay aligned with the same
		// index in errorCodesNetAlt.
		string[] netTexts = new string[26];
		netTexts[0] = StringTable.GetString119();
		netTexts[1] = StringTable.GetString120();
		netTexts[2] = StringTable.GetString121();
		netTexts[3] = StringTable.GetString122();
		netTexts[4] = StringTable.GetString123();
		netTexts[5] = StringTable.GetString124();
		netTexts[6] = StringTable.GetString125();
		netTexts[7] = StringTable.GetString126();
		netTexts[8] = StringTable.GetString127();
		netTexts[9] = StringTable.GetString128();
		netTexts[10] = StringTable.GetString129();
		netTexts[11] = StringTable.GetString130();
		netTexts[12] = StringTable.GetString131();
		netTexts[13] = StringTable.GetString132();
		netTexts[14] = StringTable.GetString133();
		netTexts[15] = StringTable.GetString134();
		netTexts[16] = StringTable.GetString135();
		netTexts[17] = StringTable.GetString136();
		netTexts[18] = StringTable.GetString137();
		netTexts[19] = StringTable.GetString138();
		netTexts[20] = StringTable.GetString139();
		netTexts[21] = StringTable.GetString140();
		netTexts[22] = StringTable.GetString141();
		netTexts[23] = StringTable.GetString142();
		netTexts[24] = StringTable.GetString143();
		netTexts[25] = StringTable.GetString144();
		errorTextsNetAlt = netTexts;
		// The first 15 codes come from StringTable and the last 8 are literals. Each lines up with
		// comTexts: index 15 "-5" with "Data already exists", and index 22 "101" with "Error
		// allocating buffer".
		errorCodesComAlt = new string[23]
		{
			StringTable.GetString145(), StringTable.GetString146(), StringTable.GetString147(), StringTable.GetString148(), StringTable.GetString149(), StringTable.GetString150(), StringTable.GetString151(), StringTable.GetString152(), StringTable.GetString153(), StringTable.GetString154(),
			StringTable.GetString155(), StringTable.GetString156(), StringTable.GetString157(), StringTable.GetString158(), StringTable.GetString159(), "-5", "-4", "-3", "-2", "-1",
			"0", "4", "101"
		};
		string[] comTexts = new string[23];
		comTexts[0] = "Repeated Status Name (Z_ERROR_REPEATSTATEVALUE)";
		comTexts[1] = "Repeated ShortKey ID (Z_ERROR_REPEATSTATDES)";
		comTexts[2] = "No Table Struct";
		comTexts[3] = "No Field In Struct";
		comTexts[4] = "Field Differ";
		comTexts[5] = "Field Order Differ";
		comTexts[6] = "Out Of Memory";
		comTexts[7] = "Data Error";
		comTexts[8] = "Buffer Overflow";
		comTexts[9] = "Invalid Options";
		comTexts[10] = "Data Table ID Error";
		comTexts[11] = "Data Field Count Error";
		comTexts[12] = "Data Field Count Variance";
		comTexts[13] = "Operation failed or Data not exist (Z_ERROR_UNSUPPORT / Z_ERROR_DATA_NOEXISTED)";
		comTexts[14] = "Transmitted Data length is incorrect (Z_ERROR_LENOVER)";
		comTexts[15] = "Data already exists (Z_ERROR_DATA_EXISTED)";
		comTexts[16] = "Space is not enough (Z_ERROR_NO_SPACE)";
		comTexts[17] = "Size Error (Z_ERROR_SIZE)";
		comTexts[18] = "Read/Write File Error (Z_ERROR_IO)";
		comTexts[19] = "SDK is not initialized and needs to be reconnected (Z_ERROR_NOT_INIT)";
		comTexts[20] = "Data not found or Data repeated (Z_ERROR_NO_DATA / Z_ERROR_REPEAT_DATA)";
		comTexts[21] = "Parameter is incorrect (Z_ERROR_PARAM)";
		comTexts[22] = "Error allocating buffer (Z_ERROR_MEMORY)";
		errorTextsComAlt = comTexts;
		// Child form position starts at the origin.
		childFormX = 0;
		childFormY = 0;
	}

	private sealed class FormCloser
	{
		/// <summary>
		/// Position in Application.OpenForms at the moment CloseForm runs; positions shift as other
		/// forms open or close.
		/// </summary>
		public int formIndex;

		public void CloseForm()
		{
			Application.OpenForms[formIndex].Close();
		}
	}

	internal static class ThreadExecutionNative
	{
		/// <summary>
		/// ES_CONTINUOUS keeps the requested state in force until the next SetThreadExecutionState
		/// call, instead of only resetting the idle timer once.
		/// </summary>
		public const uint EsContinuous = 2147483648u;

		/// <summary>
		/// ES_SYSTEM_REQUIRED keeps the system from sleeping while it is in force.
		/// </summary>
		public const uint EsSystemRequired = 1u;

		/// <summary>
		/// Returns the previous execution state, or zero if the call fails.
		/// </summary>
		[DllImport("kernel32.dll", EntryPoint = "SetThreadExecutionState")]
		public static extern uint SetThreadExecutionState(uint p0);
	}
}
