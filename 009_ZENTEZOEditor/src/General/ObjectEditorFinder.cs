using DevExpress.Xpf.Accordion;
using ZENTEZO;
using ZENTEZO.BaseForms;
using ZENTEZO.Editor.Connection_Editor;
using ZENTEZO.Editor.StruturalGroups_Editors;
using ZENTEZO.Editor.StruturalPanel_Editors;
using ZENTEZO.Editor.StruturalPlate_Editors;
using ZENTEZO.Editor.Passports;
using ZENTEZO.Structures;
using ZENTEZO.Structures.Connections;
using ZENTEZO.Structures.FiniteElements;
using ZENTEZO.Structures.Materials;
using ZENTEZO.Structures.StructureElements;
using ZENTEZO.Structures.StructureGroups;
using ZENTEZO.Structures.StructureGroups.SteelGroups;
using ZENTEZO.Structures.StructureElements.Frames;
using ZENTEZO.Structures.StructureElements.Panels;
using ZENTEZO.Uyarılar;
using ZENTEZO.VisualElements;
using System;
using System.Collections.Generic;
using System.Windows.Controls;
using ZENTEZO.Settings.StandartSettings;
using Frame = ZENTEZO.Structures.StructureElements.Frames.Frame;

namespace ZENTEZO.Editor.General
{
    public partial class ObjectEditorFinder
    {
        /// <summary>
        /// Filled by SetEditor and replaced as a whole on each call.
        /// </summary>
        static Dictionary<Type, Type> editortypes;
        /// <summary>
        /// Types match exactly, so subclasses of a listed type are skipped, as are unlisted types.
        /// The same type listed twice makes Dictionary.Add throw ArgumentException.
        /// </summary>
        public static void SetEditor(Type[] tips)
        {   
            editortypes = new Dictionary<Type, Type>();
            
            for (int i = 0; i < tips.Length; i++)
            {
                if (tips[i] == typeof(StructureGroup))
                {
                    editortypes.Add(typeof(StructureGroup), typeof(StructureGroupGrid));
                }
                else if (tips[i] == typeof(Plate))
                {
                    editortypes.Add(typeof(Plate), typeof(StructuralPlateGeneralEditor));
                }
                else if (tips[i] == typeof(Material))
                {
                    editortypes.Add(typeof(Material), typeof(MaterialEditorFrame));
                }
                else if (tips[i] == typeof(RectangularPanel))
                {
                    editortypes.Add(typeof(RectangularPanel), typeof(StructuralPanel_Control));
                }
                else if (tips[i] == typeof(DetailBase))
                {
                    // GetDetailEditorType ignores its argument and always gives
                    // GeneralDetailEditor.
                    editortypes.Add(typeof(DetailBase), (GetDetailEditorType(tips[i])));
                }
                else if (tips[i] == typeof(PlaneWall))
                {
                    editortypes.Add(typeof(PlaneWall), typeof(PlaneWallGridEditor));
                } else if (tips[i] == typeof(Canstrution_Error))
                {
                    editortypes.Add(typeof(Canstrution_Error), typeof(SteelCode_HATA_Editor));
                }


            }


        }

        private static Type GetDetailEditorType(Type o)
        {
            return typeof(GeneralDetailEditor);
        }
        
        /// <summary>
        /// Picks the editor from the number of objects and the type of the first one. No objects
        /// gives empty strings for both outputs. A single object checks Frame before the group
        /// types. Concatenation treats a null name from NameFinder as empty, so the header then
        /// shows the prefix alone.
        /// </summary>
        public static void GetEditorWithNavigater(out Object Content, out String header, params Object[] objects)
        {
            if (objects.Length == 0)
            {
                Content = "";
                header = "";
                return;
            }
            else if (objects.Length == 1)
            {
                if (objects[0] is Frame)
                {
                    Content = new Frame_Editor_Navigator((Frame)objects[0]);
                    header = "Çubuk Özellikleri " + NameFinder.GetObjectName(objects[0]);
                    return;
                } else if (objects[0] is BeamGroup)
                {
                    Content = new Frame_Editor_Navigator((BeamGroup)objects[0]);
                    header = "Yapı Grubu " + NameFinder.GetObjectName(objects[0]);
                    return;
                }
                else if (objects[0] is ColumnGroup)
                {
                    Content = new Frame_Editor_Navigator((ColumnGroup)objects[0]);
                    header = "Yapı Grubu " + NameFinder.GetObjectName(objects[0]);
                    return;
                } else if (objects[0] is BracingGroup)
                {
                    Content = new Frame_Editor_Navigator((BracingGroup)objects[0]);
                    header = "Yapı Grubu " + NameFinder.GetObjectName(objects[0]);
                    return;
                } else if (objects[0] is CompressionMemberGroup)
                {
                    Content = new Frame_Editor_Navigator((CompressionMemberGroup)objects[0]);
                    header = "Yapı Grubu " + NameFinder.GetObjectName(objects[0]);
                    return;
                }
                else if (objects[0] is Material)
                {
                    // Material yields null Content and header, unlike the empty strings used for
                    // no objects.
                    Content = null;
                    header = null;
                    return;
                } else if (objects[0] is PlaneWall)
                {
                    Editor.StruturalDesigner.MembaranElements.Frame_MembranElementGrid meg = new StruturalDesigner.MembaranElements.Frame_MembranElementGrid(objects[0]);
                    Content = meg;
                    header = "Düzlem Duvar Editörü";
                    return;
                } else if (objects[0] is Connection_Designer_Form_)
                {
                    Create_Accordian(out Content, out header, objects);
                    return;
                    
                } else if (objects[0] is RectangularPanel)
                {
                    StructuralPanel_Control Content1=new StructuralPanel_Control(objects[0] as RectangularPanel);
                    Content=Content1;
                    header = "Dikdörtgen Alan " + NameFinder.GetObjectName(objects[0]);
                    return;
                }
            } else if (objects[0] is DetailBase)
            {
                Create_Accordian(out Content, out header, objects);
                return;
            } else if (objects[0] is Frame && objects[1] is AnalysisModel)
            {
                Create_Accordian(out Content, out header, objects);
                return;
            }
            // Every case with more than one object, and every single object that is not matched,
            // ends here with an accordion.
            Create_Accordian(out Content,out header,objects);
        }

        
        /// <summary>
        /// Uses the same dispatch as GetEditorWithNavigater, with different editors. Frame and
        /// BeamGroup get Frame_Control. Material, AnalysisModel and PlaneWall return null Content
        /// and header, so callers have to handle null as well as the empty strings given for no
        /// objects.
        /// </summary>
        public static void GetEditor(out Object Content, out String header, params Object[] objects)
        {
            if (objects.Length == 0)
            {
                Content = "";
                header = "";
                return;
            }
            else if (objects.Length == 1)
            {
                if (objects[0] is Frame)
                {
                    Content = new Frame_Control((Frame)objects[0]);
                    header = "Çubuk Özellik Editörü " + NameFinder.GetObjectName(objects[0]);
                    return;
                }
                else if (objects[0] is BeamGroup)
                {
                    Content = new Frame_Control(objects[0]);
                    header = "Kiriş Editörü " + NameFinder.GetObjectName(objects[0]);
                    return;
                }
                else if (objects[0] is ColumnGroup)
                {
                    Content = new Frame_Editor_Navigator((ColumnGroup)objects[0]);
                    header = "Kolon Editörü " + NameFinder.GetObjectName(objects[0]);
                    return;
                }
                else if (objects[0] is BracingGroup)
                {
                    Content = new Frame_Editor_Navigator((BracingGroup)objects[0]);
                    header = "Çapraz Editörü " + NameFinder.GetObjectName(objects[0]);
                    return;
                }
                else if (objects[0] is CompressionMemberGroup)
                {
                    Content = new Frame_Editor_Navigator((CompressionMemberGroup)objects[0]);
                    header = "Basınç Çubuğu Editörü " + NameFinder.GetObjectName(objects[0]);
                    return;
                }
                else if (objects[0] is Material || objects[0] is AnalysisModel)
                {
                    Content = null;
                    header = null;
                    return;
                }
                else if (objects[0] is PlaneWall)
                {
                   
                    Content =null;
                    header =null;
                    return;
                }
                else if (objects[0] is Connection_Designer_Form_)
                {
                    Create_Accordian(out Content, out header, objects);
                    return;

                }
                else if (objects[0] is RectangularPanel)
                {
                    StructuralPanel_Control Content1 = new StructuralPanel_Control(objects[0] as RectangularPanel);
                    Content = Content1;
                    header = "Dikdörtgen Alan " + NameFinder.GetObjectName(objects[0]);
                    return;
                }
            }
            else if (objects[0] is DetailBase)
            {
                Create_Accordian(out Content, out header, objects);
                return;
            } else if (objects[0] is Frame && objects[1] is AnalysisModel)
            {
                Create_Accordian(out Content, out header, objects);
                return;
            }
            Create_Accordian(out Content, out header, objects);
        }

        /// <summary>
        /// Adds one element per object, in input order, so list[i] always belongs to o[i]. Items
        /// are set to stay open when clicked and are fully expanded.
        /// </summary>
        private static void Create_Accordian(object[]o, AccordionControl s)
        {
            List<AccordionControlElement> list=new List<AccordionControlElement>();
           
            for (int i = 0; i < o.Length; i++)
            {
                list.Add(SeeElementAndCreateUIElement(o[i]) );
                list[i].BringToFront();
            }
            s.ItemsSource = list;
            foreach (AccordionItem item in s.Children)
            {
                if (item is AccordionItem)
                {
                    item.CollapseOnClick = false;
                    item.ExpandAllItems();
                }
            }
        }
    }
    
}
