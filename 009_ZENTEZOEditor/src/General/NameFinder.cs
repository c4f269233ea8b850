using ZENTEZO.Structures.Connections;
using ZENTEZO.Structures.Materials;
using ZENTEZO.Structures.StructureElements;
using ZENTEZO.Structures.StructureElements.Panels;
using ZENTEZO.Structures.StructureGroups;
using ZENTEZO.Structures.StructureGroups.SteelGroups;
using ZENTEZO.Structures.StructureElements.Frames;
using ZENTEZO.Uyarılar;
using System;

namespace ZENTEZO.Editor.General
{
    public class NameFinder
    {
        /// <summary>
        /// Returns null for any type not listed. The first matching branch wins, and "is" also
        /// matches subclasses. Errors read "H" + code + "." + MessageCode, so code 5 and
        /// MessageCode 12 give "H5.12". Materials use Name, all others ID.
        /// </summary>
        public static String GetObjectName(Object obje)
        {
            String str = null;
            if (obje is Plate)
            {
                Plate frame =obje as Plate;
                str = "Plak " + frame.ID ;
            }
            else if (obje is RectangularPanel)
            {
                RectangularPanel frame=obje as RectangularPanel;
                str = "Dikdörtgen Alan " + frame.ID;
            }
            else if (obje is DetailBase)
            {
                DetailBase detail=obje as DetailBase;
                str = "Detay " + detail.ID;
                
            }
            else if (obje is PlaneWall)
            {
                PlaneWall pw=obje as PlaneWall;
                str = "Düzlem Duvar "+ pw.ID;
            } else if (obje is StructureGroup)
            {
                StructureGroup sg=obje as StructureGroup;
                str = "Yapı Grubu "+ sg.ID;
            } else if (obje is Material)
            {
                Material m=obje as Material;
                str = "Malzeme " + m.Name;
            }else if (obje is Canstrution_Error)
            {
                Canstrution_Error m=obje as Canstrution_Error;
                str="H" + m.code +"."+m.MessageCode;
            }
            return str;
            
        }
    }
}
