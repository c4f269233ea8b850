using System.Linq;
using SectionDesigner;
using SectionDesigner.ModelingInfo;
using ZENTEZO.Graphics;
using ZENTEZO.Structures.Models;

namespace ZENTEZO.Structures.StructureElements.Frames
{
    // Members the member's model (FrameModel) reads of its section and its ends.
    public partial class Frame
    {
        /// <summary>
        /// The regions of the member's section, centred on its axis as its solid is.
        /// </summary>
        internal RegionData[] CentredSectionRegions()
        {
            var data = Section?.GetSectionShapeData(SectionPolygonPointsType.HighQuality)?.CreateCopy();
            if (data == null)
                return new RegionData[0];
            var bound = data.GetBound();
            data.Translate(new Vector2d(-(bound.Xmin + bound.Xmax) / 2.0, -(bound.Ymin + bound.Ymax) / 2.0));
            return data.Regions;
        }

        /// <summary>
        /// The outline region of the member's section at its start and at its end.
        /// </summary>
        public RegionData[] SectionRegionDatas => CentredSectionRegions().Take(1).SelectMany(region => new[] { region, region }).ToArray();

        /// <summary>
        /// The member's start and end sections as its model processes them (procEndSection is
        /// EndSectionInfo).
        /// </summary>
        public FrameEndSectionInfo procStartSection => startsectioninfo ?? (startsectioninfo = new FrameEndSectionInfo(this, true));

        private FrameEndSectionInfo startsectioninfo;

        public FrameEndSectionInfo procEndSection => EndSectionInfo;

        public SectionMetaData sectionMetaData => new SectionMetaData(this);
    }

    public partial class FrameEndSectionInfo
    {
        /// <summary>
        /// How the member's model processes this end: swept square (normal) or cut.
        /// </summary>
        public ProcessType proc { get; set; }
    }
}
