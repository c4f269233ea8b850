/*
 * Settings for building a part's solid in a drawing: rebar solid options, a bolt hole filter,
 * whether cut faces and bolt holes are added, the step counts for hole cuts and rounding, and an
 * explode scale.
 */
using SectionDesigner.ModelingInfo;
using ZENTEZO.Structures.Connections.Connectors;
using ZENTEZO.Structures.Namings;
using System.Runtime.CompilerServices;
using System.Windows.Media.Media3D;

namespace ZENTEZO.Structures.Namings
{
    public partial class DrawingSolidOption
    {
        public RebarSolidOption RebarSolidOption;

        public BoltHoleFilterBase BoltHoleFilter;

        public bool IsUseFrameSolidCuttedGraphicPoints;

        public bool AddCutface;

        public int BoltHoleCutStep;

        public int BoltAnchorRoundStep;

        public bool IsBoltAnchorNutHole;

        public bool AddBoltHole;

        public bool IsSimpleBoltDraw;

        public PartModelDetail PartDetail;

        public double explodescaler;

        public SectionPolygonPointsType roundtype;
    }
}
