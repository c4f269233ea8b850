using System.Linq;
using ZENTEZO.Structures.Connections.ConnectionParts;
using ZENTEZO.Structures.FemModels;
using ZENTEZO.Structures.Saving;
using ZENTEZO.Structures.Namings;
using ZENTEZO.Structures.StructureElements;
using ZENTEZO.Structures.UndoRedo;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using ZENTEZO.Graphics;
using ZENTEZO.Structures.Connections.ConnectionParts.BaseParts;
using ZENTEZO.Structures.Connections.ConnectionParts.EndPlate;
using ZENTEZO.Structures.Models;
using ZENTEZO.Structures.Connections.Bolts;
using ZENTEZO.Structures.Connections.Connectors.BoltConnectors;

using ZENTEZO.UnitConversionLib.LengthUnit;
using ZENTEZO.UnitConversionLib.UnitConvertares;
using System.Xaml.Schema;
using ZENTEZO.Structures.Connections.Truses;
using ZENTEZO.Structures.Materials;

namespace ZENTEZO.Structures.Connections.Connectors
{
    /// <summary>
    /// Base for anchor bolts. Connection slots: 0 Position, 1 Plane1, 2 Plane2. Tag 0 holds the
    /// bolt material.
    /// </summary>
    public abstract partial class BoltAnchorBase : Connectors.Connector
    {
        bool m_IsExtentBoltLength = true;

        /// <summary>
        /// Undo and redo restore the position through SetPositionInner, not through the Position
        /// setter.
        /// </summary>
        internal static readonly UndoRedoProperty<BoltAnchorBase> PositionProperty = UndoRedoManager.Register<Vector3d, BoltAnchorBase>(nameof(Position), (element) => element.Position, (element, newvalue) => element.SetPositionInner(newvalue), (element, newvalue) => element.SetPositionInner(newvalue));
        internal static readonly UndoRedoProperty<BoltAnchorBase> Plane1Property = UndoRedoManager.Register<PlaneD,BoltAnchorBase>(nameof(Plane1),(element) => element.Plane1, (element, newvalue) => element.m_STARConnections[1] = newvalue,(element, newvalue) => element.Plane1 = (PlaneD)newvalue);
        internal static readonly UndoRedoProperty<BoltAnchorBase> Plane2Property = UndoRedoManager.Register<PlaneD,BoltAnchorBase>(nameof(Plane2), (element) => element.Plane2, (element, newvalue) => element.m_STARConnections[2] = newvalue, (element, newvalue) => element.Plane2 = (PlaneD)newvalue);

        [MethodImpl(MethodImplOptions.NoInlining)]
        public BoltAnchorBase()
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected virtual UndoRedoAction GetUndoRedoAction()
        {
            // One undo step captures position and both planes together.
            return UndoRedoAction.Create(this, PositionProperty, Plane1Property, Plane2Property);
        }

        public Vector3d Position
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return (Vector3d)this.m_STARConnections[0]; }
            // Every assignment goes through the undo manager; the registered setter stores the
            // value.
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { UndoRedoManager.ApplyProperty(this, PositionProperty, value); }
        }

        public PlaneD Plane1
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return (PlaneD)this.m_STARConnections[1]; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { UndoRedoManager.ApplyProperty(this, Plane1Property, value); }
        }
        public PlaneD Plane2
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return (PlaneD)this.m_STARConnections[2]; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { UndoRedoManager.ApplyProperty(this, Plane2Property,  value); }
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public Vector3d CalculateNormal()
        {
            // Direction of the line where the two planes meet. Example: normals X and Y give Z.
            // Parallel planes give a zero vector.
            return Vector3d.CrossProduct(this.Plane1.Normal, this.Plane2.Normal);
        }
        public bool IsExtentBoltLength
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return this.m_IsExtentBoltLength; }
            // The old value is recorded before it is overwritten, so undo can restore it.
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { UndoRedoManager.ApplyPropertyAction(this, nameof(IsExtentBoltLength),this.m_IsExtentBoltLength,  value); this.m_IsExtentBoltLength = value; }
        }
   
        public Vector3d Dir1 { [MethodImpl(MethodImplOptions.NoInlining)] get { return this.Plane1.Normal; } }
        public Vector3d Dir2 { [MethodImpl(MethodImplOptions.NoInlining)] get { return this.Plane2.Normal; } }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual Vector3d[] Calculate3dBoltPositions()
        {
            // The pattern's positions in the plane of the two directions, from Position.
            return BoltsPositions.Select(p => Position + Dir1 * p.x + Dir2 * p.y).ToArray();
        }
        
        public BoltMaterial BoltMaterial
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return (BoltMaterial)this.m_Tags[0];
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this.m_Tags[0] = value;
            }
        }
        /// <summary>
        /// Derived anchors override these defaults: zero bolts, no positions, zero cut diameter.
        /// </summary>
        public virtual int N
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return 0; }
        }
        [Browsable(false)]
        public virtual Vector2f[] BoltsPositions
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return null; }

        }
        public virtual float CutDiameter
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return 0; }

        }
        /// <summary>
        /// Two bolt or anchor groups are the same shape when they are of one kind, with the same
        /// hole diameter and their patterns' positions alike (within 0.5), in the same order.
        /// </summary>
        public override bool IsShapeCongruent(ConnectionElement other, ShapeCongruentOption mode)
        {
            if (!(other is BoltAnchorBase group) || group.GetType() != GetType() || System.Math.Abs(group.CutDiameter - CutDiameter) > 1e-3)
                return false;
            var mine = BoltsPositions ?? new Vector2f[0];
            var points = group.BoltsPositions ?? new Vector2f[0];
            return mine.Length == points.Length && mine.Zip(points, (a, b) => (a - b).Length <= 0.5f).All(t => t);
        }
        /// <summary>
        /// The members the holes go through: those the bolts or anchors connect.
        /// </summary>
        public virtual StructureElement[] HoledStructureElements => ConnectedStructureElement;

        /// <summary>
        /// The holes, each its centre and diameter: laid-out bolts where they stand, each its
        /// bolt's diameter plus the hole offset; else the grid positions with the hole diameter.
        /// </summary>
        public (Vector3d Centre, float Diameter)[] GetHoles()
        {
            return this is BoltLinear linear && linear.AllBolts?.Count > 0 ? linear.AllBolts.Select(bolt => (bolt.Point, bolt.BoltDiameter + bolt.HoleOfset)).ToArray()
                : BoltsPositions == null ? new (Vector3d, float)[0] : Calculate3dBoltPositions().Select(p => (p, CutDiameter)).ToArray();
        }

        /// <summary>
        /// Whether each hole stands where one of the others does (within 0.5), with the same
        /// diameter; sign -1 for the others turned half round (x and y negated).
        /// </summary>
        public static bool AreSameHoles((Vector3d Centre, float Diameter)[] holes, (Vector3d Centre, float Diameter)[] others, int sign)
        {
            var left = others.ToList();
            return holes.Length == left.Count && holes.All(h =>
            {
                var at = new Vector3d(h.Centre.x * sign, h.Centre.y * sign, h.Centre.z);
                var i = left.FindIndex(o => System.Math.Abs(o.Diameter - h.Diameter) < 1e-3 && o.Centre.DistanceTo(at) <= 0.5);
                if (i < 0) return false;
                left.RemoveAt(i);
                return true;
            });
        }

        /// <summary>
        /// Empty hooks for derived anchors to override.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal virtual void CreateBoltHoles()
        {

        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal virtual void SetPartAutoSize()
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override void UnLoadInner()
        {
            base.UnLoadInner();
        }

        /// <summary>
        /// The bolts' axis: across the bolt plane's two directions, else the normal of the first
        /// plate joined that has one, else the first laid-out bolt's own (its Direction1).
        /// </summary>
        public Vector3d BoltAxis()
        {
            var axis = CalculateNormal();
            if (!(axis.Length >= 1e-9))
                axis = ConnectedPart?.OfType<PartPlate>().Select(p => p.Normal).FirstOrDefault(n => n.Length >= 1e-9) ?? default;
            var laid = (this as BoltLinear)?.AllBolts?.Select(b => b.Direction1).FirstOrDefault(d => d != null);
            return axis.Length >= 1e-9 || laid == null ? axis : new Vector3d(laid.X, laid.Y, laid.Z);
        }

        /// <summary>
        /// Each hole as a cylinder of its diameter (or the one given) along the bolts' axis, the
        /// bolt's length (or the one given) long, centred on the hole (or from it along the axis).
        /// </summary>
        protected SolidL.Solid[] HoleSolids(float? diameter = null, float? length = null, bool fromhole = false)
        {
            var axis = BoltAxis();
            if (axis.Length < 1e-9)
                return new SolidL.Solid[0];
            axis = axis.Normalize();
            var x = System.Math.Abs(axis.Dot(Vector3d.XAxis)) < 0.9 ? axis.Cross(Vector3d.XAxis).Normalize() : axis.Cross(Vector3d.YAxis).Normalize();
            var y = axis.Cross(x);
            float l = length ?? (this is BoltLinear linear && linear.AllBolts?.Count > 0 ? linear.AllBolts[0].Length : (this as BoltConnector)?.Length ?? 0);
            return GetHoles().Select(h => SolidL.Solid.CreateElipsExtrudeSolid(axis, h.Centre - axis * (fromhole ? 0 : l / 2), x * ((diameter ?? h.Diameter) / 2), y * ((diameter ?? h.Diameter) / 2), l, 2 * System.Math.PI, 12, true)).ToArray();
        }
    }
}
