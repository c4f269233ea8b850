/*
 * Holds how a chord is divided: its part count N, the distance ratios of the segment points, the
 * mesh direction, and flags for real distances and linear projection. It also declares the members
 * that split one chord or two chords into points. ArrayFrame reads N and turns it into N + 1
 * points per chord.
 */
using CoreApi.AutoSaving;
using ZENTEZO.Graphics;
using ZENTEZO.Graphics.Curves;
using ZENTEZO.Structures.StructureElements.Frames;
using System;

namespace ZENTEZO.Structures.FrameArray
{
    public partial class SplitInfo : AutoSavable, ICloneable
    {
        /// <summary>
        /// The parameterless constructor; SplitInfo(int, SplitProperties) chains to it before
        /// setting N and Properties.
        /// </summary>
        public SplitInfo() : base()
        {
        }

        public SplitInfo CreateCopy()
        {
            return null;
        }

        public bool IsEqual(SplitInfo other)
        {
            return true;
        }

        public bool LinearProjectOnCurve { get; set; }
        /// <summary>
        /// The number of parts; SplitInfo.Add sets it to the station count plus one, and
        /// Chord.FrameCount returns it.
        /// </summary>
        public int N { get; set; }
        private void UpdateDistanceRatioArray()
        {

        }

        /// <summary>
        /// Segment noktalarının bar üzerinde dagılma yüzdelerini aralıklar olarak veren dizi
        /// </summary>
        public float[] DistanceRatio { get; set; }


        public float[] GetSummedDistanceratioNormalized(float start = 0, float end = 1)
        {
            return null;
        }

        /// <summary>
        /// Segment nokta dagilim oranlarının toplamı olusturulan arrayin offsetine gore dolaylı toplamı verilir 
        /// </summary>
        public float[] GetSummedDistanceratio(float ofset = 0)
        {
            return null;
        }



        public MeshDirection MeshDirection { get; set; }

        public bool IsRealDistance { get; set; } = false;

        /// <summary>
        /// Chord's own SplitChord forwards here, passing its single mesh direction as meshstart and
        /// leaving meshend null.
        /// </summary>
        public Vector3d[] SplitChord(Vector3d[] points, double ofsetbas, double ofsetson
                    , Vector3d? meshstart = null, Vector3d? meshend = null)
        {
            return null;
        }

        public void SplitTwoChord(Vector3d[] Chord1Points,
         Vector3d[] Chord2Points, Curve arc1,
         Curve arc2,
         double ofsetbas_forchord1, double ofsetbas_forchord2,
         double ofsetson_forchord1, double ofsetson_forchord2, double chord1startofset, double chord1endofset, double chord2startofset, double chord2endofset,
         out Vector3d[] chord1points, out Vector3d[] chord2points, bool issplitofsetenable, float splitofsetvalue, bool issplitsideofsetenable,
         Vector3d? meshstart = null, Vector3d? meshend = null)
        {
            chord1points = null;
            chord2points = null;
        }

        private double[] CalculateDistances(Vector3d start, Vector3d end, Curve curve, bool issplitofsetenable, float splitpfsetvalue, bool issideofsetneable)
        {
            return null;
        }

        public object Clone()
        {
            return null;
        }
    }
}
