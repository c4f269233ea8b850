/*
 * Common base of the materials. Each is auto-savable and must report its database type, group name
 * and name through GetDataBaseId.
 */
using DataBases;
using CoreApi.AutoSaving;
using ZENTEZO.Structures.Materials;

namespace ZENTEZO.Structures.Materials
{
    public abstract class MaterialBase : AutoSavable , IDataBaseObject
    {
        protected MaterialBase()
        {
            
        }

        public abstract void GetDataBaseId(out DataBaseObjectType tip, out string groupname, out string name);
    }
}
