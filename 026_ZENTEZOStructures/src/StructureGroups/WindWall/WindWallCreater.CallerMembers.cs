using SectionDesigner;

namespace ZENTEZO.Structures.StructureGroups.WindWall
{
    // Values the callers of WindWallCreater set and read under these names.
    public partial class WindWallCreater
    {
        public string ColumnKey { get; set; }

        public GeometricSection CrossSection { get; set; }

        public bool Import { get; set; }

        public string Tag { get; set; }

        public float Thichness { get; set; }
    }
}
