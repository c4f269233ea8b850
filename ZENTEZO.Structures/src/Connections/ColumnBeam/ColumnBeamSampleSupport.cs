using System.Linq;
using SectionDesigner;
using ZENTEZO.Structures.FrameSections.SingleSections;
using ZENTEZO.Structures.StructureElements;
using ZENTEZO.Structures.StructureGroups;

namespace ZENTEZO.Structures.Connections.ColumnBeam
{
    /// <summary>
    /// A creation parameter that asks for a section (of the beam, of the column ...).
    /// </summary>
    public class SectionBaseCreatorParameter : ConnectionCreaterParameterBase
    {
        public SectionBaseCreatorParameter(string header, GeometricSection section, params bool[] options)
        {
            Header = header;
            Section = section;
            Options = options;
        }

        public string Header { get; }

        public GeometricSection Section { get; set; }

        public bool[] Options { get; }

        public static implicit operator GeometricSection(SectionBaseCreatorParameter p) => p?.Section;
    }

    /// <summary>
    /// Side of a member a stiffener is placed on.
    /// </summary>
    public enum StiffenerPosition
    {
        Top,
    }

    /// <summary>
    /// A group of one element, under a name.
    /// </summary>
    public class GPart : StructureGroup
    {
        public GPart(string name, StructureElement element)
        {
            PartName = name;
            Element = element;
        }

        public string PartName { get; }

        public StructureElement Element { get; }
    }
}

namespace ZENTEZO.Structures.Sections.CreatedSections
{
    /// <summary>
    /// A wide-flange section of a catalogue series by its size ("HEA" 150 is HEA150), named as
    /// the catalogue names it.
    /// </summary>
    public abstract class CatalogWideFlangeSection : WideFlangeSection
    {
        protected CatalogWideFlangeSection(string series, int size)
        {
            SectionName = series + size;
        }
    }

    public class HEA : CatalogWideFlangeSection
    {
        public HEA(int size) : base("HEA", size)
        {
        }
    }

    public class IPE : CatalogWideFlangeSection
    {
        public IPE(int size) : base("IPE", size)
        {
        }
    }
}
