// Small stand-in for DevExpress XtraReports, written for this program: report controls (labels,
// tables, rows, cells) holding their text, font, position, size and borders. A control without a
// font takes its parent's; a label measures its text with GDI+.
using System;
using System.Collections.ObjectModel;
using System.Drawing;
using System.Drawing.Printing;
using DevExpress.Utils;
using DevExpress.XtraPrinting;

namespace DevExpress.XtraReports.UI
{
    public enum HorizontalAnchorStyles
    {
        None = 0,
        Left = 1,
        Right = 2,
        Both = Left | Right
    }

    public enum VerticalAnchorStyles
    {
        None = 0,
        Top = 1,
        Bottom = 2,
        Both = Top | Bottom
    }

    /// <summary>Which of a control's own style settings win over its style's.</summary>
    public class StylePriority
    {
        public bool UseFont { get; set; } = true;
        public bool UseTextAlignment { get; set; } = true;
        public bool UseBorders { get; set; } = true;
    }

    public class XRControlStyle
    {
    }

    public class XRControl
    {
        static Font defaultFont;
        Font font;

        public XRControl()
        {
            Controls = new XRControlCollection(this);
        }

        internal XRControl Parent { get; set; }

        public XRControlCollection Controls { get; }

        public string Name { get; set; }

        public string Text { get; set; }

        public object Tag { get; set; }

        /// <summary>The control's own font, else its parent's, else Arial 10.</summary>
        public Font Font
        {
            get => font ?? Parent?.Font ?? (defaultFont ?? (defaultFont = new Font("Arial", 10f)));
            set => font = value;
        }

        public PaddingInfo Padding { get; set; }

        public TextAlignment TextAlignment { get; set; }

        public HorizontalAnchorStyles AnchorHorizontal { get; set; }

        public VerticalAnchorStyles AnchorVertical { get; set; }

        public BorderSide Borders { get; set; }

        public float BorderWidth { get; set; }

        public BorderDashStyle BorderDashStyle { get; set; }

        public StylePriority StylePriority { get; } = new StylePriority();

        public PointF LocationF { get; set; }

        public PointFloat LocationFloat
        {
            get => new PointFloat(LocationF.X, LocationF.Y);
            set => LocationF = new PointF(value.X, value.Y);
        }

        public Point Location
        {
            get => Point.Round(LocationF);
            set => LocationF = value;
        }

        public SizeF SizeF { get; set; }

        public float WidthF
        {
            get => SizeF.Width;
            set => SizeF = new SizeF(value, SizeF.Height);
        }

        public float HeightF
        {
            get => SizeF.Height;
            set => SizeF = new SizeF(SizeF.Width, value);
        }

        public int Width
        {
            get => (int)Math.Round(WidthF);
            set => WidthF = value;
        }

        public int Height
        {
            get => (int)Math.Round(HeightF);
            set => HeightF = value;
        }

        /// <summary>Raised by a print engine before the control prints; the stand-in has none.</summary>
        public event PrintEventHandler BeforePrint;
    }

    public class XRControlCollection : Collection<XRControl>
    {
        readonly XRControl owner;

        internal XRControlCollection(XRControl owner)
        {
            this.owner = owner;
        }

        public void AddRange(XRControl[] controls)
        {
            foreach (XRControl control in controls)
                Add(control);
        }

        protected override void InsertItem(int index, XRControl item)
        {
            base.InsertItem(index, item);
            item.Parent = owner;
        }

        protected override void SetItem(int index, XRControl item)
        {
            this[index].Parent = null;
            base.SetItem(index, item);
            item.Parent = owner;
        }

        protected override void RemoveItem(int index)
        {
            this[index].Parent = null;
            base.RemoveItem(index);
        }

        protected override void ClearItems()
        {
            foreach (XRControl control in this)
                control.Parent = null;
            base.ClearItems();
        }
    }

    public class XRLabel : XRControl
    {
        public bool Multiline { get; set; }

        /// <summary>
        /// The size that the text needs in its font, plus the padding, in units of which dpi make
        /// an inch; text wider than maxWidth such units wraps when Multiline, else stays on one
        /// line.
        /// </summary>
        public SizeF GetPreferredSize(float dpi, int maxWidth)
        {
            PaddingInfo padding = Padding;
            float padWidth = padding.Dpi > 0 ? (padding.Left + padding.Right) / padding.Dpi : 0f;
            float padHeight = padding.Dpi > 0 ? (padding.Top + padding.Bottom) / padding.Dpi : 0f;
            using (var bitmap = new Bitmap(1, 1))
            using (Graphics g = Graphics.FromImage(bitmap))
            using (var format = new StringFormat(Multiline ? 0 : StringFormatFlags.NoWrap))
            {
                g.PageUnit = GraphicsUnit.Pixel;
                float layoutWidth = Math.Max(0f, maxWidth / dpi - padWidth) * g.DpiX;
                SizeF text = g.MeasureString(Text ?? "", Font, new SizeF(layoutWidth, float.MaxValue), format);
                return new SizeF((text.Width / g.DpiX + padWidth) * dpi, (text.Height / g.DpiY + padHeight) * dpi);
            }
        }
    }

    public class XRTable : XRControl
    {
        public XRControlCollection Rows => Controls;

        /// <summary>The stand-in lays nothing out, so there is nothing to hold back until EndInit.</summary>
        public void BeginInit()
        {
        }

        public void EndInit()
        {
        }
    }

    public class XRTableRow : XRControl
    {
        public XRControlCollection Cells => Controls;
    }

    public class XRTableCell : XRLabel
    {
    }

    public class XRPictureBox : XRControl
    {
    }

    public class XRLine : XRControl
    {
    }

    public class XRPageInfo : XRControl
    {
        /// <summary>The text, with {0} for the page number and {1} for the page count.</summary>
        public string TextFormatString { get; set; }
    }

    /// <summary>A control that prints another report in its place.</summary>
    public class XRSubreport : XRControl
    {
        public XtraReport ReportSource { get; set; }
    }

    public class XRTableOfContents : XRControl
    {
    }
}
