using ZENTEZO.Structures.Connections.ConnectionParts.Angles;
using ZENTEZO.Structures.Connections.Connectors.BoltConnectors;

namespace ZENTEZO.Structures.Connections.BeamBeam
{
    /// <summary>
    /// Double-sided beam-to-beam connection: two clip-angle pairs and four bolt groups, each read
    /// from the matching connector on OwnerConnection.
    /// </summary>
    public class BeamBeamDoubleAngel : BeamBeamDoubleConnection
    {
        public BeamBeamDoubleAngel()
        {
        }
        public PartClipAngle angel1left { get; set; }
        public PartClipAngle angel1right { get; set; }
        public PartClipAngle angel2left { get; set; }
        public PartClipAngle angel2right { get; set; }
        public BoltFrameAngel bolt_gövde1 { get; set; }
        public BoltFrameAngel bolt_gövde2 { get; set; }
        public BoltFrameAngel bolt_gövde_ana1 { get; set; }
        public BoltFrameAngel bolt_gövde_ana2 { get; set; }

        public override void SetPartsInner()
        {
            // C# cannot pass a property by ref, so each part is copied to a local, handed to
            // SetPart, then written back. Dropping the write-back would lose any instance SetPart
            // assigns.
            // The angles on each side of each secondary beam's web, as the single joint lays them.
            angel1left ??= PartClipAngle.OnWeb("BB-Angel1Left", SubBeam1, Utility.ReferanceSide.web1_H1);
            angel1right ??= PartClipAngle.OnWeb("BB-Angel1Right", SubBeam1, Utility.ReferanceSide.web2_H1);
            angel2left ??= PartClipAngle.OnWeb("BB-Angel2Left", SubBeam2, Utility.ReferanceSide.web1_H1);
            angel2right ??= PartClipAngle.OnWeb("BB-Angel2Right", SubBeam2, Utility.ReferanceSide.web2_H1);
            var leftAngle1Part = angel1left;
            SetPart(ref leftAngle1Part, OwnerConnection.AngelLeft1.ConnectorData as PartClipAngle);
            angel1left = leftAngle1Part;
            var rightAngle1Part = angel1right;
            SetPart(ref rightAngle1Part, OwnerConnection.AngelRight1.ConnectorData as PartClipAngle);
            angel1right = rightAngle1Part;
            var leftAngle2Part = angel2left;
            SetPart(ref leftAngle2Part, OwnerConnection.AngelLeft2.ConnectorData as PartClipAngle);
            angel2left = leftAngle2Part;
            var rightAngle2Part = angel2right;
            SetPart(ref rightAngle2Part, OwnerConnection.AngelRight2.ConnectorData as PartClipAngle);
            angel2right = rightAngle2Part;
            // Parts with suffix 1 read Baglanti_mod1 and BoltWeb1, and parts with suffix 2 read
            // Baglanti_mod2 and BoltWeb2. Keep these suffixes paired when editing.
            var mainWebBolt1Part = bolt_gövde_ana1;
            SetPart(ref mainWebBolt1Part, OwnerConnection.Baglanti_mod1.ConnectorData as BoltFrameAngel);
            bolt_gövde_ana1 = mainWebBolt1Part;
            var mainWebBolt2Part = bolt_gövde_ana2;
            SetPart(ref mainWebBolt2Part, OwnerConnection.Baglanti_mod2.ConnectorData as BoltFrameAngel);
            bolt_gövde_ana2 = mainWebBolt2Part;
            var webBolt1Part = bolt_gövde1;
            SetPart(ref webBolt1Part, OwnerConnection.BoltWeb1.ConnectorData as BoltFrameAngel);
            bolt_gövde1 = webBolt1Part;
            var webBolt2Part = bolt_gövde2;
            SetPart(ref webBolt2Part, OwnerConnection.BoltWeb2.ConnectorData as BoltFrameAngel);
            bolt_gövde2 = webBolt2Part;
            // Each beam's web bolts through its two angles and its web; the main beam's web bolts
            // through it and the two beams' angles on one side of it (laid on the first beam's).
            angel1left.ParentConnection = angel1right.ParentConnection = angel2left.ParentConnection = angel2right.ParentConnection = this;
            bolt_gövde1.SetClipAngle(IsLeft: false, webflange: true);
            bolt_gövde2.SetClipAngle(IsLeft: false, webflange: true);
            bolt_gövde_ana1.SetClipAngle(IsLeft: true);
            bolt_gövde_ana2.SetClipAngle(IsLeft: false);
            bolt_gövde1.Frame = SubBeam1;
            bolt_gövde2.Frame = SubBeam2;
            bolt_gövde_ana1.Frame = bolt_gövde_ana2.Frame = MainBeam;
            (bolt_gövde1.Angel1, bolt_gövde1.Angel2, bolt_gövde2.Angel1, bolt_gövde2.Angel2) = (angel1right, angel1left, angel2right, angel2left);
            (bolt_gövde_ana1.Angel1, bolt_gövde_ana1.Angel2, bolt_gövde_ana2.Angel1, bolt_gövde_ana2.Angel2) = (angel1left, angel2left, angel1right, angel2right);

        }
        public override void SetDefaults()
        {


        }
        /// <summary>
        /// Angles on the secondary beams' webs join them pinned.
        /// </summary>
        protected override FemModels.ConnectionFemModelInfo GetFemModelInfoInner()
        {
            return createfemmodelmafsallı();
        }
        protected override void SetConstraint(ConctraintFeedBack feedback)
        {
        }
    }
}
