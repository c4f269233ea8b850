using System;
using System.ComponentModel;

namespace ZENTEZO.Structures.StructureGroups.Scaffolds
{
    // Members ScaffoldBase's properties call.
    public abstract partial class ScaffoldBase
    {
        /// <summary>
        /// Raised when a setting of the scaffold changes, with the new value, before it is stored;
        /// empty until handed one, also on a scaffold File > Open makes without its initialisers.
        /// </summary>
        public CollectionChangeEventHandler GroupsChanged { get => groupschanged ??= delegate { }; set => groupschanged = value; }
        CollectionChangeEventHandler groupschanged;

        /// <summary>
        /// Element types of the scaffold's shapes: the side (outer) posts and the inner posts.
        /// </summary>
        const string yandikme = "yandikme";
        const string içdikme = "içdikme";

        /// <summary>
        /// The edges' points, the lines of the standards' split points (each edge's line, then
        /// the line B off it) and the heights of the working stories' lifts.
        /// </summary>
        Graphics.Vector3d[][] edgelines = new Graphics.Vector3d[0][];
        System.Collections.Generic.List<Graphics.Vector3d[]> splitlines = new System.Collections.Generic.List<Graphics.Vector3d[]>();
        double[] lifts = new double[0];

        /// <summary>
        /// The uniformly distributed service load (kN/m²) on a working deck of the load classes
        /// 1 to 6 (ScaffoldLoadType Load1 to Load6; EN 12811-1, Table 3).
        /// </summary>
        static readonly double[] LoadClassLoads = { 0.75, 1.5, 2.0, 3.0, 4.5, 6.0 };
    }

    /// <summary>
    /// Element types a piece of a scaffold post can have.
    /// </summary>
    public enum ScaffoldColumnType
    {
        Col,
    }

    internal static class ScaffoldNameExtensions
    {
        /// <summary>
        /// Whether the value's name is one of the names.
        /// </summary>
        public static bool ContainsAny<T>(this Span<string> names, T value)
        {
            var name = value?.ToString();
            foreach (var item in names)
                if (item == name)
                    return true;
            return false;
        }
    }

    /// <summary>
    /// The change a group reports through GroupsChanged: one of its values was updated.
    /// </summary>
    public static class CollectionChange
    {
        public const CollectionChangeAction Update = CollectionChangeAction.Refresh;
    }

    /// <summary>
    /// Menu group names of the model's object library.
    /// </summary>
    public static class ProjectLibrary
    {
        public const string IskeleSınfı = "İskele";
    }

    /// <summary>
    /// Names of the structural steel grades, as the material database (EN 10025) names them.
    /// </summary>
    public static class CelikMalzemeSinifi
    {
        public const string Y275 = "S275";
    }
}
