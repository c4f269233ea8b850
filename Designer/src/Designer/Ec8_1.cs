using System.Collections.Generic;
using System.Linq;
using SectionDesigner;
using ZENTEZO.Structures;
using ZENTEZO.Structures.DataBases;
using ZENTEZO.Structures.DesingCodes;
using ZENTEZO.Structures.DesingCodes.Eurocode.EarthQuake;
using ZENTEZO.Structures.DesingCodes.Eurocode.Steel;

namespace Designer
{
    /// <summary>
    /// Eurocode 8 part 1 with the settings of the iterated Eurocode 3 design: how many rounds the
    /// sections are strengthened in, which passes run (beams and columns, in their plane or in
    /// 3D, the point controls), and the strengthening itself: a failing member takes the next
    /// heavier section of its section group.
    /// </summary>
    public class Ec8_1 : EarthquakeEc8
    {
        public Ec8_1(Structure yapı, CodeGroup group, TsEarthquakeInfoEc8 info) : base(yapı, group, info)
        {
        }

        public int MaxIteration { get; set; } = 3;

        /// <summary>
        /// The strengthening rounds run so far.
        /// </summary>
        public int Iteration { get; private set; }

        public bool CompareWithOldSectionCalculation { get; set; }

        public bool useBeamControl { get; set; } = true;
        public bool IsBeam3DMode { get; set; }
        public bool IsBeamPlaneMode { get; set; } = true;
        public bool BeamPlaneModeBothAxisLoad { get; set; } = true;
        public bool BeamPlaneModeFindedMaximumMomentAxis { get; set; }

        public bool useColumnControl { get; set; } = true;
        public bool IsColumn3DMode { get; set; }
        public bool IsColumnPlaneMode { get; set; } = true;

        public bool IsPointControlWanted { get; set; }
        public bool IsCdControlWanted { get; set; }

        /// <summary>
        /// The primary girders frame into columns (α 0.025 in the connection design, else 0.05).
        /// </summary>
        public bool primerygorocolumn { get; set; }

        /// <summary>
        /// Set when a connection design ran in full, so that the beams are checked again after it.
        /// </summary>
        public bool useBeamConrolAfterConnectionCalculation { get; set; }

        /// <summary>
        /// Each strengthened member's section before its first change, and its section now.
        /// </summary>
        public Dictionary<SteelFrameDesigner, GeometricSection> OldSections { get; } = new Dictionary<SteelFrameDesigner, GeometricSection>();
        public List<(SteelFrameDesigner Designer, GeometricSection Old, GeometricSection New)> SectionChanges { get; } = new List<(SteelFrameDesigner, GeometricSection, GeometricSection)>();

        /// <summary>
        /// The next heavier section of the section's series (the letters its name starts with: IPE,
        /// HEA, ...) in its group of the section database, or null when it is the heaviest or in no
        /// group.
        /// </summary>
        public static GeometricSection NextHeavierSection(GeometricSection section)
        {
            string series(GeometricSection x) => new string(x.SectionName.TakeWhile(char.IsLetter).ToArray());
            var group = SectionDataBase.SectionGroup.FirstOrDefault(g => g.Sections.Any(x => x.SectionName == section.SectionName));
            return group?.Sections.OfType<GeometricSection>().Where(x => x.Area > section.Area && series(x) == series(section)).OrderBy(x => x.Area).FirstOrDefault();
        }

        private bool Strengthen(IEnumerable<SteelFrameDesigner> designers, EnumSectionDesignType type)
        {
            bool stronger = false;
            foreach (var item in designers.ToList())
            {
                var next = NextHeavierSection(item.ParentFrame.Section);
                if (next == null)
                    continue;
                if (!OldSections.ContainsKey(item))
                    OldSections[item] = item.ParentFrame.Section;
                item.ParentFrame.Section = next;
                item.SectionDesignType = type;
                stronger = true;
            }
            Iteration++;
            return stronger;
        }

        /// <summary>
        /// Every failing frame and beam takes its next heavier section.
        /// </summary>
        public void Strengthen(Ec3Designer designer)
        {
            Strengthen(designer.Frames.Concat(designer.Beams).Where(x => !x.Check()), EnumSectionDesignType.yok);
        }

        /// <summary>
        /// The members that still fail in 3D take their next heavier section; false when none
        /// has a heavier one.
        /// </summary>
        public bool Stronghten3Dimensional(Ec3Designer designer)
        {
            return Strengthen(designer.Frames.i1.Concat(designer.Beams.i1), EnumSectionDesignType.yss);
        }

        /// <summary>
        /// The members that fail a point control take their next heavier section.
        /// </summary>
        public void StrengtenPointControls(Ec3Designer designer)
        {
            Strengthen(designer.Frames.Where(x => !x.SteelFrameDesign_CenterResult.Check() || !x.SteelFrameDesign_RightResult.Check()), EnumSectionDesignType.k1);
        }

        /// <summary>
        /// Beams that started with the same section end with one: the heaviest any of them took.
        /// </summary>
        public void BeamMerge(Ec3Designer designer)
        {
            foreach (var group in designer.Beams.GroupBy(b => OldSections.TryGetValue(b, out var old) ? old.SectionName : b.ParentFrame.Section.SectionName))
            {
                var heaviest = group.Select(b => b.ParentFrame.Section).OrderByDescending(s => s.Area).First();
                foreach (var beam in group)
                    beam.ParentFrame.Section = heaviest;
            }
        }

        /// <summary>
        /// Lists each strengthened member with its old and its new section.
        /// </summary>
        public void CompareWithOldSection(Ec3Designer designer)
        {
            SectionChanges.Clear();
            foreach (var item in designer.Frames.Concat(designer.Beams))
                if (OldSections.TryGetValue(item, out var old) && old != item.ParentFrame.Section)
                    SectionChanges.Add((item, old, item.ParentFrame.Section));
        }

        /// <summary>
        /// In plane mode the beams are designed for the moments about one axis at a time: about
        /// their major axis (Mx), then about their minor axis (My); the other axis is kept only
        /// with BeamPlaneModeBothAxisLoad. Once both are set the axis of the largest moment is
        /// known.
        /// </summary>
        public void BeamPlaneModeMxLoads(Ec3Designer designer)
        {
            designer.Beams.ForEach(b => { b.Properties.PlaneModeMx = true; b.Properties.PlaneModeMy = BeamPlaneModeBothAxisLoad; });
        }

        public void BeamPlaneModeMyLoads(Ec3Designer designer)
        {
            designer.Beams.ForEach(b => { b.Properties.PlaneModeMy = true; b.Properties.PlaneModeMx |= BeamPlaneModeBothAxisLoad; });
            BeamPlaneModeFindedMaximumMomentAxis = true;
        }

        /// <summary>
        /// The point controls of a member are read at its right end and its centre, with the
        /// member's own safety ratio.
        /// </summary>
        public void ControlPointParameters(SteelFrameDesigner item)
        {
            item.SteelFrameDesign_RightResult.SafeFactor = item.SafeFactor;
            item.SteelFrameDesign_CenterResult.SafeFactor = item.SafeFactor;
        }
    }
}
