/*
 * Holds a structure in Yapı and offers weight totals for it, but each method returns a constant
 * without reading the structure: the three totals give 0, the per-design-type method gives a new
 * empty dictionary, and GetDesignTypeString gives an empty string for any type.
 */
using ZENTEZO.Structures.StructureElements.Frames;
using System.Collections.Generic;


namespace ZENTEZO.Structures.Tools
{
   public class StructureWeightCalculater
    {
        public StructureWeightCalculater(ZENTEZO.Structures.Structure yapı)
        {
            this.Yapı = yapı;
        }

        public ZENTEZO.Structures.Structure Yapı { get; set; }

       public double CalculateSteelFrameWeight() 
        {
            return 0;
        }

        public Dictionary<string, double> CalculateSteelFrameWeightForDesingType()
        {
            Dictionary<string, double> data = new Dictionary<string, double>();
            return data;
        }

        string GetDesignTypeString(FrameDesignType tip) 
        {
            return "";
        }

        public double CalculateConnectionFrameWeight() 
        {
            return 0;
        }

        public double CalculateConnectionPlateWeight() 
        {
            return 0;
        }
    }
}
