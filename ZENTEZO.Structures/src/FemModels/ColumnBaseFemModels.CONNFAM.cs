using System.Linq;
using ZENTEZO.Structures.Connections.ConnectionParts.BaseParts;
using ZENTEZO.Structures.Connections.Connectors.BoltConnectors;
using ZENTEZO.Structures.StructureElements.Frames;

namespace ZENTEZO.Structures.FemModels
{
    /// <summary>
    /// A part of a connection in its finite-element model, under a display name.
    /// </summary>
    public abstract class FemModelBase
    {
        public string DisplayName { get; set; }
    }

    /// <summary>
    /// A bolt of a connection in its finite-element model.
    /// </summary>
    public class BoltPartFemModel : FemModelBase
    {
        public BoltPartFemModel(BoltLinear bolt)
        {
            Bolt = bolt;
        }

        public BoltLinear Bolt { get; }
    }

    /// <summary>
    /// The column part of a column base model: the columns, their base plate, and the lengths
    /// the column is cut and meshed over.
    /// </summary>
    public class ColumnPartFemModel : FemModelBase
    {
        public Frame[] Columns { get; private set; }
        public PartPlate BasePlate { get; private set; }
        public double CutLength { get; private set; }
        public double MeshedLength { get; private set; }
        public double SecondCutLength { get; private set; }

        public static ColumnPartFemModel CreateAnchorColumnFemModel(Frame[] columns, PartPlate baseplate, double cutlength, double meshedlength, double secondcutlength)
        {
            return new ColumnPartFemModel
            {
                Columns = columns,
                BasePlate = baseplate,
                CutLength = cutlength,
                MeshedLength = meshedlength,
                SecondCutLength = secondcutlength,
            };
        }
    }

    /// <summary>
    /// A hole of a base plate in its model.
    /// </summary>
    public class BasePlateFemModelHole
    {
        public ZENTEZO.Graphics.Vector3d Center { get; set; }
        public double Diameter { get; set; }
    }

    /// <summary>
    /// A base plate and its holes in the model.
    /// </summary>
    public class BasePlateFemModel : FemModelBase
    {
        public BasePlateFemModel(PartPlate plate, BasePlateFemModelHole[] holes)
        {
            Plate = plate;
            Holes = holes;
        }

        public PartPlate Plate { get; }
        public BasePlateFemModelHole[] Holes { get; }
    }

    /// <summary>
    /// The concrete the anchors are set in, in the model.
    /// </summary>
    public class FemAnchorConcreteModel : FemModelBase
    {
        public FemAnchorConcreteModel(object anchor)
        {
            Anchor = anchor;
        }

        public object Anchor { get; }
    }

    public static class BoltConnectorExtension
    {
        /// <summary>
        /// One model a bolt of the bolt group.
        /// </summary>
        public static BoltPartFemModel[] GetBoltFemModels(BoltConnector bolts)
        {
            var linear = bolts as BoltLinear;
            return (linear?.AllBolts ?? new System.Collections.Generic.List<BoltLinear>()).Select(b => new BoltPartFemModel(b)).ToArray();
        }
    }

    public partial class ConnectionFemModelInfo
    {
        /// <summary>
        /// A model of the frame parts, connectors, bolts and plate parts given.
        /// </summary>
        public ConnectionFemModelInfo(FemModelBase[] frameparts, BoltConnector[] connectors, BoltPartFemModel[] bolts, FemModelBase[] plateparts)
        {
            FrameParts = frameparts;
            Connectors = connectors;
            Bolts = bolts;
            PlateParts = plateparts;
        }

        public FemModelBase[] FrameParts { get; }
        public BoltConnector[] Connectors { get; }
        public BoltPartFemModel[] Bolts { get; }
        public FemModelBase[] PlateParts { get; }
    }
}
