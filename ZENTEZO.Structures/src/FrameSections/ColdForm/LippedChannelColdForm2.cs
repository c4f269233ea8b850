/*
 * Describes a lipped channel with equal flanges B whose lips end in returns Cin long. CreatePoints
 * turns the builder's lip ends into bends and adds the return ends, and UpdateSection, through the
 * base, works out the values.
 */
using ZENTEZO.Structures;
using SectionDesigner;
using SectionDesigner.SectionRegions;
using CoreApi.Design.SectionClass;
using ZENTEZO.Structures.Materials;
using SectionDesigner.ModelingInfo;
using CoreApi.Attributies;
using CoreApi.Extensions;
using CoreApi;
using CoreApi.Design;
using ZENTEZO.Graphics;

namespace ZENTEZO.Structures.FrameSections.ColdForm
{
    public class LippedChannelColdForm2 : ColdFormSection
    {
       
        public LippedChannelColdForm2()
        {
           
        }
     
        public float B { get; set; }
        public float C { get; set; }
        public float Cin { get; set; }
        public float H { get; set; }
        public float R { get; set; }

        /// <summary>
        /// A lipped channel whose lips turn in again by Cin at their ends (toward the web).
        /// </summary>
        protected override ColdFormPointData[] CreatePoints()
        {
            var points = new System.Collections.Generic.List<ColdFormPointData>(ChannelPoints(H, B, B, C, C, R));
            // The returns are added only when both Cin and C are positive; otherwise the plain
            // lipped or unlipped channel is kept.
            if (Cin > 0 && C > 0)
            {
                // y puts the return's centre line half a thickness inside the lip depth, so the
                // return's face toward the middle lies C from the flange's outer face. x ends the
                // return Cin from the lip's centre line. Example: H = 200, B = 70, C = 20, Cin =
                // 10 and Thickness = 2 give x = 59 and y = 81, with the return face at ±80 against
                // the flange face at ±100.
                float t = Thickness, x = B - t / 2 - Cin, y = H / 2 - C + t / 2;
                // The old lip ends become bends of radius R before the return ends go at both ends
                // of the route. The example then gives (59, -81), (69, -81), (69, -99), (1, -99),
                // (1, 99), (69, 99), (69, 81), (59, 81).
                points[0] = new ColdFormPointData(points[0].X, -y, R);
                points[points.Count - 1] = new ColdFormPointData(points[points.Count - 1].X, y, R);
                points.Insert(0, new ColdFormPointData(x, -y, 0));
                points.Add(new ColdFormPointData(x, y, 0));
            }
            return points.ToArray();
        }

        public override void UpdateSection()
        {

            base.UpdateSection();

        }
       
    }
}
