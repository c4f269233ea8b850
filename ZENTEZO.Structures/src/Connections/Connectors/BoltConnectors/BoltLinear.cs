/*
 * Base for bolt groups laid out in rows and columns (N1 by N2). It keeps counts, spacings, stagger
 * type, alignment and slot in the shared bound data. CreateInner sets up a 2 x 2 pattern grid and
 * calls the subclass's createwbolts. UpdateInner clears the old bolts and lays them out again.
 * Positions are recomputed each time they are read, and the indices in DeleteBoltIndex hide some
 * of them. Auto gauge copies computed spacings into Distances1 and Distances2.
 */
using ZENTEZO.Structures.Connections.Connectors;
using ZENTEZO.Structures.Connections.Connectors.BoltAnchorSizer;
using ZENTEZO.Structures.Connections.Connectors.BoltConnectors.BoltProperties;
using ZENTEZO.Structures.Namings;
using ZENTEZO.Structures.UndoRedo;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using ZENTEZO.Graphics;
using ZENTEZO.Graphics.Drawing.Entities;

namespace ZENTEZO.Structures.Connections.Connectors.BoltConnectors
{
    public abstract partial class BoltLinear : BoltConnector, ILinearBoltAnchor, INotifyPropertyChanged
    {
        public BoltLinear()
        {

        }


        protected override void CreateInner()
        {
            // These defaults are set before createwbolts, so a new group lays out a 2 x 2 grid
            // unless the subclass changes the counts (Fitting in the frame connectors).
            this.N1 = 2;
            this.N2 = 2;
            this.StaggeredType = BoltProperties.StaggeredType.Pattern;
            createwbolts();
        }
        protected override void UpdateInner()
        {
            // Removing before recreating keeps the old bolts from staying next to the new layout.
            removeallbolts();
            createwbolts();
        }
        public void UpdateDistances()
        {
            update();
        }

        /// <summary>
        /// Laid-out bolts (AllBolts) are the same when there are as many, each of the other's
        /// diameter and length in turn; else the pattern is compared (BoltConnector).
        /// </summary>
        public override bool IsShapeCongruent(ConnectionElement other, ShapeCongruentOption mode)
        {
            // A group with no laid-out bolts, whether null or empty, falls back to the base
            // pattern comparison.
            if (!(AllBolts?.Count > 0))
                return base.IsShapeCongruent(other, mode);
            // Both groups must be the exact same runtime type and have the same bolt count. The
            // bolts are paired in list order, so the same bolts in a different order are not
            // congruent. Lengths may differ by less than 1e-3.
            return other is BoltLinear bolts && bolts.GetType() == GetType() && bolts.AllBolts?.Count == AllBolts.Count
                && AllBolts.Zip(bolts.AllBolts, (a, b) => a.BoltDiameter == b.BoltDiameter && System.Math.Abs(a.Length - b.Length) < 1e-3).All(t => t);
        }

        #region Properties
        public override Vector2f[] BoltsPositions
        {
            get
            {
                // Positions are recalculated on every read, so they always follow the current
                // counts and spacings.
                CalculateMorilPositons();
                return GetVisibleBoltPoitions(_bolts_positions);
            }
        }
        public int[] DeleteBoltIndex { get; set; }

        /// <summary>
        /// Drops positions whose index is in DeleteBoltIndex. For example, four positions with {1,
        /// 3} leave positions 0 and 2. When no indices are set, the same array is returned
        /// unfiltered.
        /// </summary>
        Vector2f[] GetVisibleBoltPoitions(Vector2f[] pos)
        {
            if (DeleteBoltIndex != null)
            {
                var visiblelist = new List<Vector2f>();

                for (int i = 0; i < pos.Length; i++)
                {
                    if (DeleteBoltIndex.Contains(i))
                        continue;
                    visiblelist.Add(pos[i]);
                }
                return visiblelist.ToArray();
            }
            return pos;
        }
        /// <summary>
        /// This counts the whole grid, including any bolts hidden through DeleteBoltIndex, so it
        /// can exceed the length of BoltsPositions.
        /// </summary>
        public override int N => N1 * N2;
        public float GetHoleDx(object holeobject)
        {
            return -this.Thickness / 2f;
        }
        public float GetHoleDy(object holeobject)
        {
            return 0;
        }
        public BoltSlot BoltSlot
        {
            get { return this.boltBoundData.BoltSlot; }
            set { this.boltBoundData.BoltSlot = value; }
        }


        public StaggeredType StaggeredType
        {
            get
            {
                return this.boltBoundData.StaggeredType;
            }
            set
            {
                this.boltBoundData.StaggeredType = value;
            }
        }
        public float[] Distances1
        {
            get { return this.boltBoundData.Distances1; }
            set { this.boltBoundData.Distances1 = value; }
        }
        public float[] Distances2
        {
            get { return this.boltBoundData.Distances2; }
            set { this.boltBoundData.Distances2 = value; }
        }
        public int N1
        {
            get
            {
                return this.boltBoundData.N1;
            }
            set
            {
                this.boltBoundData.N1 = value;
            }
        }
        public int N2
        {
            get
            {
                return this.boltBoundData.N2;
            }
            set
            {
                this.boltBoundData.N2 = value;
            }
        }
        public LinearPatternAlingment Dir1Alingment
        {
            get
            {
                return this.boltBoundData.Dir1_Alingment;
            }
            set
            {
                this.boltBoundData.Dir1_Alingment = value;
            }
        }
        public LinearPatternAlingment Dir2Alingment
        {
            get { return this.boltBoundData.Dir2_Alingment; }
            set { this.boltBoundData.Dir2_Alingment = value; }
        }



        public virtual float[] getX()
        {
            // Needs Distances1 to have at least two entries.
            return new float[] { eDir1Start, Distances1[0], Distances1[1] };
        }
        public virtual float[] getY()
        {
            return new float[] { eDir2Start, Distances2[0], Distances2[1] };
        }
        #endregion

        #region Methods

        /// <summary>
        /// Start edge distance plus the larger of the first two spacings: with eDir1Start 30 and
        /// spacings 60 and 70, the result is 100.
        /// </summary>
        public float GetDir1RequiredLength()
        {
            return this.eDir1Start + Math.Max(this.Distances1[0], this.Distances1[1]);
        }
        public float GetDir2RequiredLength()
        {
            return this.eDir2Start + Math.Max(this.Distances2[0], this.Distances2[1]);
        }

        public float eDir1Start { get; set; }
        public float eDir1End { get; set; }
        public float eDir2Start { get; set; }
        public float eDir2End { get; set; }

        public virtual LinearPatternBound GetBound(bool findedgedistances, bool useroundingcorner = true)
        {
            return null;
        }
        #endregion

        #region Events

        public event PropertyChangedEventHandler PropertyChanged;
        void RaiseNodifypropertyChanged(string propertyname)
        {
            // No change notifications are raised while the object is loading.
            if (!IsLoading)
                PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyname));
        }
        #endregion
        public bool IsAutoGaugedistance { get; set; } = true;
        internal override void SetAutoPositioning()
        {
           // Runs only when auto gauge is on; otherwise the user's spacings stay as they are.
           if(IsAutoGaugedistance)
            {
                var dir1 = StaggeredType == BoltProperties.StaggeredType.Pattern ? AutoSetPositioning.BoltUtils.PatternDirection1lengh(N1, Connecteditem1, Connecteditem2) : StaggeredType == BoltProperties.StaggeredType.Diagonal1 ? AutoSetPositioning.BoltUtils.Diagonal1Dir1lengh(N1, N2, Connecteditem1, Connecteditem2) : AutoSetPositioning.BoltUtils.Diagonal2Dir1lengh(N1, N2, Connecteditem1, Connecteditem2);
                // Copies only Distances1.Length values into the existing array. Distances1 must
                // not be null, and the computed array must be at least that long, or Array.Copy
                // throws.
                Array.Copy(dir1, Distances1, Distances1.Length);
                // For the pattern type, direction 2 uses the same direction-1 helper with N2 as
                // the count; the diagonal types pass both counts.
                var dir2 = StaggeredType == BoltProperties.StaggeredType.Pattern ? AutoSetPositioning.BoltUtils.PatternDirection1lengh(N2, Connecteditem1, Connecteditem2) : StaggeredType == BoltProperties.StaggeredType.Diagonal1 ? AutoSetPositioning.BoltUtils.Diagonal1Dir1lengh(N1, N2, Connecteditem1, Connecteditem2) : AutoSetPositioning.BoltUtils.Diagonal2Dir1lengh(N1, N2, Connecteditem1, Connecteditem2);
                Array.Copy(dir2, Distances2, Distances2.Length);

            }
        }

        #region Featurelarin Methodları
        public override Connections.ConnectionElement CreateCopy()
        {
            return null;
        }

        protected override UndoRedoAction GetUndoRedoAction()
        {
            return null;
        }
        #endregion

    }
}
