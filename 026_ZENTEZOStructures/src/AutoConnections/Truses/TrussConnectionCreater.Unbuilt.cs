using ZENTEZO.Graphics;
using ZENTEZO.Structures.Connections;
using ZENTEZO.Structures.StructureElements.Frames;
using ZENTEZO.Structures.StructureGroups.Truses;
using ZENTEZO.Structures.StructureGroups.Truses.GeneralTrusses;
using System;
using System.Collections.Generic;
using System.Linq;

// Members of TrussPointCreater that nothing calls, written against an API no part holds:
// left out of the build (ZENTEZO.Structures.csproj); moved here unchanged from TrussConnectionCreater.cs.
namespace ZENTEZO.Structures.AutoConnections.Truses
{
    public partial class TrussPointCreater
    {
        public static TrussPointInfo[] CreateInnerinfo(Frame frame, Truss truss, bool IsCreateInnerConnectionForSide)
        {
            List<TrussPointInfo> infos = new List<TrussPointInfo>();

          return  infos.Where(r=> r.ConnectionFrameType.Any(t=> t.IsProfile)).ToArray();
        }

        Frame[] gettrusstopchords()
        {

            var all = TrussGeneralChord.GetTopFrames();
            // A flipped truss reports its chords mirrored, so the nodes line up with the flipped
            // geometry.
            if (!Truss.IsFlipped)
                return all;
            return all.Select(t => t.AsMirror()).ToArray();
        }

        Frame[] gettrussbottomchords()
        {
            var all = TrussGeneralChord.GetBottomFrames();
            if (!Truss.IsFlipped)
                return all;
            return all.Select(t => t.AsMirror()).ToArray();
        }

        static Frame[] GetConnectedFrames(Frame frame, Truss truss)
        {
            // Only frames one level below the given frame are returned, and the true flag is
            // passed to GetChilds.
            return truss.GetChilds(frame, 1, true).ToArray();
        }

    }
}
namespace ZENTEZO.Structures.AutoConnections.Truses
{
    partial class TrussConnectionCreater
    {
        TrussPointInfo[] GetCornerInfo(Truss trus)
        {
            return new TrussPointCreater(trus, IsCreteInnerConnectionForSide).CreateInfos();
        }

    }
    partial class TrussPointCreater
    {
        public bool IsCreateInnerConnectionForSide;

        public TrussPointCreater(Truss truss, bool iscreateinnerconnectionforside)
        {
            Truss = truss;
            TrussGeneralChord = truss.GeneralBase;
            IsCreateInnerConnectionForSide = iscreateinnerconnectionforside;
        }

        public Truss Truss { get; set; }

        public TrusGeneralChord TrussGeneralChord { get; set; }

        public TrussPointInfo[] CreateInfos()
        {
            return null;
        }

        TrussPointInfo[] CreateChordInner()
        {
            return null;
        }

        static int countTrusselemenets(NodeSt node, Truss truss)
        {

            return 0;
        }

        TrussPointInfo[] CreateCornerinfo()
        {
            return null;
        }

        static void GroupPoint(Vector3d[] nodes, Frame[] frames, out BoundingSphereD[] boundspheres, out Frame[][] boundframes)
        {
            boundspheres = null;
            boundframes = null;
        }

        void GroupPoint(Vector3d node, Frame[] frames, out BoundingSphereD boundspheres, out Frame[] boundframes)
        {
            boundspheres = null;
            boundframes = null;
        }

        static bool intersectbound(BoundingSphereD sp, System.Collections.Generic.IList<BoundingSphereD> list)
        {
            return true;
        }

    }
}
