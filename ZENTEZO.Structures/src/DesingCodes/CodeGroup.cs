/*
 * Bundles the design codes a structure is checked by: one steel, one concrete, one earthquake and
 * one bridge code, any of which may be null. Foundation settings default to TsFoundationInfo.
 * Callers can ask which codes are set, collect the set ones for saving or as designers, and run
 * them through RunAllDesign. The standard properties read straight through to the steel or
 * earthquake code, and ToString joins the set codes' type names.
 */
using CoreApi.AutoSaving;
using ZENTEZO.FiniteElements.Loads.LoadCases;
using ZENTEZO.FiniteElements.Loads.LoadCombinations;
using ZENTEZO.Structures.DesingCodes.CodeInfos;
using ZENTEZO.Structures.Loads;
using System;
using System.Collections.Generic;
using System.Linq;

namespace ZENTEZO.Structures.DesingCodes
{
    public class CodeGroup : AutoSavable
    {
        public FoundationInfoBase FoundationInfo = new TsFoundationInfo();

        SteelCodeBase steelcode;
        public SteelCodeBase SteelCode
        {
            get => steelcode;

            set
            {
                steelcode = value;
            }
        }

        CodeDesigner concretecode;
        public CodeDesigner ConcreteCode
        {
            get => concretecode;

            set
            {
                concretecode = value;
            }
        }

        EartQuakeCodeBase earthQuakeCode;

        public EartQuakeCodeBase EartQuakeCode
        {
            get => earthQuakeCode;

            set
            {
                earthQuakeCode = value;
            }
        }

        /// <summary>
        /// The group's earthquake code, whose settings name the code the group works by.
        /// </summary>
        public EartQuakeCodeBase Code => EartQuakeCode;

        public SteelCodeBase SteelCodeBase => SteelCode;

        CodeDesigner bridgecode;

        public CodeDesigner BridgeCode
        {
            get => bridgecode;

            set
            {
                bridgecode = value;
            }
        }

     

        /// <summary>
        /// Throws when no steel code is set, because the getter reads through SteelCode unchecked.
        /// </summary>
        public SteelStandart SteelStandartType
        {
            get
            {
                return SteelCode.SteelStandartType;
            }
            
        }


        /// <summary>
        /// Yields the same value as SteelStandartType and likewise needs a steel code.
        /// </summary>
        public SteelStandart SteelStandartTypeRaporlama
        {
            get
            {
                return SteelCode.SteelStandartType;
            }

        }

        /// <summary>
        /// Reads the earthquake code's StandartType unchecked, so it throws when none is set.
        /// </summary>
        public DepremStandart EarthquakeStandartType
        {
            get
            {
                return earthQuakeCode.StandartType;
            }

        }








        /// <summary>
        /// BridgeCode is not counted here: a group with only a bridge code answers false.
        /// </summary>
        public bool IsNewDesignCode()
        {
            if (SteelCode != null || ConcreteCode != null || EartQuakeCode != null)
                return true;

            return false;
        }

        /// <summary>
        /// Collects the set codes, skipping nulls, in the order steel, concrete, earthquake,
        /// bridge. GetCodeDesigner returns the same codes in the same order.
        /// </summary>
        public AutoSavable[] GetSvableObjectForıdassing()
        {
            List<AutoSavable> codes = new List<AutoSavable>();

            if (SteelCode != null) codes.Add(SteelCode);
            if (ConcreteCode != null) codes.Add(ConcreteCode);
            if (EartQuakeCode != null) codes.Add(EartQuakeCode);
            if (BridgeCode != null) codes.Add(BridgeCode);
            
            return codes.ToArray();
        }

        public CodeDesigner[] GetCodeDesigner()
        {
            List<CodeDesigner> codes = new List<CodeDesigner>();

            
            if (SteelCode != null) codes.Add(SteelCode);
            if (ConcreteCode != null) codes.Add(ConcreteCode);
            if (EartQuakeCode != null) codes.Add(EartQuakeCode);
            if (BridgeCode != null) codes.Add(BridgeCode);
            
            return codes.ToArray();
        }

        /// <summary>
        /// Runs concrete, then steel, then bridge; the earthquake code is not run here. Each
        /// RunDesign recalculates the structure's blocks on its own.
        /// </summary>
        public void RunAllDesign()
        {
            if (ConcreteCode != null)
                ConcreteCode.RunDesign();

            if (SteelCode != null)
                SteelCode.RunDesign();

            if (BridgeCode != null)
                BridgeCode.RunDesign();
        }

        /// <summary>
        /// Take steel X and earthquake Y with no concrete code: the string builds as " | X | Y",
        /// and trimming spaces and bars gives "X | Y". With no codes the result is empty, and the
        /// bridge code never appears.
        /// </summary>
        public override string ToString()
        {
            string a = "";
            if (concretecode != null)
                a = " | " + concretecode.GetType().Name;

            if (steelcode != null)
                a += " | " + steelcode.GetType().Name;

            if (earthQuakeCode != null)
                a += " | " + earthQuakeCode.GetType().Name;


            return a.Trim(new[] { ' ', '|' });
        }
    }
}
