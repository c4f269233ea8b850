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
    /// sample geometry and holds the beams rigidly on the column in the finite-element model.
    /// </summary>
    public abstract partial class DoubleBeamColumnHaunchBase : Connection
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
            SetSampleMembers(-100);
        }

        /// <summary>
        /// The sample's members on H sections (web and flange as thick): the column 300 x 120 x 8
        /// from the origin to (0,0,-200), Beam1 500 x 200 x 10 and Beam2 400 x 150 x 9 from the
        /// column's axis at z, Beam1 by (-300,0,-90), Beam2 by (200,0,100).
        /// </summary>
        private void SetSampleMembers(double z)
        {
            var steel = Factory.StandardMaterialLibrary.CreateMaterial("S275", "") as Materials.FrameSteelMaterial;
            Column = new SteelColumn(new Vector3d(), new Vector3d(0, 0, -200), Factory.StandardSectionLibrary.CreateIsection(300, 120, 8, 8), steel) { Name = "" };
            Beam1 = new SteelBeam(new Vector3d(0, 0, z), new Vector3d(-300, 0, z - 90), Factory.StandardSectionLibrary.CreateIsection(500, 200, 10, 10), steel) { Name = "" };
            Beam2 = new SteelBeam(new Vector3d(0, 0, z), new Vector3d(200, 0, z + 100), Factory.StandardSectionLibrary.CreateIsection(400, 150, 9, 9), steel) { Name = "" };
        }

        /// <summary>
        /// Rebuilds the sample on new members starting at z -50, so Beam1 ends at (-300,0,-140)
        /// and Beam2 at (200,0,50), and lays its parts; egimli gives the first end plate the fixed
        /// sizes 150 wide, 400 long, 25 thick.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected void CreateSampleConnectionInner(bool egimli)
        {
            Name = "";
            SetSampleMembers(-50);
            this.SetDefaults();
            this.CreateConnection(Column, Beam1, Beam2);
            var plate = parts.OfType<PartPlateFrameEndRectangle>().FirstOrDefault();
            if (egimli == true && plate != null)
            {
                plate.Width = 150;
                plate.Lenght = 400;
                plate.Thickness = 25;
                plate.Create();
            }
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
        /// The beams held rigidly on the column.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override ConnectionFemModelInfo GetFemModelInfoInner()
        {
            return CreateFemModelInfo(Column, false, Beam1, Beam2);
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
    }
}
