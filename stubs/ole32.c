/*
 * Stand-in for the Windows COM library's activation (CoCreateInstance of "ole32.dll") and for the
 * BrowserApplet COM server, so that the BrineNex interop runs under Mono on Linux. It is not the
 * real server: each IBrowserApplet call prints one line to stderr, its name and its arguments, and
 * a plain state per object answers the calls that read back what other calls set (rectangle, scale
 * and full-screen flag per embed ID, the window kept per browser type). ShowFullScreen and ShowWnd
 * go to the sinks advised on its connection point. Built into stubs/libole32.so; Mono finds it
 * through LD_LIBRARY_PATH.
 */
#include <stdarg.h>
#include <stddef.h>
#include <stdint.h>
#include <stdio.h>
#include <stdlib.h>
#include <string.h>

#define STANDIN_VERSION "BrowserApplet stand-in 1.0"

typedef int32_t HRESULT;
typedef uint16_t WCHAR;
typedef WCHAR *BSTR;
typedef int16_t VARIANT_BOOL;
typedef struct { uint32_t d1; uint16_t d2, d3; uint8_t d4[8]; } GUID;
typedef void *Fn;

#define S_OK ((HRESULT)0)
#define E_NOTIMPL ((HRESULT)0x80004001)
#define E_NOINTERFACE ((HRESULT)0x80004002)
#define REGDB_E_CLASSNOTREG ((HRESULT)0x80040154)
#define CONNECT_E_NOCONNECTION ((HRESULT)0x80040200)
#define WM_MOVE 3
#define WM_SIZE 5

static const GUID CLSID_BrowserApplet = {0x8E671092, 0xB08E, 0x4FE5, {0xA9, 0x07, 0x7A, 0xF9, 0x83, 0x68, 0x71, 0x0C}};
static const GUID IID_IBrowserApplet = {0x3CB6E5E9, 0x5A64, 0x403E, {0xA5, 0xE8, 0x15, 0x54, 0xEA, 0x74, 0x51, 0x07}};
static const GUID IID_IBrowserAppletEvents = {0x20A0390C, 0x35C9, 0x43B7, {0x8C, 0x0C, 0x1B, 0x1E, 0x99, 0xEF, 0x65, 0x33}};
static const GUID IID_IUnknown = {0x00000000, 0x0000, 0x0000, {0xC0, 0, 0, 0, 0, 0, 0, 0x46}};
static const GUID IID_IDispatch = {0x00020400, 0x0000, 0x0000, {0xC0, 0, 0, 0, 0, 0, 0, 0x46}};
static const GUID IID_IConnectionPointContainer = {0xB196B284, 0xBAB4, 0x101A, {0xB6, 0x9C, 0x00, 0xAA, 0x00, 0x34, 0x1D, 0x07}};
static const GUID IID_IConnectionPoint = {0xB196B286, 0xBAB4, 0x101A, {0xB6, 0x9C, 0x00, 0xAA, 0x00, 0x34, 0x1D, 0x07}};

struct Embed { uint32_t id; int32_t left, top, width, height; uint16_t scale; int full; struct Embed *next; };
struct Browser { uint16_t type; uint32_t wnd; struct Browser *next; };
struct Sink { int32_t cookie; void *unknown; struct Sink *next; };

/* One object with three interfaces: each interface pointer points at its own vtable field. */
typedef struct Applet {
	Fn *main;      /* IUnknown, IDispatch and IBrowserApplet */
	Fn *container; /* IConnectionPointContainer */
	Fn *point;     /* IConnectionPoint of _IBrowserAppletEvents */
	uint32_t refs;
	int32_t cookies;
	struct Embed *embeds;
	struct Browser *browsers;
	struct Sink *sinks;
} Applet;

#define FROM(p, field) ((Applet *)((char *)(p) - offsetof(Applet, field)))
#define CALL(p, slot, type) ((type)(*(Fn **)(p))[slot])

typedef HRESULT (*QueryFn)(void *, const GUID *, void **);
typedef uint32_t (*RefFn)(void *);

static void say(const char *format, ...)
{
	va_list args;
	va_start(args, format);
	vfprintf(stderr, format, args);
	va_end(args);
	fputc('\n', stderr);
}

/* A BSTR as quoted UTF-8 text, in one of four buffers that the calls of one line share. */
static const char *text(BSTR s)
{
	static char buffers[4][1024];
	static int turn;
	char *out = buffers[turn++ % 4], *end = out + sizeof(buffers[0]) - 5;
	char *o = out;
	if (!s)
		return "null";
	*o++ = '"';
	for (; *s && o < end; s++) {
		uint32_t c = *s;
		if (c >= 0xD800 && c < 0xDC00 && s[1] >= 0xDC00 && s[1] < 0xE000)
			c = 0x10000 + ((c - 0xD800) << 10) + (*++s - 0xDC00);
		if (c < 0x80) {
			*o++ = (char)c;
		} else if (c < 0x800) {
			*o++ = (char)(0xC0 | c >> 6);
			*o++ = (char)(0x80 | (c & 0x3F));
		} else if (c < 0x10000) {
			*o++ = (char)(0xE0 | c >> 12);
			*o++ = (char)(0x80 | (c >> 6 & 0x3F));
			*o++ = (char)(0x80 | (c & 0x3F));
		} else {
			*o++ = (char)(0xF0 | c >> 18);
			*o++ = (char)(0x80 | (c >> 12 & 0x3F));
			*o++ = (char)(0x80 | (c >> 6 & 0x3F));
			*o++ = (char)(0x80 | (c & 0x3F));
		}
	}
	*o++ = '"';
	*o = 0;
	return out;
}

static const char *flag(VARIANT_BOOL b)
{
	return b ? "true" : "false";
}

/* A BSTR laid out as Mono expects: the byte length in 4 bytes before the characters, from malloc. */
static BSTR bstr(const char *s)
{
	size_t n = strlen(s);
	uint32_t *block = malloc(4 + 2 * n + 2);
	BSTR w = (BSTR)(block + 1);
	block[0] = (uint32_t)(2 * n);
	for (size_t i = 0; i <= n; i++)
		w[i] = (unsigned char)s[i];
	return w;
}

static int same(const GUID *a, const GUID *b)
{
	return memcmp(a, b, sizeof(GUID)) == 0;
}

/* The state of an embed ID; an unknown one reads as zeros and is made only when create is set. */
static struct Embed *embed(Applet *a, uint32_t id, int create)
{
	static struct Embed none;
	struct Embed *e;
	for (e = a->embeds; e; e = e->next)
		if (e->id == id)
			return e;
	if (!create)
		return &none;
	e = calloc(1, sizeof(*e));
	e->id = id;
	e->next = a->embeds;
	a->embeds = e;
	return e;
}

/* The window kept for a browser type, or NULL; one is made only when create is set. */
static struct Browser *browser(Applet *a, uint16_t type, int create)
{
	struct Browser *b;
	for (b = a->browsers; b; b = b->next)
		if (b->type == type)
			return b;
	if (!create)
		return NULL;
	b = calloc(1, sizeof(*b));
	b->type = type;
	b->next = a->browsers;
	a->browsers = b;
	return b;
}

static void fire(Applet *a, int slot, VARIANT_BOOL full, const struct Embed *e)
{
	struct Sink *s, *next;
	for (s = a->sinks; s; s = next) {
		void *events = NULL;
		next = s->next;
		if (CALL(s->unknown, 0, QueryFn)(s->unknown, &IID_IBrowserAppletEvents, &events) != S_OK)
			continue;
		if (slot == 7)
			CALL(events, 7, HRESULT (*)(void *, VARIANT_BOOL))(events, full);
		else
			CALL(events, 8, HRESULT (*)(void *, int16_t, int16_t, uint16_t, uint16_t))(events,
				(int16_t)e->left, (int16_t)e->top, (uint16_t)e->width, (uint16_t)e->height);
		CALL(events, 2, RefFn)(events);
	}
}

static HRESULT NotImpl(void)
{
	return E_NOTIMPL;
}

/* IUnknown of the object */

static HRESULT QueryInterface(Applet *a, const GUID *iid, void **out)
{
	if (same(iid, &IID_IUnknown) || same(iid, &IID_IDispatch) || same(iid, &IID_IBrowserApplet)) {
		*out = &a->main;
	} else if (same(iid, &IID_IConnectionPointContainer)) {
		*out = &a->container;
	} else {
		*out = NULL;
		return E_NOINTERFACE;
	}
	a->refs++;
	return S_OK;
}

static uint32_t AddRef(Applet *a)
{
	return ++a->refs;
}

static uint32_t Release(Applet *a)
{
	if (--a->refs)
		return a->refs;
	while (a->embeds) {
		struct Embed *e = a->embeds;
		a->embeds = e->next;
		free(e);
	}
	while (a->browsers) {
		struct Browser *b = a->browsers;
		a->browsers = b->next;
		free(b);
	}
	while (a->sinks) {
		struct Sink *s = a->sinks;
		a->sinks = s->next;
		CALL(s->unknown, 2, RefFn)(s->unknown);
		free(s);
	}
	free(a);
	return 0;
}

/* IBrowserApplet */

static HRESULT RunAdmin(Applet *a, uint32_t nEID, VARIANT_BOOL *pVal)
{
	say("RunAdmin(%u, %s)", nEID, flag(*pVal));
	return S_OK;
}

static HRESULT IsFullScreen(Applet *a, uint32_t nEID, VARIANT_BOOL *pVal)
{
	say("IsFullScreen(%u)", nEID);
	*pVal = embed(a, nEID, 0)->full ? -1 : 0;
	return S_OK;
}

static HRESULT get_AppletScale(Applet *a, uint32_t nEID, uint16_t *pVal)
{
	say("get_AppletScale(%u)", nEID);
	*pVal = embed(a, nEID, 0)->scale;
	return S_OK;
}

static HRESULT set_AppletScale(Applet *a, uint32_t nEID, uint16_t pVal)
{
	say("set_AppletScale(%u, %u)", nEID, pVal);
	embed(a, nEID, 1)->scale = pVal;
	return S_OK;
}

static HRESULT Taskbar(Applet *a, uint32_t nWnd, VARIANT_BOOL bAddOrRemove)
{
	say("Taskbar(%u, %s)", nWnd, flag(bAddOrRemove));
	return S_OK;
}

static HRESULT SwitchFullScreen(Applet *a, uint32_t nEID, uint32_t nWnd)
{
	struct Embed *e = embed(a, nEID, 1);
	say("SwitchFullScreen(%u, %u)", nEID, nWnd);
	e->full = !e->full;
	fire(a, 7, e->full ? -1 : 0, e);
	return S_OK;
}

static HRESULT putAppMsg(Applet *a, uint32_t nEID, uint32_t nWnd)
{
	say("putAppMsg(%u, %u)", nEID, nWnd);
	return S_OK;
}

static HRESULT putLanguage(Applet *a, BSTR bstrLangKey)
{
	say("putLanguage(%s)", text(bstrLangKey));
	return S_OK;
}

static HRESULT SendRunErr(Applet *a, uint32_t nEID, BSTR bstrErrInfo)
{
	say("SendRunErr(%u, %s)", nEID, text(bstrErrInfo));
	return S_OK;
}

static HRESULT UpdateDPI(Applet *a, VARIANT_BOOL bChangeFlag)
{
	say("UpdateDPI(%s)", flag(bChangeFlag));
	return S_OK;
}

static HRESULT GetBrowserFlag(Applet *a, uint16_t eBrowserType, uint32_t *pVal)
{
	struct Browser *b = browser(a, eBrowserType, 0);
	say("GetBrowserFlag(%u)", eBrowserType);
	*pVal = b ? b->wnd : 0;
	return S_OK;
}

static HRESULT KeepBrowser(Applet *a, uint16_t eBrowserType, uint32_t nWnd)
{
	say("KeepBrowser(%u, %u)", eBrowserType, nWnd);
	browser(a, eBrowserType, 1)->wnd = nWnd;
	return S_OK;
}

static HRESULT GetAppletWnd(Applet *a, uint32_t nEID, int32_t *pLeft, int32_t *pTop, int32_t *pWidth, int32_t *pHeight)
{
	const struct Embed *e = embed(a, nEID, 0);
	say("GetAppletWnd(%u)", nEID);
	*pLeft = e->left;
	*pTop = e->top;
	*pWidth = e->width;
	*pHeight = e->height;
	return S_OK;
}

static HRESULT WndEmbed(Applet *a, uint32_t nWnd, uint32_t nEID)
{
	say("WndEmbed(%u, %u)", nWnd, nEID);
	return S_OK;
}

static HRESULT EmbedChanged(Applet *a, uint32_t nEID, uint32_t nMsg, int32_t nPara1, int32_t nPara2)
{
	struct Embed *e = embed(a, nEID, 1);
	say("EmbedChanged(%u, %u, %d, %d)", nEID, nMsg, nPara1, nPara2);
	if (nMsg == WM_MOVE) {
		e->left = nPara1;
		e->top = nPara2;
	} else if (nMsg == WM_SIZE) {
		e->width = nPara1;
		e->height = nPara2;
	}
	fire(a, 8, 0, e);
	return S_OK;
}

static HRESULT UpdateEmbed(Applet *a, uint32_t nEID, uint16_t nForceFlag)
{
	say("UpdateEmbed(%u, %u)", nEID, nForceFlag);
	return S_OK;
}

static HRESULT AppletReset(Applet *a, uint32_t nEID, int32_t *pLeft, int32_t *pTop, int32_t *pWidth, int32_t *pHeight)
{
	struct Embed *e = embed(a, nEID, 1);
	say("AppletReset(%u, %d, %d, %d, %d)", nEID, *pLeft, *pTop, *pWidth, *pHeight);
	e->left = *pLeft;
	e->top = *pTop;
	e->width = *pWidth;
	e->height = *pHeight;
	return S_OK;
}

static HRESULT OnAppSize(Applet *a, uint32_t nEID, int32_t *pWidth, int32_t *pHeight)
{
	struct Embed *e = embed(a, nEID, 1);
	say("OnAppSize(%u, %d, %d)", nEID, *pWidth, *pHeight);
	e->width = *pWidth;
	e->height = *pHeight;
	return S_OK;
}

static HRESULT GetBrowserVersion(Applet *a, uint16_t eBrowserType, BSTR *pVal)
{
	say("GetBrowserVersion(%u)", eBrowserType);
	*pVal = bstr(STANDIN_VERSION);
	return S_OK;
}

static HRESULT PutScrollBar(Applet *a, uint32_t nEID, uint32_t nBarCode, uint16_t nBarWidth, uint16_t nBarHeight, uint16_t nScrollTop, uint16_t nScrollLeft)
{
	say("PutScrollBar(%u, %u, %u, %u, %u, %u)", nEID, nBarCode, nBarWidth, nBarHeight, nScrollTop, nScrollLeft);
	return S_OK;
}

static HRESULT ScrollApplet(Applet *a, uint32_t nEID, uint32_t nScrollFlag, int16_t nScrollLeft, int16_t nScrollTop)
{
	say("ScrollApplet(%u, %u, %d, %d)", nEID, nScrollFlag, nScrollLeft, nScrollTop);
	return S_OK;
}

static HRESULT SetToolBarPosition(Applet *a, int32_t nX, int32_t nY)
{
	say("SetToolBarPosition(%d, %d)", nX, nY);
	return S_OK;
}

static HRESULT SetToolBarPositionType(Applet *a, uint16_t nType)
{
	say("SetToolBarPositionType(%u)", nType);
	return S_OK;
}

static HRESULT ToolBarConfig(Applet *a, BSTR bstrConfig)
{
	say("ToolBarConfig(%s)", text(bstrConfig));
	return S_OK;
}

static HRESULT ShowToolBar(Applet *a, uint16_t nShowFlag)
{
	say("ShowToolBar(%u)", nShowFlag);
	return S_OK;
}

static HRESULT ScreenShot(Applet *a, uint32_t nWnd, BSTR bstrImgFile)
{
	say("ScreenShot(%u, %s)", nWnd, text(bstrImgFile));
	return S_OK;
}

static HRESULT PrintWnd(Applet *a, uint32_t nWnd, uint16_t nFlag, BSTR bstrFile)
{
	say("PrintWnd(%u, %u, %s)", nWnd, nFlag, text(bstrFile));
	return S_OK;
}

static HRESULT Close(Applet *a, uint32_t nEID)
{
	struct Embed **link;
	say("Close(%u)", nEID);
	for (link = &a->embeds; *link; link = &(*link)->next) {
		if ((*link)->id == nEID) {
			struct Embed *e = *link;
			*link = e->next;
			free(e);
			break;
		}
	}
	return S_OK;
}

static HRESULT AdminRunApp(Applet *a, uint32_t nCmdShow, BSTR bstrRunApp, BSTR bstrCmdLine)
{
	say("AdminRunApp(%u, %s, %s)", nCmdShow, text(bstrRunApp), text(bstrCmdLine));
	return S_OK;
}

static HRESULT ActiveBrowserTab(Applet *a, uint32_t nEID)
{
	say("ActiveBrowserTab(%u)", nEID);
	return S_OK;
}

static HRESULT OpenUrl(Applet *a, uint16_t eBrowserType, BSTR bstrUrl, uint32_t nFlag)
{
	say("OpenUrl(%u, %s, %u)", eBrowserType, text(bstrUrl), nFlag);
	return S_OK;
}

static Fn main_vtable[] = {
	(Fn)QueryInterface, (Fn)AddRef, (Fn)Release,
	(Fn)NotImpl, (Fn)NotImpl, (Fn)NotImpl, (Fn)NotImpl,
	(Fn)RunAdmin, (Fn)IsFullScreen, (Fn)get_AppletScale, (Fn)set_AppletScale, (Fn)Taskbar,
	(Fn)SwitchFullScreen, (Fn)putAppMsg, (Fn)putLanguage, (Fn)SendRunErr, (Fn)UpdateDPI,
	(Fn)GetBrowserFlag, (Fn)KeepBrowser, (Fn)GetAppletWnd, (Fn)WndEmbed, (Fn)EmbedChanged,
	(Fn)UpdateEmbed, (Fn)AppletReset, (Fn)OnAppSize, (Fn)GetBrowserVersion, (Fn)PutScrollBar,
	(Fn)ScrollApplet, (Fn)SetToolBarPosition, (Fn)SetToolBarPositionType, (Fn)ToolBarConfig,
	(Fn)ShowToolBar, (Fn)ScreenShot, (Fn)PrintWnd, (Fn)Close, (Fn)AdminRunApp,
	(Fn)ActiveBrowserTab, (Fn)OpenUrl,
};

/* IConnectionPointContainer */

static HRESULT ContainerQueryInterface(void *p, const GUID *iid, void **out)
{
	return QueryInterface(FROM(p, container), iid, out);
}

static uint32_t ContainerAddRef(void *p)
{
	return AddRef(FROM(p, container));
}

static uint32_t ContainerRelease(void *p)
{
	return Release(FROM(p, container));
}

static HRESULT FindConnectionPoint(void *p, const GUID *riid, void **ppCP)
{
	Applet *a = FROM(p, container);
	if (!same(riid, &IID_IBrowserAppletEvents)) {
		*ppCP = NULL;
		return CONNECT_E_NOCONNECTION;
	}
	*ppCP = &a->point;
	a->refs++;
	return S_OK;
}

static Fn container_vtable[] = {
	(Fn)ContainerQueryInterface, (Fn)ContainerAddRef, (Fn)ContainerRelease,
	(Fn)NotImpl, (Fn)FindConnectionPoint,
};

/* IConnectionPoint: an identity of its own, the object's reference count */

static HRESULT PointQueryInterface(void *p, const GUID *iid, void **out)
{
	if (!same(iid, &IID_IUnknown) && !same(iid, &IID_IConnectionPoint)) {
		*out = NULL;
		return E_NOINTERFACE;
	}
	*out = p;
	FROM(p, point)->refs++;
	return S_OK;
}

static uint32_t PointAddRef(void *p)
{
	return AddRef(FROM(p, point));
}

static uint32_t PointRelease(void *p)
{
	return Release(FROM(p, point));
}

static HRESULT Advise(void *p, void *pUnkSink, int32_t *pdwCookie)
{
	Applet *a = FROM(p, point);
	struct Sink *s = calloc(1, sizeof(*s)), **end;
	CALL(pUnkSink, 1, RefFn)(pUnkSink);
	s->unknown = pUnkSink;
	s->cookie = ++a->cookies;
	for (end = &a->sinks; *end; end = &(*end)->next)
		;
	*end = s;
	*pdwCookie = s->cookie;
	return S_OK;
}

static HRESULT Unadvise(void *p, int32_t dwCookie)
{
	struct Sink **link;
	for (link = &FROM(p, point)->sinks; *link; link = &(*link)->next) {
		if ((*link)->cookie == dwCookie) {
			struct Sink *s = *link;
			*link = s->next;
			CALL(s->unknown, 2, RefFn)(s->unknown);
			free(s);
			return S_OK;
		}
	}
	return CONNECT_E_NOCONNECTION;
}

static Fn point_vtable[] = {
	(Fn)PointQueryInterface, (Fn)PointAddRef, (Fn)PointRelease,
	(Fn)NotImpl, (Fn)NotImpl, (Fn)Advise, (Fn)Unadvise, (Fn)NotImpl,
};

HRESULT CoCreateInstance(const GUID *rclsid, void *pUnkOuter, uint32_t dwClsContext, const GUID *riid, void **ppv)
{
	Applet *a;
	HRESULT hr;
	*ppv = NULL;
	if (!same(rclsid, &CLSID_BrowserApplet))
		return REGDB_E_CLASSNOTREG;
	a = calloc(1, sizeof(*a));
	a->main = main_vtable;
	a->container = container_vtable;
	a->point = point_vtable;
	hr = QueryInterface(a, riid, ppv);
	if (hr != S_OK)
		free(a);
	return hr;
}
