/*
 * Declares eleven events for terminal notifications, each with its own custom add and remove
 * accessors and its own delegate field, from l for OnKeyPress through v for OnAlarm. Every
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
		/// Handlers for OnKeyPress live only in field l, and both accessors change l solely through
		/// the compare-and-swap loop below.
		/// </summary>
		public event OnKeyPressEvent OnKeyPress
		{
			add
			{
				// Snapshot of l taken before any retry, so that the loop can detect a concurrent
				// change.
				OnKeyPressEvent onKeyPressEvent = l;
				OnKeyPressEvent onKeyPressEvent2;
				do
				{
					onKeyPressEvent2 = onKeyPressEvent;
					// CompareExchange writes the combined delegate only if l still equals the
					// snapshot, and it always returns what l held before the call. If two threads
					// add A and B while l is null, both snapshot null. The first writes A and gets
					// null back, which matches, so it stops. The second gets A back, retries with
					// A as its snapshot, and writes A+B, so neither handler is lost.
					onKeyPressEvent = System.Threading.Interlocked.CompareExchange(ref l, (OnKeyPressEvent)System.Delegate.Combine(onKeyPressEvent2, value), onKeyPressEvent);
				}
				while (onKeyPressEvent != onKeyPressEvent2);
			}
			remove
			{
				// The removal snapshot follows the same rule as the add path: the loop retries
				// until l is unchanged between the read and the write.
				OnKeyPressEvent onKeyPressEvent = l;
				OnKeyPressEvent onKeyPressEvent2;
				do
				{
					onKeyPressEvent2 = onKeyPressEvent;
					// Delegate.Remove drops the last occurrence of value. If value is not in the
					// list, it returns the list unchanged and the swap succeeds at once. If value
					// was the only handler, the result is null, so l becomes null.
					onKeyPressEvent = System.Threading.Interlocked.CompareExchange(ref l, (OnKeyPressEvent)System.Delegate.Remove(onKeyPressEvent2, value), onKeyPressEvent);
				}
				while (onKeyPressEvent != onKeyPressEvent2);
			}
		}

		/// <summary>
		/// OnEnrollFinger repeats the OnKeyPress pattern on field m. Adding the same handler twice
		/// keeps two entries, and each remove takes out only one of them.
		/// </summary>
		public event OnEnrollFingerEvent OnEnrollFinger
		{
			add
			{
				OnEnrollFingerEvent onEnrollFingerEvent = m;
				OnEnrollFingerEvent onEnrollFingerEvent2;
				do
				{
					onEnrollFingerEvent2 = onEnrollFingerEvent;
					// Combining with a null value returns the existing delegate, so subscribing
					// null leaves m as it was.
					onEnrollFingerEvent = System.Threading.Interlocked.CompareExchange(ref m, (OnEnrollFingerEvent)System.Delegate.Combine(onEnrollFingerEvent2, value), onEnrollFingerEvent);
				}
				while (onEnrollFingerEvent != onEnrollFingerEvent2);
			}
			remove
			{
				OnEnrollFingerEvent onEnrollFingerEvent = m;
				OnEnrollFingerEvent onEnrollFingerEvent2;
				do
				{
					onEnrollFingerEvent2 = onEnrollFingerEvent;
					onEnrollFingerEvent = System.Threading.Interlocked.CompareExchange(ref m, (OnEnrollFingerEvent)System.Delegate.Remove(onEnrollFingerEvent2, value), onEnrollFingerEvent);
				}
				while (onEnrollFingerEvent != onEnrollFingerEvent2);
			}
		}

		/// <summary>
		/// OnEnrollFingerEx uses field n with the identical retry loop. Its delegate type differs
		/// from OnEnrollFinger's, so the cast in each swap keeps the two lists separate.
		/// </summary>
		public event OnEnrollFingerExEvent OnEnrollFingerEx
		{
			add
			{
				OnEnrollFingerExEvent onEnrollFingerExEvent = n;
				OnEnrollFingerExEvent onEnrollFingerExEvent2;
				do
				{
					onEnrollFingerExEvent2 = onEnrollFingerExEvent;
					onEnrollFingerExEvent = System.Threading.Interlocked.CompareExchange(ref n, (OnEnrollFingerExEvent)System.Delegate.Combine(onEnrollFingerExEvent2, value), onEnrollFingerExEvent);
				}
				while (onEnrollFingerExEvent != onEnrollFingerExEvent2);
			}
			remove
			{
				OnEnrollFingerExEvent onEnrollFingerExEvent = n;
				OnEnrollFingerExEvent onEnrollFingerExEvent2;
				do
				{
					onEnrollFingerExEvent2 = onEnrollFingerExEvent;
					onEnrollFingerExEvent = System.Threading.Interlocked.CompareExchange(ref n, (OnEnrollFingerExEvent)System.Delegate.Remove(onEnrollFingerExEvent2, value), onEnrollFingerExEvent);
				}
				while (onEnrollFingerExEvent != onEnrollFingerExEvent2);
			}
		}

		/// <summary>
		/// OnNewUser keeps its handlers in field o.
		/// </summary>
		public event OnNewUserEvent OnNewUser
		{
			add
			{
				OnNewUserEvent onNewUserEvent = o;
				OnNewUserEvent onNewUserEvent2;
				do
				{
					onNewUserEvent2 = onNewUserEvent;
					onNewUserEvent = System.Threading.Interlocked.CompareExchange(ref o, (OnNewUserEvent)System.Delegate.Combine(onNewUserEvent2, value), onNewUserEvent);
				}
				while (onNewUserEvent != onNewUserEvent2);
			}
			remove
			{
				OnNewUserEvent onNewUserEvent = o;
				OnNewUserEvent onNewUserEvent2;
				do
				{
					onNewUserEvent2 = onNewUserEvent;
					// Removing a handler that was never added still runs one swap, which writes
					// back the same delegate.
					onNewUserEvent = System.Threading.Interlocked.CompareExchange(ref o, (OnNewUserEvent)System.Delegate.Remove(onNewUserEvent2, value), onNewUserEvent);
				}
				while (onNewUserEvent != onNewUserEvent2);
			}
		}

		/// <summary>
		/// OnConnected uses field p, and OnDisConnected below uses a separate field q, so
		/// subscribing to one never affects the other.
		/// </summary>
		public event OnConnectedEvent OnConnected
		{
			add
			{
				OnConnectedEvent onConnectedEvent = p;
				OnConnectedEvent onConnectedEvent2;
				do
				{
					onConnectedEvent2 = onConnectedEvent;
					onConnectedEvent = System.Threading.Interlocked.CompareExchange(ref p, (OnConnectedEvent)System.Delegate.Combine(onConnectedEvent2, value), onConnectedEvent);
				}
				while (onConnectedEvent != onConnectedEvent2);
			}
			remove
			{
				OnConnectedEvent onConnectedEvent = p;
				OnConnectedEvent onConnectedEvent2;
				do
				{
					onConnectedEvent2 = onConnectedEvent;
					onConnectedEvent = System.Threading.Interlocked.CompareExchange(ref p, (OnConnectedEvent)System.Delegate.Remove(onConnectedEvent2, value), onConnectedEvent);
				}
				while (onConnectedEvent != onConnectedEvent2);
			}
		}

		/// <summary>
		/// OnDisConnected follows the same compare-and-swap pattern on q.
		/// </summary>
		public event OnDisConnectedEvent OnDisConnected
		{
			add
			{
				OnDisConnectedEvent onDisConnectedEvent = q;
				OnDisConnectedEvent onDisConnectedEvent2;
				do
				{
					onDisConnectedEvent2 = onDisConnectedEvent;
					onDisConnectedEvent = System.Threading.Interlocked.CompareExchange(ref q, (OnDisConnectedEvent)System.Delegate.Combine(onDisConnectedEvent2, value), onDisConnectedEvent);
				}
				while (onDisConnectedEvent != onDisConnectedEvent2);
			}
			remove
			{
				OnDisConnectedEvent onDisConnectedEvent = q;
				OnDisConnectedEvent onDisConnectedEvent2;
				do
				{
					onDisConnectedEvent2 = onDisConnectedEvent;
					onDisConnectedEvent = System.Threading.Interlocked.CompareExchange(ref q, (OnDisConnectedEvent)System.Delegate.Remove(onDisConnectedEvent2, value), onDisConnectedEvent);
				}
				while (onDisConnectedEvent != onDisConnectedEvent2);
			}
		}

		/// <summary>
		/// OnVerify keeps its handlers in field r.
		/// </summary>
		public event OnVerifyEvent OnVerify
		{
			add
			{
				OnVerifyEvent onVerifyEvent = r;
				OnVerifyEvent onVerifyEvent2;
				do
				{
					onVerifyEvent2 = onVerifyEvent;
					onVerifyEvent = System.Threading.Interlocked.CompareExchange(ref r, (OnVerifyEvent)System.Delegate.Combine(onVerifyEvent2, value), onVerifyEvent);
				}
				while (onVerifyEvent != onVerifyEvent2);
			}
			remove
			{
				OnVerifyEvent onVerifyEvent = r;
				OnVerifyEvent onVerifyEvent2;
				do
				{
					onVerifyEvent2 = onVerifyEvent;
					onVerifyEvent = System.Threading.Interlocked.CompareExchange(ref r, (OnVerifyEvent)System.Delegate.Remove(onVerifyEvent2, value), onVerifyEvent);
				}
				while (onVerifyEvent != onVerifyEvent2);
			}
		}

		/// <summary>
		/// OnFingerFeature keeps its handlers in field s.
		/// </summary>
		public event OnFingerFeatureEvent OnFingerFeature
		{
			add
			{
				OnFingerFeatureEvent onFingerFeatureEvent = s;
				OnFingerFeatureEvent onFingerFeatureEvent2;
				do
				{
					onFingerFeatureEvent2 = onFingerFeatureEvent;
					onFingerFeatureEvent = System.Threading.Interlocked.CompareExchange(ref s, (OnFingerFeatureEvent)System.Delegate.Combine(onFingerFeatureEvent2, value), onFingerFeatureEvent);
				}
				while (onFingerFeatureEvent != onFingerFeatureEvent2);
			}
			remove
			{
				OnFingerFeatureEvent onFingerFeatureEvent = s;
				OnFingerFeatureEvent onFingerFeatureEvent2;
				do
				{
					onFingerFeatureEvent2 = onFingerFeatureEvent;
					onFingerFeatureEvent = System.Threading.Interlocked.CompareExchange(ref s, (OnFingerFeatureEvent)System.Delegate.Remove(onFingerFeatureEvent2, value), onFingerFeatureEvent);
				}
				while (onFingerFeatureEvent != onFingerFeatureEvent2);
			}
		}

		/// <summary>
		/// OnHIDNum keeps its handlers in field t.
		/// </summary>
		public event OnHIDNumEvent OnHIDNum
		{
			add
			{
				OnHIDNumEvent onHIDNumEvent = t;
				OnHIDNumEvent onHIDNumEvent2;
				do
				{
					onHIDNumEvent2 = onHIDNumEvent;
					onHIDNumEvent = System.Threading.Interlocked.CompareExchange(ref t, (OnHIDNumEvent)System.Delegate.Combine(onHIDNumEvent2, value), onHIDNumEvent);
				}
				while (onHIDNumEvent != onHIDNumEvent2);
			}
			remove
			{
				OnHIDNumEvent onHIDNumEvent = t;
				OnHIDNumEvent onHIDNumEvent2;
				do
				{
					onHIDNumEvent2 = onHIDNumEvent;
					onHIDNumEvent = System.Threading.Interlocked.CompareExchange(ref t, (OnHIDNumEvent)System.Delegate.Remove(onHIDNumEvent2, value), onHIDNumEvent);
				}
				while (onHIDNumEvent != onHIDNumEvent2);
			}
		}

		/// <summary>
		/// OnDoor keeps its handlers in field u.
		/// </summary>
		public event OnDoorEvent OnDoor
		{
			add
			{
				OnDoorEvent onDoorEvent = u;
				OnDoorEvent onDoorEvent2;
				do
				{
					onDoorEvent2 = onDoorEvent;
					onDoorEvent = System.Threading.Interlocked.CompareExchange(ref u, (OnDoorEvent)System.Delegate.Combine(onDoorEvent2, value), onDoorEvent);
				}
				while (onDoorEvent != onDoorEvent2);
			}
			remove
			{
				OnDoorEvent onDoorEvent = u;
				OnDoorEvent onDoorEvent2;
				do
				{
					onDoorEvent2 = onDoorEvent;
					onDoorEvent = System.Threading.Interlocked.CompareExchange(ref u, (OnDoorEvent)System.Delegate.Remove(onDoorEvent2, value), onDoorEvent);
				}
				while (onDoorEvent != onDoorEvent2);
			}
		}

		/// <summary>
		/// OnAlarm keeps its handlers in field v, the last of the eleven fields this class changes
		/// through Interlocked.
		/// </summary>
		public event OnAlarmEvent OnAlarm
		{
			add
			{
				OnAlarmEvent onAlarmEvent = v;
				OnAlarmEvent onAlarmEvent2;
				do
				{
					onAlarmEvent2 = onAlarmEvent;
					onAlarmEvent = System.Threading.Interlocked.CompareExchange(ref v, (OnAlarmEvent)System.Delegate.Combine(onAlarmEvent2, value), onAlarmEvent);
				}
				while (onAlarmEvent != onAlarmEvent2);
			}
			remove
			{
				OnAlarmEvent onAlarmEvent = v;
				OnAlarmEvent onAlarmEvent2;
				do
				{
					onAlarmEvent2 = onAlarmEvent;
					// If the swap returns a value other than the snapshot, another thread changed
					// v, and the loop repeats with that newer value as its snapshot.
					onAlarmEvent = System.Threading.Interlocked.CompareExchange(ref v, (OnAlarmEvent)System.Delegate.Remove(onAlarmEvent2, value), onAlarmEvent);
				}
				while (onAlarmEvent != onAlarmEvent2);
			}
		}
	}
}
