using Genel;
using ZENTEZO.Structures.Connections.ConnectionParts;
using ZENTEZO.Structures.Connections.ConnectionParts.BaseParts;
using YapiCizim.Forms;

namespace YapiCizim {

    public static partial class GenelCizim {

        internal class LevhaCizimYN : GenelCizim.YuzeyliNesne
        {
            private LevhaCizimYN(PartPlate plate) : base(plate) { }

            /// <summary>
            /// Static factory; gives null for every input, so callers must check the result before
            /// use.
            /// </summary>
            internal static GenelCizim.LevhaCizimYN UbvQ7eFB0O2(
                YapiCizim.Forms.StrctDataHolder mc, 
                ZENTEZO.Structures.Connections.ConnectionParts.BaseParts.PartPlate th, 
                bool ekm) {
            return null;
            }
        }
 
    internal class PlateDrawData : GenelCizim.SolidDrawData
    {
        private PlateDrawData(PartPlate plate) : base(plate) { }

        /// <summary>
        /// Also gives null for every input; callers must null-check.
        /// </summary>
        internal static GenelCizim.PlateDrawData XG3Q7qdBxgW(
             YapiCizim.Forms.StrctDataHolder mc,
             bool k,
             ZENTEZO.Structures.Connections.ConnectionParts.BaseParts.PartPlate lvhf)
        {       return (GenelCizim.PlateDrawData)null;}   
    }
    }
}
