/*
 * Five connection types that join frames by a base plate with anchors, welds or a bolt. Each
 * exposes a CreateConnection overload that stores the frames in its own properties before passing
 * them, main first, to the base CreateConnection. Its SetPartsInner override then builds parts
 * from those stored frames, so the properties have to be set before parts are built. The anchor
 * connection keeps a bolt and plate it already holds, while the weld and bolt connections build a
 * new weld or bolt on every call. None of them returns constructor parameters or FEM model info.
 */
using System.Linq;

namespace ZENTEZO.Structures.Connections.GeneralConnection
{
    public class GeneralAnchorConnection : Connection
    {
        public GeneralAnchorConnection()
        {
        }

        public override string ConnectionType => "GeneralAnchorConnection";

        public override void CreateSampleConnection()
        {
        }
        /// <summary>
        /// Main and Sub are stored before the base call, so SetPartsInner can read them. The array
        /// passed on is always [main, sub], in that order.
        /// </summary>
        public void CreateConnection(StructureElements.Frames.Frame main, StructureElements.Frames.Frame sub)
        {
            Main = main;
            Sub = sub;
            CreateConnection(new[] { main, sub });
        }
        public override ConnectionCreaterParameterBase[] GetConstructorparameter()
        {
            return null;
        }
        /// <summary>
        /// Returns true without reading parameters. The frames reach these connections only through
        /// the typed CreateConnection overload.
        /// </summary>
        public override bool CreateWithConcturcutionparameters(ConnectionCreaterParameterBase[] parameters)
        {
            return true;
        }

        public StructureElements.Frames.Frame Main { get; set; }
        public StructureElements.Frames.Frame Sub { get; set; }
        public Connectors.AnchorFoundBasePlate Bolt { get; set; }


        public override void SetPartsInner()
        {
            // The sub frame (a column) stands on the main one as on a column base (ConnectionCF1):
            // the anchors (M20, 5 by 4 until set) set in the main frame (a foundation) hold down a
            // base plate under the column's foot, sized from its section and their edge distance.
            if (Bolt == null)
                Bolt = new Foundations.AnchorFoundBasePlateBox(20, 5, 4);
            // Bolt.foundation is assigned only when Main is an IFoundation. Any other main frame
            // leaves whatever foundation the bolt already held.
            if (Main is StructureElements.Foundation.IFoundation)
                Bolt.foundation = Main;
            // A plate already at index 0 is kept, and a box-section base plate is created only
            // when that slot is null. Either way, this plate is the one added to Parts.
            Bolt.Plates[0] = Bolt.Plates[0] ?? new Foundations.PartBasePlateBoxSection();
            Parts.Add(Bolt.Plates[0]);
        }



        protected override FemModels.ConnectionFemModelInfo GetFemModelInfoInner()
        {
            return null;
        }
    }
    public class GeneralWeldConnection : Connection
    {
        public GeneralWeldConnection()
        {
        }

        public override string ConnectionType => "GeneralWeldConnection";

        public override void CreateSampleConnection()
        {
        }
        public void CreateConnection(StructureElements.Frames.Frame main, StructureElements.Frames.Frame sub)
        {
            Main = main;
            Sub = sub;
            CreateConnection(new[] { main, sub });
        }
        public override ConnectionCreaterParameterBase[] GetConstructorparameter()
        {
            return null;
        }
        public override bool CreateWithConcturcutionparameters(ConnectionCreaterParameterBase[] parameters)
        {
            return true;
        }

        public StructureElements.Frames.Frame Main { get; set; }
        public StructureElements.Frames.Frame Sub { get; set; }
        public Connectors.Welds.Weld Weld { get; set; }
        public Connectors.Welds.Weld Weld2 { get; set; }


        public override void SetPartsInner()
        {
            // The sub frame welded to the main one.
            Weld = new Connectors.Welds.Weld(Main, Sub);
            // Weld is replaced on every call, so settings on a previous Weld object are not
            // carried over. Weld2 is not set here.
            AddConnectionElementsInner(Weld);
        }



        protected override FemModels.ConnectionFemModelInfo GetFemModelInfoInner()
        {
            return null;
        }
    }

    public class SolidWeldConnection : Connection
    {
        public SolidWeldConnection()
        {
        }

        public override string ConnectionType => "SolidWeldConnection";

        public override void CreateSampleConnection()
        {
        }
        public void CreateConnection(StructureElements.Frames.Frame main, StructureElements.Frames.Frame[] sub)
        {
            Main = main;
            Sub = sub;
            // The sub frames follow main in their array order: main with two subs gives [main,
            // sub0, sub1]. Sub must not be null, because Concat throws on a null sequence and
            // SetPartsInner loops over it.
            CreateConnection(new[] { main }.Concat(sub).ToArray());
        }
        public override ConnectionCreaterParameterBase[] GetConstructorparameter()
        {
            return null;
        }
        public override bool CreateWithConcturcutionparameters(ConnectionCreaterParameterBase[] parameters)
        {
            return true;
        }

        public StructureElements.Frames.Frame Main { get; set; }
        public StructureElements.Frames.Frame[] Sub { get; set; }


        /// <summary>
        /// One weld is added per entry in Sub, each pairing that entry with Main. An empty array
        /// adds no weld.
        /// </summary>
        public override void SetPartsInner()
        {
            // Each sub frame welded to the main one.
            foreach (var sub in Sub)
                AddConnectionElementsInner(new Connectors.Welds.Weld(Main, sub));
        }


        protected override void SetConstraint(ConctraintFeedBack feedback)
        {
        }


        protected override FemModels.ConnectionFemModelInfo GetFemModelInfoInner()
        {
            return null;
        }
    }

    public class CutWeldConnection : Connection
    {
        public CutWeldConnection()
        {
        }

        public override string ConnectionType => "CutWeldConnection";

        public override void CreateSampleConnection()
        {
        }
        public void CreateConnection(StructureElements.Frames.Frame main, StructureElements.Frames.Frame sub)
        {
            Main = main;
            // The sub frame is stored as WeldedEndFrame, and SetPartsInner welds that frame to
            // Main.
            WeldedEndFrame = sub;
            CreateConnection(new[] { main, sub });
        }
        public override ConnectionCreaterParameterBase[] GetConstructorparameter()
        {
            return null;
        }
        public override bool CreateWithConcturcutionparameters(ConnectionCreaterParameterBase[] parameters)
        {
            return true;
        }

        public StructureElements.Frames.Frame Main { get; set; }
        public StructureElements.Frames.Frame WeldedEndFrame { get; set; }
        public ConnectionParts.Stiffeners.WebPlate WebPlateLeft { get; set; }
        public ConnectionParts.Stiffeners.WebPlate WebPlateRight { get; set; }
        public Connectors.Welds.Weld Weld { get; set; }


        public override void SetPartsInner()
        {
            // The welded frame welded to the main one by its end.
            Weld = new Connectors.Welds.Weld(Main, WeldedEndFrame);
            // A new Weld replaces the previous one each time parts are built. The WebPlateLeft and
            // WebPlateRight properties play no part in it.
            AddConnectionElementsInner(Weld);
        }

        void createstiffener()
        {
        }


        protected override FemModels.ConnectionFemModelInfo GetFemModelInfoInner()
        {
            return null;
        }
    }

    public class GeneralBoltConnection : Connection
    {
        public GeneralBoltConnection()
        {
        }

        public override string ConnectionType => "GeneralBoltConnection";

        public override void CreateSampleConnection()
        {
        }
        public void CreateConnection(StructureElements.Frames.Frame main, StructureElements.Frames.Frame sub)
        {
            Main = main;
            Sub = sub;
            // Same order as the other overloads: main first, then sub.
            CreateConnection(new[] { main, sub });
        }
        public override ConnectionCreaterParameterBase[] GetConstructorparameter()
        {
            return null;
        }
        public override bool CreateWithConcturcutionparameters(ConnectionCreaterParameterBase[] parameters)
        {
            return true;
        }

        public StructureElements.Frames.Frame Main { get; set; }
        public StructureElements.Frames.Frame Sub { get; set; }
        public Connectors.BoltConnectors.BoltFrameFrame Bolt { get; set; }


        public override void SetPartsInner()
        {

            // The sub frame bolted down through its flange to the main one's, as the crane seats.
            Bolt = new Connectors.BoltConnectors.BoltFrameFrame(Main, Sub);
            // The bolt goes straight into Parts rather than through AddConnectionElementsInner,
            // which the weld connections in this file use. A new BoltFrameFrame replaces the
            // previous one on each call.
            Parts.Add(Bolt);
        }
        protected override FemModels.ConnectionFemModelInfo GetFemModelInfoInner()
        {
            return null;
        }
    }
}
