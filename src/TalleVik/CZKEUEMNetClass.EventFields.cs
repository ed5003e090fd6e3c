/*
 * The delegate fields that hold each event's subscribers (the readcallback and GetRTLog raise
 * events through them), the communication types SearchDevice accepts, GetLastError, which hands
 * out the code of the last call, and the private helpers that the template, ticket, short-key and
 * job-costing calls use.
 */
namespace TalleVik
{
    using System;
    using System.Runtime.InteropServices;
    using System.Text;

    public partial class CZKEUEMNetClass
    {
        private OnAttTransactionEvent onAttTransaction;
        private OnAttTransactionExEvent onAttTransactionEx;
        private OnJobCostingTransactionExEvent onJobCostingTransactionEx;
        private OnFingerEvent onFinger;
        private OnKeyPressEvent onKeyPress;
        private OnEnrollFingerEvent onEnrollFinger;
        private OnEnrollFingerExEvent onEnrollFingerEx;
        private OnNewUserEvent onNewUser;
        private OnConnectedEvent onConnected;
        private OnDisConnectedEvent onDisConnected;
        private OnVerifyEvent onVerify;
        private OnFingerFeatureEvent onFingerFeature;
        private OnHIDNumEvent onHIDNum;
        private OnDoorEvent onDoor;
        private OnAlarmEvent onAlarm;
        private OnWriteCardEvent onWriteCard;
        private OnEmptyCardEvent onEmptyCard;
        private OnDeleteTemplateEvent onDeleteTemplate;
        private OnEnterMenuEvent onEnterMenu;
        private OnEventNumEvent onEventNum;
        private OnIsInvalidUserEvent onIsInvalidUser;

        private const string COMM_WDM = "WDM";
        private const string COMM_WDM_HTTP = "WDM_HTTP";
        private const string COMM_WDM_HTTPS = "WDM_HTTPS";
        private const string COMM_WAN = "WAN";
        private const string COMM_UDP = "UDP";
        private const string COMM_TCP = "TCP";

        /// <summary>
        /// The code the last call left in m_LastError: 1 success, 0 no data, -1 not connected,
        /// -2 refused by the device, 4 a bad argument, -100 not supported.
        /// </summary>
        public bool GetLastError(ref int dwErrorCode)
        {
            dwErrorCode = m_LastError;
            return true;
        }
    

        /// <summary>
        /// Template lookup for firmware that keeps no validity flag: the same search as
        /// Z_QueryUserTempEx, without handing the flag out.
        /// </summary>
        private int Z_QueryUserTemp(int UserID, int FingerIndex, ref byte[] TmpData, ref int TmpLength)
        {
            int flag = 0;
            return Z_QueryUserTempEx(UserID, FingerIndex, ref flag, ref TmpData, ref TmpLength);
        }

        /// <summary>
        /// Reads a user's e-ticket with command 1762 (beside the night flag, 1760/1761): the request
        /// is the user number as a uint, the reply five 4-byte values, trail method, trail times,
        /// start date, end date (each packed yyyy &lt;&lt; 16 | mm &lt;&lt; 8 | dd) and trail time.
        /// A non-null TicketData receives the raw reply. Returns 1, -1 when not connected or -2.
        /// </summary>
        private int Z_GetEticket(uint UserNo, ref uint TrailMethod, ref uint TrailTimes, ref uint StartExpired, ref uint EndExpire, ref int TrailTime, byte[] TicketData)
        {
            ushort Cmd = 1762;
            byte[] block = new byte[20];
            if (!this.Connected)
            {
                return -1;
            }
            Array.Copy(BitConverter.GetBytes(UserNo), block, 4);
            this.myInterface.SendCmd(ref Cmd, block, block.Length, 4, this.WaitTimeForACommand);
            if (0x7d0 != Cmd)
            {
                return -2;
            }
            TrailMethod = BitConverter.ToUInt32(block, 0);
            TrailTimes = BitConverter.ToUInt32(block, 4);
            StartExpired = BitConverter.ToUInt32(block, 8);
            EndExpire = BitConverter.ToUInt32(block, 12);
            TrailTime = BitConverter.ToInt32(block, 16);
            if (TicketData != null)
            {
                Array.Copy(block, TicketData, Math.Min(block.Length, TicketData.Length));
            }
            return 1;
        }

        /// <summary>
        /// Reads a short key through GetShortkey (the keyfunc, statekey and statetimezone tables)
        /// and hands the state name and change times out as text bytes, cut to the buffers.
        /// </summary>
        private int Z_SSR_GetShortKey(int ShortKeyID, ref int ShortKeyFun, ref int StateCode, byte[] StateName, ref int AutoChange, byte[] AutoChangeTime)
        {
            string keyName = "";
            string functionName = "";
            string stateName = "";
            string description = "";
            string changeTime = "";
            if (!GetShortkey(1, ShortKeyID, ref keyName, ref functionName, ref ShortKeyFun, ref StateCode, ref stateName, ref description, ref AutoChange, ref changeTime))
            {
                return m_LastError;
            }
            byte[] name = Encoding.Default.GetBytes(stateName);
            Array.Copy(name, StateName, Math.Min(name.Length, StateName.Length));
            byte[] time = Encoding.Default.GetBytes(changeTime);
            Array.Copy(time, AutoChangeTime, Math.Min(time.Length, AutoChangeTime.Length));
            return (int)RUN_CMD_RETURN_VALUE.RUNCMD_SUCCESS;
        }

        /// <summary>
        /// Sends command 103, the delete beside get (101) and set (102), with the 19-byte key that
        /// Z_SSR_GetTaskFromJobNumber sends: the job digits at offset 1 and the task digits at 14.
        /// A reply of 2001 with return value 2 (not found) gives 0.
        /// </summary>
        private int Z_SSR_DelTaskFromJobNumber(long JobNumb, int Task)
        {
            ushort CmdID = 103;
            byte[] key = new byte[19];
            if (!this.Connected)
            {
                return -1;
            }
            Array.Copy(Encoding.Default.GetBytes(JobNumb.ToString()), 0, key, 1, JobNumb.ToString().Length);
            Array.Copy(Encoding.Default.GetBytes(Task.ToString()), 0, key, 14, Task.ToString().Length);
            int lRet = this.myInterface.SendCmd(ref CmdID, key, 0, 19, this.WaitTimeForACommand);
            if (CmdID == CMD_ACK_ERROR && lRet == 2) return 0;
            if (CmdID != CMD_ACK_OK) return -2;
            return 1;
        }
    }
}
