using ZENTEZO.Structures.Connections.ConnectionParts.ShearPlates;
using ZENTEZO.Structures.Connections.ConnectionParts.SplicePlates;
using ZENTEZO.Structures.Connections.Connectors;
using ZENTEZO.Structures.Connections.Connectors.BoltConnectors;
using ZENTEZO.Structures.FemModels;
using ZENTEZO.Structures.StructureElements.Frames;

namespace ZENTEZO.Structures.Connections.BeamBeam
{
    /// <summary>
    /// Two-sided fin-plate moment type. It holds two shear plates, a single Bolt property and a top
    /// splice plate.
    /// </summary>
    public class BeamBeamDoubleFinMoment: BeamBeamDoubleConnection
    {
        public BeamBeamDoubleFinMoment():base()
        {
            
        }


        public PartShearPlate ShearPlate1
        {
            get; set;
        }

        public PartShearPlate ShearPlate2
        {
            get; set;
        }

        public BoltFrameEndPlate Bolt
        {
            get; set;
        }

        public SplicePlate PlateTop
        {
            get; set;
        }

        
        /// <summary>
        /// A fin plate on each secondary beam's web from the main beam's face (of the single fin
        /// plate's sizes), welded to the main beam, with its bolts through the web; the top plate
        /// over both secondary beams' top flanges across the main beam, as wide as their flange,
        /// reaching over each its fin plate's length past the main beam's flange.
        /// </summary>
        public override void SetPartsInner()
        {
            ShearPlate1 = finplate(SubBeam1, ShearPlate1);
            ShearPlate2 = finplate(SubBeam2, ShearPlate2);
            var reach = Profile1.Width / 2 + ShearPlate1.B;
            PlateTop = new SplicePlate("BB-SpliceTop", SubBeam1, Utility.ReferanceSide.H1, ShearPlate1, ShearPlate2) { Width = Profile2.Width, Height = 2 * reach, LengthOfsetLeft = -reach, Thickness = ShearPlate1.Thickness }; parts.Add(PlateTop);
            new ColumnBeam.ConnectionWelder(this).Weld(ZENTEZO.Structures.Connections.Connectors.Welds.WeldType.Single, 0, 0, new Models.IContainModel[] { SubBeam1, SubBeam2 }, PlateTop);
        }

        private PartShearPlate finplate(SteelBeam beam, PartShearPlate old)
        {
            var atstart = MainBeam.DistanceToAxis(beam.I.Point) <= MainBeam.DistanceToAxis(beam.J.Point);
            var plate = new PartShearPlate(beam, atstart, default(ShearPlatePosition), MainBeam) { B = old?.B ?? 100, Thickness = old?.Thickness ?? 10 };
            var profile = new FrameProfileDetails(beam.Section);
            plate.H0 = old?.H0 ?? (float)(profile.Height - 2 * (profile.Depth + 10));
            parts.Add(plate);
            new ColumnBeam.ConnectionWelder(this).Weld(ZENTEZO.Structures.Connections.Connectors.Welds.WeldType.Single, 0, 0, new Models.IContainModel[] { MainBeam }, plate);
            Parts.Add(new BoltFrameShearPlate(beam, plate));
            return plate;
        }

        public override void SetDefaults()
        {
        }

        #region femModel
        /// <summary>
        /// This returns null, the same as the BeamBeamDoubleConnection version it overrides.
        /// </summary>
        protected override ConnectionFemModelInfo GetFemModelInfoInner()
        {
            return null;
        }
        #endregion
    }
}
