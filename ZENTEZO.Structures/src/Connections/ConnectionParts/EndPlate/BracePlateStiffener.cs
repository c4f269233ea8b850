/*
 * Places and sizes a stiffener plate that stands on one edge of a BraceGusset. Creating or
 * updating runs Createinner. It starts at the parent's Position, moves by the parent's Bleft along
 * EdgeDir, and shifts that point by the negative parts of two ClippingStifness results. It keeps
 * the result as Position, which is also the mid-plane base, and lays an H by B plate on the
 * parent's edge. SetAutoSize reads the forced bolt groups to set each group's offsets. It then
 * derives B, HofsetTop, HofsetBottom and this plate's own bolt columns and offsets, rounding most
 * of them to steps of 20.
 */
using ZENTEZO.Graphics;
using ZENTEZO.Structures.Connections.ConnectionParts.BaseParts;
using ZENTEZO.Structures.Connections.ConnectionParts.PlatesBase;
using System;
using System.Linq;
using ZENTEZO.Structures.Connections.ConnectionParts.BraceGussets;

namespace ZENTEZO.Structures.Connections.ConnectionParts.EndPlate
{
    //وصله اتصال باریک کننده های بند میانی خرپا
    public class BracePlateStiffener : PartPlate, IRectanglePlate
    {
        public BracePlateStiffener() : base() { }
        /// <summary>
        /// Stores pointindex as edgeindex and dir as EdgeDir. A parent must be given here or set
        /// later, because Createinner reads its Position and SetAutoSize throws without it.
        /// </summary>
        public BracePlateStiffener(BraceGusset parentplate, int pointindex, Vector3d dir) 
        {
            ParentPlate = parentplate;
            edgeindex = pointindex;
            EdgeDir = dir;
        }

        #region parts
        public PlatesBase.CornersChamfer.ChamferBase C1
        {
            get;set;
        }
        #endregion

        internal override ConnectionElement[] GetDependedElements()
        {
            ConnectionElement[] listconnel = new ConnectionElement[]
            {
                this.ParentPlate,
            };
            return listconnel;
        }

        #region Position
        public BraceGusset ParentPlate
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
        /// <summary>
        /// Update runs only after a fresh create; UpdateInner repeats the same placement without
        /// it.
        /// </summary>
        protected override void CreateInner()
        {
            
            Createinner();


            Update();
        }

        protected override void UpdateInner()
        {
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
            Vector3d DirVec = (this.Dir).Normalize();

            Vector3d ppos = ParentPlate.Position;
            Vector3d mainpos;
            // HofsetTop enters scaled by 0.001, so a HofsetTop of 200 moves the start point only
            // 0.2 along Dir.
            mainpos = ppos + EdgeDir * (ParentPlate as IRectanglePlate).Bleft + DirVec * HofsetTop * 0.001f;

            // The chamfer check runs before C1C2Arrange. The arranged array must hold at least
            // four entries, because indices 0 to 3 go to the two clipping calls.
            C1C2Chacks(C1, null);
            PlatesBase.CornersChamfer.ChamferBase[] chams = C1C2Arrange(C1, null);

            // The first call measures with EdgeDir as the normal and Dir as the parallel axis; the
            // second uses -Dir and EdgeDir. Only entries 0 and 2 of each result are read below.
            float[] stif = ClippingStifness(EdgeDir, DirVec, false, true, true, true, 0, 0, chams[0], chams[1]);
            float[] stif2 = ClippingStifness(-DirVec, EdgeDir, false, true, true, true, 0, 0, chams[2], chams[3]);

            //min
            float dirmin = (stif[2] > 0) ? 0 : stif[2];
            float dirmin2 = (stif2[2] > 0) ? 0 : stif2[2];

            float normmin = (stif[0] > 0) ? 0 : stif[0];
            float normmin2 = (stif2[0] > 0) ? 0 : stif2[0];

            // Only negative clipping values count. Example: stif[2] = -15 and stif2[2] = -5 give
            // -15 + 5 = -10 along Dir, so Position = mainpos + 10 Dir. The EdgeDir part is built
            // the same way from stif[0] and stif2[0].
            Vector3d sumstif = DirVec * ((dirmin + (dirmin2 < 0 ? -dirmin2 : 0))) + EdgeDir * ((normmin + (normmin2 < 0 ? -normmin2 : 0)));
            Position = mainpos - sumstif;
            LayOnParentEdge(ParentPlate, Position, EdgeDir, DirVec, H, B);

        }

        protected override Vector3d BaseMidPlanePosition
        {
            get { return Position; }
        }

        #endregion

        #region Slots
        /// <summary>
        /// Bleft, BRight and B read as 0 through the interface, so a plate that adds its parent's
        /// Bleft along EdgeDir gets no shift from this one. HTop, HBottom and H pass the own values
        /// through.
        /// </summary>
        float IRectanglePlate.Bleft
        {
            get { return 0; }
        }

        float IRectanglePlate.BRight
        {
            get { return 0; }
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
        /// The copy takes the sizes, bolt layout and point indices, and shares the same C1 object.
        /// It gets no ParentPlate, edgeindex or EdgeDir, so a parent must be set before
        /// SetAutoSize, which throws without one.
        /// </summary>
        public override ConnectionElement CreateCopy()
        {
            return new BracePlateStiffener()
            {
                Dir = this.Dir,
                DirAngle = this.DirAngle,
                BoltGroupsCGOffset = this.BoltGroupsCGOffset,
                Thickness = this.Thickness,

                C1 = this.C1,
                
                H = this.H,
                B = this.B,
                HofsetTop = this.HofsetTop,
                HofsetBottom = this.HofsetBottom,

                ColCount = this.ColCount,
                RowCount = this.RowCount,
                ColOfset = this.ColOfset,
                RowOfset = this.RowOfset,
                CalculateFixity = CalculateFixity,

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

            // s[0] and s[1] widen the margins on the negative and positive X side, and s[2] and
            // s[3] those on the Y side, each added to Thickness.
            float[] s = ClippingStifness(EdgeDir, Dir, true, false, false, false, 0f, 0f, C1, null);

            float nor = Thickness + s[0];
            float dir = Thickness + s[2];
            float nor1 = Thickness + s[1];
            float dir1 = Thickness + s[3];

            foreach (var item in info.ForcedBoltGroups)
            {
                // Distances are taken in global X and Y from this plate's Position, not along
                // EdgeDir or Dir.
                float minx = (float)(item.MassCenter.X - Position.X);
                float miny = (float)(item.MassCenter.Y - Position.Y);

                // A group on either side gets its margin less its distance from Position. Example:
                // nor = 15 and minx = -6 give 9, and a group past the margin clamps to 0 below.
                if (minx < 0)
                    minx = nor + minx;
                else
                {
                    minx = nor1 - minx;
                }

                if (minx < 0) minx = 0;

                if (miny < 0)
                    miny = dir + miny;
                else
                {
                    miny = dir1 - miny;
                }

                if (miny < 0) miny = 0;
                
                // The column offset is the leftover margin plus the minimum normal offset. The row
                // offset never falls under the parallel edge offset plus half a hole.
                item.ColOfset = minx + info.MinNormalOfsetFromBoltCenterToPlate;
                item.RowOfset = Math.Max( miny ,info.MinParallelOfsetFromBoltCenterToPlateEdge + info.BoltHoleDiameter/2);
            }

            //auto size
            float maxbwidth = 0;
            float maxbheigth = 0;
            float maxbheigthh = 0;
            int maxcol = 0;
            int maxrow = 0;
            float maxrr = 0;
            float maxcc = 0;
            foreach (var item in info.ForcedBoltGroups)
            {
                // r is the largest allowed bolt-to-gusset distance, and Max throws on an empty
                // list. The parallel edge offset in info is then overwritten with sqrt(4r^2 -
                // n^2), where n is the minimum normal offset: r = 20 and n = 24 give sqrt(1600 -
                // 576) = 32. The loop above used the value info held before.
                float r = info.PossibleBoltGussetDistances.Max(n => n);
                info.MinParallelOfsetFromBoltCenterToPlateEdge = (float)Math.Sqrt(r * r * 4 - info.MinNormalOfsetFromBoltCenterToPlate * info.MinNormalOfsetFromBoltCenterToPlate);

                maxrr = Math.Max(maxrr, item.RowCount);
                maxcc = Math.Max(maxcc, item.ColCount);

                // Width comes from the widest group. Example: 2 columns, a normal offset of 24 and
                // ColOfset 30 give 2 * 24 * 2 + 30 = 126.
                if (maxbwidth < item.ColCount * info.MinNormalOfsetFromBoltCenterToPlate * 2 + item.ColOfset)
                    maxbwidth = item.ColCount * info.MinNormalOfsetFromBoltCenterToPlate * 2 + item.ColOfset;

                if (item.RowCount == maxrow)
                {
                    maxbheigth = Math.Max(maxbheigth, item.RowOfset);
                }

                // Heights add up over all groups. With a row offset past the edge offset, an even
                // count adds count times the edge offset, and an odd count adds (count - 1) times
                // it plus one hole. Example: 3 rows, offset 32 and hole 18 give 64 + 18 = 82.
                if (item.RowOfset > info.MinParallelOfsetFromBoltCenterToPlateEdge)
                {
                    if (item.RowCount % 2 == 0)
                    {
                        maxbheigth += item.RowCount * info.MinParallelOfsetFromBoltCenterToPlateEdge;
                    }
                    else
                    {
                        maxbheigth += (item.RowCount - 1) * info.MinParallelOfsetFromBoltCenterToPlateEdge + info.BoltHoleDiameter;
                    }

                    if (item.ColCount % 2 == 0)
                    {
                        maxbheigthh = Math.Max(maxbheigthh, item.ColCount * info.MinParallelOfsetFromBoltCenterToPlateEdge);
                    }
                    else
                    {
                        // maxbheigthh follows the same rule over the column count but keeps the
                        // largest group instead of adding.
                        maxbheigthh = Math.Max(maxbheigthh, (item.ColCount - 1) * info.MinParallelOfsetFromBoltCenterToPlateEdge + info.BoltHoleDiameter);
                    }
                }
                else
                {
                    // Otherwise the height grows by one chord of radius r per
                    // pair of rows. Example: r = 20, val = 12 gives 32 per pair.
                    bool cnt = item.RowCount % 2 == 0;

                    float rownum = (float)Math.Floor(item.RowCount / 2f);
                    float val = item.RowOfset - info.BoltHoleDiameter / 2;
                    maxbheigth += (float)Math.Sqrt(r * r - val * val) * 2 * rownum;
                    if (cnt)
                        maxbheigth += val;
                    else
                        maxbheigth += info.BoltHoleDiameter;

                    cnt = item.ColCount % 2 == 0;

                    rownum = (float)Math.Floor(item.ColCount / 2f);
                    val = item.ColOfset - info.BoltHoleDiameter / 2;
                    // Here maxbheigthh is assigned outright, so the last group through this branch
                    // sets it.
                    maxbheigthh = (float)Math.Sqrt(r * r - val * val) * 2 * rownum;
                    if (cnt)
                        maxbheigthh += val;
                    else
                        maxbheigthh += info.BoltHoleDiameter;
                }
            }

            // The edge-to-edge offset rounds up to a multiple of 20, with a floor of 30: 45 gives
            // 60, and 10 gives 20, so B = 30.
            int moz = (int)Math.Ceiling(info.MinParallelNormalOfsetFromPlateEdgeToEdge / 20f);

            B = Math.Max(30f, moz * 20f);
            // When Dir is nearly square to EdgeDir (|cos| under 0.3), the top offset follows the
            // stacked bolt height; otherwise it follows the widest group. Both add Thickness +
            // s[2], and the bottom offset likewise follows the column height or B.
            HofsetTop = Math.Abs(this.Dir.Dot(EdgeDir)) < 0.3f? maxbheigth + dir : maxbwidth + dir;
            HofsetBottom = Math.Abs(this.Dir.Dot(EdgeDir)) < 0.3f ? maxbheigthh : B;

            Thickness = info.Thickness;

            // The largest group row count plus 2 becomes this plate's column count; RowCount is
            // left as it was.
            ColCount = (int)maxrr+2;
            // maxcol and maxrow are still 0 here, so the subtraction adds one pitch. Example:
            // maxbwidth 126 with normal offset 24 gives 126 + 48 = 174, rounded up to 180.
            ColOfset = (float)Math.Ceiling((maxbwidth - (maxcol - 1) * info.MinNormalOfsetFromBoltCenterToPlate * 2) / 20f) * 20f;
            RowOfset = (float)Math.Ceiling((maxbheigth - (maxrow - 1) * info.MinParallelOfsetFromBoltCenterToPlateEdge) / 20f) * 20f;
        }
        #endregion
    }
}
