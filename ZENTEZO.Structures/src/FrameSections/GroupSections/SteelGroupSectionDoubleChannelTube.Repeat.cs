/*
 * Part of a group of two channel sections with a spacing, with name prefix "2QsC". The full
 * constructor and the setters store the channel and spacing, then call CreateParts, which has no
 * body. Details come from ConstHelper.CreateGroupDetails, and the dominant-section methods accept
 * only channel sections with a count of two.
 */
using System.Runtime.CompilerServices;
using SectionDesigner;
using ZENTEZO.Structures.Connections;
using ZENTEZO.Structures.FrameSections.GroupSections;
using ZENTEZO.Structures.FrameSections.SingleSections;
using ZENTEZO.Structures.StructureElements.Frames;
using UnitConversionLib;

namespace ZENTEZO.Structures.FrameSections.GroupSections
{
    public partial class SteelGroupSectionDoubleChannelTube : SteelGroupSection
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public SteelGroupSectionDoubleChannelTube()
        {
            _Name.Prefix = "2QsC";
        }

        /// <summary>
        /// The parameter named angel holds the channel and goes into _Channel.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public SteelGroupSectionDoubleChannelTube(ChannelSection angel, float aramesafe)
        {
            _Name.Prefix = "2QsC";
            _Channel = angel;
            _AraMesafe = aramesafe;
            CreateParts();
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override void CreateParts()
        {
        }
        public ChannelSection Channel { [MethodImpl(MethodImplOptions.NoInlining)] get { return _Channel; } [MethodImpl(MethodImplOptions.NoInlining)] set { _Channel = value; CreateParts(); } }

        public float AraMesafe { [MethodImpl(MethodImplOptions.NoInlining)] get { return _AraMesafe; } [MethodImpl(MethodImplOptions.NoInlining)] set { _AraMesafe = value; CreateParts(); } }
        /// <summary>
        /// Passes both frame arguments to ConstHelper.CreateGroupDetails and returns its result.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override DetailBase[] CreateDetails(Frame mainframe, Frame[] frames)
        {
            return ConstHelper.CreateGroupDetails(mainframe, frames);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override int[] GetDominantSectionIndex()
        {
            return ConstHelper.CreateIndexArray<int>(2);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override GeometricSection GetDominantSection(int index)
        {
            return ConstHelper.GetSection<ChannelSection>(index);
        }
        /// <summary>
        /// Any type other than ChannelSection returns with nothing changed. The index is not read,
        /// so both positions copy into _Channel.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void SetDominantSection(GeometricSection section, int index)
        {
            if (section is not ChannelSection) return;
            ConstHelper.CopyChannelSection((ChannelSection)section, _Channel);
        }
    }
}
