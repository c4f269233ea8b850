/*
 * Provides the base template for automatic connections, geometric helpers that sort, pick and
 * intersect frames at a node, and a pair type that ties a structure element to its connection
 * parts. Every helper sets its out parameters to null or default and returns null, default or
 * true. No state is shared and no call order matters. CreateAutomaticConnection is virtual, so
 * derived templates can supply their own behaviour.
 */
using ZENTEZO.Structures;
using ZENTEZO.Structures.Connections;
using ZENTEZO.Structures.StructureElements;
using ZENTEZO.Graphics;
using SectionDesigner;
using ZENTEZO.Structures.StructureElements.Frames;
using ZENTEZO.SolidL.Curves;
using ZENTEZO.Structures.Connections.ConnectionParts;
using ZENTEZO.Structures.Connections.ConnectionParts.BaseParts;
using ZENTEZO.Structures.Connections.DetailConstraint;
using ZENTEZO.Structures.Models;

namespace ZENTEZO.Structures.Connections
{

    public class ConnectionTemplate
    {
        /// <summary>
        /// Reports success for any element and node; derived templates can override it.
        /// </summary>
        public virtual bool CreateAutomaticConnection(StructureElement selectedelement, NodeSt connectionnode)
        {
            return true;
        }

        /// <summary>
        /// Returns null for any pair of nodes and any section.
        /// </summary>
        public ZENTEZO.Structures.StructureElements.Frames.Column createcolumn(Vector3d node1, Vector3d node2, GeometricSection section)
        {
            return null;
        }

        public ZENTEZO.Structures.StructureElements.Frames.Beam createbeam(Vector3d node1, Vector3d node2, GeometricSection section)
        {
            return null;
        }

    }

    /// <summary>
    /// Has no access modifier, so it is visible only inside its own assembly.
    /// </summary>
    static class ConnectionHelper
    {
        public static void sort_frame_dikten_egiğe(Frame[] main_frame, Frame[] sub_frames, out double[] angles, out Frame[] sorted_sub_frames)
        {
            angles = null;
            sorted_sub_frames = null;
        }

        /// <summary>
        /// Returns the default Vector3d whatever frames and end flags are passed.
        /// </summary>
        public static Vector3d FindFrameRaysMinDistPointNew(Frame frame1, Frame frame2, bool frame1start, bool frame2start)
        {
            return default;
        }
        static Vector3d interserctcurve(Curves3dBase curve1, Curves3dBase curve2)
        {
            return default;
        }

        public static void sort_frame_dir(Frame main_frame, Frame[] sub_frames, Vector3d dir, out double[] angles, out Frame[] sorted_sub_frames)
        {
            angles = null;
            sorted_sub_frames = null;
        }

        public static void Find_endik_frame(Frame main_frame, Frame[] sub_frames, out Frame[] others, out Frame endik)
        {
            others = null;
            endik = null;
        }


        public static void Find_en_paralel_frames(Frame[] frames, NodeSt node, out Frame frame1, out Frame frame2)
        {
            frame1 = null;
            frame2 = null;
        }

        public static void Find_en_paralel_frames(Frame mainframe, Frame[] frames, NodeSt node, out Frame frame1, out Frame frame2)
        {
            frame1 = null;
            frame2 = null;
        }

        public static Vector3d FindAşıkInfo2(Frame main, Frame sub, Frame sub2, out Vector3d normal, out Vector3d v1, out Vector3d v2, out Vector3d center, AsıkHizaTipi hiza, bool usesectionboundfortest, float h)
        {
            // The chained assignment gives normal, v1, v2 and center their default values before
            // the default result is returned.
            normal = v1 = v2 = center = default;
            return default;
        }

        public static Vector3d FindAşıkInfo(Frame main, Frame sub, out BoltConnectionSurface surface, out Vector3d center, AsıkHizaTipi tip, bool usesectionboundfortest, float h)
        {
            surface = null;
            center = default;
            return default;
        }

        public static Vector3d FindAşıkInfo_eski(Frame main, Frame sub, out BoltConnectionSurface surface, out Vector3d center, AsıkHizaTipi tip, bool usesectionboundfortest)
        {
            surface = null;
            center = default;
            return default;
        }

        /// <summary>
        /// The nullable return type lets a caller tell "no point" (null) apart from a computed
        /// point; this method always returns null.
        /// </summary>
        static Vector3d? FindAşıkInfoinner(Frame main, Frame sub, out BoltConnectionSurface surface, out Vector3d center, AsıkHizaTipi tip, bool controlboundedsurface, Vector3d? raycenter, bool forcedik, bool useboundfortest)
        {
            surface = null;
            center = default;
            return null;
        }

        /// <summary>
        /// Returns null for any old and new arrays, including empty ones.
        /// </summary>
        public static ConnectionElement[] Copyproperty(ConnectionElement[] old, ConnectionElement[] newelements)
        {
            return null;
        }

    }

    public class ElementPartPair
    {
        /// <summary>
        /// Because of params, a caller can pass zero or more connection parts. Neither argument is
        /// stored, so StElement and ConElement keep their default values until they are set through
        /// their setters.
        /// </summary>
        public ElementPartPair(StructureElement el, params ConnectionElement[] conel)
        {

        }

        public StructureElement StElement { get; set; }
        public ConnectionElement[] ConElement { get; set; }

    }

}
