/*
 * Exercises the COM control through its managed wrapper, the way a caller would. Each test checks
 * one of three things: values read back per applet id, the lines the server writes to stderr, or
 * which event handlers fire. Event tests build the provider by reflection, add and remove
 * handlers, and check both the calls that arrive and whether the connection point is released.
 * ServerLines swaps file descriptor 2 around a batch of calls so that the server's output can be
 * compared line by line.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Runtime.InteropServices;
using Xunit;
namespace BrineNex.Tests
{
	/// <summary>
	/// Drives the control as a caller does, through the COM server that LD_LIBRARY_PATH supplies
	/// (the stand-in in stubs/).
	/// </summary>
	public class BrowserAppletTests
	{
		/// <summary>
		/// xUnit creates a new instance of the test class for each test, so every test starts with
		/// its own control.
		/// </summary>
		private readonly BrowserApplet applet = new BrowserApplet();

		/// <summary>
		/// These libc calls let ServerLines redirect and restore descriptor 2, so the tests assume
		/// a Unix-like platform.
		/// </summary>
		[DllImport("libc")]
		private static extern int dup(int fd);

		[DllImport("libc")]
		private static extern int dup2(int fd, int fd2);

		[DllImport("libc")]
		private static extern int close(int fd);

		/// <summary>
		/// The event provider that [ComEventInterface] names, made with the COM object as the CLR
		/// does on a caller's first add_; Mono lacks that step.
		/// </summary>
		private _IBrowserAppletEvents_Event Events()
		{
			// Indexing with [0] requires the attribute to be present on the event interface.
			ComEventInterfaceAttribute attr = (ComEventInterfaceAttribute)(typeof(_IBrowserAppletEvents_Event).GetCustomAttributes(typeof(ComEventInterfaceAttribute), false)[0]);
			// NonPublic is included so that a non-public constructor is found too. Each call makes
			// a separate provider that is given the applet as its only argument.
			return (_IBrowserAppletEvents_Event)(Activator.CreateInstance(attr.EventProvider, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public, null, new object[] { this.applet }, null));
		}

		private int[] Rectangle(uint nEID)
		{
			int[] r = new int[4];
			// The elements are filled in the order left, top, width, height, which matches how the
			// asserts read the result.
			this.applet.GetAppletWnd(nEID, ref r[0], ref r[1], ref r[2], ref r[3]);
			return r;
		}

		private bool FullScreen(uint nEID)
		{
			bool full = false;
			this.applet.IsFullScreen(nEID, ref full);
			return full;
		}

		/// <summary>
		/// The lines the server printed to stderr while calls ran, one a call.
		/// </summary>
		private static string[] ServerLines(Action calls)
		{
			// Native writes go straight to the descriptor, so a file is used to capture them
			// rather than Console.
			string path = Path.GetTempFileName();
			// This keeps a duplicate of the real stderr so that it can be put back afterwards.
			int saved = dup(2);
			using (FileStream file = File.OpenWrite(path))
			{
				// The handle value is used as a descriptor number, which holds on Unix, where
				// SafeFileHandle wraps an fd.
				dup2(file.SafeFileHandle.DangerousGetHandle().ToInt32(), 2);
				try
				{
					calls();
				}
				finally
				{
					// Restoring in finally means a throwing call cannot leave stderr redirected,
					// and closing the duplicate stops it from leaking.
					dup2(saved, 2);
					close(saved);
				}
			}
			string[] lines = File.ReadAllLines(path);
			File.Delete(path);
			return lines;
		}

		[Fact]
		public void EmbedKeepsEachAppletsRectangleAndScale()
		{
			// The message numbers 3 and 5 match WM_MOVE and WM_SIZE. A move sets left and top, and
			// a size sets width and height.
			this.applet.EmbedChanged(1, 3, -10, 20);
			this.applet.EmbedChanged(1, 5, 640, 480);
			this.applet.set_AppletScale(1, 150);
			int left = 1, top = 2, width = 3, height = 4;
			// This sets applet 2's rectangle without touching applet 1. Applet 2 never gets a
			// scale, so its scale reads 0.
			this.applet.AppletReset(2, ref left, ref top, ref width, ref height);
			Assert.Equal(new[] { -10, 20, 640, 480 }, this.Rectangle(1));
			Assert.Equal(new[] { 1, 2, 3, 4 }, this.Rectangle(2));
			Assert.Equal(150, this.applet.get_AppletScale(1));
			Assert.Equal(0, this.applet.get_AppletScale(2));

			width = 800;
			height = 600;
			// Only the width and height change here, so left -10 and top 20 are kept.
			this.applet.OnAppSize(1, ref width, ref height);
			Assert.Equal(new[] { -10, 20, 800, 600 }, this.Rectangle(1));
			// Close zeroes applet 1's rectangle and leaves applet 2's as it was.
			this.applet.Close(1);
			Assert.Equal(new[] { 0, 0, 0, 0 }, this.Rectangle(1));
			Assert.Equal(new[] { 1, 2, 3, 4 }, this.Rectangle(2));
		}

		[Fact]
		public void KeptBrowserAndVersionComeBack()
		{
			this.applet.KeepBrowser(2, 0x1234);
			Assert.Equal(0x1234u, this.applet.GetBrowserFlag(2));
			Assert.Equal(0u, this.applet.GetBrowserFlag(1));
			Assert.Equal("BrowserApplet stand-in 1.0", this.applet.GetBrowserVersion(2));
		}

		[Fact]
		public void EveryOtherCallReachesTheServerWithItsArguments()
		{
			bool admin = true;
			string[] lines = ServerLines(() =>
			{
				this.applet.RunAdmin(1, ref admin);
				this.applet.Taskbar(2, false);
				this.applet.putAppMsg(1, 3);
				this.applet.putLanguage("en-US");
				this.applet.SendRunErr(1, "no applet");
				this.applet.UpdateDPI(true);
				this.applet.WndEmbed(4, 1);
				// The server prints numbers in decimal, so 0x0f appears as 15, and
				// NEWTAB|SHOWBORDER below appears as 3.
				this.applet.UpdateEmbed(1, 0x0f);
				this.applet.PutScrollBar(1, 3, 17, 18, 100, 200);
				this.applet.ScrollApplet(1, 0x03, -5, 6);
				this.applet.SetToolBarPosition(-10, 20);
				this.applet.SetToolBarPositionType(4);
				this.applet.ToolBarConfig("<bar/>");
				this.applet.ShowToolBar(1);
				this.applet.ScreenShot(5, "shot.png");
				this.applet.PrintWnd(5, 0x02, "print.png");
				this.applet.AdminRunApp(1, "app.exe", null);
				this.applet.ActiveBrowserTab(1);
				this.applet.OpenUrl(2, "http://localhost/page", (uint)(EWrlAppletLoadType.APPLETLOADTYPE_NEWTAB | EWrlAppletLoadType.APPLETLOADTYPE_SHOWBORDER));
			});
			Assert.Equal(new[] {
				"RunAdmin(1, true)", "Taskbar(2, false)", "putAppMsg(1, 3)", "putLanguage(\"en-US\")",
				"SendRunErr(1, \"no applet\")", "UpdateDPI(true)", "WndEmbed(4, 1)", "UpdateEmbed(1, 15)",
				"PutScrollBar(1, 3, 17, 18, 100, 200)", "ScrollApplet(1, 3, -5, 6)", "SetToolBarPosition(-10, 20)",
				"SetToolBarPositionType(4)", "ToolBarConfig(\"<bar/>\")", "ShowToolBar(1)", "ScreenShot(5, \"shot.png\")",
				"PrintWnd(5, 2, \"print.png\")", "AdminRunApp(1, \"app.exe\", null)", "ActiveBrowserTab(1)",
				"OpenUrl(2, \"http://localhost/page\", 3)" }, lines);
		}

		[Fact]
		public void SwitchFullScreenFlipsTheFlagAndTellsTheHandler()
		{
			_IBrowserAppletEvents_Event events = this.Events();
			List<bool> seen = new List<bool>();
			_IBrowserAppletEvents_ShowFullScreenEventHandler handler = seen.Add;
			events.add_ShowFullScreen(handler);
			// The flag toggles per applet, so applet 2 stays false. Each switch raises
			// ShowFullScreen with the new state, true and then false.
			this.applet.SwitchFullScreen(1, 100);
			Assert.True(this.FullScreen(1));
			Assert.False(this.FullScreen(2));
			this.applet.SwitchFullScreen(1, 100);
			Assert.False(this.FullScreen(1));
			Assert.Equal(new[] { true, false }, seen);

			// Once the handler is removed, a third switch adds no entry, so the count stays at 2.
			events.remove_ShowFullScreen(handler);
			this.applet.SwitchFullScreen(1, 100);
			Assert.Equal(2, seen.Count);
		}

		[Fact]
		public void ShowWndHandlersComeAndGoOneByOne()
		{
			_IBrowserAppletEvents_Event events = this.Events();
			List<string> seen = new List<string>();
			_IBrowserAppletEvents_ShowWndEventHandler first = (x, y, w, h) => seen.Add("first " + x + " " + y + " " + w + " " + h);
			_IBrowserAppletEvents_ShowWndEventHandler second = (x, y, w, h) => seen.Add("second");
			_IBrowserAppletEvents_ShowFullScreenEventHandler full = b => seen.Add("full");
			// Removing a handler that was never added changes nothing and throws nothing.
			events.remove_ShowWnd(first);
			events.add_ShowFullScreen(full);
			events.add_ShowWnd(first);
			events.add_ShowWnd(second);
			this.applet.EmbedChanged(1, 3, -10, 20);
			// ShowWnd reports the whole rectangle. Width and height are still 0 because no size
			// has been set yet, and the handlers run in the order they were added.
			Assert.Equal(new[] { "first -10 20 0 0", "second" }, seen);

			seen.Clear();
			events.remove_ShowWnd(first);
			this.applet.EmbedChanged(1, 5, 640, 480);
			Assert.Equal(new[] { "second" }, seen);

			seen.Clear();
			events.remove_ShowWnd(second);
			events.remove_ShowFullScreen(full);
			// The connection point is released only after the last sink for either event is
			// removed.
			Assert.Null(events.GetType().GetField("m_ConnectionPoint", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(events));
			this.applet.EmbedChanged(1, 5, 1, 1);
			this.applet.SwitchFullScreen(1, 0);
			Assert.Empty(seen);

			// Adding a handler again reconnects, and the earlier -10, 20 position is kept.
			events.add_ShowWnd(first);
			this.applet.EmbedChanged(1, 5, 320, 200);
			Assert.Equal(new[] { "first -10 20 320 200" }, seen);
			events.remove_ShowWnd(first);
		}

		[Fact]
		public void DisposeOfTheProviderDisconnectsEveryHandler()
		{
			_IBrowserAppletEvents_Event events = this.Events();
			int calls = 0;
			events.add_ShowFullScreen(b => calls++);
			events.add_ShowWnd((x, y, w, h) => calls++);
			((IDisposable)(events)).Dispose();
			this.applet.SwitchFullScreen(1, 0);
			this.applet.EmbedChanged(1, 5, 1, 1);
			Assert.Equal(0, calls);
		}
	}
}
