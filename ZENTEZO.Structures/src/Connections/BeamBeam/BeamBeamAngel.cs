/*
 * Joins a secondary beam to a main beam with a clip angle on each side of the secondary beam's
 * web. SetPartsInner keeps or creates the two angles, resolves each angle and bolt group against
 * the owner connection's connector data, and then wires every bolt group to its frame and angles.
 * The FEM model is built as a pinned joint, and both visibility properties read true and pass
 * writes to controlangelvisible.
 */
using ZENTEZO.Structures.Connections.ConnectionParts.BaseParts;
using ZENTEZO.Structures.Connections.Connectors.BoltConnectors;
using ZENTEZO.Structures.Connections.ConnectionParts.Angles;
namespace ZENTEZO.Structures.Connections.BeamBeam
{

    public class BeamBeamAngel : BeamBeamConnection
    {
        public BeamBeamAngel()
        {
        }
        public BoltFrameAngel BoltLeft { get; set; }
        public BoltFrameAngel BoltRight { get; set; }
        public BoltFrameAngel BoltWeb { get; set; }
        public PartClipAngle LeftAngle { get; set; }
        public PartClipAngle RightAngle { get; set; }
        /// <summary>
        /// Always reads true; a write passes the value on with the left-side flag set.
        /// </summary>
        public bool IsvisibleAngel1
        {
            get
            {
                return true;
            }
            set
            {


                controlangelvisible(true, value);

            }
        }

        /// <summary>
        /// Takes the side (true for left) and the requested visibility, but its body is empty, so
        /// writes to either visibility property change nothing.
        /// </summary>
        private void controlangelvisible(bool isleft, bool setvalue)
        {
        }
        public bool IsvisibleAngel2
        {
            get
            {
                return true;
            }
            set
            {


                controlangelvisible(false, value);

            }
        }
        public override void SetPartsInner()
        {
            // Properties cannot be passed by ref, so each part goes through a local and is written
            // back after SetPart.
            // The angles on each side of the secondary beam's web, as the beam-column sister lays them.
            LeftAngle ??= PartClipAngle.OnWeb("BB-AngelLeft", SubBeam, Utility.ReferanceSide.web1_H1);
            RightAngle ??= PartClipAngle.OnWeb("BB-AngelRight", SubBeam, Utility.ReferanceSide.web2_H1);
            var leftAnglePart = LeftAngle;
            // The owner's slots map as named: AngelLeft and AngelRight to the angles, Baglanti_mod
            // to BoltLeft, BoltWeb to the web group and Baglanti_Sag to BoltRight.
            SetPart(ref leftAnglePart, OwnerConnection.AngelLeft.ConnectorData as PartClipAngle);
            LeftAngle = leftAnglePart;
            var rightAnglePart = RightAngle;
            SetPart(ref rightAnglePart, OwnerConnection.AngelRight.ConnectorData as PartClipAngle);
            RightAngle = rightAnglePart;
            var leftBoltPart = BoltLeft;
            SetPart(ref leftBoltPart, OwnerConnection.Baglanti_mod.ConnectorData as BoltFrameAngel);
            BoltLeft = leftBoltPart;
            var webBoltPart = BoltWeb;
            SetPart(ref webBoltPart, OwnerConnection.BoltWeb.ConnectorData as BoltFrameAngel);
            BoltWeb = webBoltPart;
            var rightBoltPart = BoltRight;
            SetPart(ref rightBoltPart, OwnerConnection.Baglanti_Sag.ConnectorData as BoltFrameAngel);
            BoltRight = rightBoltPart;
            // Each angle's bolts on the main beam's web; the web's through both angles and the secondary's web.
            LeftAngle.ParentConnection = RightAngle.ParentConnection = this;
            BoltLeft.SetClipAngle(IsLeft: true);
            BoltRight.SetClipAngle(IsLeft: false);
            BoltWeb.SetClipAngle(IsLeft: false, webflange: true);
            BoltLeft.Frame = BoltRight.Frame = MainBeam;
            BoltWeb.Frame = SubBeam;
            BoltLeft.Angel1 = LeftAngle;
            BoltRight.Angel1 = BoltWeb.Angel1 = RightAngle;
            BoltWeb.Angel2 = LeftAngle;
        }
        public override void SetDefaults()
        {
            
        
        }
        /// <summary>
        /// The feedback is not used, so this connection applies no constraint.
        /// </summary>
        protected override void SetConstraint(ConctraintFeedBack feedback)
        {
        }
        /// <summary>
        /// Angles on the secondary beam's web join it pinned.
        /// </summary>
        protected override ZENTEZO.Structures.FemModels.ConnectionFemModelInfo GetFemModelInfoInner()
        {
            return createfemmodelmafsallı();
        }
    }
}
