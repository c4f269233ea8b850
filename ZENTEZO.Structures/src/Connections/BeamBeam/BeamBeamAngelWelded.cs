/*
 * Builds a welded beam-to-beam joint from two clip angles, one on each web side of the base
 * member, with their default welds and no bolts. SetPartsInner creates, places and sizes the
 * angles. SetDefaults reads both of them, so it must run after the parts exist. The FEM model info
 * comes from createfemmodelmafsallı.
 */
using static ZENTEZO.Structures.Connections.Utility;
using ZENTEZO.Structures.Connections.Connectors.BoltConnectors;
using ZENTEZO.Structures.FemModels;
using ZENTEZO.Structures.StructureElements.Frames;
using ZENTEZO.Structures.StructureGroups;
using System.Runtime.CompilerServices;
using ZENTEZO.Structures.Connections.ConnectionParts.Angles;

namespace ZENTEZO.Structures.Connections.BeamBeam
{
    public class BeamBeamAngelWelded : BeamBeamConnection
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public BeamBeamAngelWelded()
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
        private void controlangelvisible(bool isleft,bool setvalue)
        {
        }

        public PartClipAngle LeftAngle { get; set; }
        public PartClipAngle RightAngle { get; set; }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void SetPartsInner()
        {
            var s = (float)Profile1.Webthinckness;

            //Angels

            LeftAngle = new PartClipAngle("BB-Angel1", Base, ReferanceSide.web1_H1, false, 20, 20, 95, 0, 10, 30, 30, 0); parts.Add(LeftAngle);
            // Each angle's NewPlane is taken from the same web side it was built on.
            LeftAngle.NewPlane = Base.GetPlaneFromSide(ReferanceSide.web1_H1);
            // x is half the base profile width less half of Profile1's web thickness (75 − 3.5 =
            // 71.5); y is 10 below the profile's top, and the right angle mirrors this 10 above
            // the bottom.
            LeftAngle.Location=new Base.Point3d(Base.Profile.Width/2-s/2,Base.Profile.Height/2 - 10,0);
            // Angle height is Profile1's height less its Depth and 10 at each end: 300 − 2 × (12 +
            // 10) = 256.
            LeftAngle.Height = Profile1.Height-2*(Profile1.Depth+10);
            LeftAngle.Angle.Verticals = 0;
            LeftAngle.Angle.Horizentals = 2;LeftAngle.Length = 20;

            RightAngle = new PartClipAngle("BB-Angel2", Base, ReferanceSide.web2_H1, false, 20, 20, 95, 0, 10, 30, 30, 0); parts.Add(RightAngle);
            RightAngle.NewPlane = Base.GetPlaneFromSide(ReferanceSide.web2_H1);
            RightAngle.Location = new Base.Point3d(Base.Profile.Width / 2 - s/2, -Base.Profile.Height / 2 + 10, 0);
            RightAngle.Height = Profile1.Height - 2 * (Profile1.Depth + 10);
            RightAngle.Angle.Verticals = 0;
            RightAngle.Angle.Horizentals = 2; RightAngle.Length = 20;

            //weld
            LeftAngle.Weld11.SetDefault();
            RightAngle.Weld11.SetDefault();
            

            
            

        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void SetDefaults()
        {
            // Both angles are disconnected only when Profile2 is wider than the WPerHP limit; an
            // equal width keeps them connected.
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
