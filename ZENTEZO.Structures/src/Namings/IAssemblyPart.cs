namespace ZENTEZO.Structures.Namings
{
    /// <summary>
    /// A part that belongs to a shop assembly (the naming savers write each part's assembly).
    /// </summary>
    public interface IAssemblyPart
    {
        DrawingAssembly Assembly { get; }
    }

    /// <summary>
    /// A part whose marks the numbering generates: the members and the connections' parts.
    /// </summary>
    public interface IGenerable
    {
        NamingOption Naming { get; set; }
    }

    /// <summary>
    /// A part whose detail mark the user may change by hand (the detail naming saver writes it).
    /// </summary>
    public interface IModifiable
    {
    }

    /// <summary>
    /// The assemblies a structure holds, as read with the model.
    /// </summary>
    public class DrawingAssemblyList : System.Collections.Generic.List<DrawingAssembly>
    {
        /// <summary>
        /// Each part of each assembly takes the assembly as its Naming.ParentAssembly.
        /// </summary>
        public void UpdateNamings(DrawingAssembly[] assemblies)
        {
            foreach (var assembly in assemblies)
                foreach (var part in assembly.Parts)
                    if (part.Naming != null)
                        part.Naming.ParentAssembly = assembly;
        }
    }
}

namespace ZENTEZO.Structures.StructureElements
{
    public abstract partial class StructureElement : Namings.IGenerable
    {
        /// <summary>
        /// The assembly the numbering put the member in.
        /// </summary>
        public Namings.DrawingAssembly Assembly => Naming?.ParentAssembly;
    }
}

namespace ZENTEZO.Structures.Connections
{
    public abstract partial class ConnectionElement : Namings.IGenerable
    {
        /// <summary>
        /// The assembly the numbering put the part in.
        /// </summary>
        public Namings.DrawingAssembly Assembly => Naming?.ParentAssembly;
    }
}

namespace ZENTEZO.Structures.Saving
{
    public partial class NamingSaver
    {
        /// <summary>
        /// The parts read with the model take their marks anew: each is marked for the numbering.
        /// </summary>
        static readonly NamingRequirer items = new NamingRequirer();

        /// <summary>
        /// A part is named anew where it has a naming that is not excluded.
        /// </summary>
        static bool saveable(Namings.IGenerable part) => part.Naming != null && !part.Naming.IsExcluded();

        class NamingRequirer
        {
            public void UpdateNamings(Namings.IGenerable part) => part.Naming.isrequirenaming = true;
        }
    }
}
