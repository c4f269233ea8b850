/*
 * Places and sizes a rectangular plate standing on an edge of any parent plate that implements
 * IRectanglePlate. Creating first builds the parent, then checks and arranges the chamfers.
 * Createinner then starts from the parent's Position plus its Bleft along EdgeDir, shifts that
 * point by the negative parts of two ClippingStifness results, and lays the plate on the parent's
 * edge. SetAutoSize walks the bolt points of the rows to get the width B from gusset distances
 * along EdgeDir. It then sums row heights into HofsetTop and widths into HofsetBottom, and sets
 * this plate's bolt counts and offsets, rounding to steps of 20.
 */
using ZENTEZO.Graphics;
using ZENTEZO.Structures.Connections.ConnectionParts.BaseParts;
using ZENTEZO.Structures.Connections.ConnectionParts.PlatesBase;
using System;
using System.Linq;
using ZENTEZO.Numerics;

namespace ZENTEZO.Structures.Connections.ConnectionParts.EndPlate
{
    /// <summary>
    /// صفحه ای که به یکی از یال های وصله دیگر فلش شده
    /// </summary>
    /// 
    public partial class PartPlatePlateEdgeRectanglePlate : PartPlate, IRectanglePlate
    {
        public PartPlatePlateEdgeRectanglePlate() : base() { }
        /// <summary>
        /// Stores pointindex as edgeindex and dir as EdgeDir. Without a parent, creation does
        /// nothing and SetAutoSize throws.
        /// </summary>
        public PartPlatePlateEdgeRectanglePlate(PartPlate parentplate, int pointindex, Vector3d dir) 
        {
            ParentPlate = parentplate;
            edgeindex = pointindex;
            EdgeDir = dir;
        }

        internal override ConnectionElement[] GetDependedElements()
        {
            ConnectionElement[] listconnel = new ConnectionElement[]
            {
                this.ParentPlate,
            };
            return listconnel;
        }

        #region Position
        public PartPlate ParentPlate
        {
            get;set;
        }
        public int edgeindex
        {
            get;set;
        }
        public Vector3d EdgeDir
        {
            get;set;
        }
        protected Vector3d Position
        {
            get;set;
        }

        #endregion
        #region getmesh
        protected override void CreateInner()
        {
            // A plate placed on a piece (a truss side joint's edge plate) has no parent: it keeps
            // its place. Else it stands on its parent (GetDependedElements), laid first.
            if (ParentPlate == null)
                return;
            // The parent is created first, so its Position and Bleft are current when Createinner
            // reads them.
            ParentPlate.Create();
            // The chamfer check comes before ChamferArrange, whose result needs four entries for
            // the clipping calls in Createinner.
            ChamferBreaker.ChamferChacks(C1, null);
            PlatesBase.CornersChamfer.ChamferBase[] chams = ChamferBreaker.ChamferArrange(C1, null);

            Createinner();
            Update();
        }

        protected override void UpdateInner()
        {
            if (ParentPlate == null)
                return;
            ChamferBreaker.ChamferChacks(C1, null);
            PlatesBase.CornersChamfer.ChamferBase[] chams = ChamferBreaker.ChamferArrange(C1, null);
            Createinner();
        }

        #endregion

        #region members
        public float B
        {
            get;set;
        }
        public float HofsetTop
        {
            get;set;
        }
        public float HofsetBottom
        {
            get;set;
        }
        public float H {
            get;set;
        }
        #endregion

        #region Points
        private void Createinner()
        {
            Vector3d DirVec = this.Dir.Normalize();

            Vector3d ppos = ParentPlate.Position;
            Vector3d mainpos;
            // The parent must implement IRectanglePlate; otherwise the cast yields null and
            // reading Bleft throws. HofsetTop enters scaled by 0.001, so 200 moves the start only
            // 0.2 along Dir.
            mainpos = ppos + EdgeDir * ( ParentPlate as IRectanglePlate ).Bleft + DirVec * HofsetTop * 0.001f;

            PlatesBase.CornersChamfer.ChamferBase[] chams = ChamferBreaker.ChamferArrange(C1, null);

            float[] stif = ClippingStifness(EdgeDir, DirVec, false, true, true, true, 0, 0, chams[0], chams[1]);
            float[] stif2 = ClippingStifness(-DirVec, EdgeDir, false, true, true, true, 0, 0, chams[2], chams[3]);

            //min
            float dirmin = (stif[2] > 0) ? 0 : stif[2];
            float dirmin2 = (stif2[2] > 0) ? 0 : stif2[2];

            float normmin = (stif[0] > 0) ? 0 : stif[0];
            float normmin2 = (stif2[0] > 0) ? 0 : stif2[0];

            // Only negative clipping values count. Example: stif[2] = -15 and stif2[2] = -5 give
            // -10 along Dir, so Position = mainpos + 10 Dir; the EdgeDir part uses stif[0] and
            // stif2[0] the same way.
            Vector3d sumstif = DirVec * ((dirmin + (dirmin2 < 0 ? -dirmin2 : 0))) + EdgeDir * ((normmin + (normmin2 < 0 ? -normmin2 : 0)));
            Position = mainpos - sumstif;

            // The plate stands out of its parent along Dir from the parent's upper face, H high and
            // B wide along the edge, one face on Position and its thickness back against EdgeDir.
            LayOnParentEdge(ParentPlate, Position, EdgeDir, DirVec, H, B);
        }

        protected override Vector3d BaseMidPlanePosition
        {
            get { return Position; }
        }
        #endregion

        #region Slots
        /// <summary>
        /// Bleft, BRight and B read as 0 through the interface, so a plate laid on this one gets no
        /// shift along the edge from it.
        /// </summary>
        float IRectanglePlate.Bleft
        {
            get { return 0; }
        }

        float IRectanglePlate.BRight
        {
            get { return 0 ; }
        }

        float IRectanglePlate.HTop
        {
            get
            {
                return HofsetTop;
            }
        }

        float IRectanglePlate.HBottom
        {
            get
            {
                return HofsetBottom;
            }
        }

        float IRectanglePlate.H
        {
            get
            {
                return H;
            }
        }

        float IRectanglePlate.B
        {
            get
            {
                return 0;
            }
        }
        #endregion

        #region Copy
        /// <summary>
        /// The copy keeps sizes, bolt layout and point indices, but not ParentPlate, edgeindex,
        /// EdgeDir or C1. With no parent, its CreateInner returns without placing it and
        /// SetAutoSize throws.
        /// </summary>
        public override ConnectionElement CreateCopy()
        {
            return new PartPlatePlateEdgeRectanglePlate()
            {
                Dir = this.Dir,
                DirAngle = this.DirAngle,
                BoltGroupsCGOffset = this.BoltGroupsCGOffset,
                Thickness = this.Thickness,

                H = this.H,
                B = this.B,
                HofsetTop = this.HofsetTop,
                HofsetBottom = this.HofsetBottom,

                ColCount = this.ColCount,
                RowCount = this.RowCount,
                ColOfset = this.ColOfset,
                RowOfset = this.RowOfset,

                Point1Index = this.Point1Index,
                Point2Index = this.Point2Index,
                Point3Index = this.Point3Index,
                Point4Index = this.Point4Index,
            };
        }
        #endregion

        #region AutoSize
        protected override void SetAutoSize(BoltPartAutoSizerInfo info) 
        {
            if (ParentPlate == null)
                throw new Exception("plate does not have parent plate to check");

            var cham = ChamferBreaker.ChamferArrange(C1, null);

            // s[1] and s[3] widen B below.
            float[] s = ClippingStifness(EdgeDir, Dir, true, false, false, false, 0f, 0f, cham[0], null);

            Vector3d dir = (this).Dir.Normalize();
            Vector3d p1 = Rows[0].StartBoltPosition;

            float ms = 0;
            int n = 0;

            bool bb = false;

            // When Dir runs within 60 degrees of EdgeDir, the first loop walks every bolt point of
            // Rows[0] to the end. That leaves p1 null, so the second loop is skipped. Otherwise
            // only the second loop runs, stopping at the end or at sp.
            if (this.Dir.Dot(this.EdgeDir) > 0.5f)
            {
                while (p1 != null)
                {
                    // maxx ends as the largest parallel gusset distance any row reports for this
                    // point, or -1 if none does.
                    float maxx = -1;
                    foreach (var po in Rows)
                    {
                        float maxy = Math.Max(maxx, po.ParallelGussetsDistance(p1, dir, true));
                        maxx = Math.Max(maxx, maxy);
                    }

                    if (maxx != -1)
                    {
                        // ms grows to the point's distance. The first reported point adds
                        // UpperPlate.Thickness only when edgeindex is 0, and a point after
                        // unreported ones adds twice that thickness. n rises by 2 per reported
                        // point.
                        ms = (n != 0) ?
                                Math.Max(ms, maxx + (bb ? (UpperPlate.Thickness * 2) : 0)) :
                                Math.Max(ms, maxx + (edgeindex == n ? (UpperPlate.Thickness) : 0));

                        n += 2;

                        if (bb) bb = false;
                    }
                    else
                    {
                        bb = true;
                    }

                    p1 = Rows[0].NextBoltPoint(p1);
                }
            }
            // sp is the far end of Rows[0]: its start plus its direction times its bounding
            // length.
            Vector3d sp = Rows[0].StartBoltPosition + Rows[0].Direction * Rows[0].BoundingLenght;
            while (p1 != null && p1 != sp)
            {
                float maxx = -1;
                foreach (var item in Rows)
                {
                    float maxy = Math.Max(maxx, item.ParallelGussetsDistance(p1, dir, true));
                    maxx = Math.Max(maxx, maxy);
                }

                if (maxx != -1)
                {
                    ms = (n != 0) ?
                            Math.Max(ms, maxx + (bb ? (UpperPlate.Thickness * 2) : 0)) :
                            Math.Max(ms, maxx + (edgeindex == n ? (UpperPlate.Thickness) : 0));

                    n += 2;

                    if(bb) bb = false;
                }
                else
                {
                    bb = true;
                }

                p1 = Rows[0].NextBoltPoint(p1);
            }

            dir = (this).EdgeDir.Normalize();
                float ms2 = 0;
                
                int n2 = 0;
                // The row with the most bolts is chosen. On a tie the later row wins, because ss
                // is reassigned whenever the count equals the running maximum.
                BoltRow ss = new BoltRow();
                foreach (var item in Rows)
                {
                    n2 = Math.Max(item.BoltCount, n2);
                    ss = (n2 == item.BoltCount) ? item : ss;
                }
            p1 = ss.StartBoltPosition;

                while (p1 != null)
                {
                    float maxx = -1;
                    foreach (var item in Rows)
                    {
                        // Distances here are measured along EdgeDir, and ms2 keeps the largest
                        // over the chosen row's bolts.
                        float maxy = Math.Max(maxx, item.NormalGussetsDistance(p1, dir, true));
                        maxx = Math.Max(maxx, maxy);
                    }

                    ms2 = Math.Max(ms2, maxx);

                    p1 = ss.NextBoltPoint(p1);
                }

                // Example: ms2 = 60, s[1] = s[3] = 5 and Thickness 10 give B = 90, which is
                // rounded up to 100 at the end.
                B = ms2 + s[1] + s[3] + Thickness * 2;
            
            float maxbwidth = 0;
            float maxbheigth = 0;
            int maxcol = 0;
            int maxrow = 0;
            foreach (var item in Rows)
            {
                // r is the largest allowed bolt-to-gusset distance, and Max throws on an empty
                // list. The parallel edge offset in info is overwritten with sqrt(4r^2 - n^2),
                // where n is the normal offset: r = 20 and n = 24 give 32.
                float r = info.PossibleBoltGussetDistances.Max(d => d);
                info.MinParallelOfsetFromBoltCenterToPlateEdge = (float)Math.Sqrt(r*r*4-info.MinNormalOfsetFromBoltCenterToPlate * info.MinNormalOfsetFromBoltCenterToPlate);

                // maxrow tracks the largest column count among the rows. Each time it grows, the
                // height is raised to at least that row's RowOfset.
                if (maxrow < item.ColCount)
                {
                    maxrow = item.ColCount;
                    maxbheigth = Math.Max(maxbheigth, item.RowOfset);
                }

                // maxbwidth and maxcol come from the widest row. Example: 2 columns, normal offset
                // 24 and ColOfset 30 give 126, with maxcol 2.
                if (maxbwidth < item.ColCount * info.MinNormalOfsetFromBoltCenterToPlate * 2 + item.ColOfset)
                {
                    maxbwidth = item.ColCount * info.MinNormalOfsetFromBoltCenterToPlate * 2 + item.ColOfset;
                    maxcol = item.ColCount;
                }
                

                // Heights add up over the rows, using each row's ColCount. A count of 4 with edge
                // offset 32 adds 128; a count of 3 with hole 18 adds 64 + 18 = 82.
                if (item.RowOfset > info.MinParallelOfsetFromBoltCenterToPlateEdge) 
                {
                    if (item.ColCount % 2 == 0)
                    {
                        maxbheigth += item.ColCount * info.MinParallelOfsetFromBoltCenterToPlateEdge;
                    }
                    else
                    {
                        maxbheigth += (item.ColCount - 1) * info.MinParallelOfsetFromBoltCenterToPlateEdge + info.BoltHoleDiameter; ;
                    }
                }
                else
                {
                    // Otherwise each pair adds twice sqrt(r^2 - val^2), where val is RowOfset less
                    // half a hole. Example: r = 20, RowOfset 21 and hole 18 give val 12 and 32 per
                    // pair. An even count then adds val, and an odd count adds one hole.
                    bool cnt = item.ColCount % 2 == 0;

                    float rownum = (float)Math.Floor(item.ColCount / 2f);
                    float val = item.RowOfset - info.BoltHoleDiameter / 2;
                    maxbheigth += (float)Math.Sqrt(r * r - val * val) * 2 * rownum;
                    if (cnt)
                        maxbheigth += val;
                    else
                        maxbheigth += info.BoltHoleDiameter;
                }
            }

            // Sizes round up to multiples of 20, so a B of 90 becomes 100. HofsetTop follows the
            // stacked height and HofsetBottom the width.
            B = (float)Math.Ceiling(B / 20f) * 20;
            HofsetTop = (float)Math.Ceiling((maxbheigth) / 20f) * 20f;
            HofsetBottom = (float)Math.Ceiling((maxbwidth) / 20f) * 20f;
            Thickness = info.Thickness;

            // The column count comes from the widest row, and the row count from the largest
            // ColCount.
            ColCount = (int)maxcol;
            RowCount = (int)maxrow;
            // Example: maxbwidth 126, maxcol 2 and normal offset 24 give 126 - 48 = 78, rounded up
            // to 80.
            ColOfset = (float)Math.Ceiling((maxbwidth - (maxcol - 1) * info.MinNormalOfsetFromBoltCenterToPlate * 2) / 20f) * 20f;
            RowOfset = (float)Math.Ceiling((maxbheigth - (maxrow - 1) * info.MinParallelOfsetFromBoltCenterToPlateEdge) / 20f) * 20f;
        }
        #endregion
    }
}
