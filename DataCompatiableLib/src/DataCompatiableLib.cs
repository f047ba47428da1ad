/*
 * Wraps a COM control's dispatch interface, its event interface and a coclass whose methods the
 * runtime forwards to the COM object, plus the code that routes COM events to .NET delegates. Each
 * handler added to the event provider gets its own sink helper, which is advised on a connection
 * point found through the container passed to the constructor. The sink and its cookie go into one
 * list shared by both events. When the COM side fires an event, the sink calls its stored
 * delegate. Removing the last sink releases the connection point, so the next add looks it up
 * again.
 */
using System;
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;
using System.Security.Permissions;
using System.Reflection;
using System.Threading;

namespace DataCompatiableLib
{
	[ComImport, TypeLibType((short)34), Guid("aab8a073-1e77-494e-952b-47df72998223"), ClassInterface(ClassInterfaceType.None), ComSourceInterfaces("DataCompatiableLib._DDataCompatiableEvents\0\0")]
	public partial class DataCompatiableClass : _DDataCompatiable, DataCompatiable, _DDataCompatiableEvents_Event
	{
		/// <summary>
		/// DispId -552 is the standard about-box dispatch id; the extern InternalCall bodies mean
		/// each call is dispatched to the underlying COM object rather than run as managed code.
		/// </summary>
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		[DispId(-552)]
		public virtual extern void AboutBox();
		
		/// <summary>
		/// String arguments are marshalled as BSTRs and the COM object's boolean result is
		/// returned; these DispIds must stay in step with those on _DDataCompatiable.
		/// </summary>
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		[DispId(1)]
		public virtual extern bool InitCom([In, MarshalAs(UnmanagedType.BStr)] string strHandle);
		
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		[DispId(2)]
		public virtual extern bool Confirm([In, MarshalAs(UnmanagedType.BStr)] string nFlag);
		
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		[DispId(3)]
		public virtual extern bool DataSend([In, MarshalAs(UnmanagedType.BStr)] string nFlag, [In, MarshalAs(UnmanagedType.BStr)] string strData);
	}
	
	/// <summary>
	/// InterfaceType 2 makes this a dispatch-only interface, so members are reached by DispId
	/// rather than vtable order.
	/// </summary>
	[ComImport, Guid("6943999f-092f-4a63-9550-1bd394f44a0b"), TypeLibType((short)4096), InterfaceType((short)2)]
	public interface _DDataCompatiable
	{
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		[DispId(-552)]
		void AboutBox();

		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		[DispId(1)]
		bool InitCom([In, MarshalAs(UnmanagedType.BStr)] string strHandle);

		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		[DispId(2)]
		bool Confirm([In, MarshalAs(UnmanagedType.BStr)] string nFlag);

		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		[DispId(3)]
		bool DataSend([In, MarshalAs(UnmanagedType.BStr)] string nFlag, [In, MarshalAs(UnmanagedType.BStr)] string strData);
	}
	
	/// <summary>
	/// Outgoing interface the COM object calls back on; the sink helper implements it so the object
	/// can be advised with a managed instance.
	/// </summary>
	[ComImport, TypeLibType((short)4096), Guid("dc949ad6-9e5a-4a64-bece-578ba51eb769"), InterfaceType((short)2)]
	public interface _DDataCompatiableEvents
	{
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		[DispId(1)]
		void EvtActionResult([In, MarshalAs(UnmanagedType.BStr)] string MSG);

		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		[DispId(2)]
		void EvtRcvData([In, MarshalAs(UnmanagedType.BStr)] string nFlag, [In, MarshalAs(UnmanagedType.BStr)] string strData);
	}
	
	[ComVisible(false)]
	public delegate void _DDataCompatiableEvents_EvtActionResultEventHandler([In, MarshalAs(UnmanagedType.BStr)] string MSG);

	[ComVisible(false)]
	public delegate void _DDataCompatiableEvents_EvtRcvDataEventHandler([In, MarshalAs(UnmanagedType.BStr)] string nFlag, [In, MarshalAs(UnmanagedType.BStr)] string strData);
	
	/// <summary>
	/// One instance exists per added handler, and only one of its two delegate fields is ever set,
	/// so the event it was not created for is dropped by the null checks.
	/// </summary>
	[ClassInterface(ClassInterfaceType.None)]
	public sealed class _DDataCompatiableEvents_SinkHelper : _DDataCompatiableEvents
	{
		public _DDataCompatiableEvents_EvtRcvDataEventHandler m_EvtRcvDataDelegate;

		public _DDataCompatiableEvents_EvtActionResultEventHandler m_EvtActionResultDelegate;

		/// <summary>
		/// Cookie from Advise, kept so remove can Unadvise exactly this sink.
		/// </summary>
		public int m_dwCookie;
		
		public void EvtRcvData(string nFlag, string strData)
		{
			if (this.m_EvtRcvDataDelegate != null)
			{
				this.m_EvtRcvDataDelegate(nFlag, strData);
			}
		}

		public void EvtActionResult(string MSG)
		{
			if (this.m_EvtActionResultDelegate != null)
			{
				this.m_EvtActionResultDelegate(MSG);
			}
		}
		
		internal _DDataCompatiableEvents_SinkHelper()
		{
			this.m_dwCookie = 0;
			this.m_EvtRcvDataDelegate = null;
			this.m_EvtActionResultDelegate = null;
		}
	}

	
	internal sealed partial class _DDataCompatiableEvents_EventProvider : _DDataCompatiableEvents_Event, IDisposable
	{
		private System.Runtime.InteropServices.UCOMIConnectionPointContainer m_ConnectionPointContainer;

		/// <summary>
		/// Shared by both events; null before the first add and after the last remove.
		/// </summary>
		private System.Collections.ArrayList m_aEventSinkHelpers;

		private System.Runtime.InteropServices.UCOMIConnectionPoint m_ConnectionPoint;

		/// <summary>
		/// Runs lazily from the first add, and again after a final remove has cleared the
		/// connection point and list.
		/// </summary>
		private void Init()
		{
			UCOMIConnectionPoint cp = null;
			Guid _riid = new Guid(new byte[]
			{
				214,
				154,
				148,
				220,
				90,
				158,
				100,
				74,
				190,
				206,
				87,
				139,
				165,
				30,
				183,
				105
			});
			this.m_ConnectionPointContainer.FindConnectionPoint(ref _riid, out cp);
			this.m_ConnectionPoint = (System.Runtime.InteropServices.UCOMIConnectionPoint)cp;
			this.m_aEventSinkHelpers = new System.Collections.ArrayList();
		}
		
		public event _DDataCompatiableEvents_EvtRcvDataEventHandler EvtRcvData
		{
			add
			{
				// Locks on the provider itself so concurrent adds and removes cannot interleave
				// list and connection-point updates.
				Monitor.Enter(this);
				try
				{
					if (this.m_ConnectionPoint == null)
					{
						this.Init();
					}
					_DDataCompatiableEvents_SinkHelper sinkHelper = new _DDataCompatiableEvents_SinkHelper();
					int dwCookie = 0;
					// If Advise throws, the sink is never stored in the list.
					this.m_ConnectionPoint.Advise(sinkHelper, out dwCookie);
					sinkHelper.m_dwCookie = dwCookie;
					sinkHelper.m_EvtRcvDataDelegate = value;
					this.m_aEventSinkHelpers.Add(sinkHelper);
				}
				finally
				{
					Monitor.Exit(this);
				}
			}
			remove
			{
				Monitor.Enter(this);
				try
				{
					// Null means nothing has been added since the last teardown, so there is
					// nothing to remove.
					if (this.m_aEventSinkHelpers == null)
					{
						return;
					}
					int count = this.m_aEventSinkHelpers.Count;
					int index = 0;
					while (index < count)
					{
						_DDataCompatiableEvents_SinkHelper sinkHelper = (_DDataCompatiableEvents_SinkHelper)this.m_aEventSinkHelpers[index];
						// Matches by delegate equality and removes only the first matching sink,
						// so a handler added twice must be removed twice.
						if (sinkHelper.m_EvtRcvDataDelegate != null && sinkHelper.m_EvtRcvDataDelegate.Equals(value))
						{
							this.m_aEventSinkHelpers.RemoveAt(index);
							this.m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
							// count was read before RemoveAt, so this is true only when the
							// removed sink was the last one. Example: one EvtRcvData and one
							// EvtActionResult handler give count 2; removing the first keeps the
							// connection point, then removing the second sees count 1 and tears it
							// down.
							if (count <= 1)
							{
								Marshal.ReleaseComObject(this.m_ConnectionPoint);
								this.m_ConnectionPoint = null;
								this.m_aEventSinkHelpers = null;
							}
							break;
						}
						index++;
					}
				}
				finally
				{
					Monitor.Exit(this);
				}
			}
		}
		
		public event _DDataCompatiableEvents_EvtActionResultEventHandler EvtActionResult
		{
			add
			{
				Monitor.Enter(this);
				try
				{
					if (this.m_ConnectionPoint == null)
					{
						this.Init();
					}
					_DDataCompatiableEvents_SinkHelper sinkHelper = new _DDataCompatiableEvents_SinkHelper();
					int dwCookie = 0;
					this.m_ConnectionPoint.Advise(sinkHelper, out dwCookie);
					sinkHelper.m_dwCookie = dwCookie;
					sinkHelper.m_EvtActionResultDelegate = value;
					this.m_aEventSinkHelpers.Add(sinkHelper);
				}
				finally
				{
					Monitor.Exit(this);
				}
			}
			remove
			{
				Monitor.Enter(this);
				try
				{
					if (this.m_aEventSinkHelpers == null)
					{
						return;
					}
					int count = this.m_aEventSinkHelpers.Count;
					int index = 0;
					while (index < count)
					{
						_DDataCompatiableEvents_SinkHelper sinkHelper = (_DDataCompatiableEvents_SinkHelper)this.m_aEventSinkHelpers[index];
						// Same matching as EvtRcvData's remove, but on the EvtActionResult
						// delegate; the list holds sinks for both events.
						if (sinkHelper.m_EvtActionResultDelegate != null && sinkHelper.m_EvtActionResultDelegate.Equals(value))
						{
							this.m_aEventSinkHelpers.RemoveAt(index);
							this.m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
							// Uses the pre-removal count as in EvtRcvData's remove, so a sink left
							// for either event keeps the connection point alive.
							if (count <= 1)
							{
								Marshal.ReleaseComObject(this.m_ConnectionPoint);
								this.m_ConnectionPoint = null;
								this.m_aEventSinkHelpers = null;
							}
							break;
						}
						index++;
					}
				}
				finally
				{
					Monitor.Exit(this);
				}
			}
		}
		
		/// <summary>
		/// The container is only cast and stored here; the connection point is not looked up until
		/// the first handler is added.
		/// </summary>
		public _DDataCompatiableEvents_EventProvider(object container)
		{
			this.m_ConnectionPointContainer = (System.Runtime.InteropServices.UCOMIConnectionPointContainer)container;
		}
		public void Dispose()
		{
			typeof(object).GetMethod("Finalize", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(this, null);
			GC.SuppressFinalize(this);
		}
	}
}
