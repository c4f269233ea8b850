/*
 * A design result keeps its safety factor and turns it into a grey shade for drawing: the public
 * GetColor passes the factor with a fixed 0.1 lower bound to the private overload, which scales it
 * linearly between that bound and the given maximum.
 */
using AdaptiveSectioner.Sections;
using ZENTEZO.Solvers;
using ZENTEZO.Mesh;
using ZENTEZO.Mesh.Shell;
using ZENTEZO.Section.Rebar;
using ZENTEZO.Structures.DesingCodes.Esdeger.Mesh;
using ZENTEZO.Structures.DesingCodes.SteelCodes.TBDY2018;
using ZENTEZO.Structures.DesingCodes.UserInterface.Core;
using ZENTEZO.Structures.StructureElements.Slabs;
using ZENTEZO.Structures.StructureElements.Storeys;
using ZENTEZO.Structures.StructureElements.Transverses;
using System.Drawing;
using Base.Output;
using CoreApi.AutoSaving;

namespace ZENTEZO.Structures.DesingCodes
{
    public abstract class ResultBase : AutoSavable
    {
        public ResultBase()
        {
        }

        public float SafeFactor { get; set; }

        public bool IsYeterli
        {
            get
            {
                
                return true;
                
            }
        }

        

       

        /// <summary>
        /// The value is SafeFactor and the minimum is fixed at 0.1, so SafeFactor and maxsafefactor set the grey
        /// shade. Example: SafeFactor 1.0 with max 1.9 gives newVal 0.5 and grey (128,128,128).
        /// </summary>
        public Color GetColor(float maxsafefactor)
        {
           
                return GetColor(SafeFactor, 0.1f, maxsafefactor);
            
        }

        private Color GetColor(double value, double mincolor, double maxcolor)
        {

            // A factor over the maximum is drawn black, before any scaling.
            if (value > maxcolor)
            {
                return Color.Black;

            }
            else if ((mincolor - maxcolor) != 0)
            {

                // The check above keeps this division off zero; newVal is 0 at the minimum and 1
                // at the maximum, so the shade runs from white (255) to black (0).
                var newVal = ((value - mincolor) / (maxcolor - mincolor));

                var remainingColor = 255 - (int)(255 * newVal);

                return Color.FromArgb(255, remainingColor, remainingColor,remainingColor);
            }
            else
            {
                // With equal bounds there is no range to scale by, so a factor not above them is
                // drawn white.
                var remainingColor = 255;
                return Color.FromArgb(255, remainingColor, remainingColor,remainingColor);
            }

        }

    }
}
