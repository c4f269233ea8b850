/*
 * Builds a column joint where two beams meet at one column, with its abstract base. The base
 * stores the column and both beams, adds them to the structure, makes Beam1 the Base, and then
 * builds the parts and applies defaults. The derived class places on Beam1 an end plate, a bottom
 * plate, two gussets, a plate-to-plate bolt group and a top stiffener, several of them sized from
 * Beam2's profile. EndPlateBeamOfset ties the end plate's position to its BottomDifference: each
 * set moves the plate and reruns SetConstraint.
 */
using CoreApi.Primitives;
using ZENTEZO.Structures.Connections.ConnectionParts.EndPlate;
using ZENTEZO.Structures.Connections.Connectors.BoltConnectors;
using System.Runtime.CompilerServices;
using ZENTEZO.Structures.Connections.ConnectionParts.Angles;
using ZENTEZO.Structures.Connections.ConnectionParts.Stiffeners;
using ZENTEZO.Structures.Connections.ConnectionParts.Gussets;
using ZENTEZO.Structures.Connections.ConnectionParts.ShearPlates;
using ZENTEZO.Structures.StructureElements.Frames;
using ZENTEZO.Structures.StructureGroups;
using ZENTEZO.Structures.FemModels;
using ZENTEZO.Structures.Sections.CreatedSections;
using static ZENTEZO.Structures.Connections.Utility;

namespace ZENTEZO.Structures.Connections.ColumnBeam
{
    public partial class ConnectionColumnToBeamDouble1 : ConnectionColumnToBeamMidDouble
    {

        [MethodImpl(MethodImplOptions.NoInlining)]
        public ConnectionColumnToBeamDouble1()
        {
        }

        public PartPlateFrameEndRectangle EndPlate { get; set; }
        public TrussBottomPlate BeamBottomPlate { get; set; }
        public PartFoundationStiffnerUzun Gusset1 { get; set; }
        public PartFoundationStiffnerUzun Gusset2 { get; set; }
        public BoltPlatePlate Bolt { get; set; }
        public PartStiffenerFrameFrame TopStiffener { get; set; }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void rotate()
        {
            // Adds the difference of the beams' auto rotation angles to the column's rotation;
            // with 0 and 90 the column turns 90 further. Each call adds the difference again.
            var a1 = Beam1.AutoRotationAngle;
            var a2 = Beam2.AutoRotationAngle;
            Column.Rotation += a2 - a1;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void updateconstaints()
        {
            SetConstraint(new ConctraintFeedBack());
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override string ToString()
        {
            // Reports twice the end plate width; it reads EndPlate and Bolt, so the parts must be
            // built first.
            return $"Column-Beam Shear Connection - L:{EndPlate.Lenght:0.0} W:{EndPlate.Width * 2:0.0} - {EndPlate.GetSectionString()} - {Bolt.GetBoltedLostsectionString()}";
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void SetPartsInner()
        {
            // Web thickness plus both root radii, for example 8.6 + 2 × 21 = 50.6; each gusset is
            // moved in from the half width by half of this.
            var s1 = Beam1.Profile.Webthinckness + 2 * Beam1.Profile.Rootradius;
            //EndPlate Weldı
            EndPlate = new PartPlateFrameEndRectangle("EU-1.EndPlate", Beam1, ReferanceSide.H1) { IsFullWeld = false, TopDifference = 20, BottomDifference = 20, EndDifferance = 20, Thickness = 20, Width = 200, HorizentalBoltDistance = 25, Resistance = 0, Lenght = 300 }; parts.Add(EndPlate);
            EndPlate.Weld14.SetDefault();
            //BottomPlate
            BeamBottomPlate = new TrussBottomPlate("EU-1.BottomPlate", Beam1, Beam1, ReferanceSide.H1) { Lenght = EndPlate.Lenght, Width = 200, Thickness = 20, IsfullWeld = false }; parts.Add(BeamBottomPlate);
            // Placed below by Beam2's height, twice its Tickness and 5 more: 200 + 2 × 8.5 + 5
            // puts it 222 down.
            BeamBottomPlate.Location = new Base.Point3d(0, -(Beam2.Profile.Height + 2 * Beam2.Profile.Tickness + 5));
            BeamBottomPlate.Weld12.Size = 18;
            BeamBottomPlate.Weld22.Size = 18;

            // Weld31 is set by size and Weld42 by throat, 16 each, with the other field set to
            // zero.
            BeamBottomPlate.Weld31.Size = 16;
            BeamBottomPlate.Weld31.Throath = 0;

            BeamBottomPlate.Weld42.Size = 0;
            BeamBottomPlate.Weld42.Throath = 16;



            //Gusset
            Gusset1 = new PartFoundationStiffnerUzun("EU-1.Gusset1", Beam1, RotateDgree.R90, Utility.ReferanceSide.H1, Utility.ReferanceSide.W2) { ChamferLeft = 20, ChamferRight = 0, Thickness = 15 }; parts.Add(Gusset1);
            Gusset1.Weld11.SetDefault();
            Gusset1.Location = new Base.Point3d(Beam1.Profile.Width / 2 - s1 / 2, Beam1.Profile.Height / 2, 0);
            Gusset2 = new PartFoundationStiffnerUzun("EU-1.Gusset2", Beam1, RotateDgree.R270, Utility.ReferanceSide.H3, Utility.ReferanceSide.W2) { ChamferLeft = 20, ChamferRight = 0, Thickness = 15 }; parts.Add(Gusset2);
            Gusset2.Weld11.SetDefault();
            Gusset2.Location = new Base.Point3d(Beam1.Profile.Width / 2 - s1 / 2, -Beam1.Profile.Height / 2, 0);
            //Bolt
            Bolt = new BoltPlatePlate("EU.Bolt", Beam1, EndPlate, Beam2.Profile.Width*2/3, Beam2.Profile.Height, ReferanceSide.H3); Parts.Add(Bolt);

            TopStiffener = new PartStiffenerFrameFrame("EU-2.TopStiffener", Beam1, StiffenerPosition.Top, 1990, 400); parts.Add(TopStiffener);
            TopStiffener.Width = 200;
            TopStiffener.TopPlate.Lenght = 300; TopStiffener.BottomPlate.Lenght = 300;
            TopStiffener.Weld13.Size = 8; TopStiffener.Weld23.Size = 8; TopStiffener.Weld43.Size = 8; TopStiffener.Weld33.Size = 8;

            // Raised above Beam1's centre by half its height, plus half the stiffener's Lenght,
            // plus 3.
            TopStiffener.Location = new Base.Point3d(0, Beam1.Profile.Height / 2 + TopStiffener.Lenght / 2 + 3);

        }

        public float EndPlateBeamOfset
        {
            get
            {
                // The offset is the end plate's Y measured from Beam1's Y.
                return (float)(EndPlate.Location.Y - Beam1.Location.Y);
            }

            set
            {
                // Setting it rebuilds the location with an X of 0, then updates BottomDifference
                // to match the new offset.
                EndPlate.Location = new Base.Point3d(0, Beam1.Location.Y + value);
                updateconstaints();
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool SetEndPlateBeamOfset(float value, bool axis3)
        {
            // Only values from 0 up to half the end plate length are accepted; with a length of
            // 300, a value of 160 returns false and leaves the plate where it was.
            if (value < 0) { return false; }
            var max = (float)(EndPlate.Lenght * 0.5f);
            if (max < value) { return false; }
            EndPlateBeamOfset = value;
            return true;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override void SetConstraint(ConctraintFeedBack feedback)
        {
            // The bottom difference shrinks by twice the offset: a TopDifference of 20 with an
            // offset of 5 gives 10, and an offset of 0 keeps 20.
            EndPlate.BottomDifference = (float)(EndPlate.TopDifference - 2 * EndPlateBeamOfset);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void SetDefaults()
        {
            // The constraint runs once here and again through the setter when the offset is reset
            // to 0, so the final BottomDifference equals TopDifference.
            SetConstraint(new ConctraintFeedBack());

            SetEndPlateBeamOfset(0, false);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void CreateSampleConnection()
        {
            // The base sample builds the frames. Here their sections are replaced with an HEA 150
            // column and IPE 200 beams, and Beam2's Y becomes minus half the column height less
            // half its own Depth.
            base.CreateSampleConnection();
            var c1 = Column;
            c1.Section = new HEA(150);

            var beam1 = Beam1;
            beam1.Section = new IPE(200);

            var beam2 = Beam2;
            beam2.Section = new IPE(200);
            beam2.Y = -c1.Section.Height / 2 - beam2.Section.Depth / 2;

            // Each frame is put in its own group, named sample1 to sample3.
            Column.Structure.Groups.Add(new GPart("sample1", beam1));
            Column.Structure.Groups.Add(new GPart("sample2", beam2));
            Column.Structure.Groups.Add(new GPart("sample3", c1));



        }
    }

    public abstract partial class ConnectionColumnToBeamMidDouble : Connection
    {



        [MethodImpl(MethodImplOptions.NoInlining)]
        public ConnectionColumnToBeamMidDouble()
        {
        }

        public override string ConnectionType { get { return "Column To Beam Middle Double"; } }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void CreateSampleConnection()
        {
            base.Structure = new Structure();

            // The sample frames are an HEA 150 column and two IPE 400 beams; CreateConnection adds
            // them to the structure.
            var column = new SteelColumn(new HEA(150), 0, 0, 2000, 0);
            var beam = new SteelBeam(new IPE(400), 0, 0, 2000, 0);
            var beam2 = new SteelBeam(new IPE(400), 0, 0, 2000, 0);

            this.CreateConnection(column, beam, beam2);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void CreateConnection(SteelColumn column, SteelBeam beam, SteelBeam beam2)
        {
            Column = column; Beam1 = beam; Beam2 = beam2;

            // Each call adds the frames it is given to Structure.Frames before the parts are
            // built.
            base.Structure.Frames.Add(column);
            base.Structure.Frames.Add(beam);
            base.Structure.Frames.Add(beam2);
            // Parts built on Base go on Beam1. SetParts runs before SetDefaults, which reads the
            // end plate through SetConstraint.
            this.Base = Beam1;

            SetParts();
            SetDefaults();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override ConnectionCreaterParameterBase[] GetConstructorparameter()
        {
            // Indexes 0, 1 and 2 hold Beam1, Beam2 and Column; CreateWithConcturcutionparameters
            // reads them in that order.
            return new ConnectionCreaterParameterBase[]
{
                
                new SectionBaseCreatorParameter("Beam1 Section", Beam1.Section),
                new SectionBaseCreatorParameter("Beam2 Section", Beam2.Section),
                new SectionBaseCreatorParameter("Column Section", Column.Section,true,false,true),
};
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override bool CreateWithConcturcutionparameters(ConnectionCreaterParameterBase[] parameters)
        {
            // The new frames take the current column's levels and the current beams' lengths, so
            // an earlier build must have set them.
            Column = new SteelColumn((parameters)[2] as SectionBaseCreatorParameter, 0, (float)Column.levelBot, (float)Column.levelTop, 0);
            Beam1 = new SteelBeam((parameters)[0] as SectionBaseCreatorParameter, 0, 0, (float)Beam1.Length, 0);
            Beam2 = new SteelBeam((parameters)[1] as SectionBaseCreatorParameter, 0, 0, (float)Beam2.Length, 0);

            CreateConnection(Column, Beam1, Beam2);
            // Returns true only when no check is left unsatisfied.
            if(HasUnsatisfiedChecks == false) {return true;}
            return false;
                
        }

        public SteelBeam Beam1 { get; set; }
        public SteelBeam Beam2 { get; set; }

        public SteelColumn Column { get; set; }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override ConnectionFemModelInfo GetFemModelInfoInner()
        {
            // The FEM model info joins the column with both beams.
            return CreateFemModelInfo(Column, false, Beam1, Beam2);
            
        }
    }
}
