/*
 * COM event sink registered through Advise. Each event method forwards its arguments to the
 * matching delegate, or returns quietly when that delegate is null. The event provider sets just
 * one of the two delegates on each instance.
 */
using System.Runtime.InteropServices;
namespace BrineNex
{
	[System.Runtime.InteropServices.TypeLibType(System.Runtime.InteropServices.TypeLibTypeFlags.FHidden)]
	[System.Runtime.InteropServices.ClassInterface(ClassInterfaceType.None)]
	public sealed class _IBrowserAppletEvents_SinkHelper : _IBrowserAppletEvents
	{
		/// <summary>
		/// Cookie returned by Advise, which the provider passes to Unadvise when the helper is
		/// removed.
		/// </summary>
		public int m_dwCookie;
		public _IBrowserAppletEvents_ShowFullScreenEventHandler m_ShowFullScreenDelegate;
		public _IBrowserAppletEvents_ShowWndEventHandler m_ShowWndDelegate;

		public void ShowFullScreen(bool bShowFullScreen)
		{
			if ((this.m_ShowFullScreenDelegate != null))
			{
				this.m_ShowFullScreenDelegate(bShowFullScreen);
			}
			else
			{
				return;
			}
		}
		
		public void ShowWnd(short nX, short nY, ushort nWidth, ushort nHeight)
		{
			if ((this.m_ShowWndDelegate != null))
			{
				this.m_ShowWndDelegate(nX, nY, nWidth, nHeight);
			}
			else
			{
				return;
			}
		}

		internal _IBrowserAppletEvents_SinkHelper()
		{
			this.m_dwCookie = 0;
			this.m_ShowFullScreenDelegate = null;
			this.m_ShowWndDelegate = null;
		}
	}
}
