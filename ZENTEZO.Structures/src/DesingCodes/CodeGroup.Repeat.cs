/*
 * Declares the auto-saved group that bundles steel, concrete, earthquake and bridge design codes,
 * with queries over them and a label for display.
 */
using System.Collections.Generic;
using System.Linq;
using CoreApi.AutoSaving;
using ZENTEZO.FiniteElements.Loads.LoadCases;
using ZENTEZO.Structures.Loads;

namespace ZENTEZO.Structures.DesingCodes
{
    public class CodeGroup : AutoSavable
    {
        public SteelCodeBase SteelCode { get; set; }



        public CodeDesigner ConcreteCode { get; set; }



        public EartQuakeCodeBase EartQuakeCode { get; set; }

        public CodeDesigner BridgeCode { get; set; }


        

        

        

        /// <summary>
        /// Answers true whatever codes are set.
        /// </summary>
        public bool IsZiyaDesignCode()
        {
            return true;
        }



        

      

        

        public AutoSavable[] GetSvableObjectForıdassing()
        {
            var items = new List<AutoSavable>();
            return items.ToArray();
        }


        /// <summary>
        /// Returns two entries, the steel code and then the earthquake code. Both are added
        /// unchecked, so either entry is null when that code is unset.
        /// </summary>
        public CodeDesigner[] GetCodeDesigner()
        {
            var items = new List<CodeDesigner>();
            items.Add(SteelCode);
            items.Add(EartQuakeCode);
            return items.ToArray();
        }

        
        

        public void RunAllDesign()
        {
          
        }

        /// <summary>
        /// The label is fixed and names no code.
        /// </summary>
        public override string ToString()
        {
           
                return "Code Group";
           
        }
    }
}
