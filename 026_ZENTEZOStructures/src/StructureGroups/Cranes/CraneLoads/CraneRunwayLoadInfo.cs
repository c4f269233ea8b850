using ZENTEZO.FiniteElements.Loads.LoadCases;
using ZENTEZO.Graphics;
using ZENTEZO.Structures.StructureElements.Frames;
using System;
using static System.Math;

namespace ZENTEZO.Structures.StructureGroups.Cranes.CraneLoads
{
    internal class CraneRunwayLoadInfo
    {

        #region Fields

        FrameInfo[] infos1;
        FrameInfo[] infos2;

        Frame[] Frames1;

        Frame[] Frames2;

        #endregion

        #region Constructors
        public CraneRunwayLoadInfo(Frame[] firstSideFrames, Frame[] secondSideFrames)
        {

        }

        #endregion

        #region Methods

        private void Initialize()
        {
        }

        /// <summary>
        /// Orders the frames based on their location
        /// </summary>
        /// <param name="frames"></param>
        /// <param name="location"></param>
        FrameInfo[] OrderFrames(Frame[] frames, Vector3d location)
        {
            return null;
        }

        /// <summary>
        /// Creates the crane load cases for the runway.
        /// </summary>
        public LoadCaseStatic[] CreateLoadCases(WheelLoadInfo firstWheelLoads, WheelLoadInfo secondWheelLoads, bool useMaximum)
        {
            return null;
        }

        private bool ApplyWheelLoads(LoadCaseStatic loadCase, FrameInfo[] infos, double position, WheelLoadInfo wheelLoads, bool useMaximum)
        {
            return true;
        }

        /// <summary>
        /// Finds the location of the edges of the frames
        /// </summary>
        Vector3d[] GetEdgeLocations()
        {
            return null;
        }

        /// <summary>
        /// Finds the first frame in structure group
        /// </summary>
        /// <param name="frames">An array of Frames representing the frames</param>
        /// <returns>A frame that has the right attributes</returns>
        Frame FindFirstFrame(ZENTEZO.Structures.StructureElements.Frames.Frame[] frames, Vector3d location)
        {
            return null;
        }
        #endregion

    }
}
