/*
 * Builds a welded beam-to-beam joint from two clip angles, one on each web side of the base
 * member, plus one bolt frame tied to the second angle. SetPartsInner creates, places and sizes
 * the angles, sets their default welds and then makes the bolt frame, which needs RightAngle to
 * exist already. SetDefaults reads both angles, so it has to run after the parts are built. The
 * FEM model info comes from createfemmodelmafsallı.
 */
using static ZENTEZO.Structures.Connections.Utility;
using ZENTEZO.Structures.Connections.Connectors.BoltConnectors;
using ZENTEZO.Structures.Connections.ConnectionParts.Angles;
using System.Runtime.CompilerServices;

namespace ZENTEZO.Structures.Connections.BeamBeam
{
    public class BeamBeamAngelMainWelded : BeamBeamConnection
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public BeamBeamAngelMainWelded()
        {
        }

        public bool IsvisibleAngel1
        {
            get => true;
            set
            {
                controlangelvisible(true, value);
            }
        }

        public bool IsvisibleAngel2
        {
            get => true;
            set
            {
                controlangelvisible(false, value);
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void controlangelvisible(bool isleft, bool setvalue)
        {
        }

        public BoltFrameAngel BoltWeb { get; set; }

        public PartClipAngle LeftAngle { get; set; }
        public PartClipAngle RightAngle { get; set; }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void SetPartsInner()
        {
            // Half of Profile1's web thickness is taken off the x position of both angles; with a
            // half base width of 75 and a web of 7, that gives 75 − 3.5 = 71.5.
            var s = (float)Profile1.Webthinckness;

            //Angels

            LeftAngle = new PartClipAngle("BB-Angel1", Base, ReferanceSide.web1_H2, false, 20, 20, 95, 0, 10, 30, 30, 0); parts.Add(LeftAngle);
            LeftAngle.NewPlane = Base.GetPlaneFromSide(ReferanceSide.web1_H1);
            // The left angle sits 10 below the top of the base profile; the right one mirrors it
            // at 10 above the bottom.
            LeftAngle.Location = new Base.Point3d(Base.Profile.Width / 2 -s/2, Base.Profile.Height / 2 - 10, 0);
            // Angle height is Profile1's height less its Depth and 10 at each end: 300 − 2 × (12 +
            // 10) = 256.
            LeftAngle.Height = Profile1.Height - 2 * (Profile1.Depth + 10);
            LeftAngle.Angle.Verticals = 0;
            LeftAngle.Angle.Horizentals = 2; LeftAngle.Length = 20;

            RightAngle = new PartClipAngle("BB-Angel2", Base, ReferanceSide.web2_H2, false, 20, 20, 95, 0, 10, 30, 30, 0); parts.Add(RightAngle);
            RightAngle.NewPlane = Base.GetPlaneFromSide(ReferanceSide.web2_H2);
            RightAngle.Location = new Base.Point3d(Base.Profile.Width / 2 - s/2, -Base.Profile.Height / 2 + 10, 0);
            RightAngle.Height = Profile1.Height - 2 * (Profile1.Depth + 10);
            RightAngle.Angle.Verticals = 0;
            RightAngle.Angle.Horizentals = 2; RightAngle.Length = 20;

            //weld
            LeftAngle.Weld11.SetDefault();
            RightAngle.Weld11.SetDefault();

            // The bolt frame takes RightAngle as Angel1, so it is made after that angle; its
            // Length is 60 % of Profile1's height, 180 for a height of 300.
            BoltWeb = new BoltFrameAngel("BB-BoltWeb", Base) { Frame = Base, Gage=80,Length=(float)(Profile1.Height*0.6f),Angel1 = RightAngle};Parts.Add(BoltWeb);
            

        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void SetDefaults()
        {
            // Both angles are marked disconnected when Profile2 is wider than the WPerHP limit of
            // GeneralConstraints1; a width equal to the limit keeps them.
            if (Profile2.Width>(this as BeamBeamConnection).GeneralConstraints1.WPerHP)
            {
                LeftAngle.Disconnected = true;
            }
            if (Profile2.Width>(this as BeamBeamConnection).GeneralConstraints1.WPerHP)
            {
                RightAngle.Disconnected = true;
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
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
