using System;
using System.Linq;

namespace nDrawing
{
    public partial class DrawingFormats
    {
        /// <summary>
        /// Screen resolution value of the drawing (4096 with a GL control, else 16384).
        /// </summary>
        internal int driForSomeEnds;

        /// <summary>
        /// The formats of CopyFrom (its layers, styles and colours); with null the default ones.
        /// </summary>
        public DrawingFormats(DrawingFormats CopyFrom)
            : this()
        {
            if (CopyFrom == null) return;
            Layers = CopyFrom.Layers.Clone();
            foreach (Layer l in Layers) l.SetDrawingFormat(this);
            TextStyles = CopyFrom.TextStyles;
            DimStyles = CopyFrom.DimStyles;
            ShowLineWidth = CopyFrom.ShowLineWidth;
            BlackOnly = CopyFrom.BlackOnly;
            UseLogFontsInGDI = CopyFrom.UseLogFontsInGDI;
            LineTypeScaleScreenMultip = CopyFrom.LineTypeScaleScreenMultip;
            driForSomeEnds = CopyFrom.driForSomeEnds;
        }

        /// <summary>
        /// Default formats: layer "0", the text style "Standart" and the dimension style
        /// "STANDART" that uses it, the colour table and the handle generator.
        /// </summary>
        void InitFormats()
        {
            UseLogFontsInGDI = true;
            Layers = new Layers();
            foreach (Layer l in Layers) l.SetDrawingFormat(this);
            TextStyles = new TextStyles(this);
            TextStyles.NewTextStyle("Standart", 2.5f, 0).Font = "romans";
            DimStyles = new DimStyles(this);
            DimStyles.Add(new DimStyle(DimStyles) { Name = "STANDART", TextHeight = 2.5f, ArrowSize = 2.5 });
            ResetColorValues();
            HandleGENERATOR = new HandleGenerator();
        }

        /// <summary>
        /// The entities of the drawing these formats belong to.
        /// </summary>
        public Entities Entities => (this as DrawingBase)?.Entities;

        /// <summary>
        /// The layer of that name, or layer "0" when there is none.
        /// </summary>
        public Layer GetLayerByName(string Name) => Layers[Name] ?? Layers[0];
        /// <summary>
        /// The line type of that name (as Linetype.ToString gives it); ByLayer when unknown.
        /// </summary>
        public Linetype GetLineTypeByName(string Name) => Enum.TryParse(Name, out Linetype lt) ? lt : Linetype.ByLayer;
        /// <summary>
        /// The dimension style of that name, or the first one when there is none.
        /// </summary>
        public DimStyle GetStyleByName(string Name) => DimStyles[Name] ?? DimStyles.FirstOrDefault();
    }
}
