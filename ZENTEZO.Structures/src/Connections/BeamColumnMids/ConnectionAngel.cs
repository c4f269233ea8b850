/*
 * Builds a beam-to-column mid connection from two clip angles on opposite faces of the beam web.
 * SetPartsInner creates three angle bolt groups and the two angles, then links them: the left and
 * right groups fasten their angle to the column's right flange, and the web group passes through
 * both angles and the beam. All five are added to Parts, SetDefaults resets them bolts first, and
 * the FE model info is built from the column's right flange.
 */
using ZENTEZO.Graphics;
using ZENTEZO.Structures.Connections.ConnectionParts.EndPlate;
using ZENTEZO.Structures.Connections.ConnectionParts.Stiffeners;
using ZENTEZO.Structures.Connections.Connectors.BoltConnectors;
using ZENTEZO.Structures.Connections.Connectors.Welds;
using ZENTEZO.Structures.FemModels;
using ZENTEZO.Structures.Properties;
using ZENTEZO.Structures.Saving;
using ZENTEZO.Graphics.Drawing;
using ZENTEZO.Structures.Connections.ConnectionParts.Angles;
using OpenTK.Graphics.ES30;
using ZENTEZO.FiniteElements;
using OpenTK;

using ZENTEZO.Structures.Connections.ConnectionParts.Gussets;
using ZENTEZO.Structures.Connections.ConnectionCuts;
using ZENTEZO.Structures.Details;

namespace ZENTEZO.Structures.Connections.BeamColumnMids
{
    public class ConnectionAngel : ConnectionBeamToColumnMidBase
    {
        public ConnectionAngel()
        {
        }

        public bool IsvisibleAngel1
        {
            get => true;
            set
            {
            }
        }

        public bool IsvisibleAngel2
        {
            get => true;
            set
            {
            }
        }

        private void controlangelvisible(bool isleft, bool setvalue)
        {
        }

        public BoltFrameAngel BoltLeft { get; set; }
        public BoltFrameAngel BoltRight { get; set; }
        public BoltFrameAngel BoltWeb { get; set; }

        public PartClipAngle LeftAngle { get; set; }
        public PartClipAngle RightAngle { get; set; }


        public override void SetPartsInner()
        {
            BoltLeft = new BoltFrameAngel();
            BoltLeft.GetNewGuid();
            BoltLeft.ParentConnection = this;
            // The right and web groups both pass IsLeft false; only the webflange flag sets the
            // web group apart.
            BoltLeft.SetClipAngle(IsLeft: true);

            BoltRight = new BoltFrameAngel();
            BoltRight.GetNewGuid();
            BoltRight.ParentConnection = this;
            BoltRight.SetClipAngle(IsLeft: false);

            BoltWeb = new BoltFrameAngel();
            BoltWeb.GetNewGuid();
            BoltWeb.ParentConnection = this;
            BoltWeb.SetClipAngle(IsLeft: false, webflange: true);


            // The angles sit on opposite web sides, web1_H1 and web2_H1, with Set(true) for the
            // left one and Set(false) for the right.
            LeftAngle = PartClipAngle.OnWeb("BC-AngelLeft", FlangeBeam, Utility.ReferanceSide.web1_H1);
            LeftAngle.Set(true);
            LeftAngle.ParentConnection = this;
            LeftAngle.ParentColumnFlange = ParentColumn.Flange;


            RightAngle = PartClipAngle.OnWeb("BC-AngelRight", FlangeBeam, Utility.ReferanceSide.web2_H1);
            RightAngle.Set(false);
            RightAngle.ParentConnection = this;
            RightAngle.ParentColumnFlange = ParentColumn.Flange;

            // Each angle's bolts on the column's face; the web's through both angles and the web.
            BoltLeft.Frame = BoltRight.Frame = FlangeColumnRight;
            BoltWeb.Frame = FlangeBeam;
            BoltLeft.Angel1 = LeftAngle;
            // The web group's Angel1 is the right angle and its Angel2 is the left, so this one
            // group is tied to both angles.
            BoltRight.Angel1 = BoltWeb.Angel1 = RightAngle;
            BoltWeb.Angel2 = LeftAngle;
            foreach (var part in new ConnectionElement[] { LeftAngle, RightAngle, BoltLeft, BoltRight, BoltWeb })
                Parts.Add(part);
        }


        /// <summary>
        /// Raises change notices for both visibility properties whenever constraints are applied,
        /// so bound views read them again.
        /// </summary>
        protected override void SetConstraint(ConctraintFeedBack feedback)
        {
            NotifyPropertyChange(nameof(IsvisibleAngel1));
            NotifyPropertyChange(nameof(IsvisibleAngel2));
        }

        /// <summary>
        /// Needs SetPartsInner to have run first; the bolt groups are reset before the angles.
        /// </summary>
        public override void SetDefaults()
        {
            BoltLeft.SetDefaults();
            BoltRight.SetDefaults();
            BoltWeb.SetDefaults();

            LeftAngle.SetDefaults();
            RightAngle.SetDefaults();
        }

        /// <summary>
        /// Clip angles on the beams' webs join them to the column pinned.
        /// </summary>
        protected override ConnectionFemModelInfo GetFemModelInfoInner()
        {
            return CreateFemModelInfo(FlangeColumnRight, true, SubFremes2);
        }
    }
}
