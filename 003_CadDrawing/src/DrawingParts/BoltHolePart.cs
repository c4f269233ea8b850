using CadDrawing.AutomaticPositioner;
using CadDrawing.EdgeResults;
using CadDrawing.Snaps;
using Drawing;
using Drawing.Entities;
using ZENTEZO.Graphics;
using ZENTEZO.Structures.Connections.Connectors;
using ZENTEZO.Structures.Connections.Connectors.AnchorBolts;
using System.Collections.Generic;
using ZENTEZO.Graphics.Drawing.Entities;

namespace CadDrawing.DrawingParts
{
    /// <summary>
    /// Drawing part for the holes of one bolt or anchor inside a parent part.
    /// </summary>
    public class BoltHolePart : Part
    {
        public BoltHolePart(HiddenLines.EdgeResultsGroup result, DrawingBase parentdrawing) : base(result, parentdrawing)
        {
        }

        Part parentpart;
        internal Edge[] HoleEdges;
        /// <summary>
        /// The bolt or anchor that owns these holes. The mark test depends on its runtime type.
        /// </summary>
        public BoltAnchorBase HoleParent;
        int holecount;
        bool ismarkable;
        public void classify(out BoltViewType viewtype)
        {
            viewtype = BoltViewType.InPlan;
        }

        BoltViewType viewtype;

        static double sideviewtolerance = 0.00001;

        protected override void CalculateInfo()
        {
        }
      
        public override object GetMarkParentElement()
        {
            return null;
        }

        public Part MainPart { get; set; }


        protected override void CreateEntityInner(List<Entity> ents, bool createhiddenlineifavaible = true)
        {
        }
        protected void createnormaldrawing(List<Entity> ents, bool createhiddenlineifavaible = true)
        {
        }
        public override SnapsPoint[] GetSnapsPoint()
        {
            return null;
        }


        bool TestPoint(Vector3d point, bool flag)
        {
            return true;
        }


        void AddHoleEntities(List<Entity> ents)
        {
        }


        double CalculateHoleAxis(out Vector2d start, out Vector2d end)
        {
            end = default;
            start = default;
            return 0;
        }


        internal void CreateSideDrawing(List<Entity> ents)
        {
        }


        void CalculateHoleSize(out double first, out double second)
        {
            first = 0;
            second = 0;
        }
        /// <summary>
        /// Only holes that belong to an anchor bolt are marked. Other bolt holes never receive a
        /// mark.
        /// </summary>
        public override bool Ismarkable()
        {
            if (this.HoleParent is AnchorBolt) return true;
            return false;
        }
        /// <summary>
        /// Uses the base class's candidate mark positions without changes.
        /// </summary>
        public override MarkLocationTest[] GetAutoMarkLocations(double markwidth)
        {
            return base.GetAutoMarkLocations(markwidth);
        }
        public override string GetMarkLabel()
        {
            return null;
        }
        public override PartBound calculateBound(Vector3d origin, Vector3d v1, Vector3d v2)
        {
            return null;
        }
    }
    
}
