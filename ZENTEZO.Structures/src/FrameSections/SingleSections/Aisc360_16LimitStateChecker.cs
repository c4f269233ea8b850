using System;
using CoreApi.Design.SectionClass;
using ZENTEZO.Structures.Materials;

namespace ZENTEZO.Structures.FrameSections.SingleSections
{
    /// <summary>
    /// Section classes by AISC 360-16 (Table B4.1a).
    /// </summary>
    public static class Aisc360_16LimitStateChecker
    {
        /// <summary>
        /// Class of a single angle under compression: its longer leg is the plate element, slender
        /// when b / t exceeds 0.45 √(E / Fy) (case 3).
        /// </summary>
        public static AiscSectionClass CalculateAnglesSectionClass(AnglesSection section, FrameSteelMaterial material)
        {
            var leg = new LocalBuckleng(Math.Max(section.b, section.h), section.t, LocalBuckleng.AluminumPlateType.Unstiffened);
            var result = new AiscSectionClass(leg, 1f) { Area = section.Area };
            result.IsSlenderForCompression = leg.Ratio > 0.45 * Math.Sqrt(material.E / material.Fy);
            return result;
        }
    }
}
