/*
 * Point entity that declares no state of its own beyond the get-only MyType and overrides Entity's
 * bounds, drawing, point listing, text, copy, CarbonCopy, transform and selection members. Because
 * the class sits in namespace nDrawing, the bare name Point in this namespace resolves to this
 * type ahead of System.Drawing.Point from the using directive. Code here that needs the drawing
 * struct must therefore write System.Drawing.Point in full.
 */
using Genel;
using System.Collections.Generic;
using System.Drawing;

namespace nDrawing
{
    [System.Serializable]
    public partial class Point : Entity
    {
        /// <summary>
        /// A get-only auto-property can only be given a value in an initializer or a constructor.
        /// </summary>
        public override DrwngEnts MyType { get; }
        public override Vec2[] Bounds()
        {
            return null;
        }
        public override Vec2[] Bounds(Vec2 DirX, Vec2 DirY)
        {
            return null;
        }
        public override bool ToGraphics(Graphics g)
        {
            return true;
        }
        public override List<Vec2> ToPoints()
        {
            return null;
        }
        public override string ToString()
        {
            return null;
        }
        public override Entity CopyTo(double dX, double dY)
        {
            return null;
        }
        public override void CarbonCopy(DrawingBase targetdrawing)
        {
        }
        public override void CarbonCopy(Entity target, DrawingFormats targetdrawing)
        {
        }
        public override void CarbonCopy(Entity target)
        {
        }
        public override void CarbonCopy(Entity target, double dX, double dY)
        {
        }
        public override void Scale(double Xo, double Yo, double Factor)
        {
        }
        public override void Move(double dX, double dY)
        {
        }
        public override void Rotate(double CentX, double CentY, double AngInRad)
        {
        }
        public override bool SelectWin(Vec2[] SelectRectangle, bool InsideSelectionWin)
        {
            return true;
        }
        public override SelectCommand Select(Vec2[] SelectRectangle, SelectCommand Command, bool CrossingSelectionOK)
        {
            return default;
        }
    }
}
