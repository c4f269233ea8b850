/*
 * Arc is a Circle with two extra angle values held in radians. It overrides the geometry, drawing,
 * text, copy, move, scale, rotate and selection members it inherits from Circle and Entity, so
 * calls on an Arc dispatch here rather than to Circle's versions.
 */
using Genel;
using System;
using System.Collections.Generic;
using System.Drawing;

namespace nDrawing
{
    [System.Serializable]
    public partial class Arc : Circle
    {
        public double AngStInRad;
        public double AngEndInRad;
        public override DrwngEnts MyType { get; }
        public double AngSweepInRad()
        {
            return 0;
        }
        /// <summary>
        /// Declared with new, so it hides Circle.LineRepresent rather than overriding it. A call
        /// made through a Circle-typed reference runs Circle's version even when the object is an
        /// Arc, and only an Arc-typed reference reaches this one.
        /// </summary>
        public new List<Vec2> LineRepresent()
        {
            return null;
        }
        public override List<Vec2[]> ToLines()
        {
            return null;
        }
        public override List<Vec2> ToPoints()
        {
            return null;
        }
        public Vec2 StrPnt()
        {
            return default;
        }
        public Vec2 EndPnt()
        {
            return default;
        }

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
        public override string ToString()
        {
            return null;
        }
        /// <summary>
        /// Arc overrides the same five CarbonCopy signatures that Circle does, so none of Circle's
        /// CarbonCopy bodies run for an Arc unless one of these calls base.
        /// </summary>
        public override void CarbonCopy(DrawingFormats targetdrawing, AllEntityCollections AEC)
        {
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
        public override Entity CopyTo(Vec2 Delta)
        {
            return null;
        }
        public override Entity CopyTo(double dX, double dY)
        {
            return null;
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
