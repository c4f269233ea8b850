/*
 * Auto-saved container for steel frame design results and the combinations they were designed for,
 * with helpers for a safety factor and for colours. The static GetColor maps a value onto a
 * white-to-red scale between two bounds.
 */
using ZENTEZO.FiniteElements.Loads;
using ZENTEZO.Mesh;
using System;
using System.Drawing;
using System.Linq;
using CoreApi.AutoSaving;

namespace ZENTEZO.Structures.DesingCodes
{
    public abstract partial class DesignResultContainer_old : AutoSavable
    {


        public static float GetSafeFactor(DesignResult[] results)
        {


           


            return 0;
        }

        #region properties

        /// <summary>
        /// The steel frames the container's results are for.
        /// </summary>
        public FrameDesignInfos.SteelFrameResultContainer Group { get; set; }

        /// <summary>
        /// The combinations the container is designed for.
        /// </summary>
        public System.Collections.Generic.List<ZENTEZO.FiniteElements.Loads.LoadCombinations.LoadCombination> DesignInfos { get; } = new System.Collections.Generic.List<ZENTEZO.FiniteElements.Loads.LoadCombinations.LoadCombination>();

        public bool IsContainError
        {
            get
            {
                return true;
            }
        }

        public float SafeFactor
        { get { return 0; } set { } }
        #endregion


        public Color GetColor()
        {

            return Color.Blue;
          
        }

        /// <summary>
        /// A value above maxcolor gives a red of intensity value×255, clamped to 0–255: 1.2 gives
        /// 255, and 0.5 over a maximum of 0.1 gives (127,0,0). Within a non-zero range, green and
        /// blue fall from 255 at mincolor to 0 at maxcolor: with bounds 0 and 1, a value of 0.25
        /// gives 255−63 = 192, so (255,192,192). Values below mincolor clamp to white, and equal
        /// bounds give white.
        /// </summary>
        public static Color GetColor(double value, double mincolor, double maxcolor)
        {

            if (value > maxcolor)
            {
                return Color.FromArgb(Math.Max(0, Math.Min(255, (int)(value * 255.0f))), 0, 0);
            }
            else if ((mincolor - maxcolor) != 0)
            {

                var newVal = ((value - mincolor) / (maxcolor - mincolor));

                var remainingColor = Math.Max(0, Math.Min(255, 255 - (int)(255 * newVal)));

                return Color.FromArgb(255, remainingColor, remainingColor);
            }

            else
            {
                var remainingColor = 255;
                return Color.FromArgb(255, remainingColor, remainingColor);
            }




        }



      

        public void UpdateSafeFactor()
        {
           

            
        }


       
	}
}
