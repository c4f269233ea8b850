/*
 * Builds a welded end-plate beam-to-column connection by handing the work to the base class's
 * CreateWebEndPlate under the "WDW" key, then storing the returned end plate, cut and three welds
 * on its own properties. The main-plate and bolt outputs of that call are discarded here.
 */
using ZENTEZO.Structures.Connections;
using ZENTEZO.Structures.Connections.Connectors.Welds;
using ZENTEZO.Structures.Connections.ConnectionParts.EndPlate;
using ZENTEZO.Structures.Connections.ConnectionCuts;
using ZENTEZO.Structures.FemModels;
using System.Numerics;
using ZENTEZO.Structures.StructureElements.Frames;

namespace ZENTEZO.Structures.Connections.BeamColumnMids
{
    public class ConnectionWeakDirAlınWelded : ConnectionBeamToColumnMidBase
    {
        public ConnectionWeakDirAlınWelded() : base()
        {

        }

        public override void CreateSampleConnection()
        {
        }

        #region Parts
        public PartPlateFrameEndRectangle EndPlate { get; set; }

        public CutFrameElementPlane Cut { get; set; }

        public Weld WeldTop { get; set; }
        public Weld WeldMid { get; set; }
        public Weld WeldBottom { get; set; }

        #region Inputs
        public float B { get; set; }
        #endregion

        public override void SetPartsInner()
        {
            // Without both flanges no parts are built, and every part property keeps whatever
            // value it held before this call.
            if (FlangeColumnRight == null || FlangeBeam == null)
                return;
            EndPlate = CreateWebEndPlate("WDW", false, out _, out _, out var cut, out var welds);
            Cut = cut;
            (WeldTop, WeldMid, WeldBottom) = welds;
        }
      

      

      
        protected override void SetConstraint(ConctraintFeedBack feedback)
        {

        }

        public override void SetDefaults()
        {
            
        }

        /// <summary>
        /// The beam held rigidly to the column (ConnectionBeamToColumnMidBase's).
        /// </summary>
        protected override ConnectionFemModelInfo GetFemModelInfoInner()
        {
            return base.GetFemModelInfoInner();
        }
        #endregion

    }
}
