using System;
using System.Reflection;
using System.Runtime.InteropServices;
using BrineNex;
namespace Example
{
	/// <summary>
	/// Embeds an applet, moves, sizes, scales it and switches it to full screen and back, opens a URL,
	/// and prints what comes back and which events arrive.
	/// </summary>
	public static class Program
	{
		private const uint WM_MOVE = 3;
		private const uint WM_SIZE = 5;

		public static void Main()
		{
			const uint nEID = 1;
			BrowserApplet applet = new BrowserApplet();
			Console.WriteLine("created the BrowserApplet control");

			// The CLR makes this provider on a caller's first add_; Mono's COM interop does not, so
			// the program makes the one that [ComEventInterface] names, with the COM object.
			ComEventInterfaceAttribute attr = (ComEventInterfaceAttribute)(typeof(_IBrowserAppletEvents_Event).GetCustomAttributes(typeof(ComEventInterfaceAttribute), false)[0]);
			_IBrowserAppletEvents_Event events = (_IBrowserAppletEvents_Event)(Activator.CreateInstance(attr.EventProvider, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public, null, new object[] { applet }, null));
			events.add_ShowFullScreen(bShowFullScreen => Console.WriteLine("event ShowFullScreen: " + bShowFullScreen));
			events.add_ShowWnd((nX, nY, nWidth, nHeight) => Console.WriteLine("event ShowWnd: " + nX + ", " + nY + ", " + nWidth + " x " + nHeight));
			Console.WriteLine("subscribed ShowFullScreen and ShowWnd");

			applet.WndEmbed(0x1001, nEID);
			Console.WriteLine("embedded window 0x1001 as applet " + nEID);
			applet.EmbedChanged(nEID, WM_MOVE, 20, 40);
			Console.WriteLine("moved the applet to 20, 40");
			applet.EmbedChanged(nEID, WM_SIZE, 800, 600);
			Console.WriteLine("sized the applet to 800 x 600");
			int left = 0, top = 0, width = 0, height = 0;
			applet.GetAppletWnd(nEID, ref left, ref top, ref width, ref height);
			Console.WriteLine("GetAppletWnd: " + left + ", " + top + ", " + width + " x " + height);

			applet.set_AppletScale(nEID, 125);
			Console.WriteLine("AppletScale: " + applet.get_AppletScale(nEID));

			bool full = false;
			applet.SwitchFullScreen(nEID, 0x1001);
			applet.IsFullScreen(nEID, ref full);
			Console.WriteLine("IsFullScreen after the switch: " + full);
			applet.SwitchFullScreen(nEID, 0x1001);
			applet.IsFullScreen(nEID, ref full);
			Console.WriteLine("IsFullScreen after switching back: " + full);

			uint nFlag = (uint)(EWrlAppletLoadType.APPLETLOADTYPE_NEWTAB | EWrlAppletLoadType.APPLETLOADTYPE_SHOWBORDER | EWrlAppletLoadType.APPLETLOADTYPE_FITFULLCLIENT);
			applet.OpenUrl(0, "http://localhost/applet.html", nFlag);
			Console.WriteLine("opened http://localhost/applet.html with flags " + nFlag);
			Console.WriteLine("GetBrowserVersion: " + applet.GetBrowserVersion(0));

			((IDisposable)(events)).Dispose();
			Console.WriteLine("disposed the event provider");
			applet.Close(nEID);
			Console.WriteLine("closed applet " + nEID);
		}
	}
}
