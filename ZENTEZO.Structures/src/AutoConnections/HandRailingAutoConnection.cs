/*
 * Makes the weld details of a stair hand railing. Four fixed details come first: the start and end
 * support fits joined to the railing's table nodes and to the stair channels' top nodes, the stair
 * channels joined to the railing's upper nodes, and each child's foot fit joined to upsupport.
 * Inner details follow for every critical node found in the children's frame results. At each such
 * node guruplandır picks a main frame and one or two sub frames, and createweldcon turns each
 * main/sub pair into a detail. The constructor builds three type linkers and assigns them to
 * ConnectionBase, ConnectionInner and ConnectionTop, which the details read.
 */
using ZENTEZO.Structures.AutoDesigns;
using ZENTEZO.Structures.Connections;
using ZENTEZO.Structures.Connections.BeamBeam;
using ZENTEZO.Structures.StructureElements.Frames;
using ZENTEZO.Structures.StructureGroups.Stairs;
using ZENTEZO.Structures.Tolerance;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;

namespace ZENTEZO.Structures.AutoConnections
{
    public partial class HandRailingAutoConnection :AutoConnectionCreaterBase
    {
        /// <summary>
        /// The three default linkers. GetConnectionTips returns these fields, not the
        /// ConnectionBase, ConnectionInner and ConnectionTop properties, so replacing a property
        /// does not change the listed tips.
        /// </summary>
        ConnectionTypeLinker cta;
        ConnectionTypeLinker ctb;
        ConnectionTypeLinker ctc;
        public HandRailingAutoConnection()
        {
            CreateDefaultAutoConnect();
        }

        public override string Caption => "Korkuluk Bağlantıları";

        public override ConnectionTypeLinker[] GetConnectionTips()
        {
         return   new ConnectionTypeLinker[]
         {
             cta,ctb,ctc
         };
        }
        /// <summary>
        /// All three linkers use a BeamBeamConnectionType with FaceType.Train and differ only in
        /// Key, ElementType and Name; the mapping is cta to base, ctb to inner and ctc to top.
        /// </summary>
        void CreateDefaultAutoConnect()
        {
            cta = new ConnectionTypeLinker()
            {
                 ConnectionType= new BeamBeamConnectionType(),
                 Key="zentezo01",
                 ElementType= ConnectionElementType.YanTabla,
                 FaceType=FaceType.Train,
                 Name="Esnek Baglantı Tipi",
            };
            ctb = new ConnectionTypeLinker()
            {
                 ConnectionType= new BeamBeamConnectionType(),
                 Key="zentezo02",
                 ElementType= ConnectionElementType.YanTabla|ConnectionElementType.Yanl,
                 FaceType=FaceType.Train,
                 Name="Sert baglantı Tipi",
                  
            };
            ctc= new ConnectionTypeLinker()
            {
                 ConnectionType= new BeamBeamConnectionType(),
                 Key="zentezo03",
                 ElementType= ConnectionElementType.SabitlemeNoktasi,
                 FaceType=FaceType.Train,
                 Name="MafsalBaglantı Tipi",

            };
            ConnectionBase = cta;
            ConnectionInner = ctb;
            ConnectionTop = ctc;
        }
        /// <summary>
        /// ConnectionBase serves the support and foot details, ConnectionTop the stair channel
        /// details and ConnectionInner the welds at critical nodes.
        /// </summary>
        public ConnectionTypeLinker ConnectionBase { get; set; }
        public ConnectionTypeLinker ConnectionInner { get; set; }
        public ConnectionTypeLinker ConnectionTop { get; set; }
        /// <summary>
        /// The details of each railing laid on stairs among the objects (objects[0] alone where it
        /// is one).
        /// </summary>
        protected override DetailBase[] CreateDetailsInner(object[] objects)
        {
            // When the first object is not a railing, every railing among the objects is handled,
            // but only one with more than one child and with both stairstr and stairend set.
            // Otherwise only objects[0] is handled, without those checks; for [railing A, railing
            // B] only A gives details.
            if (!(objects.FirstOrDefault() is HandRailling)) return objects.OfType<HandRailling>().Where(r => r.children.Count > 1 && r.stairstr != null && r.stairend != null).SelectMany(createbaseconnections).ToArray();
            HandRailling korkuluk = objects[0] as HandRailling;
                return createbaseconnections(korkuluk);
        }
        DetailBase[] createbaseconnections(HandRailling korkuluk)
        {
            // These four fits form one detail that uses ConnectionBase.
            ElementInfo[] Connections = new ElementInfo[4];
            Connections[0] = korkuluk.startsupfit.bfit.Connectto(korkuluk.startnodetablarling);
            Connections[1] = korkuluk.endsupfit.bfit.Connectto(korkuluk.endnodetablarling);
            Connections[2] = korkuluk.startsupfit.bfit.Connectto(korkuluk.stairstr.topnodeschanels);
            Connections[3] = korkuluk.endsupfit.bfit.Connectto(korkuluk.stairend.topnodeschanels);
            DetailBase[] innerDetails = CreateInnerConnection(korkuluk);
            // The details come in a fixed order: support fits, start stair channels to upsupport,
            // end stair channels to upend, and then child feet to upsupport, each child being read
            // as animefootballer. The inner details are appended after these four.
            DetailBase[] details = new DetailBase[4]
            {
              new DetailBase{OtherSideProperty=new OtherSideProperty(){ TypeLinker=ConnectionBase,WeldTol=new WeldTol(5,TolMod.MSZ14005),BasePlate=false,Filler=false,RemovableBack=false,RemovableFront=false},
              ElementInfos=Connections.Select(x=>x as ElementInfo).ToArray(),},
              new DetailBase{ OtherSideProperty=new OtherSideProperty(){ TypeLinker=ConnectionTop,WeldTol=new WeldTol(5,TolMod.MSZ14005),BasePlate=false,Filler=false,RemovableBack=false,RemovableFront=false },
              ElementInfos=korkuluk.stairstr.topnodeschanels.Select(x=> x.SecondSupportOrWeldedFit.Connectto(korkuluk.upsupport) as ElementInfo).ToArray(),},
              new DetailBase{ OtherSideProperty=new OtherSideProperty(){ TypeLinker=ConnectionTop,WeldTol=new WeldTol(5,TolMod.MSZ14005),BasePlate=false,Filler=false,RemovableBack=false,RemovableFront=false},
              ElementInfos=korkuluk.stairend.topnodeschanels.Select(x=> x.SecondSupportOrWeldedFit.Connectto(korkuluk.upend) as ElementInfo).ToArray(),},
              new DetailBase{ OtherSideProperty=new OtherSideProperty(){ TypeLinker=ConnectionBase,WeldTol=new WeldTol(5,TolMod.MSZ14005),BasePlate=false,Filler=false,RemovableBack=false,RemovableFront=false},
              ElementInfos=korkuluk.children.Select(x=>(x as animefootballer).bfit.Connectto(korkuluk.upsupport) as ElementInfo).ToArray(),},
            };
            return details.Concat(innerDetails).ToArray();
        }
        DetailBase[] CreateInnerConnection(HandRailling korkuluk)
        {
            // Critical nodes are gathered from every child's frame results with null results and
            // nodes dropped, and Distinct keeps a node shared by several results from giving its
            // details twice.
            FrameResult[] results=korkuluk.GetFrameResult(korkuluk.children.ToArray());
            NodeSt[] nodes=(from x in results
                         from y in x.Results
                         where y != null
                         from z in y.CriticalNodes
                         where z!= null
                         select z).Distinct().ToArray();
            List<DetailBase> details = new List<DetailBase>();
            Frame main;
            Frame[] subs;
            // guruplandır yields null main and subs when a node touches three or more frames
            // (a middle post's top between two rails): its welds come with the post's foot.
            foreach (var item in nodes)
            {
                // Each node gives at most two details: main with subs[0], and main with subs[1]
                // when a second sub exists.
                guruplandır(korkuluk.children.ToArray(), item, korkuluk, out main, out subs);
                if (subs == null) continue;
                DetailBase detailBase = createweldcon(main, subs[0], ConnectionInner);
                details.Add(detailBase);
                if (subs.Length == 1) continue;
                DetailBase detailBase1 = createweldcon(main, subs[1], ConnectionInner);
                details.Add(detailBase1);
            }
            return details.ToArray();
        }
        /// <summary>
        /// The frames whose start or end is the node are collected first. The upend and upsupport
        /// nodes are checked before that count is used, and both of them need at least two
        /// children.
        /// </summary>
        void guruplandır(Frame[] frames,NodeSt node,HandRailling korkuluk,out Frame main,out Frame[] subs)
        {
            List<Frame> frameNode = new List<Frame>();
            foreach (var item in frames)
            {
                if(item.startNode==node|| item.endNode == node)
                {
                    frameNode.Add(item);
                }
            }
            // At upend, the first child is main and the second its sub, whatever the number of
            // touching frames.
            if(node==korkuluk.upend)
            {
                main = korkuluk.children[0];
                subs = new Frame[] { korkuluk.children[1] };
                return;
            }
            // At upsupport, the last child is main and the one before it its sub.
            if (node == korkuluk.upsupport)
            {
                main = korkuluk.children.Last();
                subs = new Frame[] { korkuluk.children[korkuluk.children.Count - 2] };
                return;
            }
            switch (frameNode.Count)
            {
                case 1:
                    // A single touching frame means the node's foot frame is main, and its index
                    // among the children chooses the subs. Index 0 takes the next child and the
                    // last index takes the previous one; a middle index takes both neighbours, so
                    // with five children index 2 gives children[1] and children[3].
                    main = korkuluk.FindFootforHandRailing(frames, node);
                    int indexmain = korkuluk.FindcalculateIndexforfoot(korkuluk.children, main);
                    if (indexmain == 0)
                    {
                        subs = new Frame[] { korkuluk.children[1] };
                    }
                    else if (indexmain == korkuluk.children.Count - 1)
                    {
                        subs = new Frame[] { korkuluk.children[korkuluk.children.Count - 2] };
                    }
                    else
                    {
                        subs = new Frame[]
                        {
                            korkuluk.children[indexmain - 1],korkuluk.children[indexmain + 1]
                        };
                    }
                    break;

                case 2:
                    
                    // The integerUid decimal strings of frameNode[0]'s two nodes decide the main
                    // frame. One node ending "0000" and the other ending "0500" makes frameNode[0]
                    // main; "0000" without "0500" makes frameNode[1] main; no "0000" makes
                    // frameNode[0] main. For example, start 120000 and end 30500 give
                    // frameNode[0].
                    if (frameNode[0].startNode.integerUid.ToString().EndsWith("0000") || frameNode[0].endNode.integerUid.ToString().EndsWith("0000"))
                    {
                        if (frameNode[0].startNode.integerUid.ToString().EndsWith("0500") ||
                            frameNode[0].endNode.integerUid.ToString().EndsWith("0500"))
                        {
                            main = frameNode[0];
                            subs = new Frame[] { frameNode[1] };
                        }
                        else
                        {
                            main = frameNode[1];
                            subs = new Frame[]
                            { frameNode[0]};
                        }
                        
                    }
                    else
                    {
                        main = frameNode[0];
                        subs = new Frame[] { frameNode[1] };
                    }
                    break;
                default:
                    // This case also covers a node touched by no frame.
                    main = null; subs = null;
                    break;
            }
        }
        /// <summary>
        /// The detail holds only sub.FindFit(main), with a weld tolerance of 5. Unlike the four
        /// fixed details, it sets no plate, filler or removable flags, so these keep their
        /// defaults.
        /// </summary>
        DetailBase createweldcon(Frame main,Frame sub,ConnectionTypeLinker linker)
        {
            DetailBase details = new DetailBase()
            {
                OtherSideProperty = new OtherSideProperty()
                {
                    TypeLinker = linker,
                    WeldTol = new WeldTol(5, TolMod.MSZ14005),
                },
                ElementInfos=new ElementInfo[]
                {
                    sub.FindFit(main)
                }
            };
            return details;
        }

       BeamBeamConnection createbeambeam(Frame main,Frame sub)
        {
            return null;
        }
    }
}
