/*
 * Analyses one line of text with Uniscribe and uses the result to measure, draw and lay out its
 * characters. Initialize cuts the text if needed and keeps the analysis handle in ssa, which
 * GetSizeCore, Draw and ScriptStringCPtoX (and so UpdateLine) read until Dispose frees it. All
 * analyses on a thread share one unmanaged tab-stop buffer, reused while the tab size stays the
 * same. UpdateLine stores per-character leading and trailing positions on a DocumentLine, and
 * CreateSublineCharInfos moves them into a wrapped subline, then CorrectCharPosition shifts
 * whitespace and punctuation at the subline's ends.
 */
using DevExpress.Utils.Drawing;
using DevExpress.Utils.Drawing.Helpers;
using DevExpress.XtraEditors.TextEditController.InputHandler;
using DevExpress.XtraEditors.TextEditController.Win32;
using System;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Security;

namespace DevExpress.XtraEditors.TextEditController.Rendering.Uniscribe
{
    internal class UniscribeStringInfo : BaseStringInfo
    {
        /// <summary>
        /// Text longer than this is cut to its first MaxTextLength characters before it is
        /// analysed.
        /// </summary>
        const int MaxTextLength = 43679;
        /// <summary>
        /// Passed to SetBkMode in Draw so GDI does not fill the background behind the glyphs.
        /// </summary>
        public const int TRANSPARENT = 1;
        UniscribeTextProvider provider;
        StringAlignment Alignment { get; set; }
        /// <summary>
        /// Layout width used with Alignment in Draw to find where drawing starts; it is not the
        /// measured text width.
        /// </summary>
        int width;
        public UniscribeStringInfo(UniscribeTextProvider provider)
        {
            this.provider = provider;
        }
        /// <summary>
        /// Analysis handle owned by this instance: created in Initialize, read by every query and
        /// freed in Dispose.
        /// </summary>
        IntPtr ssa;
        /// <summary>
        /// Unmanaged int holding the tab size; [ThreadStatic] gives each thread its own buffer,
        /// kept paired with tabSpaceCount below.
        /// </summary>
        [ThreadStatic]
        static IntPtr tabDefPtr;
        /// <summary>
        /// Tab size currently written at tabDefPtr; GetTabDefPtr compares against it to decide
        /// whether the buffer can be reused.
        /// </summary>
        [ThreadStatic]
        static int tabSpaceCount = 0;
        [SecuritySafeCritical]
        public override void Dispose()
        {
            Uniscribe.ScriptStringFree(ref ssa);
            GC.SuppressFinalize(this);
        }
        [SecuritySafeCritical]
        static IntPtr ScriptStringAnalyze(IntPtr hdc, string text, int strLen, bool isRightToLeft, int tabSpaceCount)
        {
            IntPtr ssa;
            int ssaFlag = GetSSAFlags(isRightToLeft);
            // With a tab count of 0 or less the zero-initialized tabDef keeps cTabStops at 0;
            // otherwise it gets one tab stop read from the shared buffer.
            SCRIPT_TABDEF tabDef = new SCRIPT_TABDEF();
            if (tabSpaceCount > 0)
            {
                tabDef.cTabStops = 1;
                tabDef.pTabStops = GetTabDefPtr(tabSpaceCount);
            }
            // The glyph buffer is sized at one and a half times the length plus 16, e.g. 10
            // characters give 3*10/2+16 = 31 glyphs; a charset of -1 marks the string as Unicode.
            Uniscribe.ScriptStringAnalyse(hdc, text, strLen, 3 * strLen / 2 + 16, -1, ssaFlag, -1, IntPtr.Zero, IntPtr.Zero, null, ref tabDef, null, out ssa);
            return ssa;
        }
        [SecuritySafeCritical]
        static IntPtr GetTabDefPtr(int count)
        {
            // The buffer is reused only for the same count; a different count frees it and
            // allocates a new one.
            if (tabDefPtr != IntPtr.Zero)
            {
                if (tabSpaceCount == count)
                    return tabDefPtr;
                else
                    Marshal.FreeHGlobal(tabDefPtr);
            }
            // CreateTabDefPtr also records the new count in tabSpaceCount, so the next call can
            // reuse the buffer.
            tabDefPtr = CreateTabDefPtr(count);
            return tabDefPtr;
        }

        [SecuritySafeCritical]
        static IntPtr CreateTabDefPtr(int count)
        {
            // Allocates room for one int and writes the count there for Uniscribe to read as the
            // tab stop.
            int size = Marshal.SizeOf(typeof(int));
            IntPtr ptr = Marshal.AllocHGlobal(size);
            Marshal.StructureToPtr(count, ptr, false);
            tabSpaceCount = count;
            return ptr;
        }

        static int GetSSAFlags(bool rtl)
        {
            // SSA_GLYPHS is needed for ScriptStringOut in Draw, and SSA_TAB makes tabs expand
            // using the tab definition.
            int ssaFlag = SSA_FLAGS.SSA_GLYPHS | SSA_FLAGS.SSA_LINK | SSA_FLAGS.SSA_FALLBACK | SSA_FLAGS.SSA_TAB;
            if (rtl)
                ssaFlag |= SSA_FLAGS.SSA_RTL;
            return ssaFlag;
        }
        [SecuritySafeCritical]
        public static UniscribeStringInfo Initialize(UniscribeTextProvider provider, IntPtr hdc, string text, StringAlignment alignment, bool isRightToLeft, int width, int tabSpaceCount)
        {
            UniscribeStringInfo info = new UniscribeStringInfo(provider);
            info.Alignment = alignment;
            info.width = width;
            int textLength = text.Length;
            // Truncation keeps the string and the length passed to Uniscribe in step, since
            // text.Length equals MaxTextLength afterwards.
            if (textLength > MaxTextLength)
            {
                text = text.Substring(0, MaxTextLength);
                textLength = MaxTextLength;
            }
            info.ssa = ScriptStringAnalyze(hdc, text, text.Length, isRightToLeft, tabSpaceCount);
            return info;
        }
        [SecuritySafeCritical]
        public static int CalcEllipsisWidth(IntPtr hdc)
        {
            // The ellipsis is analysed on its own and freed at once; its width is the distance
            // between the leading and trailing edges of character 0, taken as an absolute value so
            // edge order does not matter.
            IntPtr ssa = ScriptStringAnalyze(hdc, DocumentTextLayoutHelper.EllipsisChar, 1, false, 0);
            int x, trailX;
            Uniscribe.ScriptStringCPtoX(ssa, 0, false, out x);
            Uniscribe.ScriptStringCPtoX(ssa, 0, true, out trailX);
            Uniscribe.ScriptStringFree(ref ssa);
            return Math.Abs(x - trailX);
        }

        /// <summary>
        /// GDI result of GetClipBox meaning the current clip is a single rectangle.
        /// </summary>
        static readonly int SIMPLEREGION = 2;
        [SecuritySafeCritical]
        public override Size GetSizeCore(GraphicsCache cache)
        {
            // The size comes from the analysis itself; a null pointer gives Size.Empty.
            IntPtr ptr = Uniscribe.ScriptString_pSize(ssa);
            if (ptr == IntPtr.Zero)
                return Size.Empty;
            NativeMethods.SIZE _sz = Marshal.PtrToStructure<NativeMethods.SIZE>(ptr);
            return new Size(_sz.Width, _sz.Height);
        }
        [SecuritySafeCritical]
        public override void Draw(GraphicsCache cache, IntPtr hdc, Rectangle bounds, Rectangle clipBounds, Color foreColor, StringFormat format)
        {
            NativeMethods.SetBkMode(hdc, TRANSPARENT);
            GDI.SetTextColor(hdc, ColorTranslator.ToWin32(foreColor));
            NativeMethods.RECT rect = new NativeMethods.RECT(bounds);
            // Near alignment keeps x at bounds.X. With X=10, Width=200 and width=100, Center gives
            // 10+(200-100)/2 = 60 and Far gives 210-100 = 110.
            int x = bounds.X;
            switch (Alignment)
            {
                case StringAlignment.Center:
                    x = bounds.X + (bounds.Width - width) / 2;
                    break;
                case StringAlignment.Far:
                    x = bounds.Right - width;
                    break;
            }
            Size sz = GetSizeCore(cache);
            // The output rectangle starts at bounds.Left and is only as wide as the measured text.
            rect.Right = rect.Left + sz.Width;

            // Clipping is needed only when clipBounds cuts into bounds horizontally, from the left
            // or right.
            bool needClipping = clipBounds.Right < bounds.Right || clipBounds.X > bounds.X;

            // Text wider than bounds is clipped to bounds, so it cannot spill past the right edge.
            if (sz.Width > bounds.Width || needClipping)
            {
                if (needClipping)
                    clipBounds = Rectangle.Intersect(bounds, clipBounds);
                else
                    clipBounds = bounds;
                IntPtr clipRegion = NativeMethods.CreateRectRgn(0, 0, 0, 0);

                // GetClipRgn returns 1 only when the DC has a clip region, copied into clipRegion;
                // otherwise a simple clip box is turned into a rectangular region.
                int result = NativeMethods.GetClipRgn(hdc, clipRegion);
                if (result != 1)
                {
                    NativeMethods.RECT clipRect = new NativeMethods.RECT();
                    result = NativeMethods.GetClipBox(hdc, ref clipRect);
                    if (result == SIMPLEREGION)
                    {
                        NativeMethods.DeleteObject(clipRegion);
                        clipRegion = NativeMethods.CreateRectRgn(clipRect.Left, clipRect.Top, clipRect.Right, clipRect.Bottom);
                    }
                }
                try
                {
                    IntPtr newRegion = NativeMethods.CreateRectRgn(clipBounds);
                    // ANDing with the existing clip keeps this drawing from reaching outside what
                    // the DC was already clipped to.
                    NativeMethods.CombineRgn(newRegion, newRegion, clipRegion, NativeMethods.RGN_AND);
                    try
                    {
                        NativeMethods.SelectClipRgn(hdc, newRegion);
                        Uniscribe.ScriptStringOut(ssa, x, bounds.Y, 0, ref rect, 0, 0, false);
                    }
                    finally
                    {
                        // SelectClipRgn copies the region into the DC, so the handle can be
                        // deleted once drawing is done.
                        NativeMethods.DeleteObject(newRegion);
                    }
                }
                finally
                {
                    // Restores the clip saved before drawing, then releases the saved handle.
                    NativeMethods.SelectClipRgn(hdc, clipRegion);
                    NativeMethods.DeleteObject(clipRegion);
                }
            }
            else
                Uniscribe.ScriptStringOut(ssa, x, bounds.Y, 0, ref rect, 0, 0, false);
        }
        public override void UpdateLine(GraphicsCache cache, DocumentLine line, int maxWidth)
        {
            // Positions are computed once per line; non-null CharInfos means this line is already
            // done.
            if (line.CharInfos != null)
                return;
            string text = line.Text;
            int len = text.Length;
            line.CharInfos = new LineCharInfo[len];
            bool isMonospaceFont = provider.Owner.IsMonospaceFont;
            int tabSpaceCount = provider.Owner.TabSpaceCount;
            int correction = 0;
            // A tab size of 0 or less falls back to 8 columns.
            if (tabSpaceCount <= 0)
                tabSpaceCount = 8;
            for (int index = 0; index < len; index++)
            {
                char ch = text[index];
                LineCharInfo info = new LineCharInfo();
                // Uniscribe is queried for every character unless the font is monospace; then only
                // the first character, tabs and characters following a tab are queried, and the
                // rest copy the previous width and continue from its trailing edge.
                if (!isMonospaceFont || index == 0 || ch == '\t' || text[index - 1] == '\t')
                {
                    info.Trailing = ScriptStringCPtoX(index, true);
                    info.Leading = ScriptStringCPtoX(index, false);
                    info.Width = Math.Abs(info.Trailing - info.Leading);
                }
                else
                {
                    LineCharInfo prev = line.CharInfos[index - 1];
                    info.Leading = prev.Trailing;
                    info.Trailing = prev.Trailing + prev.Width;
                    info.Width = prev.Width;
                }
                if (Char.IsWhiteSpace(ch))
                {
                    info.IsWhiteSpace = true;
                    if (ch == '\t')
                    {
                        // correction adds the extra columns used by earlier tabs, so
                        // index+correction is the visual column. With a tab size of 4 and
                        // "ab\tc\td": the tab at 2 gets 4-2%4 = 2 and correction becomes 1; the
                        // tab at 4 gets 4-(4+1)%4 = 3.
                        int count = tabSpaceCount - (index + correction) % tabSpaceCount;
                        info.TabSpaceCount = count;
                        correction += count - 1;
                    }
                }
                line.CharInfos[index] = info;
            }
        }
        /// <summary>
        /// subLine.CharInfos must already have one slot per character; slot i takes the line
        /// character at StartIndex+i.
        /// </summary>
        public static void CreateSublineCharInfos(DocumentLine line, DocumentSubLineInfo subLine, bool isRightToLeft)
        {
            int tx,  x;
            int startLeft = Math.Min(subLine.Left, subLine.Right);
            int n = subLine.CharInfos.Length;
            LineCharInfo info;
            int si = subLine.StartIndex;
            for (int i = 0; i < n; i++)
            {
                info = line.CharInfos[i + si];
                tx = info.Trailing;
                x = info.Leading;
                // Characters at or right of the subline's left edge are shifted by that edge;
                // characters left of it are shifted by ExtraWidth instead.
                if (x >= startLeft)
                {
                    tx -= startLeft;
                    x -= startLeft;
                }
                else
                {
                    tx -= subLine.ExtraWidth;
                    x -= subLine.ExtraWidth;
                }
                subLine.CharInfos[i] = new DocumentCharInfo() { Leading = x, Trailing = tx };
            }
            CorrectCharPosition(line, subLine, isRightToLeft);
        }
        static void CorrectCharPosition(DocumentLine line, DocumentSubLineInfo subLine, bool isRightToLeft)
        {
            int width;
            // The array returned for the subline is changed in place; edge spacing is measured
            // from it first.
            DocumentCharInfo[] charInfos = line.GetCharInfo(subLine, isRightToLeft);
            int leftSpaceCount = GetLeftSpaceCount(line, subLine, charInfos, isRightToLeft, out width);
            // Shift signs are set by direction, so the same widths move characters the opposite
            // way for right-to-left text.
            int leftSpaceWidth = isRightToLeft ? -width : width;
            int rightSpaceCount = GetRightSpaceCount(line, subLine, charInfos, isRightToLeft, out width);
            int rightSpaceWidth = isRightToLeft ? width : -width;
            if (rightSpaceCount == 0 && leftSpaceCount == 0)
                return;
            for (int i = 0; i < charInfos.Length; i++)
            {
                DocumentCharInfo charInfo = charInfos[i];
                // Counted edge characters are mirrored against the subline width, e.g. Width 100,
                // Leading 90, Trailing 95 become 10 and 5; the others move by both widths.
                if (i < leftSpaceCount || i >= (charInfos.Length - rightSpaceCount))
                {
                    charInfos[i].Trailing = subLine.Width - charInfo.Trailing;
                    charInfos[i].Leading = subLine.Width - charInfo.Leading;
                }
                else
                {
                    charInfos[i].Leading = charInfo.Leading + leftSpaceWidth + rightSpaceWidth;
                    charInfos[i].Trailing = charInfo.Trailing + leftSpaceWidth + rightSpaceWidth;
                }
            }
        }
        static int GetRightSpaceCount(DocumentLine line, DocumentSubLineInfo subLine, DocumentCharInfo[] charInfos, bool isRightToLeft, out int width)
        {
            int start = subLine.StartIndex;
            int end = subLine.StartIndex + subLine.Length;
            width = 0;
            int count = 0;
            bool hasWrappedCharInLine = false;
            bool invalidLine = false;
            // Scans backward from the subline's end over whitespace, separators and punctuation,
            // stopping at the first other character.
            for (int i = end - 1; i >= start; i--)
            {
                char ch = line.Text[i];
                if (!Char.IsWhiteSpace(ch) && !Char.IsSeparator(ch) && !Char.IsPunctuation(ch))
                {
                    invalidLine = true;
                    break;
                }
                DocumentCharInfo info = charInfos[i - start];
                int delta = Math.Abs(info.Trailing - info.Leading);
                width += delta;
                count++;
                // A zero edge marks a character sitting at the start of the subline's coordinates.
                if (info.Trailing == 0 || info.Leading == 0)
                    hasWrappedCharInLine = true;
            }
            // The count and width are kept only when the scan hit another character and, for
            // left-to-right text, a zero edge was seen, or for right-to-left text none was;
            // otherwise both are reset to 0.
            if (!invalidLine || (isRightToLeft && hasWrappedCharInLine) || (!isRightToLeft && !hasWrappedCharInLine))
            {
                width = 0;
                count = 0;
            }
            return count;
        }
        static int GetLeftSpaceCount(DocumentLine line, DocumentSubLineInfo subLine, DocumentCharInfo[] charInfos, bool isRightToLeft, out int width)
        {
            int start = subLine.StartIndex;
            int end = subLine.StartIndex + subLine.Length;
            width = 0;
            int count = 0;
            bool hasWrappedCharInLine = false;
            bool validLine = false;
            for (int i = start; i < end; i++)
            {
                char ch = line.Text[i];
                if (!Char.IsWhiteSpace(ch) && !Char.IsSeparator(ch) && !Char.IsPunctuation(ch))
                {
                    validLine = true;
                    break;
                }
                DocumentCharInfo info = charInfos[i - start];
                int delta = Math.Abs(info.Trailing - info.Leading);
                width += delta;
                count++;
                if (info.Trailing == 0 || info.Leading == 0)
                    hasWrappedCharInLine = true;
            }
            // Kept only when a non-space character was reached and the zero-edge test is the
            // reverse of GetRightSpaceCount: none for left-to-right text, one for right-to-left.
            if (!validLine || (isRightToLeft && !hasWrappedCharInLine) || (!isRightToLeft && hasWrappedCharInLine))
            {
                width = 0;
                count = 0;
            }
            return count;
        }
        [SecuritySafeCritical]
        public int ScriptStringCPtoX(int charPosition, bool trailing)
        {
            int x;
            Uniscribe.ScriptStringCPtoX(ssa, charPosition, trailing, out x);
            return x;
        }
    }
}
