/*
 * Overrides the SectGen section members for a serializable section type. The perimeter comes from
 * passing the inherited Vec2S point list through the static PerimeterPoints helper. Static
 * overloads of I2, I3 and ToFiber take an explicit point list instead of an instance.
 */
using Genel;
using System;
using System.Collections.Generic;
namespace SonluEleman
{
    [Serializable]
    public partial class SectPoli : SectGen
    {
        /// <summary>
        /// Runs once, before the first instance or static member of SectPoli is used, so MinLifKal
        /// is 0.01 from then on.
        /// </summary>
        static SectPoli()
        {
            MinLifKal = 0.01;
        }

        public override Vec2 Size => default;

        public override FrameSection.Type SecType => default;

        internal void SetPoints(IList<Vec2> noktalar) { }

        internal static Vec2[] PerimeterPoints(IList<Vec2> noktalar)
        {
            return null;
        }

        /// <summary>
        /// Sends the instance's points through the same static helper that callers can use on any
        /// point list.
        /// </summary>
        public override Vec2[] Cevre()
        {
            return PerimeterPoints(Vec2S);
        }

        public override double Area()
        {
            return 0;
        }

        public override double I1()
        {
            return 0;
        }

        /// <summary>
        /// Takes the points as an argument, so it needs no SectPoli instance.
        /// </summary>
        public static double I2(IList<Vec2> Kesit)
        {
            return 0;
        }

        public override double I2()
        {
            return 0;
        }

        public static double I3(IList<Vec2> Kesit)
        {
            return 0;
        }

        public override double I3()
        {
            return 0;
        }

        public override double C2()
        {
            return 0;
        }

        public override double C3()
        {
            return 0;
        }

        public override void Reset(FEModel fem) { }

        public override string ToString()
        {
            return "";
        }

        public static List<SectFiber.Fiber> ToFiber(IList<Vec2> Kesit, FEModel model, double TolOvr = -1)
        {
            return null;
        }
    }
}
