using System.IO;
using ZENTEZO.Structures.Connections.ConnectionParts.Gussets;
using ZENTEZO.Structures.Connections.ConnectionParts.EndPlate;
using ZENTEZO.Structures.Connections.Connectors.BoltConnectors;
using ZENTEZO.Structures.Connections.ConnectionParts.Others;
using ZENTEZO.Structures.StructureElements.Frames;
using System.Runtime.CompilerServices;

namespace ZENTEZO.Structures.Connections.BeamSplices
{
    public partial class BeamHaunchBottomPlateColumn : DoubleBeamColumnHaunchBase
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public BeamHaunchBottomPlateColumn()
        {
        }

        public override string ConnectionType
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => ConnectionTypeList.ColumnHaunchBottomPlate;
        }


        /// <summary>
        /// The haunch's sizes come from its beams when the parts are laid (SetPartsInner).
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void SetDefaults()
        {
            base.SetDefaults();
        }


        /// <summary>
        /// Registers the joint on each member that is present; a null beam or column is skipped.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override void SetConstraint(ConctraintFeedBack feedback)
        {
            SetConnectionStructureElements(Part.Column, Part.Beam1, Part.Beam2);
        }


        /// <summary>
        /// The haunches, the bottom plate between their plates bolted to each, then the end
        /// plates.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void SetPartsInner()
        {
            if (Part.Column == null || Part.Beam1 == null || Part.Beam2 == null)
                return;
            CreateStiffners();

            // The pairing is crossed: BoltBottomPlate1 goes with gusset 2 and BoltBottomPlate2
            // with gusset 1; the bolts are laid on the haunch's plate, the bottom plate having no
            // outline of its own.
            Part.BottomPlate = new TwoGussetBottomPlatePlate(Part.GussetTriangleBottomPlate1, Part.GussetTriangleBottomPlate2);
            Part.BoltBottomPlate1 = new BoltPlatePlate(Part.GussetTriangleBottomPlate2, Part.BottomPlate);
            Part.BoltBottomPlate2 = new BoltPlatePlate(Part.GussetTriangleBottomPlate1, Part.BottomPlate);

            CreateHaunchs();
        }


        /// <summary>
        /// Each beam's haunch under its end at the column's face.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void CreateStiffners()
        {
            (Part.GussetTriangle1, Part.GussetTriangleBottomPlate1) = LayHaunch(Part.Beam1);
            (Part.GussetTriangle2, Part.GussetTriangleBottomPlate2) = LayHaunch(Part.Beam2);
        }


        /// <summary>
        /// Each beam's end plate over its end and haunch; BoltTop bolts Beam1's plate, BoltBottom
        /// Beam2's.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void CreateHaunchs()
        {
            Part.EndPlate1 = LayEndPlate("HBC.EndPlate1", Part.Beam1, Part.GussetTriangle1, Part.GussetTriangleBottomPlate1);
            Part.EndPlate2 = LayEndPlate("HBC.EndPlate2", Part.Beam2, Part.GussetTriangle2, Part.GussetTriangleBottomPlate2);
            Part.BoltTop = new BoltFrameEndPlate("HBC.BoltTop", Part.Beam1, Part.EndPlate1);
            Part.BoltBottom = new BoltFrameEndPlate("HBC.BoltBottom", Part.Beam2, Part.EndPlate2);
        }

    }
}
