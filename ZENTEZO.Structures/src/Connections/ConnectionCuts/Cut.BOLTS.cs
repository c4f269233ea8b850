/*
 * Models a cut that belongs to a bolt anchor held in _parentBolt. The cut has no connection of its
 * own: it reports the bolt's connection, and it is visible only while a bolt is attached and that
 * bolt's parent exists. Position, planes, directions, cut positions and diameter are get-only
 * properties with no setter. The solid queries give empty arrays.
 */
using ZENTEZO.Structures.Connections.Connectors;
using ZENTEZO.Structures.Connections.ConnectionParts.BaseParts;
using ZENTEZO.Structures.StructureElements;
using ZENTEZO.Graphics;
using System.Runtime.CompilerServices;
using ZENTEZO.SolidL;
using Point = ZENTEZO.Graphics.Vector3d;
using Plane = ZENTEZO.Graphics.PlaneD;

namespace ZENTEZO.Structures.Connections.ConnectionCuts
{
    public partial class CutBolts : Cut
    {
        /// <summary>
        /// Written through ParentBolt. While it is null, ParentConnection gives null and the
        /// visibility check gives false.
        /// </summary>
        internal BoltAnchorBase _parentBolt = null;
     
        public override DetailBase ParentConnection
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {

                // The cut follows whatever connection the bolt belongs to, so moving the bolt to
                // another connection moves the cut with it.
                return this._parentBolt == null ? null : this._parentBolt.ParentConnection;
            }
        }
    }
    public partial class CutBolts//PROPERTIES 
    {
        public BoltAnchorBase ParentBolt { [MethodImpl(MethodImplOptions.NoInlining)] get { return this._parentBolt; } [MethodImpl(MethodImplOptions.NoInlining)] set { this._parentBolt = value; } }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override bool? CalculateContitionalVisibleinner()
        {
            // Gives false when no bolt is attached or the bolt reports no parent, and true
            // otherwise; it never gives null, although the return type allows it.
            return (this._parentBolt == null || !this._parentBolt.GetParentExist()) ? false : true;
        }

        public float Slot1 { [MethodImpl(MethodImplOptions.NoInlining)]
            get; }
        public float Slot2 { [MethodImpl(MethodImplOptions.NoInlining)]
            get; }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool Slotted()
        {
            // Gives false whatever Slot1 and Slot2 hold.
            return false;
        }

        public Vector3d Position { [MethodImpl(MethodImplOptions.NoInlining)]
            get; }

        public Plane Plane1 { [MethodImpl(MethodImplOptions.NoInlining)]
            get; }

        public Plane Plane2 { [MethodImpl(MethodImplOptions.NoInlining)]
            get; }

        public Vector3d Dir1 { [MethodImpl(MethodImplOptions.NoInlining)]
            get; }

        public Vector3d Dir2 { [MethodImpl(MethodImplOptions.NoInlining)]
            get; }

        public Vector2f[] CutsPositions { [MethodImpl(MethodImplOptions.NoInlining)]
            get; }

        public float CutDiameter { [MethodImpl(MethodImplOptions.NoInlining)]
            get; }


    }
    public partial class CutBolts// methods
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public Solid[] GetCutSolid(bool onlyextendedhole, int boltholestep = 12)
        {
            // Gives an empty array, never null, so callers can loop over the result without a null
            // check.
            return new Solid[] { };
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public SolidBrep[] GetCutBrepSolid(bool onlyextendedhole)
        {
            return new SolidBrep[] { };
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override ConnectionElement CreateCopy()
        {
            // Gives null rather than a new element, so a caller that copies must handle null.
            return null;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public CutBolts() : base()
        {

        }
    }
}
