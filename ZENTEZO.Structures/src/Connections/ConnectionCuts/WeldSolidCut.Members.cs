using System.Collections.Generic;
using System.Linq;
using ZENTEZO.Graphics;
using ZENTEZO.Graphics.Drawing.Entities;
using ZENTEZO.Graphics.Drawing.Entities.SurfaceEntities;
using ZENTEZO.SolidL;
using ZENTEZO.Structures.Models;

// Members WeldSolidCut uses: its body (the weld preparation taken off the cut element), drawn as
// an entity of its solid, the option's tools and placement, and the elements the cut is made on.
namespace ZENTEZO.Structures.Connections.ConnectionCuts
{
    public partial class WeldSolidCut
    {
        /// <summary>
        /// The cut's body drawn: its solid.
        /// </summary>
        public Entity[] CreateEntities() => CreateCutEntities();

        /// <summary>
        /// The weld preparation: the triangle at P1 with legs a1 along Dir1 and a2 along Dir2,
        /// drawn from P1 to P2.
        /// </summary>
        public override Entity[] CreateCutEntities()
        {
            var triangle = new[] { P1, P1 + Dir1.Normalize() * a1, P1 + Dir2.Normalize() * a2 };
            return new Entity[] { new SolidBodyEntity(Solid.CreateExtrudeSolid(triangle, (P2 - P1).Normalize(), (P2 - P1).Length)) };
        }
    }

    /// <summary>
    /// An entity that is a solid body: its solid as a B-rep and as polygon faces.
    /// </summary>
    public interface IGraphicsBody
    {
        SolidBrep SolidBrep { get; }

        PolySurface SolidPolySurface { get; }
    }

    /// <summary>
    /// The surface entity of a solid, which it keeps as its body.
    /// </summary>
    public class SolidBodyEntity : SurfaceEntity, IGraphicsBody
    {
        private readonly Solid solid;

        public SolidBodyEntity(Solid solid) : base(solid)
        {
            this.solid = solid;
        }

        public SolidBrep SolidBrep => solid.SolidBrep;

        public PolySurface SolidPolySurface => new PolySurface(solid.Faces);
    }

    /// <summary>
    /// The entities as a glTF scene tree lists them: each entity in its order.
    /// </summary>
    public class GltfTree
    {
        public GltfTree(Entity[] entities)
        {
            Entities = (entities ?? new Entity[0]).Where(x => x != null).ToList();
        }

        public List<Entity> Entities { get; }
    }

    /// <summary>
    /// A body a solid is cut with: its solids for an option, and the element making it (none
    /// for a cut shape).
    /// </summary>
    public interface ISolidTool
    {
        Solid[] GetSolid(ModelSolidOption option);

        object GetSolidCreator();
    }

    /// <summary>
    /// An element's model as a tool.
    /// </summary>
    public class ModelSolidTool : ISolidTool
    {
        private readonly IContainModel element;

        public ModelSolidTool(IContainModel element)
        {
            this.element = element;
        }

        public Solid[] GetSolid(ModelSolidOption option) => new[] { element.GetModel().getsolid(option) };

        public object GetSolidCreator() => element;
    }

    /// <summary>
    /// A solid given as its polygon faces, a piece of a cut shape.
    /// </summary>
    public class SolidCutBody : SolidCutItem
    {
        private readonly PolySurface surface;

        public SolidCutBody(PolySurface surface)
        {
            this.surface = surface;
        }

        public override Solid GetSolid() => new Solid(surface.Faces);
    }

    public partial class SolidCutShape : ISolidTool
    {
        public SolidCutShape(CutType cuttype) : this(new List<SolidCutItem>())
        {
            CutType = cuttype;
        }

        public CutType CutType { get; }

        public void AddPolygonSurface(PolySurface surface)
        {
            Items.Add(new SolidCutBody(surface));
        }

        /// <summary>
        /// The shape's pieces as B-reps.
        /// </summary>
        public IEnumerable<SolidBrep> CreateIFCSolidByIntersectedConsider() => Items.Select(x => x.GetSolid().SolidBrep);

        public Solid[] GetSolid(ModelSolidOption option) => new[] { GetSolid(false, option) };

        public object GetSolidCreator() => null;
    }

    public abstract partial class CutSolid
    {
        private CutElementList connectedelementlist;

        /// <summary>
        /// The elements the cut is made on: an element added takes the cut.
        /// </summary>
        public CutElementList ConnectedElements => connectedelementlist ??= new CutElementList(this);
    }

    public class CutElementList : List<IContainModel>
    {
        private readonly Cut cut;

        public CutElementList(Cut cut)
        {
            this.cut = cut;
        }

        public new void Add(IContainModel element)
        {
            base.Add(element);
            (element as StructureElements.StructureElement)?.AddCut(cut);
        }
    }
}

namespace ZENTEZO.Structures.Models
{
    /// <summary>
    /// A placement: its move and its x, y and z directions.
    /// </summary>
    public class SolidPlacement
    {
        public SolidPlacementVector trans = new SolidPlacementVector(Vector3d.Zero);
        public SolidPlacementVector dirX = new SolidPlacementVector(new Vector3d(1, 0, 0));
        public SolidPlacementVector dirY = new SolidPlacementVector(new Vector3d(0, 1, 0));
        public SolidPlacementVector dirZ = new SolidPlacementVector(new Vector3d(0, 0, 1));
    }

    public class SolidPlacementVector
    {
        public SolidPlacementVector(Vector3d vector)
        {
            Vector = vector;
        }

        public Vector3d Vector { get; set; }
    }

    public partial class ModelSolidOption
    {
        /// <summary>
        /// The bodies the solid is cut with.
        /// </summary>
        public List<Connections.ConnectionCuts.ISolidTool> Tools { get; set; } = new List<Connections.ConnectionCuts.ISolidTool>();

        /// <summary>
        /// The cut element's solid as it stood before the cuts: where it stands (on the world
        /// unless given).
        /// </summary>
        public Solid InitialCuttedElement { get; set; } = new Solid(new SolidPosition(SolidPosition.PositionOption.OnWorld));

        /// <summary>
        /// The placement applied to the solid when it is placed relative to IFC.
        /// </summary>
        public SolidPlacement TransAppliedAndDirectionOption { get; set; } = new SolidPlacement();
    }
}
