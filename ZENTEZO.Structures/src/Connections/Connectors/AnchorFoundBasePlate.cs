/*
 * Ties a group of anchor bolts to a foundation element and lays the anchors out in a linear
 * pattern through a plate found near the group's position. The foundation sits in slot 0 of
 * m_StructureElements, and the candidate parts are kept through GetIModels/SetIModels. To build
 * the bolts, createwbolts finds the target frame and the plate, takes the plate's editable
 * version, and hands both to createwboltslinear. CreateCopy copies the foundation and every part
 * before UpdateCopy copies the rest.
 */
using ZENTEZO.Structures.StructureElements.Foundation;
using ZENTEZO.Structures.Connections.ConnectionParts;
using ZENTEZO.Structures.FemModels;
using ZENTEZO.Structures.Saving;
using ZENTEZO.Structures.Namings;
using ZENTEZO.Structures.StructureElements;
using ZENTEZO.Structures.StructureElements.Frames;
using ZENTEZO.Structures.UndoRedo;
using System.Linq;
using System.Runtime.CompilerServices;
using ZENTEZO.UnitConversionLib.LengthUnit;
using ZENTEZO.UnitConversionLib.UnitConvertares;
using ZENTEZO.Graphics;
using ZENTEZO.Structures.Connections.ConnectionParts.BaseParts;
using ZENTEZO.Structures.Connections.ConnectionParts.EndPlate;
using ZENTEZO.Structures.Models;
using ZENTEZO.Structures.Connections.Bolts;
using ZENTEZO.Structures.Connections.Connectors.AnchorBolts;
using ZENTEZO.Structures.Connections.Connectors.BoltConnectors;
using System.Xaml.Schema;
using ZENTEZO.Structures.Connections.Truses;
using System.Timers;

namespace ZENTEZO.Structures.Connections.Connectors
{
    public partial class AnchorFoundBasePlate : AnchorBoltLinear
    {

        [MethodImpl(MethodImplOptions.NoInlining)]
        public AnchorFoundBasePlate()
            : base()
        {
         }
        /// <summary>
        /// The getter casts through IFoundation, so reading it throws InvalidCastException when
        /// slot 0 holds a non-null element that is not a foundation; a null slot reads as null. The
        /// setter stores any StructureElement without that check.
        /// </summary>
        public StructureElement foundation { [MethodImpl(MethodImplOptions.NoInlining)] get { return (StructureElement)(IFoundation)this.m_StructureElements[0]; } [MethodImpl(MethodImplOptions.NoInlining)] set { this.m_StructureElements[0] = value; } }
        /// <summary>
        /// These are the parts that findplate searches for the plate. The getter casts GetIModels'
        /// result straight to IContainModel[], so that call must return an array of that type.
        /// </summary>
        public IContainModel[] AncHorParts { [MethodImpl(MethodImplOptions.NoInlining)] get { return (IContainModel[])GetIModels(); } [MethodImpl(MethodImplOptions.NoInlining)] set { SetIModels(value); } }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public AnchorFoundBasePlate(StructureElement element, params IContainModel[] parts) : base(element, parts)
        {
            
        }

        #region Inherited from base
        /// <summary>
        /// This is a new one-element array on each read, and it goes through the foundation getter
        /// with its cast.
        /// </summary>
        public override StructureElement[] ConnectedStructureElement { [MethodImpl(MethodImplOptions.NoInlining)] get => new StructureElement[] { this.foundation }; }
        /// <summary>
        /// The parts the anchors go through: their plates and the anchored parts (empty, not null,
        /// when there are none).
        /// </summary>
        public override ConnectionParts.Part[] ConnectedPart { [MethodImpl(MethodImplOptions.NoInlining)] get => Plates.Concat(AncHorParts.OfType<ConnectionParts.Part>()).Where(p => p != null).Distinct().ToArray(); }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override Vector3d GetAnchorConcreteDirection()
        {
            // The anchors run along the foundation's own direction in the concrete.
            return this.foundation.GetDirection();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private PartPlate findplate()
        {
            PartPlate plate;
            // Searches a circular area around Position, along the foundation's selection
            // direction, and considers only the parts in AncHorParts; the plate is whatever the
            // search writes out.
            this.SlectTargetFor(this.Position, true, SearchAreaType.Circ, this.foundation.GetDirectionForSelection(), 0, 0, out plate, (AncHorParts));

            return plate;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        private Frame findframe()
        {
            Frame beam;
            Vector3d dir;
            Vector3d pos;
            // An anchor already on a plate keeps its own Direction. Otherwise the plate is located
            // first and its selection direction is used, so this path runs findplate.
            if (this.IsOnPlate)
            {
                dir = this.Direction;
            }
            else
            {
                dir = this.findplate().GetDirectionForSelection();
            }
            // The position output of findTarget is dropped; only the frame is returned.
            this.findTarget(PlateGeometryType.XYPlane, out beam, out pos, this.Position, dir, 0);

            return beam;
        }
      
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override void createwbolts()
        {
            // The frame is found before the plate. When IsOnPlate is false, findplate runs twice:
            // once inside findframe and once below.
            Frame beam = this.findframe();
            Vector3d pos = this.Position;

            PartPlate plate = findplate();
            // The bolts are built against the part SwitchPartForEditing returns, not against the
            // plate the search found.
            plate = this.SwitchPartForEditing(plate);
            createwboltslinear(plate, beam, pos, this.getGlobalBoltDirection());

        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override ConnectionElement CreateCopy()
        {
            // A copy of the same type (a box anchor stays a box anchor) with copies of the
            // foundation and each anchor part; UpdateCopy then copies the remaining state.
            AnchorFoundBasePlate bolt = (AnchorFoundBasePlate)System.Activator.CreateInstance(GetType());
            // A null foundation stays null in the copy; the parts are copied element by element on
            // the next line.
            bolt.foundation = this.foundation?.CreateCopy();
            bolt.AncHorParts = this.AncHorParts.Select((x) => (IContainModel)x.CreateCopy()).ToArray();
            // UpdateCopy runs only after the foundation and parts are in place on the copy.
            this.UpdateCopy(bolt);
            return bolt;
        }
        #endregion

    }
}
