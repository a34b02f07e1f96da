// Stand-in for the editor suite's DirectX-painted layered window and the native calls around it,
// as the library's HTML content popup uses them. DirectX is never available here, and the window
// is not a system window: it keeps its size, location and visibility, reports OnHidden when
// hidden, and an update draws it (DrawToBackBufferCore) into an off-screen bitmap. The native
// calls do nothing, except that waiting for a message processes the application's messages.
using System;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;
using DevExpress.Utils.DPI;
using DevExpress.Utils.Drawing;

namespace DevExpress.Utils.DirectXPaint {
    public enum RenderOperationState { Succeeded, Failed }

    public partial class DirectXPaint {
        public void Present() { }
        public void Clear(Color color) { }
    }

    /// <summary>The DirectX device of a window; never enabled here.</summary>
    public partial class DirectXProvider {
        public static DefaultBoolean UseDirectXPaint { get; set; } = DefaultBoolean.Default;
        public static void DisableAdvancedTitlePainting() { }
        public bool Enabled { get { return false; } }
        public DirectXPaint DirectXPaint { get { return null; } }
        public RenderOperationState BeginDraw(GraphicsCache cache) { return RenderOperationState.Failed; }
        public void EndDraw() { }
        public bool ShouldRecreateDevice(int errorCode) { return false; }
        public void RecreateDirectXDevice() { }
    }

    public partial interface IDirectXClient {
        DirectXProvider DirectXProvider { get; }
        bool UseDirectXPaint { get; }
    }

    /// <summary>A layered popup window: shown at a location with a size, hidden, updated and disposed.</summary>
    public abstract partial class DirectXLayeredWindow : IDirectXClient, IDisposable {
        IWin32Window owner;
        Size size;
        static int handles;
        public DirectXProvider DirectXProvider { get; } = new DirectXProvider();
        public Size Size { get { return size; } set { SetBoundsCore(Location.X, Location.Y, value.Width, value.Height, BoundsSpecified.Size); } }
        public Point Location { get; private set; }
        public Rectangle Bounds { get { return new Rectangle(Location, Size); } }
        public bool IsVisible { get; private set; }
        public bool IsCreated { get; private set; }
        public bool IsDisposed { get; private set; }
        public IntPtr Handle { get; private set; }
        protected ScaleHelper ScaleDpi { get; private set; } = new ScaleHelper(1f);
        protected bool DirectXEnabled { get { return UseDirectXPaint && DirectXProvider.Enabled; } }
        protected virtual bool UseDirectXPaint { get { return false; } }
        bool IDirectXClient.UseDirectXPaint { get { return UseDirectXPaint; } }
        protected virtual CreateParams CreateParams { get { return new CreateParams(); } }

        public void Create(IWin32Window owner) { this.owner = owner; CreateHandle(CreateParams); InitializeDirectX(); }
        /// <summary>
        /// The handle is a process-wide counter from Interlocked.Increment, so each window gets a
        /// distinct nonzero value, but no native window stands behind it as one would for a real
        /// layered window.
        /// </summary>
        protected void CreateHandle(CreateParams cp) { Handle = new IntPtr(Interlocked.Increment(ref handles)); IsCreated = true; }
        protected void DestroyHandle() { Handle = IntPtr.Zero; IsCreated = false; }
        protected virtual void InitializeDirectX() { }
        protected Control CheckOwner() { return owner as Control ?? (owner != null ? Control.FromHandle(owner.Handle) : null) ?? Form.ActiveForm ?? Parking; }
        static readonly Control Parking = new Control();

        public void Show(Point location) { Location = location; IsVisible = true; }
        public void Hide() { if(!IsVisible) return; IsVisible = false; OnHidden(); }
        protected virtual void OnHidden() { }
        public void Update() { UpdateCore(); }
        /// <summary>
        /// Invalidating queues no redraw here, unlike a real window; only Update draws into the
        /// off-screen bitmap.
        /// </summary>
        public void Invalidate() { }
        protected virtual void UpdateCore() { UpdateLayeredWindowCore(null); }
        protected virtual void UpdateLayeredWindowCore(Action<IntPtr> updateBackBufferCallback) {
            Size safe = GetSafeSize();
            using(var bitmap = new Bitmap(safe.Width, safe.Height))
            using(var g = Graphics.FromImage(bitmap)) DrawToBackBufferCore(g);
        }
        protected virtual void DrawToBackBufferCore(Graphics g) { using(var cache = new GraphicsCache(g, ScaleDpi)) { OnBeforeDraw(cache); DrawCore(cache); } }
        protected virtual void UpdateDirectXLayeredWindow(DirectXPaint dxPaint) { }
        protected abstract void DrawCore(GraphicsCache cache);
        protected void OnBeforeDraw(GraphicsCache cache) { }
        protected Size GetSafeSize() { return new Size(Math.Max(1, Size.Width), Math.Max(1, Size.Height)); }
        protected Point GetPaintOffset() { return Point.Empty; }
        protected virtual void WndProc(ref Message m) { }
        protected virtual void NCHitTest(ref Message m) { }
        protected virtual void SetBoundsCore(int x, int y, int width, int height, BoundsSpecified specified) { Location = new Point(x, y); size = new Size(width, height); }
        protected virtual void OnDpiChanged() { }
        protected void UpdateDpiScaleHelper(Size dpi) { ScaleDpi = new ScaleHelper(dpi.Width / 96f); }
        protected virtual bool CanHideToolTip() { return true; }
        public void Dispose() { if(IsDisposed) return; OnDisposing(); IsDisposed = true; DestroyHandle(); }
        protected virtual void OnDisposing() { }
    }
}

namespace DevExpress.Utils.Drawing {
    public partial class GraphicsCache : IDisposable {
        public GraphicsCache(Graphics graphics, ScaleHelper scale) : this(graphics) { }
        public DevExpress.Utils.DirectXPaint.DirectXPaint DirectXPaint { get; private set; }
        public void EnableDirectXPaint(DevExpress.Utils.DirectXPaint.DirectXPaint paint) { DirectXPaint = paint; }
        public void Dispose() { }
    }
}

namespace DevExpress.Utils {
    public partial class GraphicsClipInfo { public void Initialize(GraphicsCache cache) { } }
}

namespace DevExpress.Utils.DPI {
    public partial class DpiAwarenessHelper {
        public static DpiAwarenessHelper Default { get; } = new DpiAwarenessHelper();
        public bool IsPerMonitor() { return false; }
    }
    public partial class DpiProvider {
        public static DpiProvider Default { get; } = new DpiProvider();
        public float DpiScaleFactor { get { return 1f; } }
    }
}

namespace DevExpress.Utils.Drawing.Helpers {
    /// <summary>The window calls of the suite, answered without a native window system.</summary>
    public static partial class NativeMethods {
        public enum MONITORFROMWINDOW_FLAGS { MONITOR_DEFAULTTONULL, MONITOR_DEFAULTTOPRIMARY, MONITOR_DEFAULTTONEAREST }
        public enum MONITOR_DPI_TYPE { MDT_EFFECTIVE_DPI, MDT_ANGULAR_DPI, MDT_RAW_DPI, MDT_DEFAULT = MDT_EFFECTIVE_DPI }
        public delegate bool EnumWindowsProc(IntPtr hWnd, IntPtr lParam);
        public partial struct NativeMessage { public IntPtr hwnd; public int message; public IntPtr wParam; public IntPtr lParam; }
        public static IntPtr MonitorFromPoint(Point point, MONITORFROMWINDOW_FLAGS flags) { return IntPtr.Zero; }
        public static float GetDpiForMonitor(IntPtr monitor, MONITOR_DPI_TYPE type) { return 1f; }
        public static int GetInt(IntPtr value) { return unchecked((int)value.ToInt64()); }
        public static Point GetPoint(IntPtr value) { int v = GetInt(value); return new Point((short)(v & 0xFFFF), (short)((v >> 16) & 0xFFFF)); }
        public static bool SetForegroundWindow(IntPtr hWnd) { return true; }
        /// <summary>
        /// Win32 reports whether the window accepts input; this answers false for any handle.
        /// </summary>
        public static bool IsWindowEnabled(IntPtr hWnd) { return false; }
        public static bool EnableWindow(IntPtr hWnd, bool enable) { return true; }
        public static IntPtr GetCapture() { return IntPtr.Zero; }
        public static IntPtr SendMessage(IntPtr hWnd, int msg, IntPtr wParam, IntPtr lParam) { return IntPtr.Zero; }
        public static bool ReleaseCapture() { return true; }
        public static IntPtr GetActiveWindow() { return IntPtr.Zero; }
        public static IntPtr GetFocus() { return IntPtr.Zero; }
        public static IntPtr SetActiveWindow(IntPtr hWnd) { return IntPtr.Zero; }
        public static IntPtr SetFocus(IntPtr hWnd) { return IntPtr.Zero; }
        /// <summary>
        /// Returns the managed thread id, which is not the operating-system thread id the Win32
        /// call gives, so it will not match native thread ids.
        /// </summary>
        public static int GetCurrentThreadId() { return Thread.CurrentThread.ManagedThreadId; }
        public static bool EnumThreadWindows(int threadId, EnumWindowsProc callback, IntPtr lParam) { return true; }
        /// <summary>
        /// Win32 PeekMessage reports a queued message when one exists; here it always reports none
        /// and never fills msg.
        /// </summary>
        public static bool PeekMessage(ref NativeMessage msg, IntPtr hWnd, int min, int max, int remove) { return false; }
        public static bool TranslateMessage(ref NativeMessage msg) { return false; }
        public static IntPtr DispatchMessage(ref NativeMessage msg) { return IntPtr.Zero; }
        /// <summary>Processes the application's pending messages and waits a moment.</summary>
        public static bool WaitMessage() { Application.DoEvents(); Thread.Sleep(1); return true; }
    }
}
