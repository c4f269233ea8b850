using ZENTEZO.Graphics;
using ZENTEZO.FiniteElements;

using ZENTEZO.Numerics;


using ZENTEZO.Structures.FemModels;

using ZENTEZO.Structures.Materials;
using ZENTEZO.Structures.StructureElements.Frames;
using ZENTEZO.Structures.Connections.ConnectionCuts;
using ZENTEZO.Structures.Connections.ConnectionParts.Others;

namespace ZENTEZO.Structures.Connections.Foundations
{
    /// <summary>
    /// Column foundation connection that adds a shear frame and a hole cut in the base concrete to
    /// the common foundation base.
    /// </summary>
    public class ConnectionCFAngle : ConnectionCFBase
    {
        public ConnectionCFAngle()
        {
        }

        public FoundationShearFrame ShearFrame { get; set; }
        public CutBaseConcreteHole Hole { get; set; }

        /// <summary>
        /// The wide-flange base's parts (as ConnectionCF1): base plate, box anchors, concrete and
        /// the hole cut in it.
        /// </summary>
        public override void SetPartsInner()
        {
            this.CreateOffsetedColumns();
            if (BasePlate == null)
                BasePlate = new PartBasePlateBoxSection();
            BasePlate.SetCordinatesWRTColumn(new Point(0, 0));
            this.CreateColumnCut();
            if (Anchor == null)
                Anchor = new AnchorFoundBasePlateBox();
            if (concrete == null)
                concrete = new ConnectionParts.EndPlate.PartPlateColumnBaseConcrete();
            concrete.SetCordinatesWRTColumn(new Point(0, 0));
            if (Hole == null)
                Hole = new CutBaseConcreteHole();
            Hole.Radius = 150;
            Hole.SetCordinatesWRTColumn(new Point(0, 0));
        }
        protected override void SetConstraint(ConctraintFeedBack feedback)
        {
        }
        /// <summary>
        /// Set the default value of the connection
        /// </summary>
        public override void SetDefaults()
        {
            // 20 mm anchors, 5 by 4, as the wide-flange base's.
            Anchor = new AnchorFoundBasePlateBox(20, 5, 4);
        }

        /// <summary>
        /// The columns fixed on their foundation (CreateBaseFemModelInfo).
        /// </summary>
        protected override FemModels.ConnectionFemModelInfo GetFemModelInfoInner()
        {
            return CreateBaseFemModelInfo(Columns, AnchorConcreteElement, BasePlate);
        }
        public override void CreateSampleConnection()
        {
        }
    }
}
