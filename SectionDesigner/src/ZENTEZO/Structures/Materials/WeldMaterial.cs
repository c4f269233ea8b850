/*
 * A weld material with a name and its WeldMaterialGroup, which only code in this assembly can set.
 */
using DataBases;
using ZENTEZO.FiniteElements;
using ZENTEZO.Structures.Connections.Bolts;
using ZENTEZO.Structures.DataBases;

namespace ZENTEZO.Structures.Materials
{
    public class WeldMaterial : MaterialBase
    {
        public WeldMaterial(string name)
        {
            this.Name = name;
        }
        string weldName;
        WeldMaterialGroup group;
        public string Name { get => weldName; set => weldName = value; }
        public WeldMaterialGroup DataBase { get => group; internal set => group = value; }

        /// <summary>
        /// Reads group.Code, so DataBase must be set first; the constructor sets only the name.
        /// </summary>
        public override void GetDataBaseId(out DataBaseObjectType tip, out string groupname, out string name)
        {
            tip = DataBaseObjectType.Weld;
            groupname = group.Code;
            name = Name;
        }

        public override string ToString()
        {
            return Name;
        }
    }
}
