/*
 * Declares eleven events for terminal notifications, each with its own custom add and remove
 * accessors and its own delegate field, from onKeyPress for OnKeyPress through onAlarm for OnAlarm. Every
 * accessor uses the same lock-free loop: read the field, build a new delegate with
 * Delegate.Combine or Delegate.Remove, and publish it with Interlocked.CompareExchange only if no
 * other thread changed the field in the meantime. Because delegates are immutable, a reader
 * holding an earlier value of a field keeps a stable invocation list while handlers are added or
 * removed.
 */
namespace TalleVik
{
	public partial class CZKEUEMNetClass
	{
		/// <summary>
		/// Handlers for OnKeyPress live only in field onKeyPress, and both accessors change onKeyPress solely through
		/// the compare-and-swap loop below.
		/// </summary>
		public event OnKeyPressEvent OnKeyPress
		{
			add
			{
				// Snapshot of onKeyPress taken before any retry, so that the loop can detect a concurrent
				// change.
				OnKeyPressEvent onKeyPressEvent = onKeyPress;
				OnKeyPressEvent onKeyPressEvent2;
				do
				{
					onKeyPressEvent2 = onKeyPressEvent;
					// CompareExchange writes the combined delegate only if onKeyPress still equals the
					// snapshot, and it always returns what onKeyPress held before the call. If two threads
					// add A and B while onKeyPress is null, both snapshot null. The first writes A and gets
					// null back, which matches, so it stops. The second gets A back, retries with
					// A as its snapshot, and writes A+B, so neither handler is lost.
					onKeyPressEvent = System.Threading.Interlocked.CompareExchange(ref onKeyPress, (OnKeyPressEvent)System.Delegate.Combine(onKeyPressEvent2, value), onKeyPressEvent);
				}
				while (onKeyPressEvent != onKeyPressEvent2);
			}
			remove
			{
				// The removal snapshot follows the same rule as the add path: the loop retries
				// until onKeyPress is unchanged between the read and the write.
				OnKeyPressEvent onKeyPressEvent = onKeyPress;
				OnKeyPressEvent onKeyPressEvent2;
				do
				{
					onKeyPressEvent2 = onKeyPressEvent;
					// Delegate.Remove drops the last occurrence of value. If value is not in the
					// list, it returns the list unchanged and the swap succeeds at once. If value
					// was the only handler, the result is null, so onKeyPress becomes null.
					onKeyPressEvent = System.Threading.Interlocked.CompareExchange(ref onKeyPress, (OnKeyPressEvent)System.Delegate.Remove(onKeyPressEvent2, value), onKeyPressEvent);
				}
				while (onKeyPressEvent != onKeyPressEvent2);
			}
		}

		/// <summary>
		/// OnEnrollFinger repeats the OnKeyPress pattern on field onEnrollFinger. Adding the same handler twice
		/// keeps two entries, and each remove takes out only one of them.
		/// </summary>
		public event OnEnrollFingerEvent OnEnrollFinger
		{
			add
			{
				OnEnrollFingerEvent onEnrollFingerEvent = onEnrollFinger;
				OnEnrollFingerEvent onEnrollFingerEvent2;
				do
				{
					onEnrollFingerEvent2 = onEnrollFingerEvent;
					// Combining with a null value returns the existing delegate, so subscribing
					// null leaves onEnrollFinger as it was.
					onEnrollFingerEvent = System.Threading.Interlocked.CompareExchange(ref onEnrollFinger, (OnEnrollFingerEvent)System.Delegate.Combine(onEnrollFingerEvent2, value), onEnrollFingerEvent);
				}
				while (onEnrollFingerEvent != onEnrollFingerEvent2);
			}
			remove
			{
				OnEnrollFingerEvent onEnrollFingerEvent = onEnrollFinger;
				OnEnrollFingerEvent onEnrollFingerEvent2;
				do
				{
					onEnrollFingerEvent2 = onEnrollFingerEvent;
					onEnrollFingerEvent = System.Threading.Interlocked.CompareExchange(ref onEnrollFinger, (OnEnrollFingerEvent)System.Delegate.Remove(onEnrollFingerEvent2, value), onEnrollFingerEvent);
				}
				while (onEnrollFingerEvent != onEnrollFingerEvent2);
			}
		}

		/// <summary>
		/// OnEnrollFingerEx uses field onEnrollFingerEx with the identical retry loop. Its delegate type differs
		/// from OnEnrollFinger's, so the cast in each swap keeps the two lists separate.
		/// </summary>
		public event OnEnrollFingerExEvent OnEnrollFingerEx
		{
			add
			{
				OnEnrollFingerExEvent onEnrollFingerExEvent = onEnrollFingerEx;
				OnEnrollFingerExEvent onEnrollFingerExEvent2;
				do
				{
					onEnrollFingerExEvent2 = onEnrollFingerExEvent;
					onEnrollFingerExEvent = System.Threading.Interlocked.CompareExchange(ref onEnrollFingerEx, (OnEnrollFingerExEvent)System.Delegate.Combine(onEnrollFingerExEvent2, value), onEnrollFingerExEvent);
				}
				while (onEnrollFingerExEvent != onEnrollFingerExEvent2);
			}
			remove
			{
				OnEnrollFingerExEvent onEnrollFingerExEvent = onEnrollFingerEx;
				OnEnrollFingerExEvent onEnrollFingerExEvent2;
				do
				{
					onEnrollFingerExEvent2 = onEnrollFingerExEvent;
					onEnrollFingerExEvent = System.Threading.Interlocked.CompareExchange(ref onEnrollFingerEx, (OnEnrollFingerExEvent)System.Delegate.Remove(onEnrollFingerExEvent2, value), onEnrollFingerExEvent);
				}
				while (onEnrollFingerExEvent != onEnrollFingerExEvent2);
			}
		}

		/// <summary>
		/// OnNewUser keeps its handlers in field onNewUser.
		/// </summary>
		public event OnNewUserEvent OnNewUser
		{
			add
			{
				OnNewUserEvent onNewUserEvent = onNewUser;
				OnNewUserEvent onNewUserEvent2;
				do
				{
					onNewUserEvent2 = onNewUserEvent;
					onNewUserEvent = System.Threading.Interlocked.CompareExchange(ref onNewUser, (OnNewUserEvent)System.Delegate.Combine(onNewUserEvent2, value), onNewUserEvent);
				}
				while (onNewUserEvent != onNewUserEvent2);
			}
			remove
			{
				OnNewUserEvent onNewUserEvent = onNewUser;
				OnNewUserEvent onNewUserEvent2;
				do
				{
					onNewUserEvent2 = onNewUserEvent;
					// Removing a handler that was never added still runs one swap, which writes
					// back the same delegate.
					onNewUserEvent = System.Threading.Interlocked.CompareExchange(ref onNewUser, (OnNewUserEvent)System.Delegate.Remove(onNewUserEvent2, value), onNewUserEvent);
				}
				while (onNewUserEvent != onNewUserEvent2);
			}
		}

		/// <summary>
		/// OnConnected uses field onConnected, and OnDisConnected below uses a separate field onDisConnected, so
		/// subscribing to one never affects the other.
		/// </summary>
		public event OnConnectedEvent OnConnected
		{
			add
			{
				OnConnectedEvent onConnectedEvent = onConnected;
				OnConnectedEvent onConnectedEvent2;
				do
				{
					onConnectedEvent2 = onConnectedEvent;
					onConnectedEvent = System.Threading.Interlocked.CompareExchange(ref onConnected, (OnConnectedEvent)System.Delegate.Combine(onConnectedEvent2, value), onConnectedEvent);
				}
				while (onConnectedEvent != onConnectedEvent2);
			}
			remove
			{
				OnConnectedEvent onConnectedEvent = onConnected;
				OnConnectedEvent onConnectedEvent2;
				do
				{
					onConnectedEvent2 = onConnectedEvent;
					onConnectedEvent = System.Threading.Interlocked.CompareExchange(ref onConnected, (OnConnectedEvent)System.Delegate.Remove(onConnectedEvent2, value), onConnectedEvent);
				}
				while (onConnectedEvent != onConnectedEvent2);
			}
		}

		/// <summary>
		/// OnDisConnected follows the same compare-and-swap pattern on onDisConnected.
		/// </summary>
		public event OnDisConnectedEvent OnDisConnected
		{
			add
			{
				OnDisConnectedEvent onDisConnectedEvent = onDisConnected;
				OnDisConnectedEvent onDisConnectedEvent2;
				do
				{
					onDisConnectedEvent2 = onDisConnectedEvent;
					onDisConnectedEvent = System.Threading.Interlocked.CompareExchange(ref onDisConnected, (OnDisConnectedEvent)System.Delegate.Combine(onDisConnectedEvent2, value), onDisConnectedEvent);
				}
				while (onDisConnectedEvent != onDisConnectedEvent2);
			}
			remove
			{
				OnDisConnectedEvent onDisConnectedEvent = onDisConnected;
				OnDisConnectedEvent onDisConnectedEvent2;
				do
				{
					onDisConnectedEvent2 = onDisConnectedEvent;
					onDisConnectedEvent = System.Threading.Interlocked.CompareExchange(ref onDisConnected, (OnDisConnectedEvent)System.Delegate.Remove(onDisConnectedEvent2, value), onDisConnectedEvent);
				}
				while (onDisConnectedEvent != onDisConnectedEvent2);
			}
		}

		/// <summary>
		/// OnVerify keeps its handlers in field onVerify.
		/// </summary>
		public event OnVerifyEvent OnVerify
		{
			add
			{
				OnVerifyEvent onVerifyEvent = onVerify;
				OnVerifyEvent onVerifyEvent2;
				do
				{
					onVerifyEvent2 = onVerifyEvent;
					onVerifyEvent = System.Threading.Interlocked.CompareExchange(ref onVerify, (OnVerifyEvent)System.Delegate.Combine(onVerifyEvent2, value), onVerifyEvent);
				}
				while (onVerifyEvent != onVerifyEvent2);
			}
			remove
			{
				OnVerifyEvent onVerifyEvent = onVerify;
				OnVerifyEvent onVerifyEvent2;
				do
				{
					onVerifyEvent2 = onVerifyEvent;
					onVerifyEvent = System.Threading.Interlocked.CompareExchange(ref onVerify, (OnVerifyEvent)System.Delegate.Remove(onVerifyEvent2, value), onVerifyEvent);
				}
				while (onVerifyEvent != onVerifyEvent2);
			}
		}

		/// <summary>
		/// OnFingerFeature keeps its handlers in field onFingerFeature.
		/// </summary>
		public event OnFingerFeatureEvent OnFingerFeature
		{
			add
			{
				OnFingerFeatureEvent onFingerFeatureEvent = onFingerFeature;
				OnFingerFeatureEvent onFingerFeatureEvent2;
				do
				{
					onFingerFeatureEvent2 = onFingerFeatureEvent;
					onFingerFeatureEvent = System.Threading.Interlocked.CompareExchange(ref onFingerFeature, (OnFingerFeatureEvent)System.Delegate.Combine(onFingerFeatureEvent2, value), onFingerFeatureEvent);
				}
				while (onFingerFeatureEvent != onFingerFeatureEvent2);
			}
			remove
			{
				OnFingerFeatureEvent onFingerFeatureEvent = onFingerFeature;
				OnFingerFeatureEvent onFingerFeatureEvent2;
				do
				{
					onFingerFeatureEvent2 = onFingerFeatureEvent;
					onFingerFeatureEvent = System.Threading.Interlocked.CompareExchange(ref onFingerFeature, (OnFingerFeatureEvent)System.Delegate.Remove(onFingerFeatureEvent2, value), onFingerFeatureEvent);
				}
				while (onFingerFeatureEvent != onFingerFeatureEvent2);
			}
		}

		/// <summary>
		/// OnHIDNum keeps its handlers in field onHIDNum.
		/// </summary>
		public event OnHIDNumEvent OnHIDNum
		{
			add
			{
				OnHIDNumEvent onHIDNumEvent = onHIDNum;
				OnHIDNumEvent onHIDNumEvent2;
				do
				{
					onHIDNumEvent2 = onHIDNumEvent;
					onHIDNumEvent = System.Threading.Interlocked.CompareExchange(ref onHIDNum, (OnHIDNumEvent)System.Delegate.Combine(onHIDNumEvent2, value), onHIDNumEvent);
				}
				while (onHIDNumEvent != onHIDNumEvent2);
			}
			remove
			{
				OnHIDNumEvent onHIDNumEvent = onHIDNum;
				OnHIDNumEvent onHIDNumEvent2;
				do
				{
					onHIDNumEvent2 = onHIDNumEvent;
					onHIDNumEvent = System.Threading.Interlocked.CompareExchange(ref onHIDNum, (OnHIDNumEvent)System.Delegate.Remove(onHIDNumEvent2, value), onHIDNumEvent);
				}
				while (onHIDNumEvent != onHIDNumEvent2);
			}
		}

		/// <summary>
		/// OnDoor keeps its handlers in field onDoor.
		/// </summary>
		public event OnDoorEvent OnDoor
		{
			add
			{
				OnDoorEvent onDoorEvent = onDoor;
				OnDoorEvent onDoorEvent2;
				do
				{
					onDoorEvent2 = onDoorEvent;
					onDoorEvent = System.Threading.Interlocked.CompareExchange(ref onDoor, (OnDoorEvent)System.Delegate.Combine(onDoorEvent2, value), onDoorEvent);
				}
				while (onDoorEvent != onDoorEvent2);
			}
			remove
			{
				OnDoorEvent onDoorEvent = onDoor;
				OnDoorEvent onDoorEvent2;
				do
				{
					onDoorEvent2 = onDoorEvent;
					onDoorEvent = System.Threading.Interlocked.CompareExchange(ref onDoor, (OnDoorEvent)System.Delegate.Remove(onDoorEvent2, value), onDoorEvent);
				}
				while (onDoorEvent != onDoorEvent2);
			}
		}

		/// <summary>
		/// OnAlarm keeps its handlers in field onAlarm, the last of the eleven fields this class changes
		/// through Interlocked.
		/// </summary>
		public event OnAlarmEvent OnAlarm
		{
			add
			{
				OnAlarmEvent onAlarmEvent = onAlarm;
				OnAlarmEvent onAlarmEvent2;
				do
				{
					onAlarmEvent2 = onAlarmEvent;
					onAlarmEvent = System.Threading.Interlocked.CompareExchange(ref onAlarm, (OnAlarmEvent)System.Delegate.Combine(onAlarmEvent2, value), onAlarmEvent);
				}
				while (onAlarmEvent != onAlarmEvent2);
			}
			remove
			{
				OnAlarmEvent onAlarmEvent = onAlarm;
				OnAlarmEvent onAlarmEvent2;
				do
				{
					onAlarmEvent2 = onAlarmEvent;
					// If the swap returns a value other than the snapshot, another thread changed
					// onAlarm, and the loop repeats with that newer value as its snapshot.
					onAlarmEvent = System.Threading.Interlocked.CompareExchange(ref onAlarm, (OnAlarmEvent)System.Delegate.Remove(onAlarmEvent2, value), onAlarmEvent);
				}
				while (onAlarmEvent != onAlarmEvent2);
			}
		}
	}
}
