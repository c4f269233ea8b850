/*
 * Insert entity that refers to a Block and carries a rotation value plus separate X and Y scale
 * factors. It overrides Entity's bounds, drawing, line and point conversion, CarbonCopy and both
 * Move forms, including the Vec2 one, for the placed block.
 */
using Genel;
using System;
using System.Collections.Generic;
using System.Drawing;

namespace nDrawing
{
    [System.Serializable]
    public partial class Insert : Entity
    {
        public double RotInDer;
        public Block Block;

        /// <summary>
        /// Has the (object, EventArgs) shape, so it can be attached to any EventHandler event.
        /// </summary>
        private void BlockChanged(object sender, EventArgs e)
        {
        }
        /// <summary>
        /// Both factors start at 1, so an Insert whose scales are never set is unscaled.
        /// </summary>
        double scaleX = 1, scaleY = 1;
        public double ScaleX
        {
            get
            {
                return scaleX;
            }
            set
            {
                // The value is stored as given, with no check, so zero or negative factors are
                // accepted.
                scaleX = value;
            }
        }
        public double ScaleY
        {
            get
            {
                return scaleY;
            }
            set
            {
                scaleY = value;
            }
        }
        public override DrwngEnts MyType { get; }
        public override Genel.Vec2[] Bounds()
        {
            return null;
        }
        public override Genel.Vec2[] Bounds(Genel.Vec2 DirX, Genel.Vec2 DirY)
        {
            return null;
        }
        private void TransformBounds(Vec2[] bounds)
        {
        }
        public override void CarbonCopy(DrawingBase targetdrawing)
        {
        }
        public override void CarbonCopy(Entity target, DrawingBase targetdrawing)
        {
        }
        public override bool ToGraphics(Graphics g)
        {
            return true;
        }
        public override List<Vec2[]> ToLines()
        {
            return null;
        }
        public override List<Vec2> ToPoints()
        {
            return null;
        }
        public override void Move(Vec2 Delta)
        {
        }
        public override void Move(double dX, double dY)
        {
        }
    }
}
