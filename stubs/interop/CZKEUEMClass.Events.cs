/*
 * Stand-in for the COM terminal SDK (zkeuemkeeper.CZKEUEMClass, CZKEUEMClass.cs): its realtime
 * events, in the COM form the screens' plain sinks take (no sender; user numbers as int, the
 * text user ID of the Ex events as string). Each is raised when the object's own
 * TalleVik.CZKEUEMNetClass raises its counterpart, on the thread that one raises it on. Only the
 * events the screens subscribe to are here. OnVerify hands on the user number the terminal sent
 * (-1 when no user matched).
 */
namespace zkeuemkeeper
{
    public delegate void _IZKEMEvents_OnConnectedEventHandler();
    public delegate void _IZKEMEvents_OnVerifyEventHandler(int UserID);
    public delegate void _IZKEMEvents_OnAttTransactionEventHandler(int EnrollNumber, int IsInValid, int AttState, int VerifyMethod, int Year, int Month, int Day, int Hour, int Minute, int Second);
    public delegate void _IZKEMEvents_OnAttTransactionExEventHandler(string EnrollNumber, int IsInValid, int AttState, int VerifyMethod, int Year, int Month, int Day, int Hour, int Minute, int Second, int WorkCode);
    public delegate void _IZKEMEvents_OnJobCostingTransactionExEventHandler(string EnrollNumber, int IsInValid, int AttState, int VerifyMethod, int Year, int Month, int Day, int Hour, int Minute, int Second, string Project, string JobNumber, int Task, int Units, int OtherUnits);
    public delegate void _IZKEMEvents_OnFingerFeatureEventHandler(int Score);
    public delegate void _IZKEMEvents_OnEnrollFingerEventHandler(int EnrollNumber, int FingerIndex, int ActionResult, int TemplateLength);
    public delegate void _IZKEMEvents_OnEnrollFingerExEventHandler(string EnrollNumber, int FingerIndex, int ActionResult, int TemplateLength);
    public delegate void _IZKEMEvents_OnKeyPressEventHandler(int Key);
    public delegate void _IZKEMEvents_OnDeleteTemplateEventHandler(int EnrollNumber, int FingerIndex);
    public delegate void _IZKEMEvents_OnNewUserEventHandler(int EnrollNumber);
    public delegate void _IZKEMEvents_OnHIDNumEventHandler(int CardNumber);
    public delegate void _IZKEMEvents_OnAlarmEventHandler(int AlarmType, int EnrollNumber, int Verified);
    public delegate void _IZKEMEvents_OnDoorEventHandler(int EventType);
    public delegate void _IZKEMEvents_OnEmptyCardEventHandler(int ActionResult);
    public delegate void _IZKEMEvents_OnWriteCardEventHandler(int EnrollNumber, int ActionResult, int Length);

    public partial class CZKEUEMClass
    {
        public CZKEUEMClass()
        {
            net.OnConnected += sender => OnConnected?.Invoke();
            net.OnVerify += (sender, userId, matched) => OnVerify?.Invoke(userId);
            net.OnAttTransaction += (sender, id, invalid, state, verify, year, month, day, hour, minute, second) => OnAttTransaction?.Invoke((int)id, invalid, state, verify, year, month, day, hour, minute, second);
            net.OnAttTransactionEx += (sender, id, invalid, state, verify, year, month, day, hour, minute, second, workCode) => OnAttTransactionEx?.Invoke(id.ToString(), invalid, state, verify, year, month, day, hour, minute, second, workCode);
            net.OnJobCostingTransactionEx += (sender, id, invalid, state, verify, year, month, day, hour, minute, second, project, job, task, units, otherUnits) => OnJobCostingTransactionEx?.Invoke(id.ToString(), invalid, state, verify, year, month, day, hour, minute, second, project, job, task, units, otherUnits);
            net.OnFingerFeature += (sender, e) => OnFingerFeature?.Invoke(e.score);
            net.OnEnrollFinger += (sender, id, finger, result, length, template) => OnEnrollFinger?.Invoke((int)id, finger, result, length);
            net.OnEnrollFingerEx += (sender, id, finger, result, length, template) => OnEnrollFingerEx?.Invoke(id, finger, result, length);
            net.OnKeyPress += (sender, e) => OnKeyPress?.Invoke(e.key);
            net.OnDeleteTemplate += (sender, id, finger) => OnDeleteTemplate?.Invoke((int)id, finger);
            net.OnNewUser += (sender, id, card, password, privilege) => OnNewUser?.Invoke((int)id);
            net.OnHIDNum += (sender, e) => OnHIDNum?.Invoke((int)e.cardNumber);
            net.OnAlarm += (sender, e) => OnAlarm?.Invoke(e.alarmType, (int)e.enrollNumber, e.verified);
            net.OnDoor += (sender, e) => OnDoor?.Invoke(e.eventType);
            net.OnEmptyCard += (sender, e) => OnEmptyCard?.Invoke(e.actionResult);
            net.OnWriteCard += (sender, e) => OnWriteCard?.Invoke((int)e.enrollNumber, e.actionResult, e.length);
        }

        public event _IZKEMEvents_OnConnectedEventHandler OnConnected;
        public event _IZKEMEvents_OnVerifyEventHandler OnVerify;
        public event _IZKEMEvents_OnAttTransactionEventHandler OnAttTransaction;
        public event _IZKEMEvents_OnAttTransactionExEventHandler OnAttTransactionEx;
        public event _IZKEMEvents_OnJobCostingTransactionExEventHandler OnJobCostingTransactionEx;
        public event _IZKEMEvents_OnFingerFeatureEventHandler OnFingerFeature;
        public event _IZKEMEvents_OnEnrollFingerEventHandler OnEnrollFinger;
        public event _IZKEMEvents_OnEnrollFingerExEventHandler OnEnrollFingerEx;
        public event _IZKEMEvents_OnKeyPressEventHandler OnKeyPress;
        public event _IZKEMEvents_OnDeleteTemplateEventHandler OnDeleteTemplate;
        public event _IZKEMEvents_OnNewUserEventHandler OnNewUser;
        public event _IZKEMEvents_OnHIDNumEventHandler OnHIDNum;
        public event _IZKEMEvents_OnAlarmEventHandler OnAlarm;
        public event _IZKEMEvents_OnDoorEventHandler OnDoor;
        public event _IZKEMEvents_OnEmptyCardEventHandler OnEmptyCard;
        public event _IZKEMEvents_OnWriteCardEventHandler OnWriteCard;
    }
}
