using System.Collections.Generic;
using System.Linq;
using ZENTEZO.Graphics;

namespace ZENTEZO.FiniteElements
{
    /// <summary>
    /// The analysis model a structure group makes of itself (a stair): its elements (members and
    /// supported nodes), the rigid links between its members and the loads on them.
    /// </summary>
    public class FiniteElementData
    {
        public List<object> FiniteElements { get; } = new List<object>();

        public List<RigidLink> Rigids { get; set; } = new List<RigidLink>();

        public List<LinearLoad> Loads { get; set; } = new List<LinearLoad>();

        public void Clear()
        {
            FiniteElements.Clear();
            Rigids.Clear();
            Loads.Clear();
        }
    }

    /// <summary>
    /// A node of the model at a point, with its restraints (named as NodeRestraint's, whose values
    /// are copied onto it).
    /// </summary>
    public class Statik3DNode
    {
        public Statik3DNode(Vector3d position)
        {
            LocalPosition = position;
            OriginalLocalPosition = position;
        }

        public Vector3d LocalPosition { get; set; }

        /// <summary>
        /// Where the node was made.
        /// </summary>
        public Vector3d OriginalLocalPosition { get; }

        public bool Dx { get; set; }

        public bool Dy { get; set; }

        public bool Dz { get; set; }

        public bool Rx { get; set; }

        public bool Ry { get; set; }

        public bool Rz { get; set; }
    }

    public static class Statik3DNodeExtensions
    {
        /// <summary>
        /// Adds a node at the point unless one of the nodes stands there already.
        /// </summary>
        public static void AddUnique(this List<Statik3DNode> nodes, Vector3d point)
        {
            if (!nodes.Any(n => n.LocalPosition.DistanceTo(point) < 1e-9))
                nodes.Add(new Statik3DNode(point));
        }
    }

    /// <summary>
    /// A rigid link joining two members (the references), pinned at its ends or not.
    /// </summary>
    public class RigidLink
    {
        public RigidLink(object startReference, object endReference, bool isPinned)
        {
            StartReference = startReference;
            EndReference = endReference;
            IsPinned = isPinned;
        }

        public object StartReference { get; }

        public object EndReference { get; }

        public bool IsPinned { get; }
    }

    /// <summary>
    /// A load spread along members, f2 per length in their local 2 direction, belonging to a
    /// combination group (LoadProvision).
    /// </summary>
    public class LinearLoad
    {
        public float f2 { get; set; }

        public int LoadProvision { get; set; }
    }

    public static class GlobalStatic
    {
        /// <summary>
        /// The combination group new loads belong to.
        /// </summary>
        public static int ActiveCombinationGroup { get; set; }
    }
}
