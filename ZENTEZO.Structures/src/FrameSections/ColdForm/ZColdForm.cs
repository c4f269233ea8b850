/*
 * Describes a Z-shaped cold-formed section, with or without lips, given by overall flange width B,
 * lip depth C, depth H and bend radius R. CreatePoints lays a centre line that is antisymmetric
 * about the origin, and UpdateSection, through the base, works out the values from it.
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
using System.ComponentModel;

namespace ZENTEZO.Structures.FrameSections.ColdForm
{
    public class ZColdForm : ColdFormSection
    {
        public ZColdForm() : base()
        {
         
        }

      
             
        public float B { get; set; }
        public float C { get; set; }
        public float H { get; set; }
        public float R { get; set; }

        /// <summary>
        /// The web's centre on x = 0, the bottom flange to -x and the top one to +x, each B wide
        /// over the web's outer face and lipped C deep toward the web's middle.
        /// </summary>
        protected override ColdFormPointData[] CreatePoints()
        {
            // x is the flange tip on the centre line: B - Thickness with lips, so the lip's outer
            // face lands at B - Thickness / 2, or B - Thickness / 2 without lips. In both cases
            // the tip's outer face is B from the web's far face at ±Thickness / 2. Example: B =
            // 60, Thickness = 2 and C = 20 give x = 58, the lip face at -59 and the opposite web
            // face at +1.
            float t = Thickness, y = H / 2 - t / 2, x = C > 0 ? B - t : B - t / 2;
            // The route runs from the bottom flange tip across to the web, up the web and out
            // along the top flange, so the two flanges point opposite ways.
            var points = new System.Collections.Generic.List<ColdFormPointData>
            {
                new ColdFormPointData(-x, -y, R), new ColdFormPointData(0, -y, R), new ColdFormPointData(0, y, R), new ColdFormPointData(x, y, R)
            };
            if (C > 0)
            {
                // The lip ends go first and last so the route stays one continuous line. With H =
                // 200 and C = 20 they sit at (-58, -80) and (58, 80), turning toward the web's
                // middle.
                points.Insert(0, new ColdFormPointData(-x, -H / 2 + C, 0));
                points.Add(new ColdFormPointData(x, H / 2 - C, 0));
            }
            return points.ToArray();
        }

        public override void UpdateSection()
        {

            base.UpdateSection();

        }

        [CategoryAttribute("Section"), DisplayName("SectionName"), ObjectifengProperty(newEffectObjectifeng.None,
                     newSpecificationCommandObjectifeng.None, newSpecificationTargetObjectifeng.None)]
        public override string SectionName { get; set; }
       
    }
}
