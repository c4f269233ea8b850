using ZENTEZO.Structures.DesingCodes.CodeInfos;

namespace ZENTEZO.Structures.DesingCodes
{
    // Values the callers of EartQuakeCodeBase set and read under these names.
    public partial class EartQuakeCodeBase
    {
        /// <summary>
        /// The code group the code belongs to (CodeDesigner.Group).
        /// </summary>
        public CodeGroup DesingCode { get => Group; set => Group = value; }

        /// <summary>
        /// The code values the code works by (GetEaCodeInfo).
        /// </summary>
        public CodeInfoBase CodeSettings => GetEaCodeInfo();

        public CodeGroup CodeGroup => Group;

        /// <summary>
        /// The design run by the code's group has used the code (SetCalculated).
        /// </summary>
        public bool IsCalculated { get; private set; }

        public void SetCalculated() => IsCalculated = true;
    }
}
