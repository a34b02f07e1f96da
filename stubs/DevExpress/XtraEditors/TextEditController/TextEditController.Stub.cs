// Stand-in for the editor suite's text-editing core that the library's text animations and
// Uniscribe string info build on: the edit controller over a text editor, the animation bases
// (frame counting, smooth timing by the clock), the text document's lines and character infos,
// and the Uniscribe, GDI and region calls. No script shaping exists here: an analysed string
// places each character 8 pixels after the one before, reports no size, and nothing is drawn.
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using DevExpress.Utils.Drawing;

namespace DevExpress.Utils.Drawing.Animation {
    public partial interface ISupportXtraAnimation {
        bool CanAnimate { get; }
        Control OwnerControl { get; }
    }
    public static partial class XtraAnimation {
        public enum AnimationType { Simple, Looping, Cycle }
    }

    /// <summary>An animation counted in frames: FrameStep is called for each frame.</summary>
    public abstract partial class BaseAnimationInfo {
        protected BaseAnimationInfo(ISupportXtraAnimation obj, object animationId, int deltaTick, int frameCount) {
            AnimatedObject = obj; AnimationId = animationId; DeltaTick = deltaTick; FrameCount = frameCount;
        }
        public ISupportXtraAnimation AnimatedObject { get; }
        public object AnimationId { get; }
        public int DeltaTick { get; }
        public int FrameCount { get; }
        public int CurrentFrame { get; set; }
        public bool IsFinalFrame { get { return CurrentFrame >= FrameCount; } }
        public XtraAnimation.AnimationType AnimationType { get; set; }
        public abstract void FrameStep();
    }

    /// <summary>An animation timed by the clock: lengths are in ticks (10,000 a millisecond), times in milliseconds.</summary>
    public partial class SmoothAnimationInfo : BaseAnimationInfo {
        static readonly Stopwatch clock = Stopwatch.StartNew();
        public SmoothAnimationInfo(ISupportXtraAnimation obj, object animationId, int ms) : base(obj, animationId, 1, 1) {
            AnimationLength = ms * 10000L;
            StartMs = GetTime();
        }
        public static long GetTime() { return clock.ElapsedMilliseconds; }
        public long AnimationLength { get; }
        public long StartMs { get; set; }
        public long TimerElapsedMs { get { return GetTime(); } }
        public long ActualElapsedMs { get { return GetTime() - StartMs; } }
        public override void FrameStep() { FrameStepCore(Math.Min(1f, ActualElapsedMs * 10000f / AnimationLength)); }
        protected virtual void FrameStepCore(float k) { }
    }
}

namespace DevExpress.XtraEditors {
    public partial class TextEdit : DevExpress.Utils.Drawing.Animation.ISupportXtraAnimation {
        TextEditController.TextEditController editController;
        protected internal TextEditController.TextEditController EditController { get { return editController ?? (editController = new TextEditController.TextEditController(this)); } }
        bool DevExpress.Utils.Drawing.Animation.ISupportXtraAnimation.CanAnimate { get { return true; } }
        Control DevExpress.Utils.Drawing.Animation.ISupportXtraAnimation.OwnerControl { get { return this; } }
    }
}

namespace DevExpress.XtraEditors.TextEditController {
    public partial class TextEditControllerOwner {
        public TextEditControllerOwner(Control instance) { Instance = instance; }
        public Control Instance { get; }
    }

    /// <summary>The editing side of a text editor: its owner control, its animation key and redraws.</summary>
    public partial class TextEditController {
        public TextEditController(TextEdit owner) { Owner = new TextEditControllerOwner(owner); }
        public TextEditControllerOwner Owner { get; }
        public object AnimationId { get; } = new object();
        public void Redraw(bool updateLayout) { Owner.Instance.Invalidate(); }
    }

    /// <summary>The controller's animations: whether the caret blinks, and the selection's animation length.</summary>
    public partial class TextEditAnimator : DevExpress.Utils.Drawing.Animation.ISupportXtraAnimation {
        public const int SelectionAnimationLength = 200;
        public TextEditAnimator(TextEditController owner) { Owner = owner; }
        public TextEditController Owner { get; }
        public bool AllowCaretAnimation { get; set; } = true;
        bool DevExpress.Utils.Drawing.Animation.ISupportXtraAnimation.CanAnimate { get { return true; } }
        Control DevExpress.Utils.Drawing.Animation.ISupportXtraAnimation.OwnerControl { get { return Owner.Owner.Instance; } }
    }

    public partial struct DocumentCharInfo {
        public int Leading { get; set; }
        public int Trailing { get; set; }
    }
    public partial class LineCharInfo {
        public int Leading { get; set; }
        public int Trailing { get; set; }
        public int Width { get; set; }
        public bool IsWhiteSpace { get; set; }
        public int TabSpaceCount { get; set; }
    }
    public partial class DocumentSubLineInfo {
        public int StartIndex { get; set; }
        public int Length { get; set; }
        public int Left { get; set; }
        public int Right { get; set; }
        public int Width { get; set; }
        public int ExtraWidth { get; set; }
        public DocumentCharInfo[] CharInfos { get; set; }
    }
    /// <summary>A line of text with the positions of its characters once measured.</summary>
    public partial class DocumentLine {
        public DocumentLine(string text) { Text = text; }
        public string Text { get; }
        public LineCharInfo[] CharInfos { get; set; }
        public DocumentCharInfo[] GetCharInfo(DocumentSubLineInfo subLine, bool isRightToLeft) { return subLine.CharInfos; }
    }
    public static partial class DocumentTextLayoutHelper { public const string EllipsisChar = "\u2026"; }

    public abstract partial class BaseStringInfo : IDisposable {
        public abstract void Dispose();
        public abstract Size GetSizeCore(GraphicsCache cache);
        public abstract void Draw(GraphicsCache cache, IntPtr hdc, Rectangle bounds, Rectangle clipBounds, Color foreColor, StringFormat format);
        public abstract void UpdateLine(GraphicsCache cache, DocumentLine line, int maxWidth);
    }
}

namespace DevExpress.XtraEditors.TextEditController.Rendering.Uniscribe {
    public partial class UniscribeTextOwner {
        public bool IsMonospaceFont { get; set; }
        public int TabSpaceCount { get; set; } = 4;
    }
    public partial class UniscribeTextProvider {
        public UniscribeTextOwner Owner { get; } = new UniscribeTextOwner();
    }

    /// <summary>Script strings kept by handle: each character 8 pixels wide; no size is reported and nothing is drawn.</summary>
    public static partial class Uniscribe {
        const int Advance = 8;
        static readonly Dictionary<IntPtr, string> strings = new Dictionary<IntPtr, string>();
        static int next;
        public static int ScriptStringAnalyse(IntPtr hdc, string text, int length, int glyphs, int charset, int flags, int reqWidth,
            IntPtr control, IntPtr state, int[] dx, ref Win32.SCRIPT_TABDEF tabdef, byte[] inClass, out IntPtr ssa) {
            // Unlike the Windows call, nothing is measured, and the hdc, glyph, charset, flag,
            // width, tab and class arguments are ignored. The handle is only a counter key to the
            // first length characters, kept until ScriptStringFree removes it.
            lock(strings) { ssa = new IntPtr(++next); strings[ssa] = text.Substring(0, Math.Min(length, text.Length)); }
            return 0;
        }
        /// <summary>
        /// Windows takes the edge from the shaped glyph widths; here every character is 8 pixels,
        /// so cp 3 gives 24 for its leading edge and 32 for its trailing one, whatever the text.
        /// </summary>
        public static int ScriptStringCPtoX(IntPtr ssa, int cp, bool trailing, out int x) { x = (cp + (trailing ? 1 : 0)) * Advance; return 0; }
        /// <summary>
        /// Returns a null pointer, where Windows returns a pointer to the analysed string's SIZE.
        /// </summary>
        public static IntPtr ScriptString_pSize(IntPtr ssa) { return IntPtr.Zero; }
        /// <summary>
        /// Draws nothing and reports success, where Windows paints the analysed string into the
        /// device context.
        /// </summary>
        public static int ScriptStringOut(IntPtr ssa, int x, int y, int options, ref DevExpress.Utils.Drawing.Helpers.NativeMethods.RECT rect, int minSel, int maxSel, bool disabled) { return 0; }
        public static int ScriptStringFree(ref IntPtr ssa) { lock(strings) strings.Remove(ssa); ssa = IntPtr.Zero; return 0; }
    }
}

namespace DevExpress.XtraEditors.TextEditController.Win32 {
    public static partial class SSA_FLAGS {
        public const int SSA_PASSWORD = 0x1, SSA_TAB = 0x2, SSA_CLIP = 0x4, SSA_FIT = 0x8, SSA_DZWG = 0x10, SSA_FALLBACK = 0x20,
            SSA_BREAK = 0x40, SSA_GLYPHS = 0x80, SSA_RTL = 0x100, SSA_GCP = 0x200, SSA_HOTKEY = 0x400, SSA_METAFILE = 0x800, SSA_LINK = 0x1000;
    }
    [StructLayout(LayoutKind.Sequential)]
    public partial struct SCRIPT_TABDEF {
        public int cTabStops;
        public int iScale;
        public IntPtr pTabStops;
        public int iTabOrigin;
    }

    public static partial class GDI {
        /// <summary>
        /// Makes no GDI call and returns 0, where Windows sets the color and returns the previous
        /// one.
        /// </summary>
        public static int SetTextColor(IntPtr hdc, int color) { return 0; }
    }
}

namespace DevExpress.Utils.Drawing.Helpers {
    public static partial class NativeMethods {
        public const int RGN_AND = 1;
        [StructLayout(LayoutKind.Sequential)]
        public partial struct SIZE { public int Width; public int Height; }
        [StructLayout(LayoutKind.Sequential)]
        public partial struct RECT {
            public int Left, Top, Right, Bottom;
            public RECT(Rectangle r) { Left = r.Left; Top = r.Top; Right = r.Right; Bottom = r.Bottom; }
            public Rectangle ToRectangle() { return Rectangle.FromLTRB(Left, Top, Right, Bottom); }
        }
        /// <summary>
        /// None of these reach GDI. SetBkMode, GetClipRgn, GetClipBox, CombineRgn and SelectClipRgn
        /// return 0, which Windows uses for failure or, for GetClipRgn, for no clip region;
        /// GetClipBox leaves rect untouched. The region creators give a null handle, and
        /// DeleteObject reports success without freeing anything.
        /// </summary>
        public static int SetBkMode(IntPtr hdc, int mode) { return 0; }
        public static IntPtr CreateRectRgn(int left, int top, int right, int bottom) { return IntPtr.Zero; }
        public static IntPtr CreateRectRgn(Rectangle r) { return IntPtr.Zero; }
        public static int GetClipRgn(IntPtr hdc, IntPtr region) { return 0; }
        public static int GetClipBox(IntPtr hdc, ref RECT rect) { return 0; }
        public static bool DeleteObject(IntPtr handle) { return true; }
        public static int CombineRgn(IntPtr dest, IntPtr src1, IntPtr src2, int mode) { return 0; }
        public static int SelectClipRgn(IntPtr hdc, IntPtr region) { return 0; }
    }
}
