/*
 * Builds a plate tied to a column and a beam, placed at the column's base centre moved back half
 * of b along the beam's world X axis. The same point is used when the plate's polygon is first
 * built and when the plate is moved on update. The parameterless constructor only sets the default
 * thickness and bolt parameters, while the column-and-beam constructor stores both members before
 * calling Update.
 */
using ZENTEZO.Structures.Connections.ConnectionParts.BaseParts;
using ZENTEZO.Structures.StructureElements.Frames;
using ZENTEZO.Graphics;

namespace ZENTEZO.Structures.Connections.ConnectionParts
{
    public class PartColumnBeamTopPlate : PartPlate
    {
        public PartColumnBeamTopPlate() : base()
        {
            setup();
        }

        /// <summary>
        /// Column and beam are stored before Update, because CreateInner and UpdateInner do nothing
        /// while either one is null.
        /// </summary>
        public PartColumnBeamTopPlate(Frame column, Frame beam) : base()
        {
            this.column = column;
            this.beam = beam;
            this.Update();
        }



        #region Properties


        protected override void CreateInner()
        {
            if (column != null && beam != null)
            {
                var bc = column.GetBaseCenter();
                var dirx = beam.GetWorldX();
                var diry = column.GetWorldY();
                var dirz = column.GetWorldZ();

                var ep1 = bc;
                // Steps half of b back along the beam's axis, so with b = 200 the point lies 100
                // before the column's base centre.
                ep1 -= dirx * b / 2;
                AddPolygonInner(ep1, ep1, ep1, ep1);
            }
        }

        protected override void UpdateInner()
        {
            if (column != null && beam != null)
            {
                var bc = column.GetBaseCenter();
                var dirx = beam.GetWorldX();
                var diry = column.GetWorldY();
                var dirz = column.GetWorldZ();

                var ep1 = bc;
                ep1 -= dirx * b / 2;
                // Where CreateInner adds a polygon, an update only moves the existing plate so
                // that its DirectionZ Center stage sits at that point.
                this.SetPosition(BaseDirectionType.DirectionZ, BaseConstructionStage.Center, ep1);
            }
        }


        public Frame column { get; set; }
        public Frame beam { get; set; }

        public Vector3d center { get; set; }
        public float h1 { get; set; }
        public float h2 { get; set; }
        public float b { get; set; }
        #endregion

        #region Methods
        private void setup()
        {
            // Thickness has to be set before the unit scaling below, which multiplies it by the
            // metre factor.
            this.Thickness = 0.006f;
            this.SetParametricPropertyValue(ConnectionParts.ParametricPropertyTypes.BoltML_Type, BoltMLEngineType.BL15);
            this.SetParametricPropertyValue(ConnectionParts.ParametricPropertyTypes.BarLK, 0.0127f);
            // The defaults above are in metres (the parametric values stay so); the plate is in mm.
            this.Thickness *= Foundations.WD.UFloat.m;
        }

        protected override Vector3d BaseMidPlanePosition { get => center; }
        #endregion
        /// <summary>
        /// This override is empty, so bolt auto-sizing leaves this plate's size unchanged.
        /// </summary>
        protected override void SetAutoSize(BoltPartAutoSizerInfo info)
        {

        }

        public override ConnectionElement CreateCopy()
        {
            return null;
        }
    }
}
