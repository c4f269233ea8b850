/*
 * A reinforcing steel grade with public fields. It reports an empty group name, since
 * RebarMaterialDataBase keeps its grades without groups.
 */
using DataBases;

namespace ZENTEZO.Structures.Materials
{
    public class RebarMaterial : MaterialBase
    {
        public string Name;
        public double fyk;
        public double E;

        public override void GetDataBaseId(out DataBaseObjectType tip, out string groupname, out string name)
        {
            tip = DataBaseObjectType.RebarMaterial;
            groupname = "";
            name = Name;
        }
    }
}
