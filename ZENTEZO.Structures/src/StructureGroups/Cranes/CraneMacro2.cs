using CoreApi.AutoSaving;
using SectionDesigner;
using ZENTEZO.FiniteElements.Loads;
using ZENTEZO.FiniteElements.Loads.LoadCases;
using ZENTEZO.Graphics;
using ZENTEZO.Graphics.Drawing.Entities.SurfaceEntities;
using ZENTEZO.Structures.CopyOperations;
using ZENTEZO.Structures.FrameSections;
using ZENTEZO.Structures.Namings;
using ZENTEZO.Structures.StructureElements;
using ZENTEZO.Structures.StructureElements.Frames;
using System.Linq;
using static ZENTEZO.Structures.StructureElements.Frames.Column;

namespace ZENTEZO.Structures.StructureGroups.Cranes
{
    public partial class CraneMacro2 : CranemakroBase
    {
        private static readonly string FrameLeftKey = string.Empty;
        private static readonly string FrameRightKey = string.Empty;

        private SteelBeam[] beamLeft;
        private SteelBeam[] beamRight;

        public CraneMacro2() : base()
        {

        }
        internal override void CreateSampleElement()
        {
            // The sample stands on a 6000 high column at x 0 and one at x 10000 (mm, as its crane
            // beams' catalogue section), upright along Y as the macro lays its beams.
            ColumnGroup1 ??= new[] { new SteelColumn(new Vector3d(0, 0, 0), new Vector3d(0, 6000, 0), null, null) };
            ColumnGroup2 ??= new[] { new SteelColumn(new Vector3d(10000, 0, 0), new Vector3d(10000, 6000, 0), null, null) };
            CreateCraneMacro(ColumnGroup1, ColumnGroup2);
        }
        /// <summary>
        /// Columns are ordered by start height before the macro is built, so the first column of
        /// each group is the lowest one.
        /// </summary>
        public CraneMacro2(SteelColumn[] columngroup1, SteelColumn[] columngroup2, float h, GeometricSection sec) : base()
        {
            UpdateFrameSection(sec);
            var colgp1byH = columngroup1.OrderBy(x => x.StartPoint.Y).ToArray();
            var colgp2byH = columngroup2.OrderBy(x => x.StartPoint.Y).ToArray();

            CreateCraneMacro(colgp1byH, colgp2byH);
        }
        public override Frame[] GetleftFrames()
        {
            return ColumnGroup1;
        }

        public override Frame[] GetRightFrames()
        {
            return ColumnGroup2;
        }


        public SteelBeam[] BeamLeft => beamLeft;


        public SteelBeam[] BeamRight => beamRight;
        /// <summary>
        /// The order matters: the crane beams read BeamGroups[0], so cretatebeam must run before
        /// create_kren_beams, and the bracings are built after the beams.
        /// </summary>
        public void CreateCraneMacro(SteelColumn[] colgur1, SteelColumn[] colgur2)
        {
            ColumnGroup1 = colgur1;
            ColumnGroup2 = colgur2;
            cretatebeam();
            create_kren_beams();
            create_bresis();
            create_kren_breisis();
            UpdateStructureGroups();
        }
        protected internal override void SetDependedElements()
        {
            base.SetDependedElements();
            UpdateStructureGroups();
        }



        public SteelColumn[] ColumnGroup1 { get; internal set; }


        public SteelColumn[] ColumnGroup2 { get; internal set; }




        protected override void UpdateStructureGroupsInner()
        {
            base.UpdateStructureGroupsInner();
            // Nothing is rewired until bounding elements exist.
            if (GetBoundingElements() == null) return;

            // The first ring group is tied to column group 1 and the second to group 2; a non-null
            // result must hold at least two entries.
            var kapaktanahalkalar = GetKaynakHalkaları();
            if (kapaktanahalkalar != null)
                kapaktanahalkalar[0].ColumnGroup = ColumnGroup1;
            if (kapaktanahalkalar != null)
                kapaktanahalkalar[1].ColumnGroup = ColumnGroup2;
            // The members CreateCraneMacro made: the level beams, braces and crane beam ties with
            // the left crane beams, and the right crane beams.
            if (beamLeft == null) return;
            ElementList.AddElements(BeamGroups.SelectMany(l => l.Beams).Concat(Braces).Concat(CraneBraces).Concat(beamLeft).ToArray<StructureElement>(), FrameLeftKey);
            ElementList.AddElements(beamRight, FrameRightKey);
        }
        public SectionSelector CraneBeamSection { get => cranebeamsection; set => cranebeamsection = value; }

        private void create_kren_beams()
        {
            Vector3d pcol11 = ColumnGroup1.First().GetStartPoint().Coordinates.ToVector3D();

            // The beam height is the first beam group height plus eleven times the crane beam
            // section depth. With H = 6 and depth 0.5 this gives Y = 11.5.
            Vector3d zs = new Vector3d(0, BeamGroups[0].H + CraneBeamSection.GetH() * 10 + CraneBeamSection.GetH(), 0);
            Vector3d pcrbasg1 = pcol11 + zs;
            Vector3d pcrsong1 = ColumnGroup2.First().GetStartPoint().Coordinates.ToVector3D() + zs;
            // As in the base class, the right beam mirrors the left one across width B.
            Vector3d pcrbasg2 = new Vector3d(pcrbasg1.X, pcrbasg1.Y, B._value - pcrbasg1.Z);
            Vector3d pcrsong2 = new Vector3d(pcrsong1.X, pcrsong1.Y, B._value - pcrsong1.Z);

            var krenbeam1 = new SteelBeam(CraneBeamSection.GetSectionObject(), this) { StartPoint = pcrbasg1, EndPoint = pcrsong1, Name = "Sol Vinç Kiriş" };
            // Each beam's selector is synced with the shared CraneBeamSection, so later section
            // changes can be applied consistently.
            krenbeam1.SectionSelector.Update(CraneBeamSection);
            var krenbeam2 = new SteelBeam(CraneBeamSection.GetSectionObject(), this) { StartPoint = pcrbasg2, EndPoint = pcrsong2, Name = "Sag Vinç Kiriş" };
            krenbeam2.SectionSelector.Update(CraneBeamSection);



            beamLeft = new[] { krenbeam1 };
            beamRight = new[] { krenbeam2 };
        }

        public override StructureGroup CreateCopy(CopyData data)
        {
            // Columns are remapped through GetByDNA to their copied counterparts before the macro
            // is rebuilt. A copied column that is not a SteelColumn makes the cast throw.
            var yeni = new CraneMacro2();
            yeni.CraneBeamSection = CraneBeamSection;
            var cols1 = ColumnGroup1.Select(x => x.GetByDNA(data)).Cast<SteelColumn>().ToArray();
            var cols2 = ColumnGroup2.Select(x => x.GetByDNA(data)).Cast<SteelColumn>().ToArray();
            yeni.CreateCraneMacro(cols1, cols2);
            yeni.GetNewStructureGroupsSingle(this, data);
            return yeni;
        }
        public override StructureGroup CreateCopyProperties()
        {
            // Unlike the base version, no properties are carried into this copy.
            var cr = new CraneMacro2();

            return cr;
        }

        /// <summary>
        /// The crane beams' section.
        /// </summary>
        void UpdateFrameSection(GeometricSection sec) => CraneBeamSection = new SectionSelector(sec);

        /// <summary>
        /// The beams at each level of the column groups: the level's height above the first
        /// columns' feet and the beam joining the two groups' columns' heads there.
        /// </summary>
        public System.Collections.Generic.List<CraneLevelBeams> BeamGroups { get; } = new System.Collections.Generic.List<CraneLevelBeams>();

        void cretatebeam()
        {
            BeamGroups.Clear();
            for (int i = 0; i < System.Math.Min(ColumnGroup1.Length, ColumnGroup2.Length); i++)
                BeamGroups.Add(new CraneLevelBeams((float)(ColumnGroup1[i].EndPoint.Y - ColumnGroup1[0].StartPoint.Y), new SteelBeam(ColumnGroup1[i].EndPoint, ColumnGroup2[i].EndPoint, ColumnGroup1[i].Section, null)));
        }

        /// <summary>
        /// The braces: the two diagonals of each level's panel between the column groups.
        /// </summary>
        public SteelBeam[] Braces { get; private set; }

        void create_bresis()
        {
            Braces = Enumerable.Range(0, BeamGroups.Count).SelectMany(i => new[] {
                new SteelBeam(ColumnGroup1[i].StartPoint, ColumnGroup2[i].EndPoint, null, null),
                new SteelBeam(ColumnGroup2[i].StartPoint, ColumnGroup1[i].EndPoint, null, null) }).ToArray();
        }

        /// <summary>
        /// The crane beams' ties: one across the runway at each end of the crane beams.
        /// </summary>
        public SteelBeam[] CraneBraces { get; private set; }

        void create_kren_breisis()
        {
            CraneBraces = new[] {
                new SteelBeam(beamLeft[0].StartPoint, beamRight[0].StartPoint, null, null),
                new SteelBeam(beamLeft[0].EndPoint, beamRight[0].EndPoint, null, null) };
        }

        /// <summary>
        /// The columns the macro stands on (null while it has none).
        /// </summary>
        StructureElement[] GetBoundingElements() => ColumnGroup1 == null || ColumnGroup2 == null ? null : ColumnGroup1.Concat<StructureElement>(ColumnGroup2).ToArray();

        /// <summary>
        /// The weld rings of the two column groups.
        /// </summary>
        CraneWeldRing[] GetKaynakHalkaları() => kaynakhalkaları ?? (kaynakhalkaları = new[] { new CraneWeldRing(), new CraneWeldRing() });

        CraneWeldRing[] kaynakhalkaları;

        /// <summary>
        /// The copy takes the source's crane beam section and is handed to the copier.
        /// </summary>
        void GetNewStructureGroupsSingle(CraneMacro2 source, CopyData data)
        {
            CraneBeamSection = source.CraneBeamSection;
            data.SetNewGroup(this);
        }
    }

    /// <summary>
    /// The beams at one level of a crane macro, H above its columns' feet.
    /// </summary>
    public class CraneLevelBeams
    {
        public CraneLevelBeams(float h, params SteelBeam[] beams)
        {
            H = h;
            Beams = beams;
        }

        public float H { get; }

        public SteelBeam[] Beams { get; }
    }

    /// <summary>
    /// The weld ring round a column group's columns.
    /// </summary>
    public class CraneWeldRing
    {
        public SteelColumn[] ColumnGroup { get; set; }
    }
}
