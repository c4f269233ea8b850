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
        protected override DetailBase[] CreateDetailsInner(object[] objects)
        {
            Truss[] trus = objects.Cast<Truss>().ToArray();



            // Each truss produces its own list of details, and the lists are flattened into one
            // array.
            return trus.SelectMany(CreateConnection).ToArray();
        }

        DetailBase[] CreateConnection(Truss trus)
        {
            List<DetailBase> dts = new List<DetailBase>();

            TrussPointInfo[] infos = GetCornerInfo(trus);

            // Under Crossmembers the top chord is locked, otherwise the bottom chord. This keeps
            // the chosen chord from being changed by the connections made next.
            if (TopMode == TwoTrussMode.Crossmembers)
            {
                var tp = trus.GetTopChord();
                foreach (var item in tp)
                {
                    item.Locked = true;
                }
            }
            else
            {
                var tp = trus.GetBottomChord();
                foreach (var item in tp)
                {
                    item.Locked = true;
                }
            }
            foreach (var info in infos)
            {
                // The last argument is the frame count minus two, which is the number of members
                // beyond the two at the chord.
                var connectionType = AutoConnectionStaticClass.GetAutoConnectionType(info.PointCode, info.FrameCount, info.ConnectionFrameType, info.FrameCount-2);
                var item =CountCrancktrusselemenets(info.Node, trus);
                var templates =info.ConnectionFrameType.Select(r => r.Template).ToArray();
                // Index 1 selects the symmetric section table, where frames 0 and 3 and frames 1
                // and 2 share templates. This requires at least four connection frames at the
                // point, or it throws.
                var sectiontableindex = templates[0] == templates[3] && templates[1] == templates[2] ? 1 : 0;
                ConnectionTableBase con;
  
                // Under Crossmembers, a four-frame double point gets no connection. Otherwise it
                // is rebuilt as a single Four connection with explicit face types.
                if (connectionType == TrussEndConnectionType.FourEndDouble)
                {
                    if (TopMode == TwoTrussMode.Crossmembers)
                        continue;

                    if (info.ConnectionFrameType.Count(t => t.IsCurve) == 4)
                    {
                        // Where all four frames are curved, a count of 6 elements is raised to 7.
                        if (item == 6)
                        {
                            item = 7;
                        }
                    }

                    connectionType = TrussEndConnectionType.Four;
                    var template = info.ConnectionFrameType.Select(r=>r.Template).ToArray();
                    if (templates[0] == templates[3] && templates[1] == templates[2])
                    {
                        sectiontableindex = 1;
                    }

                    var cft3 = new[] 
                    { ConnectionFaceType.Back , 
                    templates[0] == templates[1]?  (template[0]==template[3]? ConnectionFaceType.Front : ConnectionFaceType.Back) :
                    (template[1]==template[2]? ConnectionFaceType.Back : ConnectionFaceType.Front),

                    template[0] == template[1]?  (template[1]==template[2]? ConnectionFaceType.Front : ConnectionFaceType.Back) :
                     (template[1]==template[2]? ConnectionFaceType.Front : ConnectionFaceType.Back),
                    ConnectionFaceType.Back
                      }; 

                    if (templates[0] == templates[1])
                    {
                        if(templates[1] == templates[2])
                        {
                            if (templates[1] == templates[3])
                            {
                                // The offsets are given as fractions of 0.014. For example, -0.004
                                // / 0.014 is about -0.286 and -0.002 / 0.014 is about -0.143, and
                                // they are applied relative to the group axes.
                                info.SecondLocationTransition = new Transition(new[] { -0.004 / 0.014, -0.002 / 0.014, 0});
                                info.SecondLocationTransitionType = AutoConnectionTransitionType.Grup;
                                info.SecondLocationTransitionAxesConnectionMode = TransitionAxesConnectionMode.Relative;
                                // With one shared offset in place, only the first three frames are
                                // connected.
                                info.ConnectionFrameType = info.ConnectionFrameType.Take(3).ToArray();
                            }
                            else
                            {
                                info.SecondLocationTransition = new Transition(new[] { 0, -0.002 / 0.014, 0});
                                info.ConnectionFrameType = info.ConnectionFrameType.Take(3).ToArray();
                            }

                        }
                        else
                        {
                            info.SecondLocationTransition = new Transition(new[] { -0.004 / 0.014, -0.002 / 0.014, 0 });
                            info.ConnectionFrameType = info.ConnectionFrameType.Take(3).ToArray();
                        }

                    }

                    
                    con = correspondingcontdetail.CorrespondantConnectionType.GetConnectionDetail(connectionType, cft3, 0);

                    
                }
                else
                {
                    con = correspondingcontdetail.CorrespondantConnectionType.GetConnectionDetail(connectionType, info.ConnectionFrameType.Select(r => r.Template).ToArray(), sectiontableindex);
                    // When no table matches the detected type, the code falls back to the generic
                    // Four type before giving up.
                    if(con==null)
                    {
                        connectionType = TrussEndConnectionType.Four;
                        con = correspondingcontdetail.CorrespondantConnectionType.GetConnectionDetail(connectionType, info.ConnectionFrameType.Select(r => r.Template).ToArray(), sectiontableindex);
                    }
                }

                // If no detail was found, con is null and a null type is passed through.
                Connection connections =new Connection(con?.ConnectionType[0], correspondingcontdetail.CorrespondantConnectionType, info.ConnectionFrameType.ToArray());

                 // The constructor result is never null. The dereference below also assumes it is
                 // not.
                 if (connections !=null)
                {
                    connections.ConnectionSerializerType = "TrussConnectionSerial";
                    connections.Table.Parameters["BarNumbers"] = item;
                    connections.Table.Parameters["Height"] = info.Height;
                    connections.SetNode(info.Node);
                }
                 // Variable truss connections keep their own placement, so the offsets are applied
                 // only to other types.
                 if(connections.ConnectionType.Type != TrussEndConnectionType.Truss_Variable)
                {
                    if (info.SecondLocationTransition != null)
                    {
                        info.SecondLocationTransition.Mode = info.SecondLocationTransitionAxesConnectionMode;
                        info.SecondLocationTransition.TransitionType = info.SecondLocationTransitionType;
                        connections.SecondLocationTransition = info.SecondLocationTransition;
                    }

                        if (info.FirstLocationTransition != null)
                        {
                            info.FirstLocationTransition.Mode = info.FirstLocationTransitionAxesConnectionMode;
                            info.FirstLocationTransition.TransitionType = info.FirstLocationTransitionType;
                            connections.FirstLocationTransition = info.FirstLocationTransition;
                        }
                }

                dts.Add(connections);
            }
            return dts.ToArray();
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
