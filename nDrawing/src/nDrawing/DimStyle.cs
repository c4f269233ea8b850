/*
 * Holds the settings of one dimension style: text style, arrow style and size, extension-line
 * distances, text height, decimal precision and a scale. DrawingHeight derives the drawn text
 * height from these settings. A new style takes its text style from the owning drawing's text
 * styles and gets a generated name. Scale resizes all lengths together.
 */
using System;
using Genel;
namespace nDrawing
{
    /// <summary>
    /// //DWG DimStyle Serino :Dim Text Height,DimScale,Extension Line Dist,Extension Line Dist2,Arrow Size,Decimal Precision
    /// </summary>
    [Serializable]
  

    public partial class DimStyle
    {
        private DimStyles MyStylBase;
        private string name;
        private TextStyle textstyle;
        public enum ArrowStyles { Arrow, Oblique, None };
        private ArrowStyles arrowstyle;
    
        private float textheight;
        private double dimscale;
        private double extlinedist1;
        private double extlinedist2;
        private double arrowsize;
        private int decimalprecision;
        public int Handle;
        
private EventHandler styleChanged;
     public event EventHandler StyleChanged
{
      // Adding a handler that is already in the invocation list is ignored, so each handler is
      // attached at most once. Removal uses Delegate.Remove, which takes out one occurrence.
      add {if(!(styleChanged   is null) && Array.IndexOf(styleChanged.GetInvocationList(),  value  ) >= 0)return;    styleChanged = ( EventHandler ) Delegate.Combine( styleChanged ,value);}
      remove {styleChanged = ( EventHandler ) Delegate.Remove( styleChanged ,value);}
}    
        public double DimScale
        {
            get { return dimscale; }
            set { dimscale = value; }
        }
        public TextStyle TextStyle
        {
            get { return textstyle; }
            set { textstyle = value; }
        }
        public ArrowStyles ArrowStyle
        {
            get { return arrowstyle; }
            set { arrowstyle = value; }
        }
        public int DecimalPrecision
        {
            get { return decimalprecision; }
            set { decimalprecision = value; }
        }
        public double ArrowSize
        {
            get { return arrowsize; }
            set { arrowsize = value; }
        }
        public double ExtLineDist1
        {
            get { return extlinedist1; }
            set { extlinedist1 = value; }
        }

        public double ExtLineDist2
        {
            get { return extlinedist2; }
            set { extlinedist2 = value; }
        }

        public float TextHeight
        {
            get { return textheight; }
            set { textheight = value; }
        }

        public DimStyle(DimStyles mybase)
        {
            MyStylBase = mybase;
            arrowstyle = ArrowStyles.Arrow;
            // Default scale. DrawingHeight multiplies by dimscale/1000, so at 1000 the text height
            // is drawn unchanged.
            dimscale = 1000;

            // Construction needs a drawing whose text styles include one named Standart.
            textstyle = mybase.MyDrawingBase.TextStyles["Standart"];
            name = "DIM_" + this.GetHashCode();
        }

        public string Name
        {
            get { return name; }
            set { name = value; }
        }
        /// <summary>
        /// Asks the drawn height of the text. If the TextStyle Font is STARoman, Height is max 100 for 1 dimscale
        /// </summary>
        public float DrawingHeight
        {
            get {
                // Example: text height 2.5 at dimscale 2000 gives 5; with STARoman that becomes
                // 5.4.
                float fontsize= textheight * (float)dimscale/1000f;
                if (textstyle.Font == Font.STARoman) fontsize *= 1.08f;
                else if (textstyle.Font == Font.Verdana) fontsize *= 1.06f;
                else if (textstyle.Font == Font.HandySTAFont) fontsize *= 1.25f;
                return fontsize; }

        }
        public override string ToString()
        {
            return name + " " + this.GetHashCode().ToString("X");
        }
        public void Scale(double Factor, bool ChangeDimSc)
        {
            ExtLineDist1 *= Factor;
            ExtLineDist2 *= Factor;
            TextHeight *= (float)Factor;
            ArrowSize *= Factor;

            // With ChangeDimSc set, the drawn height grows by Factor twice, once through
            // TextHeight and once through DimScale. Factor 2 turns height 2.5 at scale 1000 (drawn
            // 2.5) into 5 at 2000 (drawn 10).
            if (ChangeDimSc) DimScale *= Factor;

        }
        internal void RedefineProp(DrawingBase b)
        {
        }
    }
}
