/*
 * Defines a lined entity type that is built from a string, a size, an origin point, two direction
 * vectors, a color, a step count and a font family.
 */
using ZENTEZO.Graphics;
using Drawing.Entities.SurfaceEntities;
using System.Drawing;

namespace Drawing.Entities.LinedEntities
{
    public class Text3DRoundBound : LinedEntity
    {
        FontFamily Font;
        private HorizontalAling ew;
        private VerticalAling ex;
        /// <summary>
        /// Both alignment parameters are optional and default to Center when a caller leaves them
        /// out.
        /// </summary>
        public Text3DRoundBound(string Text, float size, Vector3f origin, Vector3f v1, Vector3f v2, Color renk,int elipsstep, FontFamily font,
HorizontalAling horaling = HorizontalAling.Center,  VerticalAling veraling = VerticalAling.Center)
        {
        }

        public HorizontalAling HorizontalAling
        {
            get
            {
                return default;
            }
            set
            {
            }
        }
        public VerticalAling VerticalAling
        {
            get
            {
                return default;
            }
            set
            {
            }
        }


        private Vector3f Pol2Cart(Vector3f Ax, Vector3f Rotation, float Radius, float Elipsteta)
        {
            return default;
         }


        /// <summary>
        /// Takes the same geometry arguments as the constructor, but not the color, font or
        /// alignments.
        /// </summary>
        public void update(string Text, float size, Vector3f origin, Vector3f v1, Vector3f v2,int elipsstep)
        {
        }

    }
}
