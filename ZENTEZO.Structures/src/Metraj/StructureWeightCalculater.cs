/*
 * Computes steel quantities for a Structure: the total frame weight, frame volume grouped by
 * section design or by design type, and connection weight split into plates and everything else.
 * The three frame methods share one pattern: they fetch the steel frames, take each frame's real
 * length, skip frames without a FrameDesign, and multiply cross-section area by length by the cube
 * of LengthScale. The connection methods instead add up the GetWeight results of the parts and
 * connectors of BuildingConnections. The only state is the structure reference, and each method
 * reads it afresh when called.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using ZENTEZO.Structures.Connections;
using ZENTEZO.Structures.Connections.ConnectionParts.BaseParts;

namespace ZENTEZO.Structures.Metraj
{
    public class StructureWeightCalculater
    {
        private Structure yapı;
        /// <summary>
        /// Only stores the reference, so changes made to the structure between calls show up in
        /// later results.
        /// </summary>
        public StructureWeightCalculater(Structure yapı)
        {
            this.yapı = yapı;
        }
        /// <summary>
        /// Assigning a new structure makes every later calculation use it.
        /// </summary>
        public Structure Yapı
        {
            get => yapı;
            set => yapı = value;
        }

        /// <summary>
        /// Sums cross-section area × real length over steel frames, then multiplies by density.
        /// Frames without a design add nothing. Volumes are in m³ (model units by LengthScale),
        /// weights in kg.
        /// </summary>
        public double CalculateSteelFrameWeight()
        {
            var frames = yapı.GetSteelFrames();
            double weight = 0;
            int count = frames.Length;
            for (int i = 0; i < count; i++)
            {
                var item = frames[i];
                double length = item.CalculateLength(null,Graphics.DimmensionalDecisionType.Real);
                var framedesign = item.frame.FrameDesign;
                if (framedesign != null)
                {
                    // Area is in length² and length in length¹, so one cube of the scale converts
                    // both. For example, with a scale of 0.01, 20 × 500 gives 10000, times 1e-6,
                    // which is 0.01 m³.
                    weight += framedesign.CrossSectionArea * length * Cube(yapı.LengthScale);
                }
               
            }

            // Density is applied once, to the summed volume. With 0.01 m³ and a density of 7850,
            // this returns 78.5.
            return weight*yapı.Density;
        }

        /// <summary>
        /// Sums volume (area × length, in m³) per design name. Density is not applied here, unlike
        /// CalculateSteelFrameWeight.
        /// </summary>
        public Dictionary<string, double> CalculateSteelType()
        {
            var frames = yapı.GetSteelFrames();
            var result = new Dictionary<string, double>();
            int count = frames.Length;
            for (int i = 0; i < count; i++)
            {
                var item = frames[i];
                double length = item.CalculateLength(null, Graphics.DimmensionalDecisionType.Real);
                var framedesign = item.frame.FrameDesign;
                var typename = "";
                if (framedesign != null)
                {
                    var weight = framedesign.CrossSectionArea * length * Cube(yapı.LengthScale);
                    // The design's text becomes the key, so frames whose designs print the same
                    // text are merged. A null text falls under the empty key.
                    typename = framedesign.ToString() ?? "";
                    if (result.ContainsKey(typename))
                    {
                        result[typename] += weight;
                    }
                    else
                    {
                        result.Add(typename, weight);
                    }
                }

            }

            return result;
        }
        /// <summary>
        /// Frames whose design type is missing, or whose text contains "seç", are grouped under the
        /// literal key "DesignTypes". Values are volumes (m³) with no density applied.
        /// </summary>
        public Dictionary<string, double> CalculateSteelFrameWeightForDesingType()
        {
            var frames = yapı.GetSteelFrames();
            var result = new Dictionary<string, double>();
            int count = frames.Length;
            for (int i = 0; i < count; i++)
            {
                var item = frames[i];
                double length = item.CalculateLength(null, Graphics.DimmensionalDecisionType.Real);
                var framedesign = item.frame.FrameDesign;
                var typename = "";
                if (framedesign != null)
                {
                    var weight = framedesign.CrossSectionArea * length * Cube(yapı.LengthScale);
                    // This key is set first, so it stays whenever the design type is missing or is
                    // rejected by the check below.
                    typename ="DesignTypes";
                    if (item.designtype != null)
                    {
                        var stritem = item.designtype.ToString();
                        if (!stritem.Contains("seç",StringComparison.OrdinalIgnoreCase))
                            typename = item.designtype.ToString();
                    }
                   
                    if (result.ContainsKey(typename))
                    {
                        result[typename] += weight;
                    }
                    else
                    {
                        result.Add(typename, weight);
                    }
                }

            }

            return result;
        }

        /// <summary>
        /// Sums the kilograms each connection's parts other than its plates (which
        /// CalculateConnectionPlateWeight counts) and its connectors report.
        /// </summary>
        public double CalculateConnectionFrameWeight()
        {
            var frames = yapı.BuildingConnections;
            double weight = 0;
            int count = frames.Length;
            for (int i = 0; i < count; i++)
            {
                var item = frames[i];
                // Sum over an empty array is 0, so a connection with no parts and no connectors
                // adds nothing. Connectors are counted here and never in the plate total.
                var framedesign = item.JointParts.Where(p => !(p is PartPlate)).Sum(p => p.GetWeight()) + item.JointConnectors.Sum(c => c.GetWeight());
                if (framedesign != 0)
                {
                    weight += framedesign;
                }
            }

            return weight;
        }
        /// <summary>
        /// Adds up GetWeight of the PartPlate parts of every connection. Together with
        /// CalculateConnectionFrameWeight, this covers each connection part exactly once.
        /// </summary>
        public double CalculateConnectionPlateWeight()
        {
            var frames = yapı.BuildingConnections;
            double weight = 0;
            int count = frames.Length;
            for (int i = 0; i < count; i++)
            {
                var item = frames[i];
                var parts = item.JointParts;
                int partscount=parts.Length;
                for (int j = 0; j < partscount; j++)
                {
                    var item2 = parts[j];
                    if(item2 is PartPlate)
                    {
                        // Plates only, their weight in kg. Other joint parts add nothing.
                        weight += item2.GetWeight();
                    }
                    
                }

               
            }
            return weight ;
        }

        /// <summary>
        /// Volume scales with the third power of length. For example, a scale of 0.001 gives 1e-9.
        /// </summary>
        static double Cube(double scale) => scale * scale * scale;
    }
}
