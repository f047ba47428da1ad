/*
 * Hosts a COM ActiveX control in a Windows Forms AxHost so it can be placed on a form and called
 * from .NET. AxHost calls AttachInterfaces to cast the live control to its dispatch interface, and
 * CreateSink to connect a multicaster to the control's event connection point. DetachSink breaks
 * that connection. Each COM event reaching the multicaster is wrapped in an argument object and
 * passed through the host's internal Raise methods to subscribers of the two .NET events.
 */
using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
namespace AxDataCompatiableLib
{
	[AxHost.ClsidAttribute("{aab8a073-1e77-494e-952b-47df72998223}")]
	[DefaultEvent("EvtActionResult")]
	[DesignTimeVisible(true)]
	public class AxDataCompatiable : AxHost
	{
		/// <summary>
		/// Set only by AttachInterfaces and null before then; every forwarding method checks it
		/// first.
		/// </summary>
		private DataCompatiableLib._DDataCompatiable ocx = null;
		private AxDataCompatiableEventMulticaster eventMulticaster = null;
		/// <summary>
		/// Holds the connection-point link made in CreateSink, which DetachSink later disconnects.
		/// </summary>
		private AxHost.ConnectionPointCookie cookie = null;

		private _DDataCompatiableEvents_EvtRcvDataEventHandler EvtRcvDataEvent = null;
		private _DDataCompatiableEvents_EvtActionResultEventHandler EvtActionResultEvent = null;

		/// <summary>
		/// The GUID string matches the ClsidAttribute and tells AxHost which COM class to create.
		/// </summary>
		public AxDataCompatiable() : base("aab8a073-1e77-494e-952b-47df72998223")
		{
			// Sends AxHost's about-box request to AboutBox below.
			SetAboutBoxDelegate(new AxHost.AboutBoxDelegate(AboutBox));
		}

		public event _DDataCompatiableEvents_EvtRcvDataEventHandler EvtRcvData
		{
			// Synchronized locks on the instance, so concurrent subscribe and unsubscribe calls
			// cannot lose a delegate combine.
			[MethodImpl(MethodImplOptions.Synchronized)]
			add
			{
				EvtRcvDataEvent += value;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove
			{
				EvtRcvDataEvent -= value;
			}
		}

		public event _DDataCompatiableEvents_EvtActionResultEventHandler EvtActionResult
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			add
			{
				EvtActionResultEvent += value;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove
			{
				EvtActionResultEvent -= value;
			}
		}

		
		/// <summary>
		/// Passes both strings unchanged to the control and returns its bool result; throws
		/// InvalidActiveXStateException while the control is not attached.
		/// </summary>
		public virtual bool DataSend(string nFlag, string strData)
		{
			if(ocx == null)
			{
				throw new AxHost.InvalidActiveXStateException("DataSend", AxHost.ActiveXInvokeKind.MethodInvoke);
			}
			else return ocx.DataSend(nFlag, strData);
		}
		

		public virtual bool Confirm(string nFlag)
		{
			if(ocx == null)
			{
				throw new AxHost.InvalidActiveXStateException("Confirm", AxHost.ActiveXInvokeKind.MethodInvoke);
			}
			else return ocx.Confirm(nFlag);
		}
		

		public virtual bool InitCom(string strHandle)
		{
			if(ocx == null)
			{
				throw new AxHost.InvalidActiveXStateException("InitCom", AxHost.ActiveXInvokeKind.MethodInvoke);
			}
			else return ocx.InitCom(strHandle);
		}
		

		public virtual void AboutBox()
		{
			if(ocx == null)
			{
				throw new AxHost.InvalidActiveXStateException("AboutBox", AxHost.ActiveXInvokeKind.MethodInvoke);
			}
			else ocx.AboutBox();		
		}

		
		/// <summary>
		/// Any exception while connecting is discarded, and the .NET events then never fire.
		/// </summary>
		protected override void CreateSink()
		{
			try
			{
				eventMulticaster = new AxDataCompatiableEventMulticaster(this);
				// Registers the multicaster with the control so its COM event calls reach it; this
				// needs ocx from AttachInterfaces.
				cookie = new AxHost.ConnectionPointCookie(ocx, eventMulticaster, typeof(DataCompatiableLib._DDataCompatiableEvents));
			}
			catch(Exception)
			{
			}
		}

		protected override void DetachSink()
		{
			try
			{
				// If CreateSink failed, cookie is null, and the resulting exception is discarded
				// here.
				cookie.Disconnect();						
			}
			catch(Exception)
			{
			}
		}

		protected override void AttachInterfaces()
		{
			try
			{
				// If the cast fails, ocx stays null and the forwarding methods throw.
				ocx = (DataCompatiableLib._DDataCompatiable)GetOcx();
			}
			catch(Exception)
			{
			}
		}

		internal void RaiseOnEvtRcvData(object sender, _DDataCompatiableEvents_EvtRcvDataEvent e)
		{
			// Raising is skipped when no handler is subscribed.
			if(EvtRcvDataEvent != null)
				EvtRcvDataEvent(sender, e);
		}

		internal void RaiseOnEvtActionResult(object sender, _DDataCompatiableEvents_EvtActionResultEvent e)
		{
			if(EvtActionResultEvent != null)
				EvtActionResultEvent(sender, e);
		}

	}

	/// <summary>
	/// Carries the EvtRcvData arguments as public fields, copied unchanged from the COM call.
	/// </summary>
	public class _DDataCompatiableEvents_EvtRcvDataEvent
	{
		public string nFlag;
		public string strData;

		public _DDataCompatiableEvents_EvtRcvDataEvent(string nFlag, string strData)
		{
			this.nFlag = nFlag;
			this.strData = strData;
		}
	}

	public class _DDataCompatiableEvents_EvtActionResultEvent
	{
		public string mSG;

		public _DDataCompatiableEvents_EvtActionResultEvent(string mSG)
		{
			this.mSG = mSG;
		}
	}

	/// <summary>
	/// Implements the control's event interface; each callback wraps its arguments and forwards
	/// them through the parent's internal Raise method.
	/// </summary>
	public class AxDataCompatiableEventMulticaster : DataCompatiableLib._DDataCompatiableEvents
	{
		private AxDataCompatiable parent;

		public AxDataCompatiableEventMulticaster(AxDataCompatiable parent)
		{
			this.parent = parent;
		}

		
		public virtual void EvtRcvData(string nFlag, string strData)
		{
			_DDataCompatiableEvents_EvtRcvDataEvent e = new _DDataCompatiableEvents_EvtRcvDataEvent(nFlag, strData);
			// Passes parent as sender, so subscribers see the host control rather than this
			// multicaster.
			parent.RaiseOnEvtRcvData(parent, e);
		}

		
		public virtual void EvtActionResult(string mSG)
		{
			_DDataCompatiableEvents_EvtActionResultEvent e = new _DDataCompatiableEvents_EvtActionResultEvent(mSG);
			parent.RaiseOnEvtActionResult(parent, e);
		}

	}

	public delegate void _DDataCompatiableEvents_EvtRcvDataEventHandler(object sender, _DDataCompatiableEvents_EvtRcvDataEvent e);
	public delegate void _DDataCompatiableEvents_EvtActionResultEventHandler(object sender, _DDataCompatiableEvents_EvtActionResultEvent e);
}
