using ZENTEZO.Structures.DesingCodes.CodeInfos;

namespace ZENTEZO.Structures.DesingCodes
{
    // The code values an earthquake code is made with (the Turkish codes pass theirs to the base).
    public abstract partial class EartQuakeCodeBase
    {
        /// <summary>
        /// The code values given at construction; GetEaCodeInfo hands them back unless a code
        /// overrides it.
        /// </summary>
        private CodeInfoBase codeinfo;

        /// <summary>
        /// The earthquake code this designer works by.
        /// </summary>
        public abstract DepremStandart StandartType { get; }

        public EartQuakeCodeBase(Structure yapı, CodeGroup group, CodeInfoBase info)
            : this(yapı, group)
        {
            codeinfo = info;
        }
    }
}
