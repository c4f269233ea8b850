using System.Linq;
using ZENTEZO.Graphics;
using ZENTEZO.Structures.Connections.ConnectionParts.BaseParts;
using ZENTEZO.Structures.Models;
using ZENTEZO.Structures.StructureElements;
using ZENTEZO.Structures.StructureElements.Frames;

namespace ZENTEZO.Structures.Connections.Connectors.AnchorBolts
{
    public abstract partial class AnchorBolt
    {
        /// <summary>
        /// The structure element the anchors go into (slot 0), and the parts they hold down.
        /// </summary>
        internal readonly object[] m_StructureElements = new object[1];

        IContainModel[] imodels = new IContainModel[0];

        protected object[] GetIModels() => imodels;

        protected void SetIModels(IContainModel[] models)
        {
            imodels = models ?? new IContainModel[0];
        }

        /// <summary>
        /// The plate among the candidates nearest to the point (null when there is none).
        /// </summary>
        protected void SlectTargetFor(Vector3d position, bool onlycandidates, SearchAreaType area, Vector3d direction, float ofset1, float ofset2, out PartPlate plate, IContainModel[] candidates)
        {
            plate = (candidates ?? new IContainModel[0]).OfType<PartPlate>().OrderBy(p => p.Position.DistanceTo(position)).FirstOrDefault();
        }

        /// <summary>
        /// The member among the anchored parts (the first one) and the point it is reached at.
        /// </summary>
        protected void findTarget(PlateGeometryType geometry, out Frame beam, out Vector3d position, Vector3d from, Vector3d direction, float ofset)
        {
            beam = (GetIModels() ?? new object[0]).OfType<Frame>().FirstOrDefault();
            position = beam == null ? from : beam.GetClosestPointTo(from, Geometry3d.CoordinateAxis.X);
        }

        /// <summary>
        /// The part the anchors are laid out on while they are edited (the part itself).
        /// </summary>
        protected PartPlate SwitchPartForEditing(PartPlate plate) => plate;

        /// <summary>
        /// Direction the anchors run in (the normal of their first plane; down when unset).
        /// </summary>
        protected Vector3d getGlobalBoltDirection()
        {
            var n = Plane1.Normal;
            return n.Length < 1e-9 ? -Vector3d.ZAxis : n;
        }

        protected Vector3d getGlobalBoltPosition() => Position;

        /// <summary>
        /// Lays the anchor group out at the point, running in the direction through the plate.
        /// </summary>
        protected void createwboltslinear(PartPlate plate, Frame beam, Vector3d position, Vector3d direction)
        {
            Position = position;
            Plane1 = new PlaneD(position, direction);
        }

        protected void createwboltsmulti(PartPlate plate, Vector3d direction)
        {
            Plane1 = new PlaneD(Position, direction);
        }

        /// <summary>
        /// Gives the copy the group's place, material, a copy of its shape and its layout (radius and rays, or counts and spacings).
        /// </summary>
        protected void UpdateCopy(AnchorBolt copy)
        {
            copy.Shape = Shape?.CreateCopy();
            copy.Position = Position;
            copy.Plane1 = Plane1;
            copy.Plane2 = Plane2;
            copy.BoltMaterial = BoltMaterial;
            copy.IsExtentBoltLength = IsExtentBoltLength;
            if (this is AnchorBoltRadial radial && copy is AnchorBoltRadial radialcopy)
                (radialcopy.R, radialcopy.NRadial, radialcopy.StartOfsetStep, radialcopy.DeleteBoltIndex) = (radial.R, (FrameArray.SplitInfo)radial.NRadial?.Clone(), radial.StartOfsetStep, (int[])radial.DeleteBoltIndex?.Clone());
            if (this is AnchorBoltLinear linear && copy is AnchorBoltLinear linearcopy)
            {
                (linearcopy.N1, linearcopy.N2, linearcopy.Distances1, linearcopy.Distances2, linearcopy.DeleteBoltIndex) = (linear.N1, linear.N2, (float[])linear.Distances1?.Clone(), (float[])linear.Distances2?.Clone(), (int[])linear.DeleteBoltIndex?.Clone());
                (linearcopy.eDir1Start, linearcopy.eDir1End, linearcopy.eDir2Start, linearcopy.eDir2End, linearcopy.Dir1Alingment, linearcopy.Dir2Alingment) = (linear.eDir1Start, linear.eDir1End, linear.eDir2Start, linear.eDir2End, linear.Dir1Alingment, linear.Dir2Alingment);
            }
        }
    }

    public abstract partial class AnchorBoltLinear
    {
        protected AnchorBoltLinear(StructureElement element, IContainModel[] parts) : this()
        {
            m_StructureElements[0] = element;
            SetIModels(parts);
        }
    }

    public abstract partial class AnchorBoltRadial
    {
        protected AnchorBoltRadial(StructureElement element, IContainModel[] parts) : this()
        {
            m_StructureElements[0] = element;
            SetIModels(parts);
        }
    }

    /// <summary>
    /// Plane kind a target is searched in; the anchors search in the XY plane.
    /// </summary>
    public enum PlateGeometryType
    {
        XYPlane,
    }
}

namespace ZENTEZO.Structures.Connections.Connectors
{
    public partial class AnchorFoundBasePlateCircle
    {
        /// <summary>
        /// How the anchors cut the parts they pass, the direction they run in and their length
        /// vector.
        /// </summary>
        public CutMode CutMode { get; set; }

        public Vector3d Direction { get; set; }

        public Vector3d Length { get; set; }
    }

    /// <summary>
    /// Values of CutMode as the code names them.
    /// </summary>
    public enum CutMode
    {
        NoCut,
    }

    /// <summary>
    /// Directions and copies of the elements anchors are set in.
    /// </summary>
    public static class AnchorTargetExtensions
    {
        /// <summary>
        /// The element's main direction: a member's axis, else the vertical.
        /// </summary>
        public static Vector3d GetDirection(this StructureElement element) => element is Frame f ? f.Direction : Vector3d.ZAxis;

        public static Vector3d GetDirectionForSelection(this StructureElement element) => element.GetDirection();

        public static Vector3d GetDirectionForSelection(this PartPlate plate) => plate.Normal;

        /// <summary>
        /// A copy of the element (structure elements and connection parts alike).
        /// </summary>
        public static StructureElement CreateCopy(this StructureElement element) => element?.CreateCopy(new CopyOperations.CopyData()) as StructureElement;

        public static IContainModel CreateCopy(this IContainModel element)
        {
            if (element is ConnectionElement ce) return ce.CreateCopy() as IContainModel;
            if (element is StructureElement se) return se.CreateCopy(new CopyOperations.CopyData()) as IContainModel;
            return element;
        }
    }
}
