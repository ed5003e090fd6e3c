/*
 * Stand-in for the COM terminal SDK (the interop class zkeuemkeeper.CZKEUEMClass), which cannot
 * be had under Mono: every member a screen calls on it (ConnectionForm.GetSerialDevice(), the
 * main window's comSdk, DeviceIpConfigForm's own instance) forwards to this object's own
 * TalleVik.CZKEUEMNetClass, so each instance keeps its own connection. Where the COM call takes
 * an out parameter and the managed SDK a ref one, the value starts out as the COM SDK leaves it
 * when the terminal does not answer (null, 0, false) and is then passed by ref.
 *
 * Members with no managed counterpart: Connect_P4P reaches the terminal the way Connect_Net
 * does, at the address in the setting P4PServer (App.config, "host:port"), and keeps the link
 * only when the terminal's serial number (option ~SerialNumber) is the UID asked for;
 * SetManufacturerData writes the name and value as a system option of the terminal. Members that
 * can only forward once CZKEUEMNetClass has them (WriteLCD, ...) are not here yet.
 */
namespace zkeuemkeeper
{
    using System;
    using System.Configuration;
    using TalleVik;

    public partial class CZKEUEMClass
    {
        /// <summary>
        /// Where Connect_P4P finds the terminal, "host:port".
        /// </summary>
        public static string P4PServer = ConfigurationManager.AppSettings["P4PServer"] ?? "127.0.0.1:4370";

        // The error the COM SDK gives for a P4P peer whose UID is not the one asked for.
        private const int ErrorAuthentication = -6;

        private readonly CZKEUEMNetClass net = new CZKEUEMNetClass();

        // Set when the last Connect_P4P found another UID; GetLastError reports it.
        private bool uidRefused;

        public int ConnectionTimeOutMS
        {
            get { return net.ConnectionTimeOutMS; }
            set { net.ConnectionTimeOutMS = value; }
        }

        public int MachineNumber
        {
            get { return net.MachineNumber; }
            set { net.MachineNumber = value; }
        }

        /// <summary>
        /// The COM SDK takes the port number (3 for COM3); the managed SDK resolves the same number
        /// given as text.
        /// </summary>
        public bool Connect_Com(int ComPort, int MachineNumber, int BaudRate)
        {
            uidRefused = false;
            return net.Connect_Com(ComPort.ToString(), MachineNumber, BaudRate);
        }

        public bool Connect_Net(string IPAdd, int Port)
        {
            uidRefused = false;
            return net.Connect_Net(IPAdd, Port);
        }

        public bool Connect_P4P(string uid)
        {
            uidRefused = false;
            int colon = P4PServer.LastIndexOf(':');
            if (!net.Connect_Net(P4PServer.Substring(0, colon), int.Parse(P4PServer.Substring(colon + 1))))
            {
                return false;
            }
            string serialNumber = "";
            if (net.GetSysOption(1, "~SerialNumber", ref serialNumber) && serialNumber == uid)
            {
                return true;
            }
            net.Disconnect();
            uidRefused = true;
            return false;
        }

        public bool GetLastError(ref int dwErrorCode)
        {
            if (uidRefused)
            {
                dwErrorCode = ErrorAuthentication;
                return true;
            }
            return net.GetLastError(ref dwErrorCode);
        }

        public bool SetManufacturerData(int dwMachineNumber, string Name, string Value)
        {
            return net.SetSysOption(dwMachineNumber, Name, Value);
        }

        /// <summary>
        /// The managed SDK takes the holiday by value, so the text is not handed back (see
        /// CZKEUEMNetClass.GetHoliday).
        /// </summary>
        public bool GetHoliday(int dwMachineNumber, ref string Holiday)
        {
            return net.GetHoliday(dwMachineNumber, Holiday);
        }

        public bool SSR_SetJobNumber_JC(string JobNumberCode, string JobNumberName, int Units, string StartDate, string FinishDate)
        {
            return net.SSR_SetJobNumber_JC(JobNumberCode, JobNumberName, Units.ToString(), StartDate, FinishDate);
        }

        /// <summary>
        /// The COM call passes the first byte of the caller's buffer; only that byte comes back here.
        /// </summary>
        public bool SSR_GetUserTmp(int dwMachineNumber, string dwEnrollNumber, int dwFingerIndex, out byte TmpData, out int TmpLength)
        {
            byte[] buffer = new byte[4096];
            TmpLength = 0;
            bool done = net.SSR_GetUserTmp(dwMachineNumber, dwEnrollNumber, dwFingerIndex, ref buffer, ref TmpLength);
            TmpData = buffer[0];
            return done;
        }

        /// <summary>
        /// As SSR_GetUserTmp: only the first byte of the template comes back in the caller's buffer.
        /// </summary>
        public bool GetUserTmp(int dwMachineNumber, int dwEnrollNumber, int dwFingerIndex, ref byte TmpData, ref int TmpLength)
        {
            byte[] buffer = new byte[4096];
            bool done = net.GetUserTmp(dwMachineNumber, dwEnrollNumber.ToString(), dwFingerIndex, ref buffer, ref TmpLength);
            TmpData = buffer[0];
            return done;
        }

        /// <summary>
        /// Each template comes as one byte by ref, which is all the managed SDK gets of it.
        /// </summary>
        public bool WriteCard(int dwMachineNumber, int dwEnrollNumber, int dwFingerIndex1, ref byte TmpData1, int dwFingerIndex2, ref byte TmpData2, int dwFingerIndex3, ref byte TmpData3, int dwFingerIndex4, ref byte TmpData4)
        {
            return net.WriteCard(dwMachineNumber, dwEnrollNumber, dwFingerIndex1, new[] { TmpData1 }, dwFingerIndex2, new[] { TmpData2 }, dwFingerIndex3, new[] { TmpData3 }, dwFingerIndex4, new[] { TmpData4 });
        }

        public bool ACUnlock(int dwMachineNumber, int Delay)
        {
            return net.ACUnlock(dwMachineNumber, Delay);
        }

        public bool CancelOperation()
        {
            return net.CancelOperation();
        }

        public bool ClearGLog(int dwMachineNumberl)
        {
            return net.ClearGLog(dwMachineNumberl);
        }

        public bool ClearSLog(long dwMachineNumber)
        {
            return net.ClearSLog(dwMachineNumber);
        }

        public bool ClearSMS(int dwMachineNumber)
        {
            return net.ClearSMS(dwMachineNumber);
        }

        public bool ClearUserSMS(int dwMachineNumber)
        {
            return net.ClearUserSMS(dwMachineNumber);
        }

        public bool ClearWorkCode()
        {
            return net.ClearWorkCode();
        }

        public bool CloseAlarm(int dwMachineNumber)
        {
            return net.CloseAlarm(dwMachineNumber);
        }

        public bool CustomClearConceptInfo()
        {
            return net.CustomClearConceptInfo();
        }

        public bool DelCapturePics(int captureFlag, string beginTime, string endTime)
        {
            return net.DelCapturePics(captureFlag, beginTime, endTime);
        }

        public bool DeletePermOfAppFun(int dwMachineNumber, int Permission, string AppName, string FunName)
        {
            return net.DeletePermOfAppFun(dwMachineNumber, Permission, AppName, FunName);
        }

        public bool DeletePicture(int dwMachineNumber, string FileName)
        {
            return net.DeletePicture(dwMachineNumber, FileName);
        }

        public bool DeleteSMS(int dwMachineNumber, int ID)
        {
            return net.DeleteSMS(dwMachineNumber, ID);
        }

        public bool DeleteUserPhoto(int dwMachineNumber, string FileName)
        {
            return net.DeleteUserPhoto(dwMachineNumber, FileName);
        }

        public bool DeleteWorkCode(int WorkCodeID)
        {
            return net.DeleteWorkCode(WorkCodeID);
        }

        public bool DelUserIDCardInfo(int dwMachineNumber, string strEnrollNumber)
        {
            return net.DelUserIDCardInfo(dwMachineNumber, strEnrollNumber);
        }

        public bool DelUserTmp(int dwMachineNumber, int dwEnrollNumber, int dwFingerIndex)
        {
            return net.DelUserTmp(dwMachineNumber, dwEnrollNumber, dwFingerIndex);
        }

        public bool DisableDeviceWithTimeOut(int dwMachineNumber, int TimeOutSec)
        {
            return net.DisableDeviceWithTimeOut(dwMachineNumber, TimeOutSec);
        }

        public bool Disconnect()
        {
            return net.Disconnect();
        }

        public bool DownloadPicture(int dwMachineNumber, string FileName, string FilePath)
        {
            return net.DownloadPicture(dwMachineNumber, FileName, FilePath);
        }

        public bool DownloadUserPhoto(int dwMachineNumber, string FileName, string FilePath)
        {
            return net.DownloadUserPhoto(dwMachineNumber, FileName, FilePath);
        }

        public bool EmptyCard(int dwMachineNumber)
        {
            return net.EmptyCard(dwMachineNumber);
        }

        public bool EnableDevice(int dwMachineNumber, bool bFlag)
        {
            return net.EnableDevice(dwMachineNumber, bFlag);
        }

        public bool GetACFun(ref int ACFun)
        {
            return net.GetACFun(ref ACFun);
        }

        public bool GetAllAppFun(int dwMachineNumber, out string AppName, out string FunofAppName)
        {
            AppName = null;
            FunofAppName = null;
            return net.GetAllAppFun(dwMachineNumber, ref AppName, ref FunofAppName);
        }

        public bool GetAllRole(int dwMachineNumber, out string RoleName)
        {
            RoleName = null;
            return net.GetAllRole(dwMachineNumber, ref RoleName);
        }

        public bool GetAllUserPhoto(int dwMachineNumber, string dlDir)
        {
            return net.GetAllUserPhoto(dwMachineNumber, dlDir);
        }

        public bool GetAppOfRole(int dwMachineNumber, int Permission, out string AppName)
        {
            AppName = null;
            return net.GetAppOfRole(dwMachineNumber, Permission, ref AppName);
        }

        public bool GetBellSchDataEx(int dwMachineNumber, int weekDay, int Index, out int Enable, out int hour, out int min, out int voice, out int way, out int InerBellDelay, out int ExtBellDelay)
        {
            Enable = 0;
            hour = 0;
            min = 0;
            voice = 0;
            way = 0;
            InerBellDelay = 0;
            ExtBellDelay = 0;
            return net.GetBellSchDataEx(dwMachineNumber, weekDay, Index, ref Enable, ref hour, ref min, ref voice, ref way, ref InerBellDelay, ref ExtBellDelay);
        }

        public bool GetCapturePics(int captureFlag, string dlDir, string beginTime, string endTime)
        {
            return net.GetCapturePics(captureFlag, dlDir, beginTime, endTime);
        }

        public bool GetCardFun(int dwMachineNumber, ref int CardFun)
        {
            return net.GetCardFun(dwMachineNumber, ref CardFun);
        }

        public bool GetDayBellSchCount(int dwMachineNumber, out int DayBellCnt)
        {
            DayBellCnt = 0;
            return net.GetDayBellSchCount(dwMachineNumber, ref DayBellCnt);
        }

        public bool GetDaylightEx(int dwMachineNumber, ref bool EnableDST, ref int BeginTimeMonth, ref int BeginTimeDay, ref int BeginTimeHour, ref int BeginTimeMin, ref int EndTimeMonth, ref int EndTimeDay, ref int EndTimeHour, ref int EndTimeMin)
        {
            return net.GetDaylightEx(dwMachineNumber, ref EnableDST, ref BeginTimeMonth, ref BeginTimeDay, ref BeginTimeHour, ref BeginTimeMin, ref EndTimeMonth, ref EndTimeDay, ref EndTimeHour, ref EndTimeMin);
        }

        public bool GetDeviceFirmwareVersion(int dwMachineNumber, ref string strVersion)
        {
            return net.GetDeviceFirmwareVersion(dwMachineNumber, ref strVersion);
        }

        public bool GetDeviceInfo(int dwMachineNumber, int dwInfo, ref int dwValue)
        {
            return net.GetDeviceInfo(dwMachineNumber, dwInfo, ref dwValue);
        }

        public bool GetDeviceIP(int dwMachineNumber, ref string IPAddr)
        {
            return net.GetDeviceIP(dwMachineNumber, ref IPAddr);
        }

        public bool GetDeviceMAC(int dwMachineNumber, ref string sMAC)
        {
            return net.GetDeviceMAC(dwMachineNumber, ref sMAC);
        }

        public bool GetDeviceStatus(int dwMachineNumber, int StatusItem, ref int Value)
        {
            return net.GetDeviceStatus(dwMachineNumber, StatusItem, ref Value);
        }

        public bool GetDeviceStrInfo(int dwMachineNumber, int dwInfo, out string Value)
        {
            Value = null;
            return net.GetDeviceStrInfo(dwMachineNumber, dwInfo, ref Value);
        }

        public bool GetDeviceTime(int dwMachineNumber, ref int dwYear, ref int dwMonth, ref int dwDay, ref int dwHour, ref int dwMinute, ref int dwSecond)
        {
            return net.GetDeviceTime(dwMachineNumber, ref dwYear, ref dwMonth, ref dwDay, ref dwHour, ref dwMinute, ref dwSecond);
        }

        public bool GetDoorState(int MachineNumber, ref int State)
        {
            return net.GetDoorState(MachineNumber, ref State);
        }

        public bool GetEachBellInfo(int dwMachineNumber, out int weekDay, out int Index, out int Enable, out int hour, out int min, out int voice, out int way, out int InerBellDelay, out int ExtBellDelay)
        {
            weekDay = 0;
            Index = 0;
            Enable = 0;
            hour = 0;
            min = 0;
            voice = 0;
            way = 0;
            InerBellDelay = 0;
            ExtBellDelay = 0;
            return net.GetEachBellInfo(dwMachineNumber, ref weekDay, ref Index, ref Enable, ref hour, ref min, ref voice, ref way, ref InerBellDelay, ref ExtBellDelay);
        }

        public bool GetFirmwareVersion(int dwMachineNumber, ref string strVersion)
        {
            return net.GetFirmwareVersion(dwMachineNumber, ref strVersion);
        }

        public bool GetFunOfRole(int dwMachineNumber, int Permission, out string FunName)
        {
            FunName = null;
            return net.GetFunOfRole(dwMachineNumber, Permission, ref FunName);
        }

        public bool GetGeneralExtLogData(int dwMachineNumber, ref int dwEnrollNumber, ref int dwVerifyMode, ref int dwInOutMode, ref int dwYear, ref int dwMonth, ref int dwDay, ref int dwHour, ref int dwMinute, ref int dwSecond, ref int dwWorkCode, ref int dwReserved)
        {
            return net.GetGeneralExtLogData(dwMachineNumber, ref dwEnrollNumber, ref dwVerifyMode, ref dwInOutMode, ref dwYear, ref dwMonth, ref dwDay, ref dwHour, ref dwMinute, ref dwSecond, ref dwWorkCode, ref dwReserved);
        }

        public bool GetGeneralLogData(int dwMachineNumber, ref int dwTMachineNumber, ref int dwEnrollNumber, ref int dwEMachineNumber, ref int dwVerifyMode, ref int dwInOutMode, ref int dwYear, ref int dwMonth, ref int dwDay, ref int dwHour, ref int dwMinute)
        {
            return net.GetGeneralLogData(dwMachineNumber, ref dwTMachineNumber, ref dwEnrollNumber, ref dwEMachineNumber, ref dwVerifyMode, ref dwInOutMode, ref dwYear, ref dwMonth, ref dwDay, ref dwHour, ref dwMinute);
        }

        public bool GetGeneralLogDataStr(int dwMachineNumber, ref int dwEnrollNumber, ref int dwVerifyMode, ref int dwInOutMode, ref string TimeStr)
        {
            return net.GetGeneralLogDataStr(dwMachineNumber, ref dwEnrollNumber, ref dwVerifyMode, ref dwInOutMode, ref TimeStr);
        }

        public bool GetHIDEventCardNumAsStr(out string strHIDEventCardNum)
        {
            strHIDEventCardNum = null;
            return net.GetHIDEventCardNumAsStr(ref strHIDEventCardNum);
        }

        public bool GetMaxBellIDInBellSchData(int dwMachineNumber, out int MaxBellID)
        {
            MaxBellID = 0;
            return net.GetMaxBellIDInBellSchData(dwMachineNumber, ref MaxBellID);
        }

        public bool GetPhotoCount(int dwMachineNumber, out int Count, int iFlag)
        {
            Count = 0;
            return net.GetPhotoCount(dwMachineNumber, ref Count, iFlag);
        }

        /// <summary>
        /// The COM call passes the first byte of the caller's buffer; only that byte comes back here.
        /// </summary>
        public bool GetPhotoByName(int dwMachineNumber, string PhotoName, out byte PhotoData, out int PhotoLength)
        {
            byte[] buffer = new byte[61440];
            PhotoLength = 0;
            bool done = net.GetPhotoByName(dwMachineNumber, PhotoName, ref buffer, ref PhotoLength);
            PhotoData = buffer[0];
            return done;
        }

        public bool GetPhotoNamesByTime(int dwMachineNumber, int iFlag, string sTime, string eTime, out string AllPhotoName)
        {
            AllPhotoName = null;
            return net.GetPhotoNamesByTime(dwMachineNumber, iFlag, sTime, eTime, ref AllPhotoName);
        }

        public bool ClearPhotoByTime(int dwMachineNumber, int iFlag, string sTime, string eTime)
        {
            return net.ClearPhotoByTime(dwMachineNumber, iFlag, sTime, eTime);
        }

        public bool GetPlatform(int dwMachineNumber, ref string Platform)
        {
            return net.GetPlatform(dwMachineNumber, ref Platform);
        }

        public bool GetProductCode(int dwMachineNumber, out string lpszProductCode)
        {
            lpszProductCode = null;
            return net.GetProductCode(dwMachineNumber, ref lpszProductCode);
        }

        public bool GetRTLog(int dwMachineNumber)
        {
            return net.GetRTLog(dwMachineNumber);
        }

        public bool GetSDKVersion(ref string strVersion)
        {
            return net.GetSDKVersion(ref strVersion);
        }

        public bool GetSensorSN(int dwMachineNumber, ref string SensorSN)
        {
            return net.GetSensorSN(dwMachineNumber, ref SensorSN);
        }

        public bool GetSerialNumber(int dwMachineNumber, out string dwSerialNumber)
        {
            dwSerialNumber = null;
            return net.GetSerialNumber(dwMachineNumber, ref dwSerialNumber);
        }

        public bool GetSMS(int dwMachineNumber, int ID, ref int Tag, ref int ValidMinutes, ref string StartTime, ref string Content)
        {
            return net.GetSMS(dwMachineNumber, ID, ref Tag, ref ValidMinutes, ref StartTime, ref Content);
        }

        public bool GetStrCardNumber(out string ACardNumber)
        {
            return net.GetStrCardNumber(out ACardNumber);
        }

        public bool GetSuperLogData2(int dwMachineNumber, ref int dwTMachineNumber, ref int dwSEnrollNumber, ref int Params4, ref int Params1, ref int Params2, ref int dwManipulation, ref int Params3, ref int dwYear, ref int dwMonth, ref int dwDay, ref int dwHour, ref int dwMinute, ref int dwSecond)
        {
            return net.GetSuperLogData2(dwMachineNumber, ref dwTMachineNumber, ref dwSEnrollNumber, ref Params4, ref Params1, ref Params2, ref dwManipulation, ref Params3, ref dwYear, ref dwMonth, ref dwDay, ref dwHour, ref dwMinute, ref dwSecond);
        }

        public bool GetSysOption(int dwMachineNumber, string Option, out string Value)
        {
            Value = null;
            return net.GetSysOption(dwMachineNumber, Option, ref Value);
        }

        public bool GetTZInfo(int dwMachineNumber, int TZIndex, ref string TZ)
        {
            return net.GetTZInfo(dwMachineNumber, TZIndex, ref TZ);
        }

        public bool GetUserGroup(int dwMachineNumber, int dwEnrollNumber, ref int UserGrp)
        {
            return net.GetUserGroup(dwMachineNumber, dwEnrollNumber, ref UserGrp);
        }

        public bool GetUserIDCardInfo(int dwMachineNumber, string strEnrollNumber, out byte IDCardData, ref int DataLen)
        {
            IDCardData = 0;
            return net.GetUserIDCardInfo(dwMachineNumber, strEnrollNumber, ref IDCardData, ref DataLen);
        }

        public bool GetUserTZStr(int dwMachineNumber, int UserID, ref string TZs)
        {
            return net.GetUserTZStr(dwMachineNumber, UserID, ref TZs);
        }

        public bool GetVendor(ref string strVendor)
        {
            return net.GetVendor(ref strVendor);
        }

        public bool GetWiegandFmt(int dwMachineNumber, ref string sWiegandFmt)
        {
            return net.GetWiegandFmt(dwMachineNumber, ref sWiegandFmt);
        }

        public bool GetWorkCode(int WorkCodeID, out int AWorkCode)
        {
            AWorkCode = 0;
            return net.GetWorkCode(WorkCodeID, ref AWorkCode);
        }

        public bool IsTFTMachine(int dwMachineNumber)
        {
            return net.IsTFTMachine(dwMachineNumber);
        }

        public bool IsUserDefRoleEnable(int dwMachineNumber, int Permission, out bool Enable)
        {
            Enable = false;
            return net.IsUserDefRoleEnable(dwMachineNumber, Permission, ref Enable);
        }

        public bool PlayVoice(int Position, int Length)
        {
            return net.PlayVoice(Position, Length);
        }

        public bool PlayVoiceByIndex(int Index)
        {
            return net.PlayVoiceByIndex(Index);
        }

        public bool PowerOffDevice(long dwMachineNumber)
        {
            return net.PowerOffDevice(dwMachineNumber);
        }

        public bool QueryState(ref int State)
        {
            return net.QueryState(ref State);
        }

        public bool ReadAllBellSchData(int dwMachineNumber)
        {
            return net.ReadAllBellSchData(dwMachineNumber);
        }

        public bool ReadAllJobNumberID_JC()
        {
            return net.ReadAllJobNumberID_JC();
        }

        public bool ReadAllProjectID_JC()
        {
            return net.ReadAllProjectID_JC();
        }

        public bool ReadAllRelJobNumberTaskID_JC()
        {
            return net.ReadAllRelJobNumberTaskID_JC();
        }

        public bool ReadAllRelProjectJobNumberID_JC()
        {
            return net.ReadAllRelProjectJobNumberID_JC();
        }

        public bool ReadAllTaskID_JC()
        {
            return net.ReadAllTaskID_JC();
        }

        public bool ReadAllTemplate(int dwMachineNumber)
        {
            return net.ReadAllTemplate(dwMachineNumber);
        }

        public bool ReadAllUserID(int dwMachineNumber)
        {
            return net.ReadAllUserID(dwMachineNumber);
        }

        public bool ReadGeneralLogData(int dwMachineNumber)
        {
            return net.ReadGeneralLogData(dwMachineNumber);
        }

        public bool ReadRTLog(int dwMachineNumber)
        {
            return net.ReadRTLog(dwMachineNumber);
        }

        public bool ReadSuperLogData(int dwMachineNumber)
        {
            return net.ReadSuperLogData(dwMachineNumber);
        }

        public bool RefreshData(int dwMachineNumber)
        {
            return net.RefreshData(dwMachineNumber);
        }

        public bool RegEvent(int dwMachineNumber, int EventMask)
        {
            return net.RegEvent(dwMachineNumber, EventMask);
        }

        public bool RestartDevice(int dwMachineNumber)
        {
            return net.RestartDevice(dwMachineNumber);
        }

        public bool SetBatchUserInfoEx(int dwMachineNumber, int dwFromEnrollNumber, int dwToEnrollNumber, int VerifyStyle)
        {
            return net.SetBatchUserInfoEx(dwMachineNumber, dwFromEnrollNumber, dwToEnrollNumber, VerifyStyle);
        }

        public bool SetBellSchDataEx(int dwMachineNumber, int weekDay, int Index, int Enable, int hour, int min, int voice, int way, int InerBellDelay, int ExtBellDelay)
        {
            return net.SetBellSchDataEx(dwMachineNumber, weekDay, Index, Enable, hour, min, voice, way, InerBellDelay, ExtBellDelay);
        }

        public bool SetCommPassword(int CommKey)
        {
            return net.SetCommPassword(CommKey);
        }

        public bool SetDaylightEx(int dwMachineNumber, bool DSTEnabled, int BeginTimeMonth, int BeginTimeDay, int BeginTimeHour, int BeginTimeMin, int EndTimeMonth, int EndTimeDay, int EndTimeHour, int EndTimeMin)
        {
            return net.SetDaylightEx(dwMachineNumber, DSTEnabled, BeginTimeMonth, BeginTimeDay, BeginTimeHour, BeginTimeMin, EndTimeMonth, EndTimeDay, EndTimeHour, EndTimeMin);
        }

        public bool SetDeviceCommPwd(int dwMachineNumber, int CommKey)
        {
            return net.SetDeviceCommPwd(dwMachineNumber, CommKey);
        }

        public bool SetDeviceInfo(int dwMachineNumber, int dwInfo, int dwValue)
        {
            return net.SetDeviceInfo(dwMachineNumber, dwInfo, dwValue);
        }

        public bool SetDeviceIP(int dwMachineNumber, string IPAddr)
        {
            return net.SetDeviceIP(dwMachineNumber, IPAddr);
        }

        public bool SetDeviceMAC(int dwMachineNumber, string sMAC)
        {
            return net.SetDeviceMAC(dwMachineNumber, sMAC);
        }

        public bool SetDeviceTime(int dwMachineNumber)
        {
            return net.SetDeviceTime(dwMachineNumber);
        }

        public bool SetDeviceTime2(int dwMachineNumber, int dwYear, int dwMonth, int dwDay, int dwHour, int dwMinute, int dwSecond)
        {
            return net.SetDeviceTime2(dwMachineNumber, dwYear, dwMonth, dwDay, dwHour, dwMinute, dwSecond);
        }

        public bool SetHoliday(int dwMachineNumber, string Holiday)
        {
            return net.SetHoliday(dwMachineNumber, Holiday);
        }

        public bool SetPermOfAppFun(int dwMachineNumber, int Permission, string AppName, string FunName)
        {
            return net.SetPermOfAppFun(dwMachineNumber, Permission, AppName, FunName);
        }

        public bool SetSMS(int dwMachineNumber, int ID, int Tag, int ValidMinutes, string StartTime, string Content)
        {
            return net.SetSMS(dwMachineNumber, ID, Tag, ValidMinutes, StartTime, Content);
        }

        public bool SetStrCardNumber(string ACardNumber)
        {
            return net.SetStrCardNumber(ACardNumber);
        }

        public bool SetSysOption(int dwMachineNumber, string Option, string Value)
        {
            return net.SetSysOption(dwMachineNumber, Option, Value);
        }

        public bool SetTZInfo(int dwMachineNumber, int TZIndex, string TZ)
        {
            return net.SetTZInfo(dwMachineNumber, TZIndex, TZ);
        }

        public bool SetUserGroup(int dwMachineNumber, int dwEnrollNumber, int UserGrp)
        {
            return net.SetUserGroup(dwMachineNumber, dwEnrollNumber, UserGrp);
        }

        public bool SetUserIDCardInfo(int dwMachineNumber, string strEnrollNumber, ref byte IDCardData, int DataLen)
        {
            return net.SetUserIDCardInfo(dwMachineNumber, strEnrollNumber, ref IDCardData, DataLen);
        }

        public bool SetUserTZStr(int dwMachineNumber, int UserID, string TZs)
        {
            return net.SetUserTZStr(dwMachineNumber, UserID, TZs);
        }

        public bool SetWiegandFmt(int dwMachineNumber, string sWiegandFmt)
        {
            return net.SetWiegandFmt(dwMachineNumber, sWiegandFmt);
        }

        public bool SetWorkCode(int WorkCodeID, int AWorkCode)
        {
            return net.SetWorkCode(WorkCodeID, AWorkCode);
        }

        public bool SSR_ClearAllJobNumbers_JC()
        {
            return net.SSR_ClearAllJobNumbers_JC();
        }

        public bool SSR_ClearAllProjects_JC()
        {
            return net.SSR_ClearAllProjects_JC();
        }

        public bool SSR_ClearAllRelJobNumberTask_JC()
        {
            return net.SSR_ClearAllRelJobNumberTask_JC();
        }

        public bool SSR_ClearAllRelProjectJobNumber_JC()
        {
            return net.SSR_ClearAllRelProjectJobNumber_JC();
        }

        public bool SSR_ClearAllTasks_JC()
        {
            return net.SSR_ClearAllTasks_JC();
        }

        public bool SSR_ClearBarCode()
        {
            return net.SSR_ClearBarCode();
        }

        public bool SSR_ClearJobCostShortkey()
        {
            return net.SSR_ClearJobCostShortkey();
        }

        public bool SSR_ClearPenDriveSetting()
        {
            return net.SSR_ClearPenDriveSetting();
        }

        public bool SSR_ClearWorkCode()
        {
            return net.SSR_ClearWorkCode();
        }

        public bool SSR_DeleteBarCode(int Length)
        {
            return net.SSR_DeleteBarCode(Length);
        }

        public bool SSR_DeleteJobCostShortkey(int ShortKeyID)
        {
            return net.SSR_DeleteJobCostShortkey(ShortKeyID);
        }

        public bool SSR_DeleteJobNumber_JC(string JobNumberCode)
        {
            return net.SSR_DeleteJobNumber_JC(JobNumberCode);
        }

        public bool SSR_DeleteProject_JC(string ProjectCode)
        {
            return net.SSR_DeleteProject_JC(ProjectCode);
        }

        public bool SSR_DeleteTask_JC(int TaskCode)
        {
            return net.SSR_DeleteTask_JC(TaskCode);
        }

        public bool SSR_DeleteUserBalance(string UserID)
        {
            return net.SSR_DeleteUserBalance(UserID);
        }

        public bool SSR_DeleteUserSMS(int dwMachineNumber, string dwEnrollNumber, int SMSID)
        {
            return net.SSR_DeleteUserSMS(dwMachineNumber, dwEnrollNumber, SMSID);
        }

        public bool SSR_DeleteWorkCode(int AWorkCode)
        {
            return net.SSR_DeleteWorkCode(AWorkCode);
        }

        public bool SSR_DeleteWorkCodeEx(int dwMachineNumber, string WorkCodeNum)
        {
            return net.SSR_DeleteWorkCodeEx(dwMachineNumber, WorkCodeNum);
        }

        public bool SSR_DelJobNumberFromProject_JC(string ProjectCode, string JobNumbCode)
        {
            return net.SSR_DelJobNumberFromProject_JC(ProjectCode, JobNumbCode);
        }

        public bool SSR_DelTaskFromJobNumber_JC(string JobNumbCode, int TaskCode)
        {
            return net.SSR_DelTaskFromJobNumber_JC(JobNumbCode, TaskCode);
        }

        public bool SSR_GetAllJobNumberInfo_JC(ref string JobNumberCode, ref string JobNumberName, ref int Units, ref string StartDate, ref string FinishDate)
        {
            return net.SSR_GetAllJobNumberInfo_JC(ref JobNumberCode, ref JobNumberName, ref Units, ref StartDate, ref FinishDate);
        }

        public bool SSR_GetAllProjectInfo_JC(ref string ProjectCode, ref string ProjectName, ref string StartDate, ref string FinishDate)
        {
            return net.SSR_GetAllProjectInfo_JC(ref ProjectCode, ref ProjectName, ref StartDate, ref FinishDate);
        }

        public bool SSR_GetAllRelJobNumberTaskInfo_JC(ref string JobNumberCode, ref int TaskCode, out string TaskName, out string TaskStdTime)
        {
            TaskName = null;
            TaskStdTime = null;
            return net.SSR_GetAllRelJobNumberTaskInfo_JC(ref JobNumberCode, ref TaskCode, ref TaskName, ref TaskStdTime);
        }

        public bool SSR_GetAllRelProjectJobNumberInfo_JC(ref string ProjectCode, ref string JobNumberCode)
        {
            return net.SSR_GetAllRelProjectJobNumberInfo_JC(ref ProjectCode, ref JobNumberCode);
        }

        public bool SSR_GetAllTaskInfo_JC(ref int TaskCode, ref string TaskName, ref string StdTime)
        {
            return net.SSR_GetAllTaskInfo_JC(ref TaskCode, ref TaskName, ref StdTime);
        }

        public bool SSR_GetAllUserInfo(int dwMachineNumber, out string dwEnrollNumber, out string Name, out string Password, out int Privilege, out bool Enabled)
        {
            dwEnrollNumber = null;
            Name = null;
            Password = null;
            Privilege = 0;
            Enabled = false;
            return net.SSR_GetAllUserInfo(dwMachineNumber, ref dwEnrollNumber, ref Name, ref Password, ref Privilege, ref Enabled);
        }

        public bool SSR_GetBarCode(int Length, out string Name, out string Part1, out string Part2, out string Part3, out string Part4, out string Part5)
        {
            Name = null;
            Part1 = null;
            Part2 = null;
            Part3 = null;
            Part4 = null;
            Part5 = null;
            return net.SSR_GetBarCode(Length, ref Name, ref Part1, ref Part2, ref Part3, ref Part4, ref Part5);
        }

        public bool SSR_GetConceptInfo(out string Concepts)
        {
            Concepts = null;
            return net.SSR_GetConceptInfo(ref Concepts);
        }

        public bool SSR_GetGeneralLogData_JC(out string dwEnrollNumber, out int dwVerifyMode, out int dwInOutMode, out int dwYear, out int dwMonth, out int dwDay, out int dwHour, out int dwMinute, out int dwSecond, ref int dwJobCode, ref int dwTerminal, ref string dwSave, ref string dwTotal, ref int dwMachineNo)
        {
            dwEnrollNumber = null;
            dwVerifyMode = dwInOutMode = dwYear = dwMonth = dwDay = dwHour = dwMinute = dwSecond = 0;
            return net.SSR_GetGeneralLogData_JC(ref dwEnrollNumber, ref dwVerifyMode, ref dwInOutMode, ref dwYear, ref dwMonth, ref dwDay, ref dwHour, ref dwMinute, ref dwSecond, ref dwJobCode, ref dwTerminal, ref dwSave, ref dwTotal, ref dwMachineNo);
        }

        public bool SSR_GetGroupTZ(int dwMachineNumber, int GroupNo, ref int Tz1, ref int Tz2, ref int Tz3, ref int VaildHoliday, ref int VerifyStyle)
        {
            return net.SSR_GetGroupTZ(dwMachineNumber, GroupNo, ref Tz1, ref Tz2, ref Tz3, ref VaildHoliday, ref VerifyStyle);
        }

        public bool SSR_GetHoliday(int dwMachineNumber, int HolidayID, ref int BeginMonth, ref int BeginDay, ref int EndMonth, ref int EndDay, ref int TimeZoneID)
        {
            return net.SSR_GetHoliday(dwMachineNumber, HolidayID, ref BeginMonth, ref BeginDay, ref EndMonth, ref EndDay, ref TimeZoneID);
        }

        public bool SSR_GetJobCostShortkey(int ShortKeyID, out string ShortKeyFun, out string ShortKeyCustomName)
        {
            ShortKeyFun = null;
            ShortKeyCustomName = null;
            return net.SSR_GetJobCostShortkey(ShortKeyID, ref ShortKeyFun, ref ShortKeyCustomName);
        }

        public bool SSR_GetJobNumber_JC(string JobNumberCode, out string JobNumberName, out int Units, out string StartDate, out string FinishDate)
        {
            JobNumberName = null;
            Units = 0;
            StartDate = null;
            FinishDate = null;
            return net.SSR_GetJobNumber_JC(JobNumberCode, ref JobNumberName, ref Units, ref StartDate, ref FinishDate);
        }

        public bool SSR_GetJobNumberFromProject_JC(string ProjectCode, string JobNumberCode)
        {
            return net.SSR_GetJobNumberFromProject_JC(ProjectCode, JobNumberCode);
        }

        public bool SSR_GetPenDriveSetting(out int FileMode, out string FileFix, out int DelAtt, out int Seplit, out int SeplitValue, out string Field, out string FieldFix)
        {
            FileMode = 0;
            FileFix = null;
            DelAtt = 0;
            Seplit = 0;
            SeplitValue = 0;
            Field = null;
            FieldFix = null;
            return net.SSR_GetPenDriveSetting(ref FileMode, ref FileFix, ref DelAtt, ref Seplit, ref SeplitValue, ref Field, ref FieldFix);
        }

        public bool SSR_GetProject_JC(string ProjectCode, out string ProjectName, out string StartDate, out string FinishDate)
        {
            ProjectName = null;
            StartDate = null;
            FinishDate = null;
            return net.SSR_GetProject_JC(ProjectCode, ref ProjectName, ref StartDate, ref FinishDate);
        }

        public bool SSR_GetShortkey(int ShortKeyID, ref int ShortKeyFun, ref int StateCode, ref string StateName, ref int AutoChange, ref string AutoChangeTime)
        {
            return net.SSR_GetShortkey(ShortKeyID, ref ShortKeyFun, ref StateCode, ref StateName, ref AutoChange, ref AutoChangeTime);
        }

        public bool SSR_GetTask_JC(int TaskCode, out string TaskName, out string StdTime)
        {
            TaskName = null;
            StdTime = null;
            return net.SSR_GetTask_JC(TaskCode, ref TaskName, ref StdTime);
        }

        public bool SSR_GetTaskFromJobNumber_JC(string JobNumberCode, int TaskCode, out string TaskName, out string StdTime)
        {
            TaskName = null;
            StdTime = null;
            return net.SSR_GetTaskFromJobNumber_JC(JobNumberCode, TaskCode, ref TaskName, ref StdTime);
        }

        public bool SSR_GetUnLockGroup(int dwMachineNumber, int CombNo, ref int Group1, ref int Group2, ref int Group3, ref int Group4, ref int Group5)
        {
            return net.SSR_GetUnLockGroup(dwMachineNumber, CombNo, ref Group1, ref Group2, ref Group3, ref Group4, ref Group5);
        }

        public bool SSR_GetUserBalance(string UserID, ref string Date, ref string UserBalance)
        {
            return net.SSR_GetUserBalance(UserID, ref Date, ref UserBalance);
        }

        public bool SSR_GetUserInfo(int dwMachineNumber, string dwEnrollNumber, out string Name, out string Password, out int Privilege, out bool Enabled)
        {
            Name = null;
            Password = null;
            Privilege = 0;
            Enabled = false;
            return net.SSR_GetUserInfo(dwMachineNumber, dwEnrollNumber, ref Name, ref Password, ref Privilege, ref Enabled);
        }

        public bool SSR_GetWorkCode(int AWorkCode, out string Name)
        {
            Name = null;
            return net.SSR_GetWorkCode(AWorkCode, ref Name);
        }

        public bool SSR_GetWorkCodeEx(int dwMachineNumber, string WorkCodeNum, out string Name)
        {
            Name = null;
            return net.SSR_GetWorkCodeEx(dwMachineNumber, WorkCodeNum, ref Name);
        }

        public bool SSR_GetWorkCodeExBatch(int dwMachineNumber, out string Buffer, int BufferSize)
        {
            Buffer = null;
            return net.SSR_GetWorkCodeExBatch(dwMachineNumber, ref Buffer, BufferSize);
        }

        public bool SSR_GetWorkCodeExByID(int dwMachineNumber, int workcodeID, out string WorkCodeNum, out string Name)
        {
            WorkCodeNum = null;
            Name = null;
            return net.SSR_GetWorkCodeExByID(dwMachineNumber, workcodeID, ref WorkCodeNum, ref Name);
        }

        public bool SSR_GetWorkCodeIDByName(int dwMachineNumber, string workcodeName, out int workcodeID)
        {
            workcodeID = 0;
            return net.SSR_GetWorkCodeIDByName(dwMachineNumber, workcodeName, ref workcodeID);
        }

        public bool SSR_SetBarCode(int Length, string Name, string Part1, string Part2, string Part3, string Part4, string Part5)
        {
            return net.SSR_SetBarCode(Length, Name, Part1, Part2, Part3, Part4, Part5);
        }

        public bool SSR_SetConceptInfo(string AllConcepts)
        {
            return net.SSR_SetConceptInfo(AllConcepts);
        }

        public bool SSR_SetGroupTZ(int dwMachineNumber, int GroupNo, int Tz1, int Tz2, int Tz3, int ValidHoliday, int VerifyStyle)
        {
            return net.SSR_SetGroupTZ(dwMachineNumber, GroupNo, Tz1, Tz2, Tz3, ValidHoliday, VerifyStyle);
        }

        public bool SSR_SetHoliday(int dwMachineNumber, int HolidayID, int BeginMonth, int BeginDay, int EndMonth, int EndDay, int TimeZoneID)
        {
            return net.SSR_SetHoliday(dwMachineNumber, HolidayID, BeginMonth, BeginDay, EndMonth, EndDay, TimeZoneID);
        }

        public bool SSR_SetJobCostShortkey(int ShortKeyID, string ShortKeyFun, string ShortKeyCustomName)
        {
            return net.SSR_SetJobCostShortkey(ShortKeyID, ShortKeyFun, ShortKeyCustomName);
        }

        public bool SSR_SetJobNumberFromProject_JC(string ProjectCode, string JobNumberCode)
        {
            return net.SSR_SetJobNumberFromProject_JC(ProjectCode, JobNumberCode);
        }

        public bool SSR_SetPenDriveSetting(int FileMode, string FileFix, int DelAtt, int Seplit, int SeplitValue, string Field, string FieldFix)
        {
            return net.SSR_SetPenDriveSetting(FileMode, FileFix, DelAtt, Seplit, SeplitValue, Field, FieldFix);
        }

        public bool SSR_SetProject_JC(string ProjectCode, string ProjectName, string StartDate, string FinishDate)
        {
            return net.SSR_SetProject_JC(ProjectCode, ProjectName, StartDate, FinishDate);
        }

        public bool SSR_SetShortkey(int ShortKeyID, int ShortKeyFun, int StateCode, string StateName, int AutoChange, string AutoChangeTime)
        {
            return net.SSR_SetShortkey(ShortKeyID, ShortKeyFun, StateCode, StateName, AutoChange, AutoChangeTime);
        }

        public bool SSR_SetTask_JC(int TaskCode, string TaskName, string StdTime)
        {
            return net.SSR_SetTask_JC(TaskCode, TaskName, StdTime);
        }

        public bool SSR_SetTaskFromJobNumber_JC(string JobNumberCode, int TaskCode, string TaskName, string StdTime)
        {
            return net.SSR_SetTaskFromJobNumber_JC(JobNumberCode, TaskCode, TaskName, StdTime);
        }

        public bool SSR_SetUnLockGroup(int dwMachineNumber, int CombNo, int Group1, int Group2, int Group3, int Group4, int Group5)
        {
            return net.SSR_SetUnLockGroup(dwMachineNumber, CombNo, Group1, Group2, Group3, Group4, Group5);
        }

        public bool SSR_SetUserBalance(string UserID, string Date, string UserBalance)
        {
            return net.SSR_SetUserBalance(UserID, Date, UserBalance);
        }

        public bool SSR_SetUserInfo(int dwMachineNumber, string dwEnrollNumber, string Name, string Password, int Privilege, bool Enabled)
        {
            return net.SSR_SetUserInfo(dwMachineNumber, dwEnrollNumber, Name, Password, Privilege, Enabled);
        }

        public bool SSR_SetUserSMS(int dwMachineNumber, string dwEnrollNumber, int SMSID)
        {
            return net.SSR_SetUserSMS(dwMachineNumber, dwEnrollNumber, SMSID);
        }

        public bool SSR_SetWorkCode(int AWorkCode, string Name)
        {
            return net.SSR_SetWorkCode(AWorkCode, Name);
        }

        public bool SSR_SetWorkCodeEx(int dwMachineNumber, string WorkCodeNum, string Name)
        {
            return net.SSR_SetWorkCodeEx(dwMachineNumber, WorkCodeNum, Name);
        }

        public bool SSR_SetWorkCodeExBatch(int dwMachineNumber, string Datas)
        {
            return net.SSR_SetWorkCodeExBatch(dwMachineNumber, Datas);
        }

        public bool StartEnroll(int UserID, int FingerID)
        {
            return net.StartEnroll(UserID, FingerID);
        }

        public bool StartIdentify()
        {
            return net.StartIdentify();
        }

        public bool TurnOffAlarm(int dwMachineNumber)
        {
            return net.TurnOffAlarm(dwMachineNumber);
        }

        public bool UploadPicture(int dwMachineNumber, string FileName, string InDevName)
        {
            return net.UploadPicture(dwMachineNumber, FileName, InDevName);
        }

        public bool UploadTheme(int dwMachineNumber, string FileName, string InDevName)
        {
            return net.UploadTheme(dwMachineNumber, FileName, InDevName);
        }

        public bool UploadUserPhoto(int dwMachineNumber, string FileName)
        {
            return net.UploadUserPhoto(dwMachineNumber, FileName);
        }

        public bool UseGroupTimeZone()
        {
            return net.UseGroupTimeZone();
        }
    }
}
