using ZENTEZO.Graphics;
using ZENTEZO.Structures.ElementConnectors;
using ZENTEZO.Structures.StructureElements;
using ZENTEZO.Structures.StructureElements.Frames;
using System.Collections.Generic;

namespace ZENTEZO.Structures.FemModels
{
    /// <summary>
    /// redefines the end release of a frame inside the fem model builder
    /// </summary>
    public partial class ForceConnectFramesInfo : ForceConnectElementInfoBase
    {
        public bool NotAssingElasticToFrame;

        internal List<RelaseInfo> infos;

        /// <summary>
        /// Other frames come as params, so none may be given, and then only the main frame matches
        /// in ReplaceEndRelease.
        /// </summary>
        public ForceConnectFramesInfo(Frame mainframe, params Frame[] otherframes)
        {
            infos = new List<RelaseInfo>();
            this.MainFrame = mainframe;
            this.OtherFrames = otherframes;
        }

        /// <summary>
        /// Returns true only for the main frame or one of the other frames. The stored infos are
        /// then replaced by the given ones, dropping any added through AddInfo. Any other frame
        /// leaves them untouched.
        /// </summary>
        public override bool ReplaceEndRelease(Frame frame, RelaseInfo[] infos)
        {
            if (frame == MainFrame)
            {
                this.infos.Clear();
                this.infos.AddRange(infos);
                return (true);
            }
            foreach (var item in OtherFrames)
            {
                if (item == frame)
                {
                    this.infos.Clear();
                    this.infos.AddRange(infos);
                    return (true);
                }
            }
            return false;
        }

        /// <summary>
        /// adds a new release to the main frame in the same direction as the other frames
        /// </summary>
        /// <param name="dir">direction of the release on the frames uses the other farming specified plane for the up direction</param>
        /// <param name="endreleasevalue">end release value</param>
        /// <param name="releasetype">release type</param>
        /// <param name="releaseposition">release position relative to the distance from end node between 0 and 1 </param>
        public void AddInfo(Vector3d dir, double endreleasevalue, ReleaseType releasetype, double releaseposition)
        {
            // Each call appends one info aimed at end 0 of the main frame, with no rotation and
            // the up vector taken from the main frame's local plane Y. A zero-length direction is
            // stored as a null Releasex.
            infos.Add(new RelaseInfo
            {
                Frame = this.MainFrame,
                end = 0,
                endreleasevalue = endreleasevalue,
                releasetype = releasetype,
                position = releaseposition,
                interaction = null,  // no interaction as the other fames already have the interaction info to aply
                Releasex = dir.norm == 0 ? null : new Vector3d?(dir),
                Rotation = 0,
                up = MainFrame.LocalAxis.Plane.Y,
            });
        }

        /// <summary>
        /// Same as the overload above, but with no release position set.
        /// </summary>
        public void AddInfo(Vector3d dir, double endreleasevalue, ReleaseType releasetype)
        {
            infos.Add(new RelaseInfo
            {
                Frame = this.MainFrame,
                end = 0,
                endreleasevalue = endreleasevalue,
                releasetype = releasetype,
                position = null,
                interaction = null,  // no interaction as the other fames already have the interaction info to aply
                Releasex = dir.norm == 0 ? null : new Vector3d?(dir),
                Rotation = 0,
                up = MainFrame.LocalAxis.Plane.Y,
            });
        }


        public Frame MainFrame { get; set; }
        public Frame[] OtherFrames { get; set; }

        public override StructureElement[] GetConstraintsElements()
        {
            return (new StructureElement[] { MainFrame, MainFrame });
        }

        /// <summary>
        /// No node linkers are built for this join, and callers get null rather than an empty
        /// array.
        /// </summary>
        public override NodeLinker[] CreateLinkers(double SameNodeTolerance)
        {
            return (null);
        }

        public override bool Connected()
        {
            return (true);
        }

    }
}
