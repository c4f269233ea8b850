using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using Genel;

namespace nDrawing
{
    public partial class TextStyle
    {
        /// <summary>
        /// The styles texts take when they are made without one, by name.
        /// </summary>
        public static readonly Dictionary<string, TextStyle> Styles = new Dictionary<string, TextStyle>
        {
            ["Romans"] = new TextStyle(null) { Name = "Romans", Font = "romans", Height = 2.5f, WidthFactor = 1 },
            ["Standart"] = new TextStyle(null) { Name = "Standart", Font = "romans", Height = 2.5f, WidthFactor = 1 },
        };

        /// <summary>
        /// The face name the style is known by; styles are found by it.
        /// </summary>
        public string TypeFace => Name;
        /// <summary>
        /// The step that dimension values of this style are rounded up to (0: not rounded).
        /// </summary>
        public double Adi;

        /// <summary>
        /// The style's font as a GDI font description.
        /// </summary>
        internal LOGFONT LogFontFormat => LFont ?? (LFont = new LOGFONT(Font ?? "Arial") { lfFaceName = Font ?? "Arial", lfHeight = (int)Math.Round(Height) });

        /// <summary>
        /// A font of the style's face, Height high (in pixels).
        /// </summary>
        public System.Drawing.Font CreateFont(float Height) => CreateFont(LogFontFormat, Height, Height);
        internal static System.Drawing.Font CreateFont(LOGFONT logFont, float Height, float Width)
        {
            float h = Math.Max(Height, 0.01f);
            try
            {
                return new System.Drawing.Font(logFont?.lfFaceName ?? "Arial", h, GraphicsUnit.Pixel);
            }
            catch (ArgumentException)
            {
                return new System.Drawing.Font(FontFamily.GenericSansSerif, h, GraphicsUnit.Pixel);
            }
        }

        /// <summary>
        /// The style of this name in Styles, made there from this one when it is missing.
        /// </summary>
        public TextStyle CarbonCopy(DrawingFormats targetdrawing, TextStyles Styles)
        {
            TextStyle s = Styles[Name];
            if (s != null) return s;
            s = Styles.NewTextStyle(Name, Height, Adi);
            s.Font = Font;
            s.WidthFactor = WidthFactor;
            return s;
        }

        /// <summary>
        /// Scales the style's height.
        /// </summary>
        public void ScaleScalable(float Factor)
        {
            Height *= Factor;
            LFont = null;
        }
    }

    public partial class DimStyle
    {
        /// <summary>
        /// Face names with a height correction in DrawingHeight.
        /// </summary>
        public static class Font
        {
            public const string STARoman = "STARoman";
            public const string Verdana = "Verdana";
            public const string HandySTAFont = "HandySTAFont";
        }

        /// <summary>
        /// Width kept free beside the text when the dimension line is long enough for it.
        /// </summary>
        public double NWidth;
        /// <summary>
        /// Colour number of the dimension text.
        /// </summary>
        public int TextColor;

        /// <summary>
        /// A style of no drawing, with the default text style.
        /// </summary>
        public DimStyle(bool Default)
        {
            arrowstyle = ArrowStyles.Arrow;
            dimscale = 1000;
            textstyle = TextStyle.Styles["Standart"];
            name = "DIM_" + this.GetHashCode();
        }

        /// <summary>
        /// The two ends of the extension line of P (measured against Other) for the dimension
        /// line through LinePos: it starts FromPoint away from P towards the line and ends
        /// BeyondLine past it.
        /// </summary>
        public PointF[] CalcInsertPlace(Vec2 P, Vec2 Other, Vec2 LinePos, double FromPoint, double BeyondLine, Insert Insert)
        {
            Vec2 d = Other - P;
            double l = d.Length;
            Vec2 n = l == 0 ? new Vec2(0, 1) : new Vec2(-d.Y / l, d.X / l);
            double off = Vec2.DotPr(LinePos - P, n);
            double s = Math.Sign(off) == 0 ? 1 : Math.Sign(off);
            Vec2 a = P + n * (s * FromPoint), b = P + n * (off + s * BeyondLine);
            return new[] { a.ToPointF, b.ToPointF };
        }

        /// <summary>
        /// Scales the style's lengths, not its scale.
        /// </summary>
        public void ScaleScalable(float Factor) => Scale(Factor, false);
    }

    public partial class Dimension
    {
        public Dimension()
        {
            insrt = new Insert();
        }
        public Dimension(AllEntityCollections AEC)
            : base(AEC)
        {
            insrt = new Insert(AEC);
        }

        // The values a dimension is copied with (see Block.CopyProps).
        internal bool Posittooffset;
        internal double offset;
        internal Vec2 defPoint1, defPoint2, linePosition, textPosition;
        internal double total;
        internal double ScaleFactor = 1;
        internal bool IsDimensionHideloaded, IsDimensionStyleOverloaded;
        internal Dictionary<string, object> OverloadedStyles = new Dictionary<string, object>();
        internal Dictionary<string, bool> HiddenItems = new Dictionary<string, bool>();
        /// <summary>
        /// The text of the dimension as an entity, and whether it was changed by the user.
        /// </summary>
        public Text DimText;
        internal bool textchanged;

        public DimStyle Style { get => DimStyle; set => DimStyle = value; }
        internal DimStyle MyDimStyle => DimStyle;
        public string StyleName => dimstyle?.Name;
        public Vec2 RulerPosition => LinePosition;
        public Vec2 StartingPoint => DefPoint1;
        public Vec2 EndingPoint => DefPoint2;
        /// <summary>
        /// The user's text, or "&lt;&gt;" (the measured value) when there is none.
        /// </summary>
        public string KeepText => UserText ? text : "<>";
        public Vec2[] TextBounds => BoundsText4();

        /// <summary>
        /// Sets the dimension points and the text position; Point3 is the line position.
        /// </summary>
        void ReplaceProp(Vec2 LinePos, Vec2 TextPos)
        {
            Point3 = LinePos;
            Point4 = TextPos;
        }

        /// <summary>
        /// The measured length, with the style's number of decimals.
        /// </summary>
        string GetText()
        {
            int dec = dimstyle == null ? 2 : Math.Max(0, dimstyle.DecimalPrecision);
            return Math.Round(DistReal, dec).ToString("F" + dec);
        }

        /// <summary>
        /// Places the text in the middle of the dimension line.
        /// </summary>
        void WhereIsTheText()
        {
            double dist;
            Vec2 d = DimDirection(out dist);
            Vec2 n = new Vec2(-d.Y, d.X);
            Vec2 center = (Point1 + Point2) / 2 + n * Vec2.DotPr(Point3 - Point1, n);
            if (dimstyle != null) PlaceTextAt(center);
            else Point4 = center;
        }

        /// <summary>
        /// Keeps the horizontal placing for the insert's texts.
        /// </summary>
        void JustfyText(Justification Hor, Justification Ver)
        {
            if (insrt != null) insrt.TextJustHor = Hor;
        }

        /// <summary>
        /// Moves the insert to the text position.
        /// </summary>
        void AttachPointsToText(Insert ins, Vec2 Pos)
        {
            if (ins != null) ins.Point1 = Pos;
        }

        /// <summary>
        /// An aligned dimension from the two points (the line through the third), turned by Rot.
        /// </summary>
        public void InitDimentionASCAD(double X1, double Y1, double X2, double Y2, double LX, double LY, double Rot)
        {
            LockCalculations = true;
            Point1 = new Vec2(X1, Y1);
            Point2 = new Vec2(X2, Y2);
            Point3 = new Vec2(LX, LY);
            Point4 = Point3;
            rotInRad = Rot;
            DimType = DimTypes.dim_Aligned;
            if (dimstyle == null && AEC?.Format?.DimStyles != null && AEC.Format.DimStyles.Count > 0)
                dimstyle = AEC.Format.DimStyles[0];
            LockCalculations = false;
        }
    }

    /// <summary>
    /// A dimension measured along its two points.
    /// </summary>
    [Serializable]
    public class DimAligned : Dimension
    {
        public DimAligned()
        {
            DimType = DimTypes.dim_Aligned;
        }
    }

    /// <summary>
    /// A dimension measured along the direction Rotation.
    /// </summary>
    [Serializable]
    public class DimRotated : Dimension
    {
        public DimRotated()
        {
            DimType = DimTypes.dim_Rotated;
        }
        public double Rotation;
    }
}
