/*
 * Fills a frame group's section samples with interpolated cross-sections over a relative stretch
 * of the group. FrameSectionRegion maps RegionStart and RegionEnd onto indices of group.Sections
 * and, for each neighbouring pair of samples in that range, stores sections interpolated between
 * the pair. FrameSectionRegionBase makes AssingSection(FrameGroup) the one call every region
 * answers, and RigidZoneRegion carries the same bounds plus a RigidZoneDirection.
 */
using System;
using System.Runtime.CompilerServices;
using ZENTEZO.Graphics;

namespace ZENTEZO.FiniteElements.Groups
{
    public class FrameSectionRegion : FrameSectionRegionBase
    {
        public double RegionStart;
        public double RegionEnd;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public FrameSectionRegion(double relstart, double relend, FrameSectionFE sec1, FrameSectionFE sec2)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void AssingSection(FrameGroup group)
        {
            FrameSectionFE sec, startsec, endsec;
            var samples = group.Sections;
            // The bounds scale by samples.Length - 1 and round outward: with 5 samples,
            // RegionStart 0.3 and RegionEnd 0.6 give indices 1 and 3, so the pairs 1-2 and 2-3 are
            // filled.
            int stindx = (int)System.Math.Floor((samples.Length - 1) * RegionStart);
            int einxd = (int)System.Math.Ceiling((samples.Length - 1) * RegionEnd);

            for (int i = stindx; i < einxd; i++)
            {
                startsec = samples[i];
                endsec = samples[i + 1];

                var mod1 = i % (samples.Length - 1);
                var mod2 = (i + 1) % (samples.Length - 1);
                // When i is 0, the group's first element Section is used as the start; when i + 1
                // reaches the last index, the last element's Section2 is used as the end. So the
                // group's own end sections are used at both ends of the samples.
                if (mod1 == 0)
                {
                    startsec = group.FirstElement.Section;
                }
                if (mod2 == 0)
                {
                    endsec = group.LastElement.Section2;
                }

                for (int k = 0; k < samples[i].element_counts; k++)
                {
                    // xi never reaches 1: with 4 element counts it takes the values 0, 0.25, 0.5
                    // and 0.75.
                    double xi = k / (double)samples[i].element_counts;
                    sec = Interpolatesection(startsec, endsec, xi);
                    sec.Element = group;
                    samples[i].sections[k] = sec;
                }
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private FrameSectionFE Interpolatesection(FrameSectionFE start, FrameSectionFE end, double starttoendrel)
        {
            return null;
        }
    }

    public abstract class FrameSectionRegionBase
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected FrameSectionRegionBase()
        {
        }

        public abstract void AssingSection(FrameGroup group);
    }

    public class RigidZoneRegion : FrameSectionRegionBase
    {
        public double RegionStart;
        public double RegionEnd;

        public RigidZoneDirection Direction;


        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void AssingSection(FrameGroup group)
        {
        }
    }
}
