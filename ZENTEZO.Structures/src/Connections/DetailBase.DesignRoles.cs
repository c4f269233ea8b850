using System.Linq;
using ZENTEZO.Structures.Connections.ConnectionParts.BaseParts;
using ZENTEZO.Structures.StructureElements.Frames;

// The members and plates of each connection family by the role the connection design
// (ConnectionCalculator) gives them; a role the connection does not hold is null.

namespace ZENTEZO.Structures.Connections.BeamColumnMids
{
    public abstract partial class ConnectionBeamToColumnMidBase
    {
        private Frame column => ParentColumn ?? ConnectionStructureElements.OfType<Frame>().FirstOrDefault(f => f is not Beam);

        /// <summary>
        /// The column takes the beams on its flange side (right) and its stiffeners on the other.
        /// </summary>
        public Frame FlangeColumnRight => column;

        public Frame FlangeColumnLeft => column;

        public Frame FlangeBeam => SubFremes2.FirstOrDefault();

        public override Frame[] SubFremes2 => ParentBeams.Length > 0 ? ParentBeams : ConnectionStructureElements.OfType<Frame>().Where(f => f != column).ToArray();
    }
}

namespace ZENTEZO.Structures.Connections.ColumnBeam
{
    public abstract partial class ConnectionColumnToBeamMid
    {
        public Frame FlangeBeamRight => Beam;

        public Frame FlangeBeamLeft => Beam;

        public Frame FlangeColumn => Column;
    }
}

namespace ZENTEZO.Structures.Connections.BeamSplices
{
    public abstract partial class BeamSpliceBase
    {
        public Frame MainFrameRight => Beam1;

        public Frame MainFrameLeft => Beam2;

        /// <summary>
        /// Each beam carries the other: the second beam's end plate meets the first beam.
        /// </summary>
        public override Frame[] SubFremes2 => new[] { Beam2, Beam1 };
    }
}

namespace ZENTEZO.Structures.Connections.PurlinConnections
{
    public abstract partial class PurlinConnectionBase
    {
        public Frame TieFrame => SubFrame;

        public PartPlate FIPlate => MidPlate;

        public PartPlate WebPlate => WebPlates.FirstOrDefault();
    }

    public abstract partial class PurlinDoubleConnectionBase
    {
        public Frame FrameTie => SubFrame1;

        public Frame FrameMain => MainFrame;

        public PartPlate PlateFi => MidPlate;

        public PartPlate WebPlate => WebPlates.FirstOrDefault();
    }
}

namespace ZENTEZO.Structures.Connections.BeamBeam
{
    public abstract partial class BeamBeamConnection
    {
        public Frame FrameMain => MainBeam;

        public Frame FrameSub => SubBeam;

        /// <summary>
        /// A member the joint stiffens with (a frame it joins besides the two beams).
        /// </summary>
        public Frame Stiffener => ConnectionStructureElements.OfType<Frame>().FirstOrDefault(f => f != MainBeam && f != SubBeam);

        public PartPlate SolidPlateAxis => JoiningPlates.ElementAtOrDefault(0);

        public PartPlate Plate1Axis => JoiningPlates.ElementAtOrDefault(1);

        public PartPlate Plate2Axis => JoiningPlates.ElementAtOrDefault(2);
    }

    public abstract partial class BeamBeamDoubleConnection
    {
        public Frame[] SubFrames => new Frame[] { SubBeam1, SubBeam2 };

        /// <summary>
        /// The plates of each secondary beam after the mid plate, two each.
        /// </summary>
        public PartPlate[] Plates1 => JoiningPlates.Skip(1).Take(2).ToArray();

        public PartPlate[] Plates2 => JoiningPlates.Skip(3).Take(2).ToArray();
    }
}

namespace ZENTEZO.Structures.Connections.Brace
{
    public abstract partial class ConnectionBraceBase
    {
        public Frame FrameSource => mainFrame?.FirstOrDefault();

        public Frame BraceElement => SubFrame?.FirstOrDefault();

        public Frame OrdinaryBrace => SubFrame?.LastOrDefault();

        public PartPlate BracePlate => PartPlate ?? MidPlate;

        public PartPlate JointPlate => JoiningPlates.FirstOrDefault(p => p != BracePlate);
    }

    public abstract partial class ConnectionBraceTwoSideBase
    {
        public Frame FrameSource => mainFrame?.FirstOrDefault();

        public Frame FrameBrace1 => SubFrame1?.FirstOrDefault();

        public Frame FrameBrace2 => SubFrame2?.FirstOrDefault();

        public Frame OrdinaryBrace => SubFrame1?.LastOrDefault();

        public PartPlate BracePlate => PartPlate ?? MidPlate;

        public PartPlate JointPlate => JoiningPlates.FirstOrDefault(p => p != BracePlate);
    }
}
