namespace ZENTEZO.Structures.FrameSections.GroupSections
{
    // Values the callers of SectionDoubleChannelWideFlange set and read under these names.
    public partial class SectionDoubleChannelWideFlange
    {
        public string Name { get; set; }

        /// <summary>
        /// The group's channel (as CreateParts turned it) laid in the given room: its top middle
        /// on the room's top middle.
        /// </summary>
        private SectionDesigner.GeometricSection ChannelTransform(SectionDesigner.GeometricSection room)
        {
            var data = Channel.GeometricSection.GetSectionShapeData(SectionDesigner.ModelingInfo.SectionPolygonPointsType.HighQuality).CreateCopy();
            var b = data.GetBound();
            data.Translate(new ZENTEZO.Graphics.Vector2d(room.CenterX - (b.Xmin + b.Xmax) / 2, room.MaxY - b.Ymax));
            return GroupSectionTurns.Shaped(data, Channel.SectionName);
        }
    }
}
