/*
 * Lays out the segment points of the array's two chords. GetSegmentPoints turns the whole-number
 * offset percentages into fractions and hands them to SplitChords. SplitChords decides whether the
 * division is inverted: always with DirectionOption.Manually_Invert, otherwise when
 * ControlSameDirection finds the end headings apart. It then calls CreateChordPointsdeneme to
 * sample both curves at evenly spaced parameters. ControlSameDirection itself calls
 * GetSegmentPoints, and the directionCheckRunning flag stops that nesting after one level.
 * CreateChordPointsdeneme leaves StartOfset_based and EndOfset_based behind, and the next
 * SplitChords call scales chord 2's offsets by them, so each layout depends on the one before it.
 */
using System;
using System.Linq;
using ZENTEZO.Structures.FrameArray;
using System.Windows.Media.Media3D;
using ZENTEZO.Graphics.Curves;
using ZENTEZO.Graphics;
using CoreApi;


namespace ZENTEZO.Structures.FrameArray
{
    public abstract partial class ArrayFrame : CoreApi.AutoSaving.AutoSavable,IFrameSpline
    {
        public ArrayFrame(Chord firschord, Chord seconschord, SplitInfo SplitInfo)
        {
            this.SplitInfo = SplitInfo;
        }

        #region property

        [PropertyChangedNotification]
        public SplitInfo SplitInfo { get; set; }


        ///1.chord için kaydırma
        ///2.chord için kaydırma 


        [PropertyBrowsable(201)]
        [ConstraintChanged]
        [StructureChanged]
        [PropertyChanged]
        public float StartOfsetAll { get; set; }

        [PropertyBrowsable(202)]
        [ConstraintChanged]
        [StructureChanged]
        [PropertyChanged]
        public float EndOfsetAll { get; set; }

        [PropertyBrowsable(211)]
        [ConstraintChanged]
        [StructureChanged]
        [PropertyChanged]
        public float StartOfset_ForChord1 { get; set; }

        [PropertyBrowsable(212)]
        [ConstraintChanged]
        [StructureChanged]
        [PropertyChanged]
        public float EndOfset_ForChord1 { get; set; }

        [PropertyBrowsable(221)]
        [ConstraintChanged]
        [StructureChanged]
        [PropertyChanged]
        public float StartOfset_ForChord2 { get; set; }

        [PropertyChanged]
        [ConstraintChanged]
        [StructureChanged]
        [PropertyBrowsable(222)]
        public float EndOfset_ForChord2 { get; set; }


        [PropertyChanged]
        [ConstraintChanged]
        [StructureChanged]
        [PropertyBrowsable(23)]
        public float SplitPointOfset { get; set; } = 0.5f;





        ///kiriş elemanın ayrılıp ayrılmayacağı belirlenir. tekrarlı elemanda gerekli
        [ConstraintChanged]
        [PropertyChanged]
        [StructureChanged]
        public bool IsSplitOfset { get; set; } = false;

        [ConstraintChanged]
        [PropertyChanged]
        [StructureChanged]
        public bool IsSplitOfsetSide { get; set; } = false;

        [PropertyBrowsable(301)]
        public int N
        {
            // Gives the points per chord: SplitInfo.N parts give N + 1 points, twice that when
            // split, so SplitInfo.N = 4 gives 5, or 10 when split.
            get
            {
                if (SplitInfo.IsSplit == true)
                {
                    return 2 * (SplitInfo.N + 1);
                }
                else
                {

                    return SplitInfo.N + 1;
                }

            }
        }

        #endregion

        public Vector3d[] GetSegmentPoints()
        {


            // The (int) cast drops the fraction before scaling, so StartOfsetAll = 37.8 becomes 37
            // and then 0.37; CreateChordPointsdeneme later multiplies this by the width of one
            // part.
            SplitChords(0.01 * (int)StartOfsetAll, 0.01 * (int)EndOfsetAll,
                out var locationChord1, out var LocationLine2);

            // Chord 1's points come first and chord 2's follow; ControlSameDirection reads the two
            // halves of this array by index.
            return locationChord1.Concat(LocationLine2)
                .ToArray();

        }

        /// <summary>
        /// True only while ControlSameDirection is laying out points for its own check.
        /// </summary>
        private bool directionCheckRunning;

        private bool ControlSameDirection()
        {
            // While the check itself lays out the points, the division is taken as not inverted.
            if (directionCheckRunning)
                return true;
            Vector3d[] segmentPoints;
            // The flag is set before the nested layout so that its own ControlSameDirection call
            // returns at once instead of recursing; the finally block clears it even if layout
            // throws, otherwise every later check would answer true.
            directionCheckRunning = true;
            try
            {
                segmentPoints = this.GetSegmentPoints();
            }
            finally
            {
                directionCheckRunning = false;
            }
            var pt1 = segmentPoints.First();

            var Mesh1 = segmentPoints.ElementAt(2);
            var vecm1m2 = Mesh1 - pt1;
            // This is the heading of the vector from the first point to the third in the X–Z plane
            // (components 0 and 2), moved into [0, 2π); it needs at least three points.
            var angle1 = (Math.Atan2(vecm1m2[2], vecm1m2[0]) + 2 * Math.PI) % (2 * Math.PI);
            /////
            var ptEnd = segmentPoints.ElementAt(segmentPoints.Length / 2 - 1);
            // When both chords have equal counts, Length / 2 - 1 is chord 1's last point, so the
            // end heading runs from it to the second-to-last point of chord 2.
            var Meshend = segmentPoints.ElementAt(segmentPoints.Length - 2);
            var vecmEnd = Meshend - ptEnd;
            var anglend = (Math.Atan2(vecmEnd[2], vecmEnd[0]) + 2 * Math.PI) % (2 * Math.PI);


            // The difference is taken in degrees with wrap-around, so headings of 359 and
            // 1 degrees count as 2 apart.
            var yonfarkı = Math.Abs((anglend - angle1) * 180 / Math.PI);
            yonfarkı = Math.Min(yonfarkı, 360 - yonfarkı);

            // Headings within 5 degrees count as the same direction; for 10 and 355 degrees the
            // difference is 15, so the result is false.
            return yonfarkı < 5;

        }


        /// <summary>
        /// Kiriş eğriliklerinin bulunduğu yön
        /// </summary>
        private bool ControlSameDirection_eski()
        {
            var subchord1 = This.GetSubChordPoints(0, N - 1);
            var subchord2 = This.GetSubChordPoints(N, This.GetSegmentPoints().Length - 1);

            GetCenterPointsForSplitedChord(out var handlepoints1, out var handlepoints2, 0, N);


            var cpts1 = ZENTEZO.Graphics.CMath.InterpolateBSpline(3, 200, handlepoints1, handlepoints1.IsClouserd);
            var cpts2 = ZENTEZO.Graphics.CMath.InterpolateBSpline(3, 200, handlepoints2, handlepoints2.IsClouserd);





            int i = 15;
            int j = 35;

            var subvec = subchord1.vec[0] + subchord2.vec[0].Multiple(-1);
            var dvec = subvec.Normalize();
            var A = dvec.Cross(subchord1.vec[0] + subchord2.vec[0])*0.5d;
            var B = dvec.Cross(-subchord1.vec[0] - subchord2.vec[0]) * 0.5d;

            var deneme1 = subvec.Angle(A+cpts1[i] + cpts1[i+1].Multiple(-1)) * 180 / Math.PI;
            var deneme2 = subvec.Angle(B + cpts2[j] + cpts2[j+1].Multiple(-1)) * 180 / Math.PI;
           
            return deneme1+ deneme2>300;



        }

        /// <summary>
        /// Manually_Invert always inverts the division in SplitChords; any other value, Auto by
        /// default, inverts only when ControlSameDirection finds the end headings 5 degrees or more
        /// apart.
        /// </summary>
        [PropertyBrowsable(216)]
        public ArrayFrameMeshDirectionOption DirectionOption { get; set; } = ArrayFrameMeshDirectionOption.Auto;
        /// <summary>
        /// Auto açılınca bütün eğrisellik aynı düzleme kalmayabilir içbükey dışbükey olrak kalblir.
        /// Bunun için arraframerefactoryde Auto modda farklı düzleme gelmemesi lazım
        /// 
        /// </summary>
        /// <param name="startofset"></param>
        /// <param name="endofset"></param>
        /// <param name="locationChord1"></param>
        /// <param name="LocationsChord2"></param>
        public void SplitChords(double startofset, double endofset, out Vector3d[] locationChord1,
                                                  out Vector3d[] LocationsChord2)
        {
            // Arguments are evaluated left to right. Chord 2's offsets are therefore scaled by the
            // signs left from the previous layout before ControlSameDirection runs its nested,
            // non-inverted layout, which resets both signs to 1.
            CreateChordPointsdeneme(
                      out var points1, out var points2,
                      FirstCurve,
                      SecondCurve
                      ,startofset,
                      endofset,
                      StartOfset_based * startofset,
                      EndOfset_based * endofset,
                      DirectionOption == ArrayFrameMeshDirectionOption.Manually_Invert? true : !ControlSameDirection(),
                      startchord[0].ToVector3d(),
                      endchord[0].ToVector3d());

            locationChord1 = points1;
            LocationsChord2 = points2;



        }

        #region ArcLengeth chord points w.r.t evenly divided points

        internal void CreateChordPointsdeneme(
            out Vector3d[] points1,
            out Vector3d[] points2,
            Curve arc1,
            Curve arc2,
            double chord1startofset,
             double chord1endofset,
            double chord2startofset,
            double chord2endofset,
            bool IsInverseDirection = false,
            Vector3d? meshstart = null, Vector3d? meshend = null)
        {
            points1 = new Vector3d[N2 + 1];
            points2 = new Vector3d[N1 + 1];

            var n1 = N1;///ilk modelcurv
            var n2 = N2;///ikinci modelcurv
            var n = SplitInfo.N;

            var inter1 = 1.0 / n1;
            var inter2 = 1.0 / n2;

            // The offsets are in units of one part. With N1 = 4 and zero offsets, chord 1 is
            // sampled at evenly spaced parameters from 0 to 0.75; an end offset of 1 moves its
            // last parameter to 1.
            var devider1 = ZENTEZO.Graphics.MathNet.Numerics.Generate.LinearSpaced(N1 + 1, 0 + chord1startofset * inter1, 1 - inter1 + chord1endofset * inter1);
            var devider2 = ZENTEZO.Graphics.MathNet.Numerics.Generate.LinearSpaced(N2 + 1, 0 + chord2startofset * inter2, 1 - inter2 + chord2endofset * inter2);
            // Inverting passes both parameter arrays through CMath.IntegrateDevide and sets both
            // offset signs to -1, but the loop below can still overwrite them.
            if (IsInverseDirection)
            {
                CMath.IntegrateDevide(ref devider2);
                CMath.IntegrateDevide(ref devider1);
                this.StartOfset_based = -1;
                this.EndOfset_based = -1;
            }
            else
            {
                this.StartOfset_based = 1;
                this.EndOfset_based = 1;
            }




            for (int i = 0; i <= n; i++)
            {
                var p1 = arc1.ToPoint((devider1[i].Evolved));
                var p2 = arc2.ToPoint((devider2[i].Evolved));

                points1[i] = (Vector3d.ToVector3d(p1));
                points2[i] = (Vector3d.ToVector3d(p2));

                // Each pass overwrites both signs, so only the pass with i = n decides them. The
                // result is start -1 and end 1 when the chord-2-to-chord-1 direction makes less
                // than 90 degrees with vec3, otherwise start 1 and end -1.
                if (IsInverseDirection)//chordlardan gelen eğrilik kancası değiştirmek için inverse yapılıyor. dışbükey haline getirmek için
                {

                    var vec1 = (points1[i] - points2[i]).Normalize();
                    var vec2 = (points1[n] - points2[n]).Normalize();

                    var vec3 = (points1[0] - points1[n]).Cross(vec2);
                    if (vec1.Angle(vec3) * 180 / Math.PI < 90)
                    {
                        StartOfset_based = -1; EndOfset_based = 1;
                    }
                    else
                    {
                        StartOfset_based = 1;
                        EndOfset_based = -1;
                    }

                }

            }



            // SplitChordPoints replaces both arrays through ref. SameSideCorrection runs only when
            // both mesh vectors are given, and SplitChords always gives them.
            if (SplitInfo.IsSplit)
            {
                SplitChordPoints(ref points1, ref points2, n1, n2, n);

                if (meshstart != null && meshend != null)
                {
                    SameSideCorrection(points1, points2);

                }
            }

        }
        #endregion
    }
}
