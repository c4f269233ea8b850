/*
 * Declares the section for CraneMacro2's crane beams, which starts as IPE_160 and is protected so
 * subclasses can change it, two arrays of steel columns, and an UpdateCraneBeams method.
 */
using ZENTEZO.Structures.FrameSections;
using ZENTEZO.Structures.StructureElements.Frames;
using Drawing;
using System.Windows.Controls;
using ZENTEZO.Structures.CopyOperations;
using SectionDesigner;
using System.Windows.Controls.Primitives;

namespace ZENTEZO.Structures.StructureGroups.Cranes
{
    public partial class CraneMacro2 : CranemakroBase
    {
        protected SectionSelector cranebeamsection = FrameSections.SectionSelector.IPE_160;

        SteelColumn[] columngroup1;
        SteelColumn[] columngroup2;
        private void UpdateCraneBeams()
        {
        }
    }
}
