using DataBases;
using ZENTEZO.Structures.DataBases;

namespace ZENTEZO.Structures.Materials
{
    /// <summary>
    /// Material (grade) of bolts, kept in BoltMaterialDataBase groups.
    /// </summary>
    public class BoltMaterial : MaterialBase
    {
        public BoltMaterial()
        {
        }

        public BoltMaterial(string name)
        {
            Name = name;
        }

        public string Name { get; set; }

        /// <summary>
        /// The standard the grade is defined in.
        /// </summary>
        public string Standard { get; set; }

        /// <summary>
        /// The database group holding the material; GetDataBaseId reads its Code.
        /// </summary>
        public BoltMaterialGroup DataBase { get; set; }

        /// <summary>
        /// Bolt group B.
        /// </summary>
        public static BoltMaterial BoltGroupB { get; } = new BoltMaterial("B");

        public override void GetDataBaseId(out DataBaseObjectType tip, out string groupname, out string name)
        {
            tip = DataBaseObjectType.BoltMaterial;
            groupname = DataBase.Code;
            name = Name;
        }

        public override string ToString()
        {
            return Name;
        }
    }
}
