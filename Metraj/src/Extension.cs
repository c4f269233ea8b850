/*
 * Extension methods that store and read a List<YapiPozErisim> in the temporary storage of
 * structure elements, connectors, parts and structure groups, always under the key
 * YapiBakiyeMetraj.
 */
using System.Collections.Generic;
using ZENTEZO.Structures.StructureElements;
using ZENTEZO.Structures.Connections.Connectors;
using ZENTEZO.Structures.Connections.ConnectionParts;
using ZENTEZO.Structures.StructureGroups;
using STA.Metraj;
using MetrajYonet;
using Genel;
using STA;
using STA.Data;
using ZENTEZO.Structures;

namespace Metraj
{
    public static class Extension
    {
        #region Eklenti
        /// <summary>
        /// Returns what SetTempPoz last stored on the same object. Every overload uses the one key,
        /// so a new SetTempPoz replaces any earlier list on that object.
        /// </summary>
        public static List<YapiPozErisim> GetTempPoz(this StructureElement frm)
        {
            return frm.GetTemp<List<YapiPozErisim>>("YapiBakiyeMetraj");
        }
        public static void SetTempPoz(this StructureElement frm, List<YapiPozErisim> poz)
        {
            frm.SetTemp("YapiBakiyeMetraj", poz);
        }
        public static List<YapiPozErisim> GetTempPoz(this Connector frm)
        {
            return frm.GetTemp<List<YapiPozErisim>>("YapiBakiyeMetraj");
        }
        public static void SetTempPoz(this Connector frm, List<YapiPozErisim> poz)
        {
            frm.SetTemp("YapiBakiyeMetraj", poz);
        }
        public static List<YapiPozErisim> GetTempPoz(this Part frm)
        {
            return frm.GetTemp<List<YapiPozErisim>>("YapiBakiyeMetraj");
        }
        public static void SetTempPoz(this Part frm, List<YapiPozErisim> poz)
        {
            frm.SetTemp("YapiBakiyeMetraj", poz);
        }
        public static List<YapiPozErisim> GetTempPoz(this StructureGroup frm)
        {
            return frm.GetTemp<List<YapiPozErisim>>("YapiBakiyeMetraj");
        }
        public static void SetTempPoz(this StructureGroup frm, List<YapiPozErisim> poz)
        {
            frm.SetTemp("YapiBakiyeMetraj", poz);
        }
        #endregion
    }
}
