/*
 * Event arguments the terminal SDK raises, the enums and version/option constants its methods
 * compare against, and the hidden authentication texts. A version constant is the firmware
 * version from which a device has the feature that the caller tests for.
 */
namespace TalleVik
{
    public class _IZKEMEvents_OnAlarmEvent
    {
        public int alarmType;
        public uint enrollNumber;
        public int verified;

        public _IZKEMEvents_OnAlarmEvent(int alarmType, uint enrollNumber, int verified)
        {
            this.alarmType = alarmType;
            this.enrollNumber = enrollNumber;
            this.verified = verified;
        }
    }

    public class _IZKEMEvents_OnDoorEvent
    {
        public int eventType;

        public _IZKEMEvents_OnDoorEvent(int eventType)
        {
            this.eventType = eventType;
        }
    }

    public class _IZKEMEvents_OnEmptyCardEvent
    {
        public int actionResult;

        public _IZKEMEvents_OnEmptyCardEvent(int actionResult)
        {
            this.actionResult = actionResult;
        }
    }

    public class _IZKEMEvents_OnFingerFeatureEvent
    {
        public int score;

        public _IZKEMEvents_OnFingerFeatureEvent(int score)
        {
            this.score = score;
        }
    }

    public class _IZKEMEvents_OnHIDNumEvent
    {
        public uint cardNumber;

        public _IZKEMEvents_OnHIDNumEvent(uint cardNumber)
        {
            this.cardNumber = cardNumber;
        }
    }

    public class _IZKEMEvents_OnKeyPressEvent
    {
        public int key;

        public _IZKEMEvents_OnKeyPressEvent(int key)
        {
            this.key = key;
        }
    }

    public class _IZKEMEvents_OnWriteCardEvent
    {
        public uint enrollNumber;
        public int actionResult;
        public int length;

        public _IZKEMEvents_OnWriteCardEvent(uint enrollNumber, int actionResult, int length)
        {
            this.enrollNumber = enrollNumber;
            this.actionResult = actionResult;
            this.length = length;
        }
    }

    public enum RUN_CMD_RETURN_VALUE
    {
        RUNCMD_COMMUNICATION_ERROR = -1,
        RUNCMD_SUCCESS = 1,
        RUNCMD_PARAM_ERROR = 4
    }

    public enum CMD_ACK_RESPONSE
    {
        CMD_ACK_OK = 2000
    }

    public enum CMD_GROUP_KIND
    {
        CMD_STARTENROLL = 61
    }

    /// <summary>
    /// Width in bytes of an integer value in a data-table record.
    /// </summary>
    public enum TDataType
    {
        otZero,
        otInt1,
        otInt2,
        otInt3,
        otInt4
    }

    public enum TFieldType
    {
        ftSetField,
        ftDelField
    }

    internal static class Constants
    {
        public const string EUEMK = CZKEUEMNetClass.VER601;
        public const string VERSION_NUMBER = CZKEUEMNetClass.VER511;
        public const string CMD_GET_CURRENT_IP_DATA = "IPAddress";
    }

    internal static class Constant
    {
        public const string OPTION_ZKFACEVERSION = "ZKFaceVersion";
        public const string ZKFPVERSION_DEFAULT = "NONE";
        public const string OPTION_PLATFORM_TEST = "_NF";
        public const string BROADCAST_RECORD_END = "";
    }

    internal static class Commands
    {
        public const string HOLIDAY = "{0:D2}{1:D2}{2:D2}{3:D2}";
        public const string VERSION_REFRESH_LOG_8000220AC = CZKEUEMNetClass.VER636;
    }

    /// <summary>
    /// Hidden texts: each returns its own name as the placeholder "[name]".
    /// </summary>
    internal static class InformationAuthentication
    {
        public static string AuthorizationCode()
        {
            return "[AuthorizationCode]";
        }

        public static string WriteMacAuthCode()
        {
            return "[WriteMacAuthCode]";
        }

        public static string SetCommKeyAuthCode()
        {
            return "[SetCommKeyAuthCode]";
        }
    }
}
