using ZENTEZO.Graphics;
using ZENTEZO.Structures.ElementConnectors;
using ZENTEZO.Structures.StructureElements;
using ZENTEZO.Structures.StructureElements.Frames;
using System.Collections.Generic;
using System.Linq;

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
            var elements = new List<StructureElement> { MainFrame };
            elements.AddRange(OtherFrames);
            return (elements.ToArray());
        }

        /// <summary>
        /// The infos at each end of the main frame lying on one of the other frames (on its axis,
        /// within tolerance): there the frames share a node, so the main frame's own end is freed
        /// (an end off the other frame's axis is joined by a link, which frees it).
        /// </summary>
        public RelaseInfo[] GetEndReleaseInfos(double tolerance)
        {
            var result = new List<RelaseInfo>();
            for (int end = 0; end < 2; end++)
            {
                var point = end == 0 ? MainFrame.Start : MainFrame.End;
                bool onaxis(Frame f)
                {
                    var axis = f.End - f.Start;
                    double t = System.Math.Max(0, System.Math.Min(1, (point - f.Start).Dot(axis) / axis.Dot(axis)));
                    return (f.Start + axis * t).DistanceTo(point) <= tolerance;
                }
                if (OtherFrames.Any(f => f != null && f.Length > 0 && onaxis(f)))
                    result.AddRange(infos.Select(i => new RelaseInfo
                    {
                        Frame = MainFrame, end = end, endreleasevalue = i.endreleasevalue, releasetype = i.releasetype, position = i.position,
                        interaction = i.interaction, Releasex = i.Releasex, Rotation = i.Rotation, up = i.up,
                    }));
            }
            return result.ToArray();
        }

        /// <summary>
        /// No node linkers are built for this join (it frees the main frame's own end), and
        /// callers get null rather than an empty array.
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
