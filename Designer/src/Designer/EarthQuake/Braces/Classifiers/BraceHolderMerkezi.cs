using System.Collections.Generic;
using ZENTEZO.Structures;
using ZENTEZO.Numerics;
using ZENTEZO.Graphics;
using Drawing = System.Drawing;
using ZENTEZO.Structures.StructureElements.Frames;
using ZENTEZO.Structures.FrameSystems;

namespace Designer.EarthQuake.Braces.Classifiers
{
    /// <summary>
    /// Groups the braces of one seismic bracing set with the columns on each side and the beams
    /// they connect to.
    /// </summary>
    class BraceHolderMerkezi
    {
        /// <summary>
        /// A holder of the braces of one storey: its column base level, its number and the brace
        /// kinds it takes.
        /// </summary>
        public BraceHolderMerkezi(double z, int storeynumber, BraceSesimicType bracetype)
        {
            Z = z;
            StoreyNumber = storeynumber;
            BraceType = bracetype;
            braces = new List<SteelBeam>();
        }

        public double Z { get; }
        public int StoreyNumber { get; }
        public BraceSesimicType BraceType { get; }

        /// <summary>
        /// The rays of the storey's braces: along each brace from its upper end, from its upper
        /// end towards its anchor, across the bay at the anchors, and between the anchors.
        /// </summary>
        public List<RayD> TopBeamRays { get; } = new List<RayD>();
        public List<RayD> TopBeamRaysAsMain { get; } = new List<RayD>();
        public List<RayD> AsVertical { get; } = new List<RayD>();
        public List<RayD> AnotherBeamRays { get; } = new List<RayD>();

        /// <summary>
        /// The rays at each brace's anchors.
        /// </summary>
        public Dictionary<SteelBeam, RayD[]> AnchorRays { get; } = new Dictionary<SteelBeam, RayD[]>();

        public void Add(SteelBeam brace, RayD[] anchorrays)
        {
            braces.Add(brace);
            AnchorRays[brace] = anchorrays;
        }

        /// <summary>
        /// Starts false and is not changed by any code in this class.
        /// </summary>
        public bool isdelete = false;

        /// <summary>
        /// Created by the constructor.
        /// </summary>
        public List<SteelBeam> braces;

        public Column[] Column1;

        public Column[] Column2;

        public List<Beam> connectedbeams;

        /// <summary>
        /// Only appends the brace; the column groups passed in are not read here, and adding the
        /// same brace twice stores it twice.
        /// </summary>
        public void Prosesles(SteelBeam brace, Dictionary<Column, FrameSystem<SteelColumn>> columnGroups)
        {
            braces.Add(brace);
        }

        internal void Prosesles(Beam beam)
        {
        }

        internal void Prosesles(SteelBeam brace)
        {
        }

        internal bool Prosesle()
        {
            return true;
        }

        private List<Frame> GetFramesByType(BraceSesimicType braceType)
        {
            return null;
        }

        internal void Process()
        {
        }

        /// <summary>
        /// Always reports true as written, whatever holder or brace type is passed.
        /// </summary>
        internal bool Prosesle(BraceHolderMerkezi holder, BraceSesimicType bracetype)
        {
            return true;
        }

        /// <summary>
        /// Static, so it works from the brace alone without a holder; it returns null as written.
        /// </summary>
        internal static List<SteelBeam> GetBraceChain(SteelBeam brace)
        {
            return null;
        }

        private static void CollectBraces(List<SteelBeam> list, SteelBeam brace, bool beforeflag)
        {
        }

        private Column[] FindColumns()
        {
            return null;
        }

        /// <summary>
        /// Always true as written, so every holder compared here counts as having the same braces.
        /// </summary>
        private bool IsSameBraces(BraceHolderMerkezi holder)
        {
            return true;
        }

        private bool IsRelatedColumn(Column column, BraceHolderMerkezi holder)
        {
            return true;
        }

        private void MergeColumns(BraceHolderMerkezi holder)
        {
        }

        private void MergeBraces(BraceHolderMerkezi holder)
        {
        }

        private void MergeConnectedBeams(BraceHolderMerkezi holder)
        {
        }

        /// <summary>
        /// Returns null as written; callers must check for null before using the result.
        /// </summary>
        public BraceMerkezi CreateBrace()
        {
            return null;
        }
    }
}
