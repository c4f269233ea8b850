using SectionDesigner;
using CoreApi.AutoSaving;
using System.ComponentModel;
using System.Xml.Serialization;
using System.Runtime.CompilerServices;
using System.Windows.Media;
using ZENTEZO.Graphics;
using ZENTEZO.Structures.FrameSections;
using ZENTEZO.Structures.StructureElements.Frames;

namespace ZENTEZO.Structures.StructureGroups.Cranes
{
    // Members the subclasses of CraneRails override (their overrides name them), declared here.
    public abstract partial class CraneRails
    {
        public abstract GeometricSection Section { get; }
    }
}
