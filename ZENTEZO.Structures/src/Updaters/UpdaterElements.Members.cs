using System.Collections.Generic;
using System.Linq;
using ZENTEZO.Graphics;
using ZENTEZO.Structures.Connections;
using ZENTEZO.Structures.StructureElements;
using ZENTEZO.Structures.StructureElements.Frames;

namespace ZENTEZO.Structures.Updaters
{
    // Members UpdaterElements calls that no file declared.
    internal partial class UpdaterElements
    {
        /// <summary>
        /// The model being worked on (the one the program shows).
        /// </summary>
        static Structure master => Structure.CurrentUIStructure;
    }

    internal static class UpdaterElementsExtensions
    {
        /// <summary>
        /// The items as an array, in the order they were put in.
        /// </summary>
        public static T[] ToStokedArray<T>(this IEnumerable<T> items) => items.ToArray();
    }

    /// <summary>
    /// What was determined of the details on an element: the details, each with the pairs of
    /// elements it joins.
    /// </summary>
    public class DetailDetermine
    {
        public DetailDetermine(StructureBaseElement element)
        {
            Detaylar = DetailsOf(element).Select(d => new DetailDetermineItem(d)).ToArray();
        }

        public DetailDetermineItem[] Detaylar { get; }

        /// <summary>
        /// The details on the element (a detail: itself).
        /// </summary>
        public static DetailBase[] DetailsOf(StructureBaseElement element) => element is StructureElement structureelement ? structureelement.StructureElementDetails
            : element is DetailBase detail ? new[] { detail } : new DetailBase[0];
    }

    /// <summary>
    /// A detail as the updater reads it: each element it joins paired with each other one, and
    /// whether any of them moved since the detail last took them.
    /// </summary>
    public class DetailDetermineItem
    {
        Vector3d[] takenpoints;

        public DetailDetermineItem(DetailBase detail)
        {
            Detail = detail;
            SetDifferenceFalse();
        }

        public DetailBase Detail { get; }

        public (StructureElement Element, StructureElement SecondElement)[] Elements =>
            Detail.structures.SelectMany(a => Detail.structures.Where(b => b != a).Select(b => (a, b))).ToArray();

        public bool Difference { get; private set; }

        Vector3d[] ElementPoints() => Detail.structures.OfType<Frame>().SelectMany(f => new[] { f.Start, f.End }).ToArray();

        /// <summary>
        /// Marks whether any element of the detail moved since it last took them.
        /// </summary>
        public DetailDetermineItem HaveDifferenceAnyElement()
        {
            Difference = !ElementPoints().SequenceEqual(takenpoints);
            return this;
        }

        /// <summary>
        /// Takes the elements where they are now.
        /// </summary>
        public void SetDifferenceFalse()
        {
            takenpoints = ElementPoints();
            Difference = false;
        }

        /// <summary>
        /// Lays the detail out again on its elements as they are.
        /// </summary>
        public void CompoundTypeForce() => Detail.UpdateForUpdater();

        /// <summary>
        /// The detail's elements are no longer marked as changed.
        /// </summary>
        public void ResetElementStates()
        {
            foreach (var element in Detail.structures)
            {
                element.UpdateNews = false;
                Workspace.UpdatedElements.Remove(element);
            }
        }
    }

    /// <summary>
    /// The program's main window as the model reaches it: none until the window sets itself here.
    /// </summary>
    public class BaseMainContext
    {
        public static BaseMainContext GetMainContext { get; set; }

        public GLCore GLCore { get; } = new GLCore();
    }

    /// <summary>
    /// The 3D view of the main window.
    /// </summary>
    public class GLCore
    {
        /// <summary>
        /// Draws the elements anew; with withparts the parts of the details among them too.
        /// </summary>
        public void Update3DElements(StructureBaseElement[] elements, bool withparts)
        {
            foreach (var element in elements.OfType<StructureElement>())
                element.CreateEntity();
            foreach (var detail in elements.OfType<DetailBase>())
            {
                detail.CreateEntity();
                if (withparts)
                    foreach (var part in detail.GetAllElements().OfType<ConnectionElementDrawAble>())
                        part.CreateEntity();
            }
        }
    }

    /// <summary>
    /// A selection group of elements taken as they are in the model (not copies).
    /// </summary>
    public class FreeGrupmentOrginalElements : Tools.SelectionGroup
    {
        public FreeGrupmentOrginalElements(string groupname) : base(groupname)
        {
        }
    }
}

namespace ZENTEZO.Structures.Tools
{
    public partial class SelectionGroup
    {
        public object[] ElementArr => GetAllElements();
    }
}

namespace ZENTEZO.Structures.Connections
{
    public abstract partial class ConnectionElement
    {
        /// <summary>
        /// The detail the part belongs to (none when it belongs to none).
        /// </summary>
        public DetailBase[] DetailArr => ParentConnection == null ? new DetailBase[0] : new[] { ParentConnection };
    }
}

namespace ZENTEZO.Structures
{
    public partial class StructureBaseElement
    {
        Updaters.DetailDetermine detaildetermine;

        /// <summary>
        /// What was determined of the details on the element, kept until ClearDetailDetermine or
        /// until details are added to it or taken from it.
        /// </summary>
        public Updaters.DetailDetermine CadDetermine => detaildetermine != null && detaildetermine.Detaylar.Select(d => d.Detail).SequenceEqual(Updaters.DetailDetermine.DetailsOf(this))
            ? detaildetermine : detaildetermine = new Updaters.DetailDetermine(this);

        public void ClearDetailDetermine() => detaildetermine = null;

        /// <summary>
        /// The gap kept free around the element (a detail's other elements take their main
        /// element's).
        /// </summary>
        public double FreeSpace { get; set; }
    }

    public partial class Structure
    {
        /// <summary>
        /// The sub-sets of the model: the elements of each of its groups.
        /// </summary>
        public List<StructureBaseElement[]> GetAltKumeleri() => StructureGroups.Select(g => g.StructureElements.Cast<StructureBaseElement>().ToArray()).ToList();

        /// <summary>
        /// The sets of the given elements that touch one another (joined at a node or by a
        /// detail), as CollidedElemFinder_DefineAllCollidedSerie last found them.
        /// </summary>
        public List<StructureBaseElement[]> CollidedSeries { get; } = new List<StructureBaseElement[]>();

        /// <summary>
        /// Finds the sets of the given elements that touch one another (the percent range is that
        /// of the progress the caller shows).
        /// </summary>
        public void CollidedElemFinder_DefineAllCollidedSerie(StructureBaseElement[] elements, int yüzdestart = 0, int yüzdeson = 100)
        {
            CollidedSeries.Clear();
            var rest = elements.OfType<StructureElement>().ToList();
            while (rest.Count > 0)
            {
                var serie = new List<StructureElement> { rest[0] };
                rest.RemoveAt(0);
                for (int i = 0; i < serie.Count; i++)
                {
                    var touching = serie[i].Nodes.SelectMany(n => n.StructureElements).Concat(serie[i].StructureElementDetails.SelectMany(d => d.structures)).ToArray();
                    var found = rest.Where(touching.Contains).ToArray();
                    serie.AddRange(found);
                    rest.RemoveAll(found.Contains);
                }
                CollidedSeries.Add(serie.ToArray());
            }
        }

        /// <summary>
        /// The model's elements, details and groups in the order they are updated.
        /// </summary>
        public List<StructureBaseElement> PriSortedElementsGlobal =>
            new Updaters.ElementPrioritySorter(Elements.Cast<StructureBaseElement>().Concat(Details).Concat(StructureGroups).ToArray()).Sort().ToList();

        /// <summary>
        /// The selected elements.
        /// </summary>
        public StructureBaseElement[] CopySelectedElements => AllSelectedStructureElement;

        /// <summary>
        /// The elements with the details on them and the elements those details join.
        /// </summary>
        public StructureBaseElement[] GetAdditionalElementsOfTheStructure(StructureBaseElement[] elements)
        {
            var details = elements.OfType<StructureElement>().SelectMany(e => e.StructureElementDetails).ToArray();
            return elements.Concat(details).Concat(details.SelectMany(d => d.structures)).Distinct().ToArray();
        }

        /// <summary>
        /// The selection group being worked in.
        /// </summary>
        public Tools.SelectionGroup ActiveGroup { get; set; }
    }
}

namespace ZENTEZO.Structures.StructureElements.Frames
{
    public partial class Frame
    {
        /// <summary>
        /// The concrete cast around the member when it is concrete-framed (ConcreteFramed).
        /// </summary>
        public FramedConcreteElement ConcreteFramed_Model => concreteframedmodel ??= new FramedConcreteElement(this);

        FramedConcreteElement concreteframedmodel;

        /// <summary>
        /// The concrete-steel model of a composite member (none for a plain one).
        /// </summary>
        public FramedConcreteElement ConretteSteel { get; set; }

        /// <summary>
        /// The assembly the numbering put the member in.
        /// </summary>
        public Namings.DrawingAssembly PlanModelAssembly => Assembly;

        /// <summary>
        /// A column, a beam, or a member taken as both (any other member).
        /// </summary>
        public MemberTypes MemberType => this is Column ? MemberTypes.COLUMN : this is Beam ? MemberTypes.BEAM : MemberTypes.BEAM_COLUMN;
    }

    public enum MemberTypes
    {
        BEAM,
        COLUMN,
        BEAM_COLUMN,
    }

    /// <summary>
    /// The concrete cast around a member: its covers and the cuts square to the member's axis at
    /// its ends, made again (CutItems) while RequireCalculate is set.
    /// </summary>
    public class FramedConcreteElement : StructureElement
    {
        public FramedConcreteElement(Frame frame)
        {
            Frame = frame;
        }

        public Frame Frame { get; }

        public bool RequireCalculate { get; set; } = true;

        public AxisCutModel CutBeamAxisStart_Model { get; } = new AxisCutModel();

        public AxisCutModel CutBeamAxisEnd_Model { get; } = new AxisCutModel();

        public List<ConcreteRebar.ConcreteInfos.Cover> Cover { get; } = new List<ConcreteRebar.ConcreteInfos.Cover>();

        public int CoverCount => Cover.Count;

        /// <summary>
        /// Takes the end cuts away.
        /// </summary>
        public void ClearCutend()
        {
            CutBeamAxisStart_Model.Plane = null;
            CutBeamAxisEnd_Model.Plane = null;
        }

        /// <summary>
        /// Cuts the concrete square to the member's axis at each end whose cut is on.
        /// </summary>
        public void CutItems()
        {
            if (!RequireCalculate) return;
            CutBeamAxisStart_Model.Plane = CutBeamAxisStart_Model.IsEnabled ? new PlaneD(Frame.Start, -Frame.DirectionX) : (PlaneD?)null;
            CutBeamAxisEnd_Model.Plane = CutBeamAxisEnd_Model.IsEnabled ? new PlaneD(Frame.End, Frame.DirectionX) : (PlaneD?)null;
            RequireCalculate = false;
        }
    }

    /// <summary>
    /// The concrete of a composite member framed with its steel.
    /// </summary>
    public class CompoundFramedConrete : FramedConcreteElement
    {
        public CompoundFramedConrete(Frame frame) : base(frame)
        {
        }
    }

    /// <summary>
    /// A cut square to a member's axis at one end: its plane while it is on and made.
    /// </summary>
    public class AxisCutModel
    {
        public bool IsEnabled { get; set; } = true;

        public PlaneD? Plane { get; set; }
    }
}

namespace ZENTEZO.Structures.Namings
{
    public partial class DrawingAssembly
    {
        /// <summary>
        /// The assembly holds parts beside its main part.
        /// </summary>
        public bool HasAltKume() => Parts.Length > 1;
    }
}
