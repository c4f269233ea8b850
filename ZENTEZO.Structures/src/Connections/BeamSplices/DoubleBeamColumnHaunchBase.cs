using ZENTEZO.Structures.Connections.ConnectionParts;
using System.Linq;
using ZENTEZO.Graphics;
using ZENTEZO.Structures.Connections.ConnectionParts.Gussets;
using ZENTEZO.Structures.Connections.ConnectionParts.EndPlate;
using ZENTEZO.Structures.Connections.Connectors.BoltConnectors;
using ZENTEZO.Structures.Connections.ConnectionParts.Others;
using ZENTEZO.Structures.StructureElements.Frames;
using ZENTEZO.Structures.Connections.ConnectionsExplorer;
using ZENTEZO.Structures.FemModels;
using ZENTEZO.Structures.Connections.Connectors.Welds;
using System.Runtime.CompilerServices;

namespace ZENTEZO.Structures.Connections.BeamSplices
{
    /// <summary>
    /// Base for connections that join two beams to one column. It holds the three members, builds
    /// sample geometry and maps the joint to one frame member for the finite-element model.
    /// </summary>
    public abstract class DoubleBeamColumnHaunchBase : Connection
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public DoubleBeamColumnHaunchBase()
        { }

        /// <summary>
        /// Subclasses override this; the base reports the bottom plate beam type.
        /// </summary>
        public override string ConnectionType
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => ConnectionTypeList.HaunchBeamBottomPlate;
        }

        /// <summary>
        /// Builds a bare sample of new unnamed members on H sections, with no parts placed. The
        /// column runs from the origin to (0,0,-200), Beam1 from (0,0,-100) to (-300,0,-190), and
        /// Beam2 from (0,0,-100) to (200,0,0).
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void CreateSampleConnection()
        {
            this.Name = "";
            this.SetDefaults();
            Column = new SteelColumn() { Name = "" };
            Beam1 = new SteelBeam { Name = "" };
            Beam2 = new SteelBeam { Name = "" };

            var section = new BlockParameters.HSection();
            section.IProfileHeightValue.SetValue(500);
            section.IProfileWidthValue.SetValue(200);
            section.IProfileDistance.SetValue(10);

            var section1 = new BlockParameters.HSection();
            section1.IProfileHeightValue.SetValue(300);
            section1.IProfileWidthValue.SetValue(120);
            section1.IProfileDistance.SetValue(8);

            var section2 = new BlockParameters.HSection();
            section2.IProfileHeightValue.SetValue(400);
            section2.IProfileWidthValue.SetValue(150);
            section2.IProfileDistance.SetValue(9);




            Column.Start = new UI.UIVector();
            Column.End = Column.Start + new UI.UIVector(0, 0, -200);
            Column.Section = section1;


            Beam1.Start = new UI.UIVector() + new UI.UIVector(0, 0, -100);
            Beam1.End = Beam1.Start + new UI.UIVector(-300, 0, -90);
            Beam1.Section = section;


            Beam2.Start = new UI.UIVector() + new UI.UIVector(0, 0, -100);
            Beam2.End = Beam2.Start + new UI.UIVector(200, 0, 100);
            Beam2.Section = section2;

        }

        /// <summary>
        /// Rebuilds the sample on the existing members (new ones where the joint has none yet).
        /// Here the beams start at z -50, so Beam1 ends at (-300,0,-140) and Beam2 at (200,0,50).
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected void CreateSampleConnectionInner(bool egimli)
        {
            Column = Column ?? new SteelColumn();
            Beam1 = Beam1 ?? new SteelBeam();
            Beam2 = Beam2 ?? new SteelBeam();

            Name = "";
            Column.Name = "";
            Beam1.Name = "";
            Beam2.Name = "";

            Remove();

            var section = new BlockParameters.HSection();
            section.IProfileHeightValue.SetValue(500);
            section.IProfileWidthValue.SetValue(200);
            section.IProfileDistance.SetValue(10);

            var section1 = new BlockParameters.HSection();
            section1.IProfileHeightValue.SetValue(300);
            section1.IProfileWidthValue.SetValue(120);
            section1.IProfileDistance.SetValue(8);

            var section2 = new BlockParameters.HSection();
            section2.IProfileHeightValue.SetValue(400);
            section2.IProfileWidthValue.SetValue(150);
            section2.IProfileDistance.SetValue(9);




            Column.Start = new UI.UIVector();
            Column.End = Column.Start + new UI.UIVector(0, 0, -200);
            Column.Section = section1;


            Beam1.Start = new UI.UIVector() + new UI.UIVector(0, 0, -50);
            Beam1.End = Beam1.Start + new UI.UIVector(-300, 0, -90);
            Beam1.Section = section;


            Beam2.Start = new UI.UIVector() + new UI.UIVector(0, 0, -50);
            Beam2.End = Beam2.Start + new UI.UIVector(200, 0, 100);
            Beam2.Section = section2;

            var spliceParameters = new BlockParameters.SpliceParameters();
            spliceParameters.BottomPlateWidth.SetValue(50);
            spliceParameters.DimBetweenframTopBottom.SetValue(60);
            spliceParameters.FilletRadiusSmall.SetValue(5);

            var stiffenrParameters = new BlockParameters.StiffnerParameters();

            stiffenrParameters.StiffnerHypotinesHeight.SetValue(50);
            stiffenrParameters.StiffnerCatheter2Height.SetValue(30);

            spliceParameters.EndPlateTightnerWelded2Thickness.SetValue(20);
            spliceParameters.WeldSize.SetValue(8);
            spliceParameters.EndPlateLength.SetValue(0.6);
            spliceParameters.EndPlateDistance.SetValue(70);

            var boltParameters = new BlockParameters.BoltsParameters();
            // Reassigns the same members; SetDefaults then replaces every part with a new
            // instance.
            this.CreateConnection(Column, Beam1, Beam2);

            this.SetDefaults();
            // The overrides come after SetDefaults, which would discard them, and before
            // SetPartsInner, which builds geometry from them.
            if (egimli == true)
            {
                Part.EndPlate1.XDim.SetValue(150);
                Part.BottomPlate.Ref.YDim.SetValue(500);
                Part.EndPlate1.TightenThickness.SetValue(100);
                Part.GussetTriangle1.Ref.XDim.SetValue(70);
                Part.EndPlate1.YDim.SetValue(400);
                Part.EndPlate1.ZDim.SetValue(25);
            }


            SetPartsInner();
            // Laid again as a whole: cleared, laid, and made.
            SetParts();

            // Names are cleared both before and after, so the sample ends unnamed whatever the
            // build steps assign.
            Name = "";
            Column.Name = "";
            Beam1.Name = "";
            Beam2.Name = "";
        }


        [MethodImpl(MethodImplOptions.NoInlining)]
        public void CreateConnection(SteelColumn column, SteelBeam beam1, SteelBeam beam2)
        {
            Column = column;
            Beam1 = beam1;
            Beam2 = beam2;
            base.CreateConnection(column, beam1, beam2);
        }


        /// <summary>
        /// The order column, beam1, beam2 must match what CreateWithConcturcutionparameters reads.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override ConnectionCreaterParameterBase[] GetConstructorparameter()
        {
            return new[] { GetConstructorParameter(Column), GetConstructorParameter(Beam1), GetConstructorParameter(Beam2) };
        }


        /// <summary>
        /// Returns false and changes nothing when fewer than three parameters are given or any of
        /// the first three fails to resolve to its member type. Entries past the third are ignored.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override bool CreateWithConcturcutionparameters(ConnectionCreaterParameterBase[] parameters)
        {
            if (parameters == null || parameters.Length < 3)
            {
                return false;
            }

            var column = GetParameter(parameters[0]) as SteelColumn;
            var beam1 = GetParameter(parameters[1]) as SteelBeam;
            var beam2 = GetParameter(parameters[2]) as SteelBeam;


            if (column == default || beam1 == default || beam2 == default)
            {
                return false;
            }


            // The old members drop the act registered under 999999 while these properties still
            // refer to them; after CreateConnection they refer to the new members.
            if (Column != null)
                Column.SetFeedBack.RemoveBeforeSecondaryOperationAct(999999);


            if (Beam1 != null)
                Beam1.SetFeedBack.RemoveBeforeSecondaryOperationAct(999999);


            if (Beam2 != null)
                Beam2.SetFeedBack.RemoveBeforeSecondaryOperationAct(999999);



            CreateConnection(column, beam1, beam2);

            return true;
        }


        public SteelBeam Beam2
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get; [MethodImpl(MethodImplOptions.NoInlining)]
            set;
        }
        public SteelBeam Beam1
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get; [MethodImpl(MethodImplOptions.NoInlining)]
            set;
        }
        /// <summary>
        /// Plates inside the column's H section where the beams meet it; made with the parts
        /// but internal, so not laid as the public parts are.
        /// </summary>
        internal PartPlateHSectionPointInterSectionElement PlateTop { get; set; }
        internal PartPlateHSectionPointInterSectionElement PlateBottom { get; set; }
        internal PartPlateHSectionPointInterSectionElement PlateRight { get; set; }
        internal PartPlateHSectionPointInterSectionElement PlateLeft { get; set; }
        public SteelColumn Column
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get; [MethodImpl(MethodImplOptions.NoInlining)]
            set;
        }

        /// <summary>
        /// Models the whole joint as one frame member from the start of Beam1's centerline to the
        /// end of Beam2's, the beams held rigidly on the column.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override ConnectionFemModelInfo GetFemModelInfoInner()
        {
            var info = new ConnectionFemModelInfo();
            var femMember = info.GetFrameMember(Beam1.Centerline.From, Beam2.Centerline.To);

            // Six entries each, all left at the enum's default value.
            femMember.EndFixities = new LoadMatrix.ConstraintType[6];
            femMember.StartFixities = new LoadMatrix.ConstraintType[6];

            femMember.ConectionStartPoint = Path.From.NumericClone();
            femMember.ConectionEndPoint = Path.To.NumericClone();

            femMember.MaximumShearForceDependencyIndex = 0;
            femMember.MaximumYMomentDependencyIndex = 0;
            femMember.MaximumXMomentDependencyIndex = 0;

            // Section and Drag both come from Beam2; Beam1's section is not used.
            femMember.Section = Beam2.Section.Clone();
            femMember.Drag = Beam2.Section.Clone();

            info.AddFemConnectionConstarint(CreateFemModelInfo(Column, false, Beam1, Beam2).ForceConnectInfos);
            return info;
        }

        /// <summary>
        /// The beam's haunch, on the gusset and plate its connection made, under its end against
        /// the other member (the column, or the other beam at an apex), at the column's face when
        /// atface: the gusset as thick as the beam's web, as long and as high as the beam is deep,
        /// the plate along its sloping edge as thick and as wide as the beam's flange; both welded
        /// to the beam.
        /// </summary>
        internal static void LayHaunch(DetailBase connection, PartGussetTriangle gusset, PartGussetTriangleBottom plate, Frame beam, Frame column, bool atface)
        {
            gusset.LayHaunch(plate, beam, column, false, atface);
            connection.AddConnectionElementsInner(new Weld(beam, gusset), new Weld(beam, plate));
        }

        /// <summary>
        /// The beam's end plate, on the plate its connection made, of the end plate's defaults
        /// when it has none yet (20 thick, as wide as the beam, 20 over it), reaching 20 under its
        /// haunch, welded to the beam and the haunch; at a column, on the column's face, the beam
        /// cut at it and the haunch against it.
        /// </summary>
        internal static void LayEndPlate(DetailBase connection, PartPlateFrameEndRectangle endplate, string name, Frame beam, PartGussetTriangle gusset, PartGussetTriangleBottom plate)
        {
            endplate.PartName = name;
            endplate.ReferenceFrame = beam;
            endplate.ReferenceSide = Utility.ReferanceSide.H2;
            connection.AddConnectionElementsInner(endplate);
            if (endplate.Thickness <= 0)
            {
                endplate.SetDefault();
                endplate.BottomDifference += (float)gusset.Height;
                endplate.Lenght += (float)gusset.Height;
            }
            connection.AddConnectionElementsInner(new Weld(beam, endplate), new Weld(endplate, gusset), new Weld(endplate, plate));
            if ((endplate.OnColumnFace = (connection as DoubleBeamColumnHaunchBase)?.Column) == null)
                return;
            gusset.LayAtBeamEnd(beam, endplate.OnColumnFace, false, true, endplate.Thickness);
            connection.AddConnectionElementsInner(new ConnectionCuts.CutFrameElementPlane(beam, endplate, true));
        }

        /// <summary>
        /// Empty here; each subclass builds its own parts.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void SetPartsInner()
        {
        }

        protected HaunchConsistency Consistency { get; } = new HaunchConsistency();

        // Values the callers of DoubleBeamColumnHaunchBase set and read under these names.
        public string Name { get; set; }

        /// <summary>
        /// The parts the sample sizes, as the joint made them.
        /// </summary>
        private (PartPlateFrameEndRectangle EndPlate1, TwoGussetBottomPlatePlate BottomPlate, PartGussetTriangle GussetTriangle1) Part => SampleParts();

        protected abstract (PartPlateFrameEndRectangle EndPlate1, TwoGussetBottomPlatePlate BottomPlate, PartGussetTriangle GussetTriangle1) SampleParts();

        /// <summary>
        /// The joint's path from Beam1's end off the column to Beam2's; its radius the thickness
        /// its end plate blocks take (20, the end plates' default, unless set).
        /// </summary>
        protected ConnectionPath Path => new ConnectionPath(FarEnd(Beam1), FarEnd(Beam2), pathradius);

        readonly BlockParameter pathradius = new BlockParameter(20);

        Vector3d FarEnd(Frame beam) => Column.DistanceToAxis(beam.DrawStart) >= Column.DistanceToAxis(beam.DrawEnd) ? beam.DrawStart : beam.DrawEnd;

        /// <summary>
        /// Takes the joint out of its structure, its parts, connectors and cuts cleared.
        /// </summary>
        protected void Remove()
        {
            Delete();
            ClearAllConnectionElement();
        }
    }
}

namespace ZENTEZO.Structures.Connections.BeamSplices
{
    static class HaunchPointExtensions
    {
        /// <summary>
        /// A copy of the point's coordinates.
        /// </summary>
        public static Vector3d NumericClone(this Vector3d point) => new Vector3d(point.X, point.Y, point.Z);
    }
}
