/*
 * Registers a frame in the GenomInfo lists of its end nodes and derives a line and a projected
 * point from the frame's framed points.
 */
using ZENTEZO.FiniteElements;
using ZENTEZO.Graphics;
using ZENTEZO.Structures.Models;
using ZENTEZO.Structures.StructureElements.Frames;

namespace ZENTEZO.Structures.Tools.Akıllıkopyalama
{
    class FrameGenomInfo
    {
        public Frame ParentFrame;

        public FrameGenomInfo(Frame a)
        {
            this.ParentFrame = a;
            a.Node1?.GenomInfo.Add(this);
            a.Node2?.GenomInfo.Add(this);
        }

        public RayD GetRayViaPointIndex(bool isAdvanced)
        {
            int index = !isAdvanced ? (1) : 2;
            var nnomode = this.ParentFrame.RefRayByParent ?? this.ParentFrame.FramedRayD;
            // Both points are projected onto RefRayByParent, else FramedRayD: FramedPoints[0] with
            // [1], or with [2] when isAdvanced.
            return RayD.FromPoints(nnomode.ClosestPointTo(ParentFrame.FramedPoints[0]), nnomode.ClosestPointTo(ParentFrame.FramedPoints[index]));
        }
        public Vector3d GetProjectPointViaPointIndex(bool isAdvanced)
        {
            RayD rayd = GetRayViaPointIndex(isAdvanced);
            // Node1's location is projected onto that line.
            return rayd.ClosestPointTo(ParentFrame.Node1._Location);
        }


        void DeleteNodeGenomInfo()
        {
            this.ParentFrame.Node1.GenomInfo.Remove(this);
            this.ParentFrame.Node2.GenomInfo.Remove(this);
        }
        


        /// <summary>
        /// Returns true for every input.
        /// </summary>
        public bool AdvancedGenomConnectionCheck(IContainModel genomframe)
        {

            return true;
        }








    }
   
}
