using System.Collections.Generic;
using System.Linq;
using ZENTEZO.FiniteElements;
using ZENTEZO.FiniteElements.Results;
using ZENTEZO.Structures.Connections.ConnectionParts.BaseParts;
using ZENTEZO.Structures.Connections.ConnectionParts.EndPlate;
using ZENTEZO.Structures.Connections.ConnectionParts.Stiffeners;
using ZENTEZO.Structures.Connections.Connectors;
using ZENTEZO.Structures.Connections.Connectors.Welds;
using ZENTEZO.Structures.DesingCodes;
using ZENTEZO.Structures.Namings;
using ZENTEZO.Structures.StructureElements;
using ZENTEZO.Structures.StructureElements.Frames;

namespace ZENTEZO.Structures.Connections
{
    // The detail as the connection design reads it: its connectors with their designs, the
    // members it joins with their analysis pieces, and its parts by the role they play.
    public partial class DetailBase
    {
        private List<ElementConnector> elements = new List<ElementConnector>();

        /// <summary>
        /// The detail's connectors, each with its design; an element stays (with its design) as
        /// long as its connector stays in the detail.
        /// </summary>
        public ElementConnector[] Elements
        {
            get
            {
                elements = Connectors.Select(c => elements.FirstOrDefault(e => e.Connector == c) ?? new ElementConnector(c)).ToList();
                return elements.ToArray();
            }
        }

        /// <summary>
        /// The outcome of the last general check of a connector (null when it passed).
        /// </summary>
        public string GeneralError;

        /// <summary>
        /// The members the detail joins.
        /// </summary>
        public DetailBasePart[] BaseParts => ConnectionStructureElements.Select(e => new DetailBasePart(e)).ToArray();

        /// <summary>
        /// The analysis pieces of the frames the detail joins.
        /// </summary>
        public DesignCombinationResult FEResult => new DesignCombinationResult(ConnectionStructureElements.OfType<Frame>().SelectMany(f => f.FEResult.Elements).ToArray());

        /// <summary>
        /// The designs of the detail's parts (its plates under the bolt groups through them).
        /// </summary>
        public List<DesignResultContainer> PartReports { get; } = new List<DesignResultContainer>();

        /// <summary>
        /// The detail's design is made again from its elements' and parts' reports: it passes
        /// when each of them passes, and its ratio is the largest of theirs.
        /// </summary>
        public void FormulasMustBeChange()
        {
            DesignResult = new DetailDesignResult(this, Elements.Select(e => e.DesignReport).Where(r => r != null).Concat(PartReports).ToArray());
        }

        /// <summary>
        /// The frames the detail carries: the frames it joins but the first, which it hangs on.
        /// </summary>
        public virtual Frame[] SubFremes2 => ConnectionStructureElements.OfType<Frame>().Skip(1).ToArray();

        public PartStiffener[] Stiffeners => Parts.OfType<PartStiffener>().ToArray();

        public WebPlate[] WebPlates => Parts.OfType<WebPlate>().ToArray();

        public PartPlateFrameEndRectangle[] EndPlates => Parts.OfType<PartPlateFrameEndRectangle>().ToArray();

        /// <summary>
        /// The plates that join the members, in the order the detail made them (not its
        /// stiffeners, web plates or end plates).
        /// </summary>
        public PartPlate[] JoiningPlates => Parts.OfType<PartPlate>().Where(p => p is not PartStiffener && p is not WebPlate && p is not PartPlateFrameEndRectangle).ToArray();

        /// <summary>
        /// The plate between the main and the carried members: the first joining plate, else the
        /// first end plate.
        /// </summary>
        public PartPlate MidPlate => JoiningPlates.FirstOrDefault() ?? EndPlates.FirstOrDefault();

        public PartPlate MainWebPlate => WebPlates.FirstOrDefault();

        public PartPlate WebStiffener => WebPlates.FirstOrDefault();

        public PartPlate West2 => WebPlates.Skip(1).FirstOrDefault();

        public PartPlate EndPlateMain => EndPlates.FirstOrDefault();

        public PartPlate EndPlateSub => EndPlates.LastOrDefault();

        // The stiffeners of a beam-to-column joint in the order the detail made them, the plate
        // on the carried beams' webs and the web plates of the beam and the column.
        public PartStiffener StiffenerRight => Stiffeners.ElementAtOrDefault(0);

        public PartStiffener StiffenerLeft => Stiffeners.ElementAtOrDefault(1);

        public PartStiffener StiffenerDiagonalLeft => Stiffeners.ElementAtOrDefault(2);

        public PartStiffener StiffenerDiagonalRight => Stiffeners.ElementAtOrDefault(3);

        public PartPlate Web => EndPlates.FirstOrDefault() ?? MidPlate;

        public PartPlate BeamWebPlate => WebPlates.ElementAtOrDefault(0);

        public PartPlate ColumnWebPlate => WebPlates.ElementAtOrDefault(1);
    }

    /// <summary>
    /// A member a detail joins, with the analysis models it is in.
    /// </summary>
    public class DetailBasePart
    {
        public DetailBasePart(StructureElement element)
        {
            Element = element;
        }

        public StructureElement Element { get; }

        /// <summary>
        /// The analysis model of the member's structure (none before it is analysed).
        /// </summary>
        public FeStructure[] Parts => Element?.Structure?.LastFEyapı is FeStructure fe ? new[] { fe } : new FeStructure[0];
    }

    public static class FeStructureMembers
    {
        extension(FeStructure fe)
        {
            /// <summary>
            /// The frame pieces of the analysis model.
            /// </summary>
            public FrameFE[] AllMembers => fe.GetElementsAll().OfType<FrameFE>().ToArray();
        }
    }

    /// <summary>
    /// Designs a connector of a detail (its bolts or welds) and gives its report.
    /// </summary>
    public interface IConnectorCalculator
    {
        DesignResultContainer Check();
    }

    /// <summary>
    /// One connector of a detail as the design goes through it: a bolt group (Connectors) or a
    /// weld (WeldTargets), its calculator and its last report.
    /// </summary>
    public class ElementConnector
    {
        public ElementConnector(Connector connector)
        {
            Connector = connector;
        }

        public Connector Connector { get; }

        public Connector[] Connectors => Connector is WeldBase ? new Connector[0] : new[] { Connector };

        public WeldBase[] WeldTargets => Connector is WeldBase weld ? new[] { weld } : new WeldBase[0];

        public IConnectorCalculator Calculator { get; set; }

        public DesignResultContainer DesignReport { get; set; }
    }

    /// <summary>
    /// A detail's design: the reports of its connectors.
    /// </summary>
    public class DetailDesignResult : DesignResultContainer
    {
        public DetailDesignResult(DetailBase detail, DesignResultContainer[] reports) : base(detail)
        {
            Reports = reports;
            SafeFactor = reports.Select(r => r.SafeFactor).DefaultIfEmpty(0).Max();
        }

        public DesignResultContainer[] Reports { get; }

        public override bool IsYeterli => Reports.All(r => r.IsYeterli);
    }
}

namespace ZENTEZO.Structures.Connections.Connectors
{
    public abstract partial class Connector
    {
        /// <summary>
        /// The findings of the connector's general check.
        /// </summary>
        public List<string> ErrorReport { get; } = new List<string>();

        /// <summary>
        /// The parts and members the connector joins: a weld's two sides, else its connected parts
        /// and members; each part with the member it belongs to.
        /// </summary>
        public IDrawingPart[] JoinedItems()
        {
            IEnumerable<IDrawingPart> items = this is Weld weld ? new[] { weld.MainPart as IDrawingPart, weld.WeldedPart as IDrawingPart }
                : (ConnectedPart ?? new ConnectionParts.Part[0]).Cast<IDrawingPart>().Concat(this is BoltConnectors.BoltPlatePlateCircle { Plates: null } ? new StructureElement[0] : ConnectedStructureElement ?? new StructureElement[0]);
            items = items.Where(i => i != null).ToArray();
            return items.Concat(items.OfType<ConnectionElement>().Select(p => (IDrawingPart)p.GetStructureElementParent())).Where(i => i != null).Distinct().ToArray();
        }

        public bool Joins(IDrawingPart part1, IDrawingPart part2)
        {
            var items = JoinedItems();
            return part1 != null && part2 != null && items.Contains(part1) && items.Contains(part2);
        }

        /// <summary>
        /// The connector can be designed when every frame it joins is in the analysis model and
        /// has results: else error tells which is not.
        /// </summary>
        public void GeneralControl(FrameFE[] allfemembers, DesignCombinationResult feresult, ref string error)
        {
            error = null;
            foreach (var frame in JoinedItems().OfType<Frame>())
                if (!allfemembers.Any(f => f.PhysicalElement == frame))
                    error = frame + " is not in the analysis model.";
            if (error == null && (feresult?.Elements == null || feresult.Elements.Length == 0))
                error = "The members of the connection have no analysis results.";
        }
    }
}

namespace ZENTEZO.Structures.StructureElements.Frames
{
    public partial class Frame
    {
        /// <summary>
        /// The frame's analysis pieces in its structure's last analysis model, from its start.
        /// </summary>
        public DesignCombinationResult FEResult => new DesignCombinationResult((Structure?.LastFEyapı?.GetElementsAll() ?? new FiniteElement[0])
            .OfType<FrameFE>().Where(f => f.PhysicalElement == this).OrderBy(f => (f.Nodes[0].Position - Start * Structure.LengthScale).Length).ToArray());
    }
}
