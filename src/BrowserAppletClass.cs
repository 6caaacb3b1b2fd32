/*
 * Managed proxy for a COM coclass. Every member is an extern, runtime-implemented stub, so each
 * call is forwarded through COM interop to the native object, with arguments converted as the
 * marshalling attributes on each parameter direct. Calls are keyed by an nEID value (admin run,
 * full-screen state, scale, embedding, scrolling, closing), by nWnd or a browser type code, or by
 * neither (toolbar settings, language, DPI). Several queries hand results back through ref
 * parameters instead of return values. Handlers for the ShowFullScreen and ShowWnd source events
 * are attached and detached through the add_ and remove_ accessors at the end.
 */
using System;
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;
namespace BrineNex
{
	/// <summary>
	/// ComSourceInterfaces takes event interface names separated by null characters and ended by a
	/// double null, here a single name. With ComImport and the Guid, creating this class creates
	/// the registered COM object rather than a managed one. ClassInterfaceType.None means no class
	/// interface is generated, so callers reach the object only through the interfaces it
	/// implements.
	/// </summary>
	[System.Runtime.InteropServices.ComSourceInterfaces("BrineNex._IBrowserAppletEvents\0\0")]
	[System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.None)]
	[ComImport()]
	[System.Runtime.InteropServices.Guid("8E671092-B08E-4FE5-A907-7AF98368710C")]
	[System.Runtime.InteropServices.TypeLibType(System.Runtime.InteropServices.TypeLibTypeFlags.FCanCreate)]
	public class BrowserAppletClass : IBrowserApplet, BrowserApplet, _IBrowserAppletEvents_Event
	{
		/// <summary>
		/// pVal is marshalled both ways: the caller's value is sent in and whatever the COM side
		/// writes is copied back into the caller's variable after the call.
		/// </summary>
		[System.Runtime.InteropServices.DispId(4)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		public virtual extern void RunAdmin([System.Runtime.InteropServices.In()] uint nEID, [System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.Out()] ref bool pVal);
		
		/// <summary>
		/// Same in/out pattern as RunAdmin: the caller reads the answer from pVal after the call
		/// returns, not from a return value.
		/// </summary>
		[System.Runtime.InteropServices.DispId(5)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		public virtual extern void IsFullScreen([System.Runtime.InteropServices.In()] uint nEID, [System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.Out()] ref bool pVal);
		
		/// <summary>
		/// SpecialName marks this as a property accessor, which is why it shares DispId 9 with
		/// set_AppletScale.
		/// </summary>
		[System.Runtime.InteropServices.DispId(9)]
		[SpecialName]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		public virtual extern ushort get_AppletScale([System.Runtime.InteropServices.In()] uint nEID);
		
		/// <summary>
		/// Setter half of AppletScale: the new value goes in pVal, and nEID is the same leading
		/// argument the getter takes.
		/// </summary>
		[System.Runtime.InteropServices.DispId(9)]
		[SpecialName]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		public virtual extern void set_AppletScale([System.Runtime.InteropServices.In()] uint nEID, [System.Runtime.InteropServices.In()] ushort pVal);
		
		/// <summary>
		/// A single bool selects between the two actions for the given nWnd, so both directions use
		/// this one DispId.
		/// </summary>
		[System.Runtime.InteropServices.DispId(21)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		public virtual extern void Taskbar([System.Runtime.InteropServices.In()] uint nWnd, [System.Runtime.InteropServices.In()] bool bAddOrRemove);
		
		/// <summary>
		/// Takes both an nEID and an nWnd, whereas IsFullScreen needs only nEID.
		/// </summary>
		[System.Runtime.InteropServices.DispId(22)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		public virtual extern void SwitchFullScreen([System.Runtime.InteropServices.In()] uint nEID, [System.Runtime.InteropServices.In()] uint nWnd);
		
		[System.Runtime.InteropServices.DispId(23)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		public virtual extern void putAppMsg([System.Runtime.InteropServices.In()] uint nEID, [System.Runtime.InteropServices.In()] uint nWnd);
		
		/// <summary>
		/// The language key is marshalled as a BSTR, so the managed string is copied into a COM
		/// string for the duration of the call.
		/// </summary>
		[System.Runtime.InteropServices.DispId(24)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		public virtual extern void putLanguage([System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string bstrLangKey);
		
		/// <summary>
		/// Error text travels as a BSTR alongside nEID, and nothing comes back, so the caller gets
		/// no confirmation.
		/// </summary>
		[System.Runtime.InteropServices.DispId(25)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		public virtual extern void SendRunErr([System.Runtime.InteropServices.In()] uint nEID, [System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string bstrErrInfo);
		
		/// <summary>
		/// Only a bool flag is passed, with no nEID, so this call is not scoped to any one nEID.
		/// </summary>
		[System.Runtime.InteropServices.DispId(26)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		public virtual extern void UpdateDPI([System.Runtime.InteropServices.In()] bool bChangeFlag);
		
		/// <summary>
		/// The result comes back as the return value rather than through a ref parameter, unlike
		/// RunAdmin and IsFullScreen.
		/// </summary>
		[System.Runtime.InteropServices.DispId(27)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		public virtual extern uint GetBrowserFlag([System.Runtime.InteropServices.In()] ushort eBrowserType);
		
		[System.Runtime.InteropServices.DispId(28)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		public virtual extern void KeepBrowser([System.Runtime.InteropServices.In()] ushort eBrowserType, [System.Runtime.InteropServices.In()] uint nWnd);
		
		/// <summary>
		/// All four coordinates are passed by reference and carry only the In attribute; the caller
		/// supplies a variable for each of left, top, width and height.
		/// </summary>
		[System.Runtime.InteropServices.DispId(30)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		public virtual extern void GetAppletWnd([System.Runtime.InteropServices.In()] uint nEID, [System.Runtime.InteropServices.In()] ref int pLeft, [System.Runtime.InteropServices.In()] ref int pTop, [System.Runtime.InteropServices.In()] ref int pWidth, [System.Runtime.InteropServices.In()] ref int pHeight);
		
		/// <summary>
		/// The argument order is nWnd first, then nEID, the reverse of SwitchFullScreen and
		/// putAppMsg, so swapping them compiles silently.
		/// </summary>
		[System.Runtime.InteropServices.DispId(31)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		public virtual extern void WndEmbed([System.Runtime.InteropServices.In()] uint nWnd, [System.Runtime.InteropServices.In()] uint nEID);
		
		/// <summary>
		/// Forwards nMsg and two signed values for the given nEID; nothing is returned.
		/// </summary>
		[System.Runtime.InteropServices.DispId(32)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		public virtual extern void EmbedChanged([System.Runtime.InteropServices.In()] uint nEID, [System.Runtime.InteropServices.In()] uint nMsg, [System.Runtime.InteropServices.In()] int nPara1, [System.Runtime.InteropServices.In()] int nPara2);
		
		/// <summary>
		/// nForceFlag is a ushort, not a bool, so callers pass a numeric code.
		/// </summary>
		[System.Runtime.InteropServices.DispId(33)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		public virtual extern void UpdateEmbed([System.Runtime.InteropServices.In()] uint nEID, [System.Runtime.InteropServices.In()] ushort nForceFlag);
		
		/// <summary>
		/// Same five-parameter shape as GetAppletWnd, so the same set of variables can be passed to
		/// either call.
		/// </summary>
		[System.Runtime.InteropServices.DispId(34)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		public virtual extern void AppletReset([System.Runtime.InteropServices.In()] uint nEID, [System.Runtime.InteropServices.In()] ref int pLeft, [System.Runtime.InteropServices.In()] ref int pTop, [System.Runtime.InteropServices.In()] ref int pWidth, [System.Runtime.InteropServices.In()] ref int pHeight);
		
		/// <summary>
		/// Only width and height are passed by reference here, both as int.
		/// </summary>
		[System.Runtime.InteropServices.DispId(35)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		public virtual extern void OnAppSize([System.Runtime.InteropServices.In()] uint nEID, [System.Runtime.InteropServices.In()] ref int pWidth, [System.Runtime.InteropServices.In()] ref int pHeight);
		
		/// <summary>
		/// The return attribute converts the BSTR result into a managed string; without it the
		/// return value would not be marshalled as a BSTR.
		/// </summary>
		[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
		[System.Runtime.InteropServices.DispId(36)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		public virtual extern string GetBrowserVersion([System.Runtime.InteropServices.In()] ushort eBrowserType);
		
		/// <summary>
		/// Bar size and scroll offsets are all unsigned 16-bit, so each must fit in 0 to 65535, and
		/// negative offsets cannot be expressed.
		/// </summary>
		[System.Runtime.InteropServices.DispId(37)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		public virtual extern void PutScrollBar([System.Runtime.InteropServices.In()] uint nEID, [System.Runtime.InteropServices.In()] uint nBarCode, [System.Runtime.InteropServices.In()] ushort nBarWidth, [System.Runtime.InteropServices.In()] ushort nBarHeight, [System.Runtime.InteropServices.In()] ushort nScrollTop, [System.Runtime.InteropServices.In()] ushort nScrollLeft);
		
		/// <summary>
		/// Offsets here are signed 16-bit and fit in -32768 to 32767, unlike the unsigned offsets
		/// of PutScrollBar; the order also differs, with left before top.
		/// </summary>
		[System.Runtime.InteropServices.DispId(38)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		public virtual extern void ScrollApplet([System.Runtime.InteropServices.In()] uint nEID, [System.Runtime.InteropServices.In()] uint nScrollFlag, [System.Runtime.InteropServices.In()] short nScrollLeft, [System.Runtime.InteropServices.In()] short nScrollTop);
		
		/// <summary>
		/// Coordinates are signed ints, so positions left of or above the origin can be passed.
		/// </summary>
		[System.Runtime.InteropServices.DispId(51)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		public virtual extern void SetToolBarPosition([System.Runtime.InteropServices.In()] int nX, [System.Runtime.InteropServices.In()] int nY);
		
		[System.Runtime.InteropServices.DispId(52)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		public virtual extern void SetToolBarPositionType([System.Runtime.InteropServices.In()] ushort nType);
		
		/// <summary>
		/// The whole configuration is sent as one BSTR string.
		/// </summary>
		[System.Runtime.InteropServices.DispId(53)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		public virtual extern void ToolBarConfig([System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string bstrConfig);
		
		[System.Runtime.InteropServices.DispId(55)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		public virtual extern void ShowToolBar([System.Runtime.InteropServices.In()] ushort nShowFlag);
		
		/// <summary>
		/// The image file path is marshalled as a BSTR.
		/// </summary>
		[System.Runtime.InteropServices.DispId(56)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		public virtual extern void ScreenShot([System.Runtime.InteropServices.In()] uint nWnd, [System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string bstrImgFile);
		
		/// <summary>
		/// nFlag sits between nWnd and the file path in the argument order.
		/// </summary>
		[System.Runtime.InteropServices.DispId(57)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		public virtual extern void PrintWnd([System.Runtime.InteropServices.In()] uint nWnd, [System.Runtime.InteropServices.In()] ushort nFlag, [System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string bstrFile);
		
		[System.Runtime.InteropServices.DispId(59)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		public virtual extern void Close([System.Runtime.InteropServices.In()] uint nEID);
		
		/// <summary>
		/// The program path and the command line travel as separate BSTRs, with nCmdShow first.
		/// </summary>
		[System.Runtime.InteropServices.DispId(60)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		public virtual extern void AdminRunApp([System.Runtime.InteropServices.In()] uint nCmdShow, [System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string bstrRunApp, [System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string bstrCmdLine);
		
		[System.Runtime.InteropServices.DispId(61)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		public virtual extern void ActiveBrowserTab([System.Runtime.InteropServices.In()] uint nEID);
		
		/// <summary>
		/// eBrowserType is the same ushort code taken by GetBrowserFlag, KeepBrowser and
		/// GetBrowserVersion; nFlag comes last.
		/// </summary>
		[System.Runtime.InteropServices.DispId(62)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		public virtual extern void OpenUrl([System.Runtime.InteropServices.In()] ushort eBrowserType, [System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string bstrUrl, [System.Runtime.InteropServices.In()] uint nFlag);
		
		/// <summary>
		/// Event accessors carry no DispId: they subscribe a managed delegate to a source event
		/// instead of calling a dispatch member.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		public virtual extern void add_ShowFullScreen(_IBrowserAppletEvents_ShowFullScreenEventHandler handler);
		
		/// <summary>
		/// Detaches a handler previously passed to add_ShowFullScreen.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		public virtual extern void remove_ShowFullScreen(_IBrowserAppletEvents_ShowFullScreenEventHandler handler);
		
		/// <summary>
		/// Same pattern for ShowWnd, whose handler receives two signed 16-bit position values and
		/// two unsigned 16-bit size values.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		public virtual extern void add_ShowWnd(_IBrowserAppletEvents_ShowWndEventHandler handler);
		
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		public virtual extern void remove_ShowWnd(_IBrowserAppletEvents_ShowWndEventHandler handler);
	}
}
