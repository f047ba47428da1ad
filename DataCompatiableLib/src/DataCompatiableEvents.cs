// Stand-in: the rest of the type-library import of the DataCompatiable ActiveX control (the coclass
// interface and the events interface); there is no COM here, so the control itself is not rebuilt.
using System.Runtime.InteropServices;

namespace DataCompatiableLib
{
	[ComImport, Guid("6943999f-092f-4a63-9550-1bd394f44a0b"), CoClass(typeof(DataCompatiableClass))]
	public interface DataCompatiable : _DDataCompatiable, _DDataCompatiableEvents_Event
	{
	}

	[ComEventInterface(typeof(_DDataCompatiableEvents), typeof(_DDataCompatiableEvents_EventProvider)), TypeLibType((short)16), ComVisible(false)]
	public interface _DDataCompatiableEvents_Event
	{
		event _DDataCompatiableEvents_EvtActionResultEventHandler EvtActionResult;

		event _DDataCompatiableEvents_EvtRcvDataEventHandler EvtRcvData;
	}

	public partial class DataCompatiableClass
	{
		public virtual extern event _DDataCompatiableEvents_EvtActionResultEventHandler EvtActionResult;

		public virtual extern event _DDataCompatiableEvents_EvtRcvDataEventHandler EvtRcvData;
	}
}
