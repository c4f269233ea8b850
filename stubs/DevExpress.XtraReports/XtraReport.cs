// Small stand-in for DevExpress XtraReports, written for this program: the report and its bands,
// holding what they are given. The page width follows the paper kind in the page unit until it
// is set. There is no print or preview engine.
using System;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Printing;
using System.Linq;

namespace DevExpress.XtraReports.UI
{
    public class XtraReport : Component
    {
        int? pageWidth;

        public BandCollection Bands { get; } = new BandCollection();

        public GraphicsUnit PageUnit { get; set; } = GraphicsUnit.Display;

        public PaperKind PaperKind { get; set; } = PaperKind.A4;

        /// <summary>The width of the paper in PageUnit, until a width is set.</summary>
        public int PageWidth
        {
            get => pageWidth ?? (int)(PaperWidthMillimeters(PaperKind) / 25.4f * UnitsPerInch(PageUnit));
            set => pageWidth = value;
        }

        static float PaperWidthMillimeters(PaperKind kind)
        {
            switch (kind)
            {
                case PaperKind.A4: return 210f;
                case PaperKind.A4Rotated: return 297f;
                case PaperKind.A3: return 297f;
                case PaperKind.A3Rotated: return 420f;
                default: throw new NotSupportedException("The report stand-in knows no size for paper " + kind + ".");
            }
        }

        internal static float UnitsPerInch(GraphicsUnit unit)
        {
            switch (unit)
            {
                case GraphicsUnit.Inch: return 1f;
                case GraphicsUnit.Millimeter: return 25.4f;
                case GraphicsUnit.Point: return 72f;
                case GraphicsUnit.Display: return 100f;
                case GraphicsUnit.Document: return 300f;
                case GraphicsUnit.Pixel: return 96f;
                default: throw new NotSupportedException("The report stand-in has no page unit " + unit + ".");
            }
        }
    }

    public enum BandKind
    {
        TopMargin,
        BottomMargin,
        ReportHeader,
        GroupHeader,
        Detail,
        DetailReport,
        GroupFooter
    }

    public class BandCollection : Collection<Band>
    {
        public void AddRange(Band[] bands)
        {
            foreach (Band band in bands)
                Add(band);
        }

        /// <summary>The first band of the kind, or null.</summary>
        public Band this[BandKind kind] => this.FirstOrDefault(b => b.Kind == kind);
    }

    public abstract class Band : XRControl
    {
        internal abstract BandKind Kind { get; }

        public int Level { get; set; }
    }

    public class TopMarginBand : Band
    {
        internal override BandKind Kind => BandKind.TopMargin;
    }

    public class BottomMarginBand : Band
    {
        internal override BandKind Kind => BandKind.BottomMargin;
    }

    public class ReportHeaderBand : Band
    {
        internal override BandKind Kind => BandKind.ReportHeader;
    }

    public class GroupHeaderBand : Band
    {
        internal override BandKind Kind => BandKind.GroupHeader;
    }

    public class DetailBand : Band
    {
        internal override BandKind Kind => BandKind.Detail;
    }

    public class GroupFooterBand : Band
    {
        internal override BandKind Kind => BandKind.GroupFooter;

        public bool RepeatEveryPage { get; set; }
    }

    /// <summary>A band that repeats its own bands for each record of its data source.</summary>
    public class DetailReportBand : Band
    {
        internal override BandKind Kind => BandKind.DetailReport;

        public BandCollection Bands { get; } = new BandCollection();

        public object DataSource { get; set; }
    }
}
