/*
 * Builds a double-sided beam-to-beam shear and moment joint: a full-depth shear plate on each web
 * side of the base member, a splice plate joining the two, and one bolt frame through both shear
 * plates. SetPartsInner computes all sizes from Profile1 and Profile2 once and builds the parts in
 * the order plates, splice plate, bolts, because each later part takes the earlier ones. If either
 * shear plate comes out narrower than its web length, all four parts are disconnected and setup
 * stops there.
 */
using static ZENTEZO.Structures.Connections.Utility;
using ZENTEZO.Structures.Connections.ConnectionParts.ShearPlates;
using System.Runtime.CompilerServices;
using ZENTEZO.Structures.Connections.Connectors.BoltConnectors;
using ZENTEZO.Structures.FemModels;
using ZENTEZO.Structures.Connections.ConnectionCuts;
using ZENTEZO.Structures.Connections.ConnectionParts.SplicePlates;

namespace ZENTEZO.Structures.Connections.BeamBeam
{
    public class BeamBeamDoubleFullShearMoment : BeamBeamDoubleConnection
    {

        [MethodImpl(MethodImplOptions.NoInlining)]
        public BeamBeamDoubleFullShearMoment()
        {
        }


        public PartShearPlateFullDepth ShearPlate1 { get; set; }
        public PartShearPlateFullDepth ShearPlate2 { get; set; }
        public BoltFrameShearPlateFull Bolt { get; set; }
        public SplicePlate PlateTop { get; set; }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void SetPartsInner()
        {
            // The two plates mirror each other on the web1 and web2 sides; only the side differs
            // between their constructions.
            ReferanceSide r1 = ReferanceSide.web1_H1;
            ReferanceSide r2 = ReferanceSide.web2_H1;

            //Plate
            // Full depth: as long as the main beam's clear web between its flanges (h - 2 tf).
            float length = (float)(Profile1.Height - 2 * Profile1.Depth);
            float lengthOfset = (float)(Profile1.Depth - 5);
            // Plate height is Profile2's height less 2.1 times its Depth: 400 − 2.1 × 13.5 =
            // 371.65.
            float height = (float)(Profile2.Height - 2.1 * (Profile2.Depth));
            // The width offset is Depth less 35, so it is negative for any Depth under 35, e.g.
            // 13.5 − 35 = −21.5.
            float wideOfset = (float)(Profile2.Depth - 10 - 25);
            float thickness = 10f;
            //
            ShearPlate1 = new PartShearPlateFullDepth("BB-1.ShearPlate1", Base, r1, false, thickness, height, length, lengthOfset, wideOfset); parts.Add(ShearPlate1);
            ShearPlate1.NewPlane = Base.GetPlaneFromSide(r1);
            ShearPlate1.Weld11.SetDefault();
            ShearPlate1.Weld21.SetDefault();

            ShearPlate2 = new PartShearPlateFullDepth("BB-1.ShearPlate2", Base, r2, false, thickness, height, length, lengthOfset, wideOfset); parts.Add(ShearPlate2);
            ShearPlate2.NewPlane = Base.GetPlaneFromSide(r2);
            ShearPlate2.Weld11.SetDefault();
            ShearPlate2.Weld21.SetDefault();


            // Takes both shear plates, so it has to be built after them. Its right offset copies
            // ShearPlate1's WideOfset.
            // As thick as the shear plates, as the fin plate moment joint's top plate.
            PlateTop = new SplicePlate("SpliceTop", Base, r2, ShearPlate1, ShearPlate2) { Width = Profile1.Height / 3, HorizentalOfsetLeft = Profile1.Rootradius * 2 + 30, HorizentalOfsetRight = ShearPlate1.WideOfset, Thickness = thickness }; parts.Add(PlateTop);
            // Splice plate height is half of Profile1's clear web less 30: (300 − 2 × 10) × 0.5 −
            // 30 = 110. The same value sets the bolt gage limit below.
            var s = ((Profile1.Height - 2 * Profile1.Depth) * 0.5f) - 30;
            PlateTop.Height = s;
            // Places the splice plate past the first shear plate's height plus 10 from the left.
            PlateTop.LengthOfsetLeft = ShearPlate1.Height + 10;

            PlateTop.Weld11.SetDefault(); PlateTop.Weld21.SetDefault(); PlateTop.Weld41.SetDefault(); PlateTop.Weld43R.SetDefault(); PlateTop.Weld43L.SetDefault();

            //Bolt
            Bolt = new BoltFrameShearPlateFull("BB-Bolt", Base, ShearPlate1.Width * 0.5f, ShearPlate1, ShearPlate2) { RotationAngle = (float)(System.Math.PI / 2), VerticalGageLimit = (s - 90 + 50), VerticalGage = 50 }; Parts.Add(Bolt);
            // Runs after the initializer, so the rotation and gages set there are already in
            // place.
            Bolt.CalculateXY();

            // A plate narrower than the web length it sits on takes the whole joint out; AisLeft
            // is then left unset.
            if (ShearPlate1.Width < ShearPlate1.Web.Lenght || ShearPlate2.Width < ShearPlate2.Web.Lenght) { Bolt.Disconnect(); ShearPlate1.Disconnect(); ShearPlate2.Disconnect(); PlateTop.Disconnect(); return; }

            //AisLeft
            Bolt.AisLeft = 200;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void SetDefaults()
        {
            // Defaults come down to one constraint pass with a new feedback object.
            SetConstraint(new ConctraintFeedBack());
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override ConnectionFemModelInfo GetFemModelInfoInner()
        {
            return null;
        }
    }
}
