using System.Collections.Generic;
using System.Linq;
using Genel;
using ZENTEZO.Structures.StructureElements.Frames;

namespace Metraj
{
    /// <summary>
    /// Formwork that goes around a beam's section: its bottom and its two sides, over its length.
    /// </summary>
    public static class Cemberler
    {
        public class ModelCemberSec
        {
            public Frame Frame;
            /// <summary>
            /// Section width and depth, and the length of the beam.
            /// </summary>
            public double B, H, Boy;

            public ModelCemberSec(Frame frame)
            {
                Frame = frame;
                Vec2 cap = MetrajBA.KesitBoyut(frame);
                B = cap.X;
                H = cap.Y;
                Boy = frame.Length;
            }
        }

        /// <summary>
        /// Formwork surface of the beams: (b + 2h) times the length of each.
        /// </summary>
        public static double KalipHesabi(List<ModelCemberSec> beams)
        {
            return beams.Sum(b => (b.B + 2 * b.H) * b.Boy);
        }
    }
}
