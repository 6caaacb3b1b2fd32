using System.Runtime.InteropServices;
namespace BrineNex
{
	internal sealed partial class _IBrowserAppletEvents_EventProvider
	{
		/// <summary>
		/// Disconnects every sink still listed and releases the connection point, as remove_ does
		/// for the last sink; Dispose runs it too.
		/// </summary>
		~_IBrowserAppletEvents_EventProvider()
		{
			lock(this)
			{
				if ((this.m_ConnectionPoint != null))
				{
					int count = this.m_aEventSinkHelpers.Count;
					for (int index = 0; (index < count); index = (index + 1))
					{
						_IBrowserAppletEvents_SinkHelper tmpSinkHelper = ((_IBrowserAppletEvents_SinkHelper)(this.m_aEventSinkHelpers[index]));
						this.m_ConnectionPoint.Unadvise(tmpSinkHelper.m_dwCookie);
					}
					Marshal.ReleaseComObject(this.m_ConnectionPoint);
					this.m_ConnectionPoint = null;
					this.m_aEventSinkHelpers = null;
				}
			}
		}
	}
}
