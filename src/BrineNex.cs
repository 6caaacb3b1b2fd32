namespace BrineNex {
    using System.Runtime.InteropServices;
    
    
    /// <summary>
    ///    <para>Details about interfaces supported by MidasApplet</para>
    /// </summary>
    /// <Remarks>UML: BrowserControl::IBrowserApplet</Remarks>
    [ComImport()]
    [GuidAttribute("20A0390C-35C9-43B7-8C0C-1B1E99EF6533")]
    [TypeLibTypeAttribute(TypeLibTypeFlags.FDispatchable)]
    [InterfaceTypeAttribute(ComInterfaceType.InterfaceIsIDispatch)]
    public interface _IBrowserAppletEvents {
        
        // <summary>
        //    <para>IBrowserAppletEvents method</para>
        // </summary>
        // <param name='bShowFullScreen'> full screen(true)
        // window screen(fase)</param>
        /// <Remarks>UML: BrowserControl::IBrowserApplet::ShowFullScreen</Remarks>
        [DispIdAttribute(1)]
        void ShowFullScreen([In()] bool bShowFullScreen);
        
        // <summary>
        //    <para>IBrowserAppletEvents method</para>
        // </summary>
        // <param name='nX'> applet Left</param>
        // <param name='nY'> applet Top</param>
        // <param name='nWidth'> applet width with pixel</param>
        // <param name='nHeight'> applet hight with pixel</param>
        /// <Remarks>UML: BrowserControl::IBrowserApplet::ShowWnd</Remarks>
        [DispIdAttribute(2)]
        void ShowWnd(
            [In()] short nX, 
            [In()] short nY, 
            [In()] ushort nWidth, 
            [In()] ushort nHeight);
    }
    
    // <summary>
    //    <para>IBrowserAppletEvents Event</para>
    // </summary>
    // <param name='bShowFullScreen'> full screen(true)
    // window screen(fase)</param>
    /// <Remarks>UML: BrowserControl::IBrowserApplet::ShowFullScreen</Remarks>
    [ComVisibleAttribute(false)]
    public delegate void _IBrowserAppletEvents_ShowFullScreenEventHandler(
        [In()] bool bShowFullScreen);
    
    // <summary>
    //    <para>IBrowserAppletEvents Event</para>
    // </summary>
    // <param name='nX'> applet Left</param>
    // <param name='nY'> applet Top</param>
    // <param name='nWidth'> applet width with pixel</param>
    // <param name='nHeight'> applet hight with pixel</param>
    /// <Remarks>UML: BrowserControl::IBrowserApplet::ShowWnd</Remarks>
    [ComVisibleAttribute(false)]
    public delegate void _IBrowserAppletEvents_ShowWndEventHandler(
        [In()] short nX, 
        [In()] short nY, 
        [In()] ushort nWidth, 
        [In()] ushort nHeight);
    
    /// <summary>
    ///    <para>Details about interfaces supported by MidasApplet</para>
    /// </summary>
    /// <Remarks>UML: BrowserControl::IBrowserApplet</Remarks>
    [ComImport()]
    [GuidAttribute("3CB6E5E9-5A64-403E-A5E8-1554EA745107")]
    [TypeLibTypeAttribute(TypeLibTypeFlags.FDispatchable | TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FDual)]
    public interface IBrowserApplet {
        
        // <summary>
        //    <para>IBrowserApplet method</para>
        // </summary>
        // <param name='nEID'> embed ID</param>
        // <param name='pVal'> for full screen?</param>
        /// <Remarks>UML: BrowserControl::IBrowserApplet::RunAdmin</Remarks>
        [DispIdAttribute(4)]
        void RunAdmin([In()] uint nEID, [In()] [Out()] ref bool pVal);
        
        // <summary>
        //    <para>IBrowserApplet method</para>
        // </summary>
        // <param name='nEID'> embed ID</param>
        // <param name='pVal'> for full screen?</param>
        /// <Remarks>UML: BrowserControl::IBrowserApplet::IsFullScreen</Remarks>
        [DispIdAttribute(5)]
        void IsFullScreen([In()] uint nEID, [In()] [Out()] ref bool pVal);
        
        // <summary>
        //    <para>IBrowserApplet property Get method</para>
        // </summary>
        // <param name='nEID'> embed ID</param>
        /// <Remarks>UML: BrowserControl::IBrowserApplet::AppletScale</Remarks>
        [DispIdAttribute(9)]
        ushort get_AppletScale([In()] uint nEID);
        
        // <summary>
        //    <para>IBrowserApplet property Put method</para>
        // </summary>
        // <param name='nEID'> embed ID</param>
        // <param name='pVal'> applet scale</param>
        /// <Remarks>UML: BrowserControl::IBrowserApplet::AppletScale</Remarks>
        [DispIdAttribute(9)]
        void set_AppletScale([In()] uint nEID, [In()] ushort pVal);
        
        // <summary>
        //    <para>IBrowserApplet method</para>
        // </summary>
        // <param name='nWnd'> window handle</param>
        // <param name='bAddOrRemove'> TRUE=add, FALSE=remove</param>
        /// <Remarks>UML: BrowserControl::IBrowserApplet::Taskbar</Remarks>
        [DispIdAttribute(21)]
        void Taskbar([In()] uint nWnd, [In()] bool bAddOrRemove);
        
        // <summary>
        //    <para>IBrowserApplet method</para>
        // </summary>
        // <param name='nEID'> embed ID</param>
        // <param name='nWnd'> window handle</param>
        /// <Remarks>UML: BrowserControl::IBrowserApplet::SwitchFullScreen</Remarks>
        [DispIdAttribute(22)]
        void SwitchFullScreen([In()] uint nEID, [In()] uint nWnd);
        
        // <summary>
        //    <para>IBrowserApplet method</para>
        // </summary>
        // <param name='nEID'> embed ID</param>
        // <param name='nWnd'> window handle</param>
        /// <Remarks>UML: BrowserControl::IBrowserApplet::putAppMsg</Remarks>
        [DispIdAttribute(23)]
        void putAppMsg([In()] uint nEID, [In()] uint nWnd);
        
        // <summary>
        //    <para>IBrowserApplet method</para>
        // </summary>
        // <param name='bstrLangKey'> language key</param>
        /// <Remarks>UML: BrowserControl::IBrowserApplet::putLanguage</Remarks>
        [DispIdAttribute(24)]
        void putLanguage([In()] [MarshalAs(UnmanagedType.BStr)] string bstrLangKey);
        
        // <summary>
        //    <para>IBrowserApplet method</para>
        // </summary>
        // <param name='nEID'> embed ID</param>
        // <param name='bstrErrInfo'> error info</param>
        /// <Remarks>UML: BrowserControl::IBrowserApplet::SendRunErr</Remarks>
        [DispIdAttribute(25)]
        void SendRunErr(
            [In()] uint nEID, 
            [In()] [MarshalAs(UnmanagedType.BStr)] string bstrErrInfo);
        
        // <summary>
        //    <para>IBrowserApplet method</para>
        // </summary>
        // <param name='bChangeFlag'>bool: browser window increase Dallevel toolbar(true)
        // ZB applet resizing(false)</param>
        /// <Remarks>UML: BrowserControl::IBrowserApplet::UpdateDPI</Remarks>
        [DispIdAttribute(26)]
        void UpdateDPI([In()] bool bChangeFlag);
        
        // <summary>
        //    <para>IBrowserApplet method</para>
        // </summary>
        // <param name='eBrowserType'> browser type 0-IE,ZBrowser,CefBrowser </param>
        [DispIdAttribute(27)]
        uint GetBrowserFlag([In()] ushort eBrowserType);
        
        // <summary>
        //    <para>IBrowserApplet method</para>
        // </summary>
        // <param name='eBrowserType'> browser type 0-IE,ZBrowser,CefBrowser </param>
        [DispIdAttribute(28)]
        void KeepBrowser([In()] ushort eBrowserType, [In()] uint nWnd);
        
        // <summary>
        //    <para>IBrowserApplet method</para>
        // </summary>
        // <param name='nEID'> embed ID</param>
        // <param name='pLeft'> applet Left</param>
        // <param name='pTop'> applet Top</param>
        // <param name='pWidth'> applet width with pixel</param>
        // <param name='pHeight'> applet height with pixel</param>
        /// <Remarks>UML: BrowserControl::IBrowserApplet::GetAppletWnd</Remarks>
        [DispIdAttribute(30)]
        void GetAppletWnd(
            [In()] uint nEID, 
            [In()] ref int pLeft, 
            [In()] ref int pTop, 
            [In()] ref int pWidth, 
            [In()] ref int pHeight);
        
        // <summary>
        //    <para>IBrowserApplet method</para>
        // </summary>
        // <param name='nWnd'> applet main window handle</param>
        // <param name='nEID'> embed applet ID</param>
        /// <Remarks>UML: BrowserControl::IBrowserApplet::WndEmbed</Remarks>
        [DispIdAttribute(31)]
        void WndEmbed([In()] uint nWnd, [In()] uint nEID);
        
        // <summary>
        //    <para>IBrowserApplet method</para>
        // </summary>
        // <param name='nEID'> embed ID</param>
        // <param name='nMsg'> changed message</param>
        // <param name='nPara1'>(WM_SIZE)new width (WM_MOVE)new left</param>
        // <param name='nPara2'>(WM_SIZE)new height (WM_MOVE)new top</param>
        /// <Remarks>UML: BrowserControl::IBrowserApplet::EmbedChanged</Remarks>
        [DispIdAttribute(32)]
        void EmbedChanged(
            [In()] uint nEID, 
            [In()] uint nMsg, 
            [In()] int nPara1, 
            [In()] int nPara2);
        
        // <summary>
        //    <para>IBrowserApplet method</para>
        // </summary>
        // <param name='nEID'> embed ID</param>
        // <param name='nForceFlag'>0x01=include the layout window of applet
        // 0x0f=all layout window of embeded applets</param>
        /// <Remarks>UML: BrowserControl::IBrowserApplet::UpdateEmbed</Remarks>
        [DispIdAttribute(33)]
        void UpdateEmbed([In()] uint nEID, [In()] ushort nForceFlag);
        
        // <summary>
        //    <para>IBrowserApplet method</para>
        // </summary>
        // <param name='nEID'> embed ID</param>
        // <param name='pLeft'> applet Left</param>
        // <param name='pTop'> applet Top</param>
        // <param name='pWidth'> applet width with pixel</param>
        // <param name='pHeight'> applet height with pixel</param>
        /// <Remarks>UML: BrowserControl::IBrowserApplet::AppletReset</Remarks>
        [DispIdAttribute(34)]
        void AppletReset(
            [In()] uint nEID, 
            [In()] ref int pLeft, 
            [In()] ref int pTop, 
            [In()] ref int pWidth, 
            [In()] ref int pHeight);
        
        // <summary>
        //    <para>IBrowserApplet method</para>
        // </summary>
        // <param name='nEID'>embed ID</param>
        // <param name='pWidth'> applet width with pixel</param>
        // <param name='pHeight'> height width with pixel</param>
        /// <Remarks>UML: BrowserControl::IBrowserApplet::OnAppSize</Remarks>
        [DispIdAttribute(35)]
        void OnAppSize([In()] uint nEID, [In()] ref int pWidth, [In()] ref int pHeight);
        
        // <summary>
        //    <para>IBrowserApplet method</para>
        // </summary>
        // <param name='eBrowserType'> browser type 0-IE,ZBrowser,CefBrowser </param>
        [DispIdAttribute(36)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string GetBrowserVersion([In()] ushort eBrowserType);
        
        // <summary>
        //    <para>IBrowserApplet method</para>
        // </summary>
        // <param name='nEID'> embed ID</param>
        // <param name='nBarCode'>0 not show, 1 showHorz, 2 showVert, 3 showBoth</param>
        // <param name='nBarWidth'> scroll bar width with pixel</param>
        // <param name='nBarHeight'> scroll bar height with pixel</param>
        // <param name='nScrollTop'> scrollTopPos</param>
        // <param name='nScrollLeft'> scrollLeftPos</param>
        /// <Remarks>UML: BrowserControl::IBrowserApplet::PutScrollBar</Remarks>
        [DispIdAttribute(37)]
        void PutScrollBar(
            [In()] uint nEID, 
            [In()] uint nBarCode, 
            [In()] ushort nBarWidth, 
            [In()] ushort nBarHeight, 
            [In()] ushort nScrollTop, 
            [In()] ushort nScrollLeft);
        
        // <summary>
        //    <para>IBrowserApplet method</para>
        // </summary>
        // <param name='nEID'> embed ID</param>
        // <param name='nScrollFlag'> 0x01-scrollTop 0x02-scrollLeft</param>
        // <param name='nScrollLeft'> applet Left</param>
        // <param name='nScrollTop'> applet Top</param>
        /// <Remarks>UML: BrowserControl::IBrowserApplet::ScrollApplet</Remarks>
        [DispIdAttribute(38)]
        void ScrollApplet(
            [In()] uint nEID, 
            [In()] uint nScrollFlag, 
            [In()] short nScrollLeft, 
            [In()] short nScrollTop);
        
        // <summary>
        //    <para>IBrowserApplet method</para>
        // </summary>
        // <param name='nX'> toolbar X position</param>
        // <param name='nY'> toolbar Y position</param>
        /// <Remarks>UML: BrowserControl::IBrowserApplet::SetToolBarPosition</Remarks>
        [DispIdAttribute(51)]
        void SetToolBarPosition([In()] int nX, [In()] int nY);
        
        // <summary>
        //    <para>IBrowserApplet method</para>
        // </summary>
        // <param name='nType'> position type 0:GOLD-POSITION 1:LEFT_BOTTOM 2:LEFT_TOP 3:RIGHT_TOP 4:RIGHT_BOTTOM</param>
        /// <Remarks>UML: BrowserControl::IBrowserApplet::SetToolBarPositionType</Remarks>
        [DispIdAttribute(52)]
        void SetToolBarPositionType([In()] ushort nType);
        
        // <summary>
        //    <para>IBrowserApplet method</para>
        // </summary>
        // <param name='bstrConfig'> toolbar config</param>
        /// <Remarks>UML: BrowserControl::IBrowserApplet::ToolBarConfig</Remarks>
        [DispIdAttribute(53)]
        void ToolBarConfig([In()] [MarshalAs(UnmanagedType.BStr)] string bstrConfig);
        
        // <summary>
        //    <para>IBrowserApplet method</para>
        // </summary>
        // <param name='nShowFlag'> tool bar show flag
        // -1:not change the status of ToolBar;  0:hide ToolBar;  1:show tool bar</param>
        /// <Remarks>UML: BrowserControl::IBrowserApplet::ShowToolBar</Remarks>
        [DispIdAttribute(55)]
        void ShowToolBar([In()] ushort nShowFlag);
        
        // <summary>
        //    <para>IBrowserApplet method</para>
        // </summary>
        // <param name='nWnd'> browser main window</param>
        // <param name='bstrImgFile'> image file</param>
        /// <Remarks>UML: BrowserControl::IBrowserApplet::ScreenShot</Remarks>
        [DispIdAttribute(56)]
        void ScreenShot(
            [In()] uint nWnd, 
            [In()] [MarshalAs(UnmanagedType.BStr)] string bstrImgFile);
        
        // <summary>
        //    <para>IBrowserApplet method</para>
        // </summary>
        // <param name='nWnd'> window handle</param>
        // <param name='nFlag'> 0x01:mainwindow, 0x02:taskpane</param>
        // <param name='bstrFile'> image file</param>
        /// <Remarks>UML: BrowserControl::IBrowserApplet::PrintWnd</Remarks>
        [DispIdAttribute(57)]
        void PrintWnd(
            [In()] uint nWnd, 
            [In()] ushort nFlag, 
            [In()] [MarshalAs(UnmanagedType.BStr)] string bstrFile);
        
        // <summary>
        //    <para>IBrowserApplet method</para>
        // </summary>
        // <param name='nEID'> embed id</param>
        /// <Remarks>UML: BrowserControl::IBrowserApplet::Close</Remarks>
        [DispIdAttribute(59)]
        void Close([In()] uint nEID);
        
        // <summary>
        //    <para>IBrowserApplet method</para>
        // </summary>
        // <param name='nCmdShow'> SW_SHOW etc.</param>
        // <param name='bstrRunApp'> exe file full name</param>
        // <param name='bstrCmdLine'> command line or empty</param>
        /// <Remarks>UML: BrowserControl::IBrowserApplet::AdminRunApp</Remarks>
        [DispIdAttribute(60)]
        void AdminRunApp(
            [In()] uint nCmdShow, 
            [In()] [MarshalAs(UnmanagedType.BStr)] string bstrRunApp, 
            [In()] [MarshalAs(UnmanagedType.BStr)] string bstrCmdLine);
        
        // <summary>
        //    <para>IBrowserApplet method</para>
        // </summary>
        // <param name='nEID'> embed id</param>
        /// <Remarks>UML: BrowserControl::IBrowserApplet::ActiveBrowserTab</Remarks>
        [DispIdAttribute(61)]
        void ActiveBrowserTab([In()] uint nEID);
        
        // <summary>
        //    <para>IBrowserApplet method</para>
        // </summary>
        // <param name='eBrowserType'> browser type 0-IE,ZBrowser,CefBrowser </param>
        // <param name='bstrUrl'> url to be open</param>
        [DispIdAttribute(62)]
        void OpenUrl(
            [In()] ushort eBrowserType, 
            [In()] [MarshalAs(UnmanagedType.BStr)] string bstrUrl, 
            [In()] uint nFlag);
    }
    
    /// <summary>
    ///    <para>BrowserApplet control: the coclass interface through which callers create it</para>
    /// </summary>
    [ComImport()]
    [GuidAttribute("3CB6E5E9-5A64-403E-A5E8-1554EA745107")]
    [CoClassAttribute(typeof(BrowserAppletClass))]
    public interface BrowserApplet : IBrowserApplet, _IBrowserAppletEvents_Event {
    }
    
    /// <summary>
    ///    <para>IBrowserAppletEvents events, added and removed through _IBrowserAppletEvents_EventProvider</para>
    /// </summary>
    [ComEventInterfaceAttribute(typeof(_IBrowserAppletEvents), typeof(_IBrowserAppletEvents_EventProvider))]
    [ComVisibleAttribute(false)]
    public interface _IBrowserAppletEvents_Event {
        
        void add_ShowFullScreen(_IBrowserAppletEvents_ShowFullScreenEventHandler handler);
        
        void remove_ShowFullScreen(_IBrowserAppletEvents_ShowFullScreenEventHandler handler);
        
        void add_ShowWnd(_IBrowserAppletEvents_ShowWndEventHandler handler);
        
        void remove_ShowWnd(_IBrowserAppletEvents_ShowWndEventHandler handler);
    }
}
