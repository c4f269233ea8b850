using SectionDesigner;
using SectionDesigner.Design;
using SectionDesigner.ModelingInfo;
using ZENTEZO.Graphics;
using System;
using System.Collections.Generic;
using ZENTEZO.Structures.FrameSections.GroupSections;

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
        private Vector2d _translate;
        public GroupSectionPart(GeometricSection section)
        {
            _section = section;
        }

        public GeometricSection Section { get => _section; set => _section = value; }
        public GeometricSection GeometricSection { get => Section; set => Section = value; }
        public double TranslateX { get => _translate.X; set => _translate = new Vector2d(value, _translate.Y); }
        public double TranslateY { get => _translate.Y; set => _translate = new Vector2d(_translate.X, value); }
        public Vector2d Translate { get => _translate; set => _translate = value; }
        /// <summary>
        /// Degrees, anticlockwise.
        /// </summary>
        public float RotationAngle { get => _rotationangle; set => _rotationangle = value; }
        public bool FlipX { get => _flipx; set => _flipx = value; }
        public bool FlipY { get => _flipy; set => _flipy = value; }
        public PartsDockX DockX { get => _dockx; set => _dockx = value; }
        public PartsDockY DockY { get => _docky; set => _docky = value; }

        /// <summary>
        /// The name the group gives the part (CreatePart).
        /// </summary>
        public string Name { get; set; }

        /// <summary>
        /// How the part is laid on the part before it when no base line places it.
        /// </summary>
        public BuildUpSectionParameter BuildUpParameter { get; set; } = new BuildUpSectionParameter();

        private LineGeometry _baseline;
        /// <summary>
        /// The line along the member the part's origin lies on: its start's x and y are the
        /// part's place in the group (Translate).
        /// </summary>
        public LineGeometry BaseLine { get => _baseline; set { _baseline = value; _translate = new Vector2d(value.Start.X, value.Start.Y); } }

        /// <summary>
        /// The part's turn in degrees (RotationAngle).
        /// </summary>
        public float Angle { get => _rotationangle; set => _rotationangle = value; }

        /// <summary>
        /// The part's outline in the group: its section's outline mirrored (FlipX about its
        /// horizontal middle, FlipY about its vertical middle), turned about its origin, docked
        /// by its bound and moved by Translate.
        /// </summary>
        public virtual ShapeSectionGraphicsData GetSectionGraphicsData(SectionPolygonPointsType type)
        {
            var data = _section.GetSectionShapeData(type).CreateCopy();
            if (_flipx) data.FlipCenterX();
            if (_flipy) data.FlipCenterY();
            if (_rotationangle != 0) data.Transform(MatrixDG.RotationZ(_rotationangle * Math.PI / 180));
            data.Translate(CalculateDockOfset(data.GetBound()) + _translate);
            return data;
        }

        public Vector2d CalculateDockOfset()
        {
            return CalculateDockOfset(true);
        }

        /// <summary>
        /// The move that puts the part's bound (turned or not) on its docks: Left/Right put its
        /// left/right side, Bottom/Top its bottom/top on the group's origin line.
        /// </summary>
        public Vector2d CalculateDockOfset(bool userotation)
        {
            var data = _section.GetSectionShapeData(SectionPolygonPointsType.LowQuality).CreateCopy();
            if (userotation && _rotationangle != 0) data.Transform(MatrixDG.RotationZ(_rotationangle * Math.PI / 180));
            return CalculateDockOfset(data.GetBound());
        }

        Vector2d CalculateDockOfset(SectionBound b)
        {
            double x = _dockx == PartsDockX.Left ? -b.Xmin : _dockx == PartsDockX.Right ? -b.Xmax : 0;
            double y = _docky == PartsDockY.Bottom ? -b.Ymin : _docky == PartsDockY.Top ? -b.Ymax : 0;
            return new Vector2d(x, y);
        }

        /// <summary>
        /// The turn and the move of the part (without its flips and dock).
        /// </summary>
        public MatrixDG CalculateTransformMatrix()
        {
            return MatrixDG.RotationZ(_rotationangle * Math.PI / 180) * MatrixDG.CreateTranslateMatrix(new Vector3d(_translate.X, _translate.Y, 0));
        }

        /// <summary>
        /// The part's section turned, flipped and docked as it lies in the group, its middle on
        /// its origin, as a section of its own; RefY and RefZ: where that middle lies from the
        /// part's place (Translate).
        /// </summary>
        public GeneralShapeSection CreateAnalysisSection(string name)
        {
            var data = GetSectionGraphicsData(SectionPolygonPointsType.HighQuality);
            var b = data.GetBound();
            double x = (b.Xmin + b.Xmax) / 2, y = (b.Ymin + b.Ymax) / 2;
            data.Translate(new Vector2d(-x, -y));
            var section = new GeneralShapeSection(data) { SectionName = name, RefY = x - _translate.X, RefZ = y - _translate.Y };
            section.UpdateSectionMeshanicalProperty();
            return section;
        }

        public virtual GroupSectionPart CreateCopy()
        {
            return new GroupSectionPart(_section) { _translate = _translate, _rotationangle = _rotationangle, _flipx = _flipx, _flipy = _flipy, _dockx = _dockx, _docky = _docky, Name = Name, _baseline = _baseline, BuildUpParameter = BuildUpParameter.CreateCopy() };
        }
    }
    /// <summary>
    /// A group of sections laid as parts; a kind of group names the sections its editor changes (dominance).
    /// </summary>
    public abstract partial class SteelGroupSection : GeometricSection
    {
        #region Properties
        public List<GroupSectionPart> parts = new List<GroupSectionPart>();
        public GroupSectionPart[] Parts
        {
            get { return parts.ToArray(); }
            internal set { parts = new List<GroupSectionPart>(value); }
        }
        #endregion
        #region Dominance
        /// <summary>
        /// Unless a group says otherwise, each part's section is one the editor may change.
        /// </summary>
        public virtual int[] GetDominantSectionIndex() => System.Linq.Enumerable.ToArray(System.Linq.Enumerable.Range(0, parts.Count));
        public virtual GeometricSection GetDominantSection(int index) => this[index];
        public virtual void SetDominantSection(GeometricSection section, int index) => this[index] = section;
        /// <summary>
        /// IndexerName changes the compiled name of this indexer from Item to
        /// IndexedSectionProperty. Reflection and other .NET languages see that name. C# callers
        /// still write section[i].
        /// </summary>
        [System.Runtime.CompilerServices.IndexerName("IndexedSectionProperty")]
        public GeometricSection this[int Index]
        {
            get { return parts[Index].Section; }
            set { parts[Index].Section = value; }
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
        /// <summary>
        /// A group of the same kind and sizes with copies of its parts.
        /// </summary>
        public override AnalysisSection CreateCopy()
        {
            var copy = (SteelGroupSection)MemberwiseClone();
            copy.parts = parts.ConvertAll(p => p?.CreateCopy());
            return copy;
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
        /// <summary>
        /// Works out the group's bound and values from its parts' outlines.
        /// </summary>
        public override void UpdateSection()
        {
            if (parts.Count == 0) return;
            Bound = GetSectionShapeData(SectionPolygonPointsType.HighQuality).GetBound();
            Calculater.SectionCalculater.CalculateAndAssing(this, Calculater.CalculateMetric.mm, Calculater.CalculateMetric.mm);
        }
        public override SectionBound GetBound()
        {
            return Bound;
        }
        #region Calculation
        /// <summary>
        /// The parts' outlines where the parts lie.
        /// </summary>
        protected ShapeSectionGraphicsData getinnershapedatanotcentered(SectionPolygonPointsType type)
        {
            var datas = new ShapeSectionGraphicsData[parts.Count];
            for (int i = 0; i < parts.Count; i++)
                datas[i] = parts[i].GetSectionGraphicsData(type);
            return new ShapeSectionGraphicsData(datas);
        }

        /// <summary>
        /// The parts' outlines with the middle of their bound on the origin.
        /// </summary>
        public override ShapeSectionGraphicsData GetSectionShapeData(SectionPolygonPointsType type)
        {
            var data = getinnershapedatanotcentered(type);
            data.Translate(CalculateBoundOfset(data.GetBound()));
            return data;
        }
        #endregion
        #region Modeling
        public override SectionConectionPlaneInfo[] GetConnectionPlanesInfo(bool isherşeyial = false)
        {
            return base.GetConnectionPlanesInfo(isherşeyial);
        }
        public override SectionBoltConnecttablePlaneInfo[][] GetBoltConnectablePlanesInfo(bool useroundingcorner)
        {
            return null;
        }
        public override SectionWeldSectionInfo[] GetWeldSectionInfo()
        {
            return base.GetWeldSectionInfo();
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
            return CalculateBoundOfset(getinnershapedatanotcentered(SectionPolygonPointsType.LowQuality).GetBound());
        }

        private static Vector2d CalculateBoundOfset(SectionBound b)
        {
            return new Vector2d(-(b.Xmin + b.Xmax) / 2, -(b.Ymin + b.Ymax) / 2);
        }
        #endregion
    }
}
