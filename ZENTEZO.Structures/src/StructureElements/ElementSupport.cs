using System.Collections.Generic;
using System.Linq;
using ZENTEZO.FiniteElements;
using ZENTEZO.Graphics;
using ZENTEZO.Graphics.Drawing.Entities;
using ZENTEZO.Graphics.Drawing.Entities.SurfaceEntities;
using ZENTEZO.Structures.Connections;
using ZENTEZO.Structures.Connections.Connectors;
using ZENTEZO.Structures.Connections.ConnectionCuts;
using ZENTEZO.Structures.Models;
using ZENTEZO.SolidL;

namespace ZENTEZO.Structures.StructureElements
{
    /// <summary>
    /// Keeps what the elements build from their connectors and details up to date: a change of
    /// them makes the element's mathematical model be built again on its next read.
    /// </summary>
    public static class Cache
    {
        public static void UpdateCache(StructureElement element)
        {
            element.ResetMathematicModel();
        }
    }

    /// <summary>
    /// An element's built mathematical model and whether it is to be built again.
    /// </summary>
    public class HasModelCach
    {
        public bool Reset = true;

        public Model Model;
    }

    /// <summary>
    /// The connectors of an element (bolts, welds, cuts...).
    /// </summary>
    public class ConnectorlList : List<Connector>
    {
        /// <summary>
        /// Adds the connectors that the element does not hold yet.
        /// </summary>
        public void AddNodeToConnector(StructureElement element, params Connector[] connectors)
        {
            foreach (var item in connectors)
            {
                if (item != null && !Contains(item)) Add(item);
            }
        }

        public void RemoveNodeFromConnector(params Connector[] connectors)
        {
            foreach (var item in connectors)
            {
                Remove(item);
            }
        }
    }

    /// <summary>
    /// What an element's drawing carries to tell which element it shows.
    /// </summary>
    public class ElementTagInfo
    {
        public ElementTagInfo(StructureElement element)
        {
            Element = element;
        }

        public StructureElement Element { get; }
    }

    /// <summary>
    /// Node connections between elements.
    /// </summary>
    public static class Connected
    {
        /// <summary>
        /// The two elements share a node that is no anchor node (a node of a foundation).
        /// </summary>
        public static bool IsConnectedNotAnchorNode(StructureElement element, StructureElement other)
        {
            if (element?.Nodes == null || other?.Nodes == null) return false;
            return element.Nodes.Intersect(other.Nodes).Any(d => !d.IsConnectedFoundation());
        }

        /// <summary>
        /// Takes the element off its nodes.
        /// </summary>
        public static void RemoveNodeConnectinf(StructureElement element)
        {
            if (element.Nodes == null) return;
            foreach (var nod in element.Nodes)
            {
                nod.RemoveStructureElement(element);
            }
        }
    }

    /// <summary>
    /// Cutting work on one solid: the solid being cut and the box it is cut within.
    /// </summary>
    public class SolidCsgContext
    {
        public SolidCsgContext(SolidBrep solid)
        {
            Solid = solid;
            Localbox = this;
        }

        public SolidCsgContext(SolidCsgContext box)
        {
            Solid = box.Solid;
            Localbox = box;
        }

        public SolidBrep Solid { get; set; }

        /// <summary>
        /// The context whose solid bounds the cuts.
        /// </summary>
        public SolidCsgContext Localbox { get; }

        /// <summary>
        /// Takes this context's solid as the one the other context cuts.
        /// </summary>
        public void CutFromSolid(SolidCsgContext context)
        {
            context.Solid = Solid;
        }
    }

    /// <summary>
    /// A cut along a roof plane, taken out of the element's solid within its box.
    /// </summary>
    public abstract class CutRoof : Cut
    {
        public abstract void CutFromSolid(SolidCsgContext context);
    }

    /// <summary>
    /// A cut by a plane (the part of the element on one side of it goes).
    /// </summary>
    public abstract class CutPlan : Cut
    {
        public abstract CutterBrep[] ToTechSolidOnlyPlanCut();
    }

    /// <summary>
    /// A cut by an extruded outline.
    /// </summary>
    public abstract class CutByExtrude : Cut
    {
        public abstract CutterBrep ToTechSolid();
    }

    /// <summary>
    /// A brep that cuts: with CutInverse set it is taken out of the solids it is joined to.
    /// </summary>
    public class CutterBrep
    {
        public SolidBrep Brep;

        public bool CutInverse;
    }

    /// <summary>
    /// One body of a joined set of breps, and whether it is a cut (taken out) one.
    /// </summary>
    public class BrepUnionPart
    {
        public SolidBrep Brep;

        /// <summary>
        /// The body is inverse: it stands for material taken out.
        /// </summary>
        public bool I;
    }

    /// <summary>
    /// Joining breps and the cutting breps made by cuts.
    /// </summary>
    public static class SolidBrepOperations
    {
        /// <summary>
        /// The breps with the cutting breps joined to them.
        /// </summary>
        public static SolidBrep[] SolidWith(this SolidBrep[] breps, CutterBrep[] cutters)
        {
            var list = breps.ToList();
            foreach (var item in cutters)
            {
                if (item.CutInverse) inverse.GetValue(item.Brep, d => true);
                list.Add(item.Brep);
            }
            return list.ToArray();
        }

        /// <summary>
        /// The joined bodies: each brep, marked inverse when a cut made it.
        /// </summary>
        public static BrepUnionPart[] ToUpsideDransedUnion(this SolidBrep[] breps)
        {
            return breps.Where(d => d != null && d.Faces != null && d.Faces.Length > 0)
                .Select(d => new BrepUnionPart { Brep = d, I = inverse.TryGetValue(d, out _) }).ToArray();
        }

        /// <summary>
        /// The brep within the cutting brep: the brep and the cutter joined, the cutter as made.
        /// </summary>
        public static SolidBrep[] IntersectWith(this SolidBrep brep, CutterBrep cutter)
        {
            return new[] { brep }.SolidWith(new[] { cutter });
        }

        /// <summary>
        /// The breps that cuts made as inverse ones.
        /// </summary>
        static readonly System.Runtime.CompilerServices.ConditionalWeakTable<SolidBrep, object> inverse = new System.Runtime.CompilerServices.ConditionalWeakTable<SolidBrep, object>();
    }

    /// <summary>
    /// The drawing of a solid.
    /// </summary>
    public static class SolidEntityExtensions
    {
        public static Entity CreateEntity(this Solid solid)
        {
            return new SurfaceEntity(solid);
        }
    }

    /// <summary>
    /// Connectivity made by the links of the analysis model: an element joined to others by links
    /// gets a connectivity entry for the box of the element the links start from.
    /// </summary>
    public static class LinkConnections
    {
        /// <summary>
        /// Records that the element is joined by a link within the box; the end forces of the link
        /// (Fx, Fz, Mz at its first and second end) are kept with the entry.
        /// </summary>
        public static void CreateConnectivityInfo(StructureElement element, BoundingBoxD box, double[] firstforces, double[] secondforces)
        {
            var info = new ElementConnectivityInfoNew(box, ConnectivtyInfoType.BoundBox, element)
            {
                LinkForces = new[] { firstforces, secondforces },
            };
            element.Connectivitys = (element.Connectivitys ?? new ElementConnectivityInfoNew[0]).Append(info).ToArray();
        }
    }

    /// <summary>
    /// Keeps an element's member grouping (the groups depending on it) in step with its nodes.
    /// </summary>
    public class StructureMemberGrouping
    {
        readonly StructureElement element;

        public StructureMemberGrouping(StructureElement element)
        {
            this.element = element;
        }

        public void UpdateMemberGrouping()
        {
            // DependedGroups rebuilds the grouping from the node neighbours on reading.
            _ = element.DependedGroups;
        }
    }

    /// <summary>
    /// A queued piece of model work.
    /// </summary>
    public abstract class FormulationOperation
    {
        public abstract void Run();
    }

    /// <summary>
    /// Registers a newly created element with its structure.
    /// </summary>
    public class ObjectCreatorFormulation : FormulationOperation
    {
        public ObjectCreatorFormulation(StructureElement element)
        {
            Element = element;
        }

        public StructureElement Element { get; }

        public override void Run()
        {
            Element.Added = true;
        }
    }

    /// <summary>
    /// A list of model work queued while elements are made, run together.
    /// </summary>
    public class WorkspaceFormulationTask
    {
        readonly List<FormulationOperation> operations = new List<FormulationOperation>();

        public static WorkspaceFormulationTask CreateFormulationTask()
        {
            return new WorkspaceFormulationTask();
        }

        public void AddOpertion(FormulationOperation operation)
        {
            operations.Add(operation);
            operation.Run();
        }
    }

    /// <summary>
    /// Drawings of breps put into an element's entity group.
    /// </summary>
    public static class EntityGroupBrepExtensions
    {
        /// <summary>
        /// Adds a drawing of every face of the breps.
        /// </summary>
        public static void Add(this global::Drawing.Entities.EntityGroup group, SolidBrep[] breps)
        {
            foreach (var brep in breps)
            {
                if (brep?.Faces == null) continue;
                foreach (var face in brep.Faces)
                {
                    group.Add(new SurfaceEntity(face));
                }
            }
        }
    }
}
