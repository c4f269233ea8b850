/*
 * Ties a group of anchor bolts to a foundation and lays them out radially through the base plate
 * of a circular column base. Both constructors set the same layout defaults: 4 anchors, circular
 * navigation, no cut, a navigation height of 50 and a +Z direction. The parameterless constructor
 * also sets the length and the anchor shape, while the element constructor sets NConcrete instead.
 * createwbolts finds the plate along a line from the global bolt position, takes its editable
 * version and builds the anchors with createwboltsmulti.
 */
using ZENTEZO.Structures.StructureElements.Foundation;
using ZENTEZO.Structures.Connections.ConnectionParts;
using ZENTEZO.Structures.FemModels;
using ZENTEZO.Structures.Saving;
using ZENTEZO.Structures.Namings;
using ZENTEZO.Structures.StructureElements;
using ZENTEZO.Structures.UndoRedo;
using System.Linq;
using System.Runtime.CompilerServices;
using ZENTEZO.Graphics;
using ZENTEZO.Structures.Connections.ConnectionParts.BaseParts;
using ZENTEZO.Structures.Connections.ConnectionParts.EndPlate;
using ZENTEZO.Structures.Models;
using ZENTEZO.Structures.Connections.Bolts;
using ZENTEZO.Structures.Connections.Connectors.AnchorBolts;
using ZENTEZO.Structures.Connections.Connectors.BoltConnectors;
using ZENTEZO.UnitConversionLib.LengthUnit;
using ZENTEZO.UnitConversionLib.UnitConvertares;
using System.Xaml.Schema;
using ZENTEZO.Structures.Connections.Truses;

namespace ZENTEZO.Structures.Connections.Connectors
{
    public partial class AnchorFoundBasePlateCircle : AnchorBoltRadial
    {
        /// <summary>
        /// The getter casts through IFoundation, so a non-foundation in slot 0 throws on read; the
        /// setter does not check.
        /// </summary>
        public StructureElement foundation { [MethodImpl(MethodImplOptions.NoInlining)] get { return (StructureElement)(IFoundation)this.m_StructureElements[0]; } [MethodImpl(MethodImplOptions.NoInlining)] set { this.m_StructureElements[0] = value; } }
        /// <summary>
        /// These are the parts searched for the plate. The getter requires GetIModels to return an
        /// IContainModel[].
        /// </summary>
        public IContainModel[] AncHorParts { [MethodImpl(MethodImplOptions.NoInlining)] get { return (IContainModel[])GetIModels(); } [MethodImpl(MethodImplOptions.NoInlining)] set { SetIModels(value); } }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public AnchorFoundBasePlateCircle() : base()
        {
            this.N = 4;
            this.Navigation = (int)DirectionMode.Circ;
            this.CutMode = CutMode.NoCut;
            this.NavigatonH = 50;
            this.Direction = Vector3d.ZAxis;
            // Only this constructor resets Length; the element constructor leaves the base's
            // value.
            this.Length = Vector3d.MinValue;
            // 20 mm anchors, L-shaped and 20 diameters long, as the box anchors' defaults.
            this.Shape = new AnchorBolts.AnchorShapes.AnchorShapeL { D = 20, L = 20 * 20 };
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public AnchorFoundBasePlateCircle(StructureElement element, params IContainModel[] parts) : base(element, parts)
        {
            this.N = 4;
            // Only the element constructor sets NConcrete, and it does not set Shape, so Shape
            // keeps whatever the base gives it.
            this.NConcrete = 4;
            this.Navigation = (int)DirectionMode.Circ;
            this.CutMode = CutMode.NoCut;
            this.NavigatonH = 50;
            this.Direction = Vector3d.ZAxis;
        }

        public override StructureElement[] ConnectedStructureElement { [MethodImpl(MethodImplOptions.NoInlining)] get => new StructureElement[] { this.foundation }; }
        /// <summary>
        /// The plate the anchors go through: their column base's.
        /// </summary>
        public override ConnectionParts.Part[] ConnectedPart { [MethodImpl(MethodImplOptions.NoInlining)] get { return new ConnectionParts.Part[] { (ParentConnection as Foundations.ConnectionCFCircleBase)?.BasePlate }; } }

        /// <summary>
        /// The anchors' holes, d0: 2 mm wider than the anchor.
        /// </summary>
        public override float CutDiameter => Shape == null ? 0 : Shape.D + 2;

        [MethodImpl(MethodImplOptions.NoInlining)]
        private PartPlate findplate()
        {
            PartPlate plate;

            // Unlike the linear anchor group, which searches a circle around Position, this
            // searches along a line in global X from the global bolt position, among AncHorParts.
            this.SlectTargetFor(this.getGlobalBoltPosition(), true, SearchAreaType.Line, Vector3d.XAxis, 0, 0, out plate, this.AncHorParts);

            return plate;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override Vector3d GetAnchorConcreteDirection()
        {
            return this.foundation.GetDirection();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override void createwbolts()
        {
            PartPlate plate = findplate();
            plate = this.SwitchPartForEditing(plate);
            
            // The anchors are built against the editable plate returned by SwitchPartForEditing.
            createwboltsmulti(plate, this.getGlobalBoltDirection());
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override ConnectionElement CreateCopy()
        {
            // The copy is always an AnchorFoundBasePlateCircle, whatever the runtime type. It goes
            // through the element constructor, so that constructor's defaults apply first.
            AnchorFoundBasePlateCircle bolt = new AnchorFoundBasePlateCircle(this.ConnectedStructureElement[0].CreateCopy(), this.AncHorParts.Select((x) => (IContainModel)x.CreateCopy()).ToArray());
            // UpdateCopy runs after the constructor, so whatever it copies replaces those
            // defaults.
            this.UpdateCopy(bolt);
            return bolt;
        }
    }

}
