/*
 * Formwork group for one concrete column or one shear wall. It keeps whichever element Create
 * received, reports that element's name and returns it as ParentElement, and stores three lengths
 * and two sections set from outside. Calculate needs both sections set; with them and a column,
 * yankalup11 runs the simple column method and copies its Pmax into the base pmax. The column is
 * checked before the wall everywhere, so if both Create overloads have run, the column wins for
 * the parent, the name and the axis.
 */
using ZENTEZO.Graphics;
using ZENTEZO.SolidL.Curves;
using ZENTEZO.Structures.StructureElements;
using ZENTEZO.Structures.StructureElements.Frames;
using ZENTEZO.Structures.StructureElements.ShearWalls;
using ZENTEZO.Structures.StructureElements.SurfaceElements;
using Drawing;
using FeMesher;
using SectionDesigner;
using System.Runtime.CompilerServices;

namespace ZENTEZO.Structures.StructureGroups.FormWorks
{
    public class ColumnScaffold : FormWorkBase
    {
        /// <summary>
        /// Set by Create(ConcreteColumn); when non-null it takes precedence over ShearWall in
        /// ParentElement, KolonPerdeIsım and GetKolonAxisCurves.
        /// </summary>
        public ConcreteColumn ConcreteColumn;
        /// <summary>
        /// Set by Create(ShearWall2PH) and read only when ConcreteColumn is null.
        /// </summary>
        public ShearWall2PH ShearWall;
        public KalıpKesitMalzeme KolonİkincilKesit_MalzemeTip;

        /// <summary>
        /// Needs a non-null ConcreteColumn, which Calculate checks before calling; the result
        /// reaches the base class only through its pmax setter.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void yankalup11()
        {
            var calculatesimplemethod = new SimpleColumnScaffold(ConcreteColumn);
            calculatesimplemethod.Calculate();
            pmax = calculatesimplemethod.Pmax;
        }

        #region ctr
        [MethodImpl(MethodImplOptions.NoInlining)]
        public ColumnScaffold()
        {
        }

        /// <summary>
        /// Storing the column does not clear ShearWall, so running both Create overloads leaves
        /// both fields set.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public ColumnScaffold(ConcreteColumn beam)
        {
            this.Create(beam);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void Create(ConcreteColumn surfaceelement)
        {
            // The formwork keeps its column; the analyzer is created but never given it or run.
            ConcreteColumn = surfaceelement;
            ZENTEZO.Structures.Design.ColumnaAnalyzer columnaAnalyzer = new ZENTEZO.Structures.Design.ColumnaAnalyzer();

        }
        /// <summary>
        /// Storing the wall does not clear ConcreteColumn; a column set earlier keeps precedence.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public ColumnScaffold(ShearWall2PH beam)
        {
            this.Create(beam);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void Create(ShearWall2PH surfaceelement)
        {
            ShearWall = surfaceelement;
        }

        /// <summary>
        /// Left empty and not calling the base version, so updating this group adds no members of
        /// its own.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override void UpdateStructureGroupsInner()
        {
        }

        public override StructureElement ParentElement
        {
            // Like FloorScaffold, which returns its floor: the column first, then the wall.
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                if (ConcreteColumn != null)
                {
                    return ConcreteColumn;
                }
                return ShearWall;
            }
        }

        #endregion

        #region Props
        /// <summary>
        /// Kolonun Adı
        /// </summary>
        public string KolonPerdeIsım
        {
            // Falls back from the column to the wall, and gives null when neither is set.
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                if (ConcreteColumn != null)
                {
                    return ConcreteColumn.Name;
                }
                else if (ShearWall != null)
                {
                    return ShearWall.Name;
                }
                else
                {
                    return null;
                }


            }
        }

        /// <summary>
        /// rr, rs and rt back Lbk, Ld and Lik; nothing here derives them, so each holds what was
        /// last set.
        /// </summary>
        private float rr;

        public float Lbk
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return rr;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                SetProperty(ref rr, value);
            }
        }


        private float rs;

        public float Ld
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return rs;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                SetProperty(ref rs, value);
            }
        }


        private float rt;

        public float Lik
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return rt;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                SetProperty(ref rt, value);
            }
        }

        private GeometricSection _KesitBirincil;

        /// <summary>
        /// Birincil kesit
        /// </summary>
        public GeometricSection KesitBirincil
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return _KesitBirincil; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { SetProperty(ref _KesitBirincil, value); }
        }

        private GeometricSection _Kesitİkincil;

        /// <summary>
        /// İkincil kesit
        /// </summary>
        public GeometricSection Kesitİkincil
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return _Kesitİkincil; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { SetProperty(ref _Kesitİkincil, value); }
        }
        #endregion


        #region Design
        /// <summary>
        /// Returns the segments of the element's axis path with its top and bottom points: a
        /// column's global top and bottom locations, or a wall's LocationALeft and LocationSLeft.
        /// With neither element set, both points are default and the array is null, so callers must
        /// test for null before indexing.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private Curves3dBase[] GetKolonAxisCurves(out Vector3d topLocation, out Vector3d bottomLocation)
        {
            if (ConcreteColumn != null)
            {
                topLocation = ConcreteColumn.GlobalLocationTop;
                bottomLocation = ConcreteColumn.GlobalLocationBottom;
                return ConcreteColumn.AxisCurve.CurvesPath;
            }
            else if (ShearWall != null)
            {
                topLocation = ShearWall.LocationALeft;
                bottomLocation = ShearWall.LocationSLeft;
                return ShearWall.AxisCurve.CurvesPath;
            }
            topLocation = default;
            bottomLocation = default;
            return null;
        }


        /// <summary>
        /// Marks segment axisId as the bottom one when it is first and as the top one when it is
        /// last. With three curves, axisId 0 gives bottom true and top false, and axisId 2 gives
        /// the reverse; a single-curve path sets both. axisCurves must be non-null.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void InitializeLevelValues(Curves3dBase[] axisCurves, int axisId, out bool isBottomInSide, out bool isTopInSide)
        {
            isBottomInSide = false;
            isTopInSide = false;
            if (axisId == 0)
            {
                isBottomInSide = true;
            }
            if (axisId == (axisCurves.Length - 1))
            {
                isTopInSide = true;
            }
        }

        /// <summary>
        /// Always two entries, column first and then wall; when only one Create has run, the other
        /// entry is null.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected internal override void SetDependedElements()
        {
            _dependelements = new StructureElement[] {
                ConcreteColumn,
                ShearWall
            };
        }


        #endregion

        #region Calculate
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void Calculate()
        {
            // With either section missing, the required pressure is zeroed rather than left at an
            // old value. With both set, a column's is the simple method's (a wall's is not worked
            // out).
            if (KesitBirincil == null || Kesitİkincil == null)
            {
                pmax = 0;
                return;
            }
            if (ConcreteColumn != null)
                yankalup11();
        }
        #endregion
    }
}
