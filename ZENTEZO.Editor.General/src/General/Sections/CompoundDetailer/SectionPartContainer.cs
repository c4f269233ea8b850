/*
 * Pairs a group section part with a position index and draws an image of that part when asked.
 */
using SectionDesigner.GroupSections;
using System.Windows.Media;

namespace ZENTEZO.Editor.General.Sections.CompoundDetailer
{
    public class SectionPartContainer
    {
        private GroupSectionPart part;
        private int index;
        public GroupSectionPart Part { get => part; set => part = value; }
        /// <summary>
        /// A new image is drawn from the current part on every read.
        /// </summary>
        public ImageSource Image => ImageHelper.CreateDrawSectionPart(part);
        public int Index { get => index; set => index = value; }

    }
}
