using SectionDesigner;
using SectionDesigner.Design;
using SectionDesigner.ModelingInfo;
using ZENTEZO.Graphics;
using System;
using System.Collections.Generic;

namespace SectionDesigner.GroupSections
{
    public partial class GroupSectionPart : CoreApi.AutoSaving.AutoSavable
    {
        private GeometricSection _section;
        private float _rotationangle;
        /// <summary>
        /// Both flips start false, so a newly created part is not mirrored.
        /// </summary>
        private bool _flipx = false;
        private bool _flipy = false;
        private PartsDockX _dockx;
        private PartsDockY _docky;
        public GroupSectionPart(GeometricSection section)
        {
        }

        public GeometricSection Section { get => null; set { } }
        public GeometricSection GeometricSection { get => Section; set => Section = value; }
        public double TranslateX { get => 0; set { } }
        public double TranslateY { get => 0; set { } }
        public Vector2d Translate { get => default; set { } }
        public float RotationAngle { get => 0; set { } }
        public bool FlipX { get => true; set { } }
        public bool FlipY { get => true; set { } }
        public PartsDockX DockX { get => default; set { } }
        public PartsDockY DockY { get => default; set { } }
        public ShapeSectionGraphicsData GetSectionGraphicsData(SectionPolygonPointsType type)
        {
            return null;
        }
        public Vector2d CalculateDockOfset()
        {
            return default;
        }
        public Vector2d CalculateDockOfset(bool userotation)
        {
            return default;
        }
        public MatrixDG CalculateTransformMatrix()
        {
            return default;
        }
        public GroupSectionPart CreateCopy()
        {
            return null;
        }
    }
    /// <summary>
    /// Subclasses must supply dominance through the three abstract members below.
    /// </summary>
    public abstract partial class SteelGroupSection : GeometricSection
    {
        #region Properties
        public List<GroupSectionPart> parts = new List<GroupSectionPart>();
        public GroupSectionPart[] Parts
        {
            get { return null; }
            internal set { }
        }
        #endregion
        #region Dominance
        public abstract int[] GetDominantSectionIndex();
        public abstract GeometricSection GetDominantSection(int index);
        public abstract void SetDominantSection(GeometricSection section, int index);
        /// <summary>
        /// IndexerName changes the compiled name of this indexer from Item to
        /// IndexedSectionProperty. Reflection and other .NET languages see that name. C# callers
        /// still write section[i].
        /// </summary>
        [System.Runtime.CompilerServices.IndexerName("IndexedSectionProperty")]
        public GeometricSection this[int Index]
        {
            get { return null; }
            set { }
        }
        #endregion

        #region Bound
        /// <summary>
        /// The setter is internal and GetBound returns this value unchanged. The bound is only as
        /// current as its last assignment within this assembly.
        /// </summary>
        public SectionBound Bound { get; internal set; } = default;
        #endregion

        public SteelGroupSection()
        {
        }
        public override AnalysisSection CreateCopy()
        {
            return null;
        }
        /// <summary>
        /// The base version does nothing. A subclass that does not override it adds no parts here.
        /// </summary>
        protected virtual void CreateParts()
        {
        }
        /// <summary>
        /// The base version ignores the value. Only overriding subclasses apply a gusset plate
        /// thickness.
        /// </summary>
        public virtual void SetGussetPlateThickness(float thickness)
        {
        }
        public override void UpdateSection()
        {
        }
        public override SectionBound GetBound()
        {
            return Bound;
        }
        #region Calculation
        protected ShapeSectionGraphicsData getinnershapedatanotcentered(SectionPolygonPointsType type)
        {
            return null;
        }

        public override ShapeSectionGraphicsData GetSectionShapeData(SectionPolygonPointsType type)
        {
            return null;
        }
        #endregion
        #region Modeling
        public override SectionConectionPlaneInfo[] GetConnectionPlanesInfo(bool isherşeyial = false)
        {
            return null;
        }
        public override SectionBoltConnecttablePlaneInfo[][] GetBoltConnectablePlanesInfo(bool useroundingcorner)
        {
            return null;
        }
        public override SectionWeldSectionInfo[] GetWeldSectionInfo()
        {
            return null;
        }

        public override SectionFeMeshInfo[] GetFeMeshInfos()
        {
            return null;
        }

        public override SectionWeldConnecttablePlaneInfo[] GetWeldConnectablePlanesInfo()
        {
            return null;
        }
        #endregion
        #region methods
        private Vector2d CalculateBoundOfset()
        {
            return default;
        }
        #endregion
    }
}
