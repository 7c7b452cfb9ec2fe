/*
 * Passes native event callbacks from the xdsiii library on to managed listeners. The constructor
 * wraps four private handlers in delegates and registers each one for its event type on the given
 * connection. It keeps the returned listener handles for DestroyEvents. When the native side fires
 * an event, the matching On* handler copies the native XdsEvent fields into a new managed event
 * object. It then hands that object to the Broadcast method for its type, which invokes the
 * multicast chain that callers built with the Add/Remove methods.
 */
using System;
using System.Resources;
using System.Text;
using System.Reflection;
using System.Runtime.InteropServices;

namespace AlraLio.XdsIII
{
	public class EventManager
	{
		#region Classes/Properties/Fields/Defines

		/// <summary>
		/// Native library name used by both DllImport declarations below.
		/// </summary>
		const string s_strDllName = "xdsiii";

		/// <summary>
		/// Chains built by the Add/Remove methods; null means no listener, which each Broadcast
		/// method checks before invoking.
		/// </summary>
		private ErrorDelegate				m_errorDelegateChain = null;
		private MessageReceivedDelegate		m_messageReceivedDelegateChain = null;
		private FrameworkDelegate			m_frameworkDelegateChain = null;
		private UserDelegate				m_userDelegateChain = null;

		/// <summary>
		/// Set once in the constructor and passed to every RegisterListener and UnregisterListener
		/// call.
		/// </summary>
		private Int64						m_lConnectionHandle = 0;

		/// <summary>
		/// Used only to fetch the message thrown for a null listener argument.
		/// </summary>
		private	ResourceManager				m_Resources = null;

		/// <summary>
		/// Handles returned by RegisterListener in the constructor; DestroyEvents needs them to
		/// remove each native registration.
		/// </summary>
		private UInt32						m_lMessageReceivedListenerHandle = 0;
		private UInt32						m_lErrorListenerHandle = 0;
		private UInt32						m_lFrameworkListenerHandle = 0;
		private UInt32						m_lUserListenerHandle = 0;

		/// <summary>
		/// Native code holds only a function pointer to each handler, so these fields keep the
		/// delegates reachable while registered; a collected delegate would leave the native side
		/// calling a stale pointer.
		/// </summary>
		private XdsListenerDelegate			m_xdsUserDelegate = null;
		private XdsListenerDelegate			m_xdsFrameworkDelegate = null;
		private XdsListenerDelegate			m_xdsMessageReceivedDelegate = null;
		private XdsListenerDelegate			m_xdsErrorDelegate = null;
		#endregion

		#region External Declarations

		/// <summary>
		/// Registers a callback for one event type on a connection and returns a handle for that
		/// registration; the delegate is marshaled as a function pointer.
		/// </summary>
		[DllImport(s_strDllName, 
			   CharSet=CharSet.Unicode, 
			   ExactSpelling=true, 
			   EntryPoint="RegisterListener")]
			      private static extern uint RegisterListener(Int64 hConnection, EventType eEventType, [MarshalAs(UnmanagedType.FunctionPtr)] XdsListenerDelegate delListener, UInt32 uiListenerData , bool bRegisterLast);

		[DllImport(s_strDllName, 
			   CharSet=CharSet.Unicode, 
			   ExactSpelling=true, 
			   EntryPoint="UnregisterListener")]
			      private static extern bool UnregisterListener(Int64 hConnection, UInt32 uiListenerHandle);

		#endregion

		#region Constructors/Destructors

		/// <summary>
		/// Registers the error, message-received, user and framework handlers in that order. Each
		/// wrapper delegate is stored in its field before it is passed to native code, so it stays
		/// referenced while this object lives. Listener data 0 and the same final flag are passed
		/// for all four.
		/// </summary>
		public EventManager(Int64 lConnectionHandle)
		{
			m_lConnectionHandle = lConnectionHandle;

			// Reads the "AlraLio.XdsIII.Strings" resources from the assembly that contains this
			// object's runtime type.
			m_Resources = new ResourceManager("AlraLio.XdsIII.Strings", Assembly.GetAssembly(GetType()));

			m_xdsErrorDelegate = new XdsListenerDelegate(OnError);
			m_lErrorListenerHandle = RegisterListener(m_lConnectionHandle, EventType.XDSEVENT_ERROR, m_xdsErrorDelegate, (uint) 0, true);
			m_xdsMessageReceivedDelegate =  new XdsListenerDelegate(OnMessageReceived);
			m_lMessageReceivedListenerHandle = RegisterListener(m_lConnectionHandle, EventType.XDSEVENT_MESSAGE_RECEIVED, m_xdsMessageReceivedDelegate, (uint) 0, true);
			m_xdsUserDelegate = new XdsListenerDelegate(OnUser);
			m_lUserListenerHandle = RegisterListener(m_lConnectionHandle, EventType.XDSEVENT_USER, m_xdsUserDelegate, (uint) 0, true);
			m_xdsFrameworkDelegate = new XdsListenerDelegate(OnFramework);
			m_lFrameworkListenerHandle = RegisterListener(m_lConnectionHandle, EventType.XDSEVENT_FRAMEWORK, m_xdsFrameworkDelegate, (uint) 0, true);
		}

		#endregion

		#region Methods

		/// <summary>
		/// Unregisters all four native listeners with the stored handles, then drops every managed
		/// chain. Until new listeners are added, each Broadcast call then returns without invoking
		/// anything. The wrapper delegates remain in their fields.
		/// </summary>
		public void DestroyEvents()
		{
			UnregisterListener(m_lConnectionHandle, m_lErrorListenerHandle);
			UnregisterListener(m_lConnectionHandle, m_lMessageReceivedListenerHandle);
			UnregisterListener(m_lConnectionHandle, m_lFrameworkListenerHandle);
			UnregisterListener(m_lConnectionHandle, m_lUserListenerHandle);

			m_errorDelegateChain = null;
			m_messageReceivedDelegateChain = null;
			m_frameworkDelegateChain = null;
			m_userDelegateChain = null;
		}

		/// <summary>
		/// A null argument throws with the resource message. Adding the same delegate twice puts it
		/// in the chain twice, so it runs twice per event.
		/// </summary>
		public void AddErrorListener(ErrorDelegate errorDelegate)
		{
			if (errorDelegate == null)
			{
				string strMessage = m_Resources.GetString("IDS_NULL_DELEGATE");
				throw new NullReferenceException(strMessage);
			}
			else
			{
				// Delegate.Combine treats a null first argument as empty, so the first listener
				// added becomes the whole chain.
				m_errorDelegateChain = (ErrorDelegate) Delegate.Combine(m_errorDelegateChain, errorDelegate);
			}
		}

		/// <summary>
		/// Passing a delegate that was never added leaves the chain unchanged, and removing the
		/// only listener sets the chain back to null.
		/// </summary>
		public void RemoveErrorListener(ErrorDelegate errorDelegate)
		{
			if (errorDelegate == null)
			{
				string strMessage = m_Resources.GetString("IDS_NULL_DELEGATE");
				throw new NullReferenceException(strMessage);
			}
			else
			{
				// Delegate.Remove takes out the last occurrence: with chain A, B, A, removing A
				// leaves A, B, and removing A again leaves B.
				m_errorDelegateChain = (ErrorDelegate) Delegate.Remove(m_errorDelegateChain, errorDelegate);
			}
		}

		/// <summary>
		/// Same null check and Combine pattern as AddErrorListener, for framework listeners.
		/// </summary>
		public void AddFrameworkListener(FrameworkDelegate frameworkDelegate)
		{
			if (frameworkDelegate == null)
			{
				string strMessage = m_Resources.GetString("IDS_NULL_DELEGATE");
				throw new NullReferenceException(strMessage);
			}
			else
			{
				m_frameworkDelegateChain = (FrameworkDelegate) Delegate.Combine(m_frameworkDelegateChain, frameworkDelegate);
			}
		}

		public void RemoveFrameworkListener(FrameworkDelegate frameworkDelegate)
		{
			if (frameworkDelegate == null)
			{
				string strMessage = m_Resources.GetString("IDS_NULL_DELEGATE");
				throw new NullReferenceException(strMessage);
			}
			else
			{
				m_frameworkDelegateChain = (FrameworkDelegate) Delegate.Remove(m_frameworkDelegateChain, frameworkDelegate);
			}
		}

		
		public void AddMessageReceivedListener(MessageReceivedDelegate messageReceivedDelegate)
		{
			if (messageReceivedDelegate == null)
			{
				string strMessage = m_Resources.GetString("IDS_NULL_DELEGATE");
				throw new NullReferenceException(strMessage);
			}
			else
			{
				m_messageReceivedDelegateChain = (MessageReceivedDelegate) Delegate.Combine(m_messageReceivedDelegateChain, messageReceivedDelegate);
			}
		}

		public void RemoveMessageReceivedListener(MessageReceivedDelegate messageReceivedDelegate)
		{
			if (messageReceivedDelegate == null)
			{
				string strMessage = m_Resources.GetString("IDS_NULL_DELEGATE");
				throw new NullReferenceException(strMessage);
			}
			else
			{
				m_messageReceivedDelegateChain = (MessageReceivedDelegate) Delegate.Remove(m_messageReceivedDelegateChain, messageReceivedDelegate);
			}
		}

		public void AddUserListener(UserDelegate userDelegate)
		{
			if (userDelegate == null)
			{
				string strMessage = m_Resources.GetString("IDS_NULL_DELEGATE");
				throw new NullReferenceException(strMessage);
			}
			else
			{
				m_userDelegateChain = (UserDelegate) Delegate.Combine(m_userDelegateChain, userDelegate);
			}
		}

		public void RemoveUserListener(UserDelegate userDelegate)
		{
			if (userDelegate == null)
			{
				string strMessage = m_Resources.GetString("IDS_NULL_DELEGATE");
				throw new NullReferenceException(strMessage);
			}
			else
			{
				m_userDelegateChain = (UserDelegate) Delegate.Remove(m_userDelegateChain, userDelegate);
			}
		}

		/// <summary>
		/// Invokes each error listener in the order added, on the calling thread. If one throws,
		/// later listeners are skipped and the exception reaches the caller, which for native
		/// events is OnError. Being public, it also lets managed code raise an event directly.
		/// </summary>
		public void BroadcastErrorEvent(ErrorEvent errorEvent)
		{
			// Covers both "never added" and "all removed", since Delegate.Remove returns null once
			// the last listener is gone.
			if (m_errorDelegateChain == null)
			{
				return;
			}

			m_errorDelegateChain(errorEvent);
		}

		/// <summary>
		/// Same dispatch rules as BroadcastErrorEvent, for framework listeners.
		/// </summary>
		public void BroadcastFrameworkEvent(FrameworkEvent frameworkEvent)
		{
			if (m_frameworkDelegateChain == null)
			{
				return;
			}

			m_frameworkDelegateChain(frameworkEvent);
		}

		public void BroadcastMessageReceivedEvent(MessageReceivedEvent messageReceivedEvent)
		{
			if (m_messageReceivedDelegateChain == null)
			{
				return;
			}

			m_messageReceivedDelegateChain(messageReceivedEvent);
		}

		public void BroadcastUserEvent(UserEvent userEvent)
		{
			if (m_userDelegateChain == null)
			{
				return;
			}

			m_userDelegateChain(userEvent);
		}

		/// <summary>
		/// Native callback for message-received events. It copies the header fields into a new
		/// MessageReceivedEvent, broadcasts it and returns true; uiListenerData is not used.
		/// Strings and payload are copied into managed memory, so listeners hold no pointers into
		/// the native event.
		/// </summary>
		private bool OnMessageReceived(ref XdsEvent xdsEvent, UInt32 uiListenerData)
		{
			MessageReceivedEvent messageReceivedEvent = new MessageReceivedEvent();

			messageReceivedEvent.Connection = xdsEvent.lConnection;
			// A zero description pointer leaves Description null rather than empty.
			if (xdsEvent.lpwstrDesc != (IntPtr) 0)
			{
				messageReceivedEvent.Description = Marshal.PtrToStringUni(xdsEvent.lpwstrDesc);
			}
			messageReceivedEvent.Id = xdsEvent.uiId;
			messageReceivedEvent.ModuleLineNumber = xdsEvent.uiModuleLineNumber;
			messageReceivedEvent.ModuleName = new string(xdsEvent.wszModuleName);
			messageReceivedEvent.SubClass = xdsEvent.uiSubClass;
			messageReceivedEvent.TimeStampMicroSec = xdsEvent.uiTimeStampMicroSec;
			messageReceivedEvent.TimeStampSec = xdsEvent.uiTimeStampSec;
			messageReceivedEvent.Version = xdsEvent.uiVersion;

			// The payload is copied only when its pointer is non-zero, as uiDataLength bytes;
			// otherwise Data stays null. The length is cast to int, so it has to fit in Int32.
			if (xdsEvent.byData != (IntPtr) 0)
			{
				messageReceivedEvent.Data = new byte[(int) xdsEvent.uiDataLength];
				Marshal.Copy(xdsEvent.byData, messageReceivedEvent.Data, 0, (int) xdsEvent.uiDataLength);
			}

			BroadcastMessageReceivedEvent(messageReceivedEvent);
			
			return true;
		}

		/// <summary>
		/// Same conversion as OnMessageReceived, except that the payload becomes an ANSI string for
		/// ErrorEvent.Data instead of a byte array.
		/// </summary>
		private bool OnError(ref XdsEvent xdsEvent, UInt32 uiListenerData)
		{
			ErrorEvent errorEvent = new ErrorEvent();

			errorEvent.Connection = xdsEvent.lConnection;
			if (xdsEvent.lpwstrDesc != (IntPtr) 0)
			{
				errorEvent.Description = Marshal.PtrToStringUni(xdsEvent.lpwstrDesc);
			}
			errorEvent.Id = xdsEvent.uiId;
			errorEvent.ModuleLineNumber = xdsEvent.uiModuleLineNumber;
			errorEvent.ModuleName = new string(xdsEvent.wszModuleName);
			errorEvent.SubClass = xdsEvent.uiSubClass;
			errorEvent.TimeStampMicroSec = xdsEvent.uiTimeStampMicroSec;
			errorEvent.TimeStampSec = xdsEvent.uiTimeStampSec;
			errorEvent.Version = xdsEvent.uiVersion;

			if (xdsEvent.byData != (IntPtr) 0)
			{
				// The string length comes from uiDataLength, not from a terminating zero.
				errorEvent.Data = Marshal.PtrToStringAnsi(xdsEvent.byData, (int) xdsEvent.uiDataLength);
			}

			BroadcastErrorEvent(errorEvent);
			
			return true;
		}

		/// <summary>
		/// Same conversion as OnMessageReceived, producing a FrameworkEvent with a byte-array
		/// payload.
		/// </summary>
		private bool OnFramework(ref XdsEvent xdsEvent, UInt32 uiListenerData)
		{
			FrameworkEvent frameworkEvent = new FrameworkEvent();

			frameworkEvent.Connection = xdsEvent.lConnection;
			if (xdsEvent.lpwstrDesc != (IntPtr) 0)
			{
				frameworkEvent.Description = Marshal.PtrToStringUni(xdsEvent.lpwstrDesc);
			}
			frameworkEvent.Id = xdsEvent.uiId;
			frameworkEvent.ModuleLineNumber = xdsEvent.uiModuleLineNumber;
			frameworkEvent.ModuleName = new string(xdsEvent.wszModuleName);
			frameworkEvent.SubClass = xdsEvent.uiSubClass;
			frameworkEvent.TimeStampMicroSec = xdsEvent.uiTimeStampMicroSec;
			frameworkEvent.TimeStampSec = xdsEvent.uiTimeStampSec;
			frameworkEvent.Version = xdsEvent.uiVersion;

			if (xdsEvent.byData != (IntPtr) 0)
			{
				frameworkEvent.Data = new byte[(int) xdsEvent.uiDataLength];
				Marshal.Copy(xdsEvent.byData, frameworkEvent.Data, 0, (int) xdsEvent.uiDataLength);
			}

			BroadcastFrameworkEvent(frameworkEvent);
			
			return true;
		}

		/// <summary>
		/// Same conversion as OnMessageReceived, producing a UserEvent with a byte-array payload.
		/// </summary>
		private bool OnUser(ref XdsEvent xdsEvent, UInt32 uiListenerData)
		{
			UserEvent userEvent = new UserEvent();

			userEvent.Connection = xdsEvent.lConnection;
			if (xdsEvent.lpwstrDesc != (IntPtr) 0)
			{
				userEvent.Description = Marshal.PtrToStringUni(xdsEvent.lpwstrDesc);
			}
			userEvent.Id = xdsEvent.uiId;
			userEvent.ModuleLineNumber = xdsEvent.uiModuleLineNumber;
			userEvent.ModuleName = new string(xdsEvent.wszModuleName);
			userEvent.SubClass = xdsEvent.uiSubClass;
			userEvent.TimeStampMicroSec = xdsEvent.uiTimeStampMicroSec;
			userEvent.TimeStampSec = xdsEvent.uiTimeStampSec;
			userEvent.Version = xdsEvent.uiVersion;

			if (xdsEvent.byData != (IntPtr) 0)
			{
				userEvent.Data = new byte[(int) xdsEvent.uiDataLength];
				Marshal.Copy(xdsEvent.byData, userEvent.Data, 0, (int) xdsEvent.uiDataLength);
			}

			BroadcastUserEvent(userEvent);
			
			return true;
		}


		#endregion

	}
}
