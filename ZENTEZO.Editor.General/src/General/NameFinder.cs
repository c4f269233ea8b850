using ZENTEZO.Structures.Connections;
using ZENTEZO.Structures.Materials;
using ZENTEZO.Structures.StructureElements;
using ZENTEZO.Structures.StructureGroups;
using ZENTEZO.Structures.StructureElements.Frames;
using System;

namespace ZENTEZO.Editor.General
{
    public class NameFinder
    {
        /// <summary>
        /// Returns null for any type not listed. The first matching branch wins, and "is" also
        /// matches subclasses. Details and groups are named by their ID.
        /// </summary>
        public static String GetObjectName(Object obje)
        {
            String str = null;
            if (obje is DetailBase)
            {
                DetailBase detail=obje as DetailBase;
                str = "Detay " + detail.ID;
                
            }
            else if (obje is StructureGroup)
            {
                StructureGroup sg=obje as StructureGroup;
                str = "Yapı Grubu "+ sg.ID;
            }
            return str;
            
        }
    }
}
