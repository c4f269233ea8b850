/*
 * Represents one part of a weld lying on a connection surface and tied to its parent weld. It
 * stores a throat size for each side (a1, a2) and derives each side's leg size (W1, W2) from that
 * throat and from the parent weld's type for that side. The check for containing another part
 * returns true. The entity and solid builders return an empty array and null.
 */
using Drawing.Entities;
using ZENTEZO.Graphics;
using ZENTEZO.Graphics.Drawing;
using ZENTEZO.Graphics.Drawing.Entities;
using System.Collections.Generic;
using System.Xaml;

using ZENTEZO.SolidL;
using SectionDesigner.SectionRegions;

using ZENTEZO.Structures.Models;

namespace ZENTEZO.Structures.Connections.Connectors.Welds
{
    public class WeldPart
    {
        /// <summary>
        /// The throats (mm) of the weld's two sides, behind a1 and a2.
        /// </summary>
        internal float a1Value;
        internal float a2Value;

        /// <summary>
        /// Starts empty, so a new part holds no thickness entries.
        /// </summary>
        public List<WeldThicknessInfo> thickinfos = new List<WeldThicknessInfo>();
        public WeldConnectionSurface WeldSurface;
        public WeldPartCreateType WeldCreateType;


        private readonly Weld parentweld;

        /// <summary>
        /// The parent edge is accepted but not stored; the thickness list and WeldCreateType keep
        /// their defaults.
        /// </summary>
        public WeldPart(Weld parentweld,WeldConnectionSurface weldsurface, RegionEdgeBase parentedge)
        {
            this.parentweld = parentweld;
            WeldSurface = weldsurface;
        }

        public bool IsContains(WeldPart otherpart)
        {
            return true;
        }
        public float a1
        {
            get
            {
                return a1Value;
            }
            set
            {
                a1Value = value;
            }
        }
        public float a2
        {
            get
            {
                return a2Value;
            }
            set
            {
                a2Value = value;
            }
        }
        /// <summary>
        /// The leg lengths (mm) of the two sides: a fillet's leg is √2 times its throat (equal
        /// legs); a butt weld's size is its throat.
        /// </summary>
        public float W1
        {
            get
            {
                // With no parent weld, the null-conditional yields null, which is not Butt, so the
                // fillet factor applies: a1 = 5 gives about 7.07.
                return parentweld?.WeldType1 == WeldType.Butt ? a1 : a1 * (float)System.Math.Sqrt(2);
            }
        }
        public float W2
        {
            get
            {
                // Same rule for the second side: a2 = 4 gives 4 on a butt side and about 5.66 on
                // any other side.
                return parentweld?.WeldType2 == WeldType.Butt ? a2 : a2 * (float)System.Math.Sqrt(2);
            }
        }

        private void SetAutoWeldType()
        {

        }

        public void controlautoweldandthickness()
        {

        }

        public Entity[] CreateWeldCornerEntitiy(bool istexture, bool V3Invert, EntitiyTexture2d textture)
        {
            return new Entity[] { };
        }


        public Solid[] CreateSolid(Weld parentweld, bool V3Invert)
        {

            return null;

        }
    }
}
