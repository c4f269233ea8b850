/*
 * Editor control for CutFrameElementPlane cuts, plus two DataTemplateSelectors for cut data. The
 * end-plate selector sorts each EndPlateType into one of four category names, while the option
 * selector always uses "cutoptions". Both build a key from the item's runtime type name plus
 * "editTemplate". They pass name, key, selector and container to FindTemplate and return its
 * Finding result as a DataTemplate.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using ZENTEZO.Structures;
using ZENTEZO.Structures.ConstructionLineDescriptions;
using DevExpress.Xpf.Accordion;
using System.Windows.Forms.Integration;
using ZENTEZO.Editor.Connections.Parts;
using ZENTEZO.Structures.Connections.ConnectionParts;
using ZENTEZO.Editor.General;
using ZENTEZO.Structures.Connections;
using ZENTEZO.Structures.Connections.ConnectionCuts;
using ZENTEZO.Structures.Connections.Columns;

namespace ZENTEZO.Editor.Connections.Cuts
{
    /// <summary>
    /// Interaction logic for FrameEndPlaneCutEditor.xaml
    /// </summary>
    [EditorType(typeof(CutFrameElementPlane))]
    public class FrameEndPlaneCutEditor : UserControl,IEditorControl
    {
        public FrameEndPlaneCutEditor()
        {
            InitializeComponent();
           
        }
     
        public void SetSource(params object[] objects)
        {

        }

        public string Header
        {
            get;
        }

        /// <summary>
        /// The relative URI must match the lowercase resource path of the XAML in the
        /// ZENTEZO.Editor assembly. Moving or renaming the file without changing this string fails
        /// when the control is constructed.
        /// </summary>
        public void InitializeComponent()
        {
            System.Windows.Application.LoadComponent(this, new System.Uri("/ZENTEZO.Editor;component/connections/cuts/frameendplanecuteditor.xaml", System.UriKind.Relative));
        }
    }

    public class EndCutAlingDataTemplateSelector : DataTemplateSelector
    {
        public override DataTemplate SelectTemplate(object item, DependencyObject container)
        {
            // Any item that is not a CutFrameElementPlane, null included, leaves endplate null,
            // and the next check throws NullReferenceException.
            var endplate = item as CutFrameElementPlane;

            string findparttype;
            // ThroughSymmetric and ThroughSymmetric2 give Flushed. ThroughHaunchDouble,
            // ExtendedUnific, ThroughHaunchSingle and ExtendedTop1 give ExtendedUnific.
            // ExtendedBottom and ExtendedBottom2 give ExtendedBottom, and every other value falls
            // through to ExtendedTop.
            if (endplate.PlateTypes == EndPlateType.ThroughSymmetric2 || endplate.PlateTypes == EndPlateType.ThroughSymmetric || endplate.PlateTypes == EndPlateType.ThroughSymmetric2)
                findparttype = "Flushed";
            else if (endplate.PlateTypes == EndPlateType.ThroughHaunchDouble || endplate.PlateTypes == EndPlateType.ExtendedUnific ||endplate.PlateTypes==EndPlateType.ThroughHaunchSingle || endplate.PlateTypes == EndPlateType.ExtendedTop1)
                findparttype = "ExtendedUnific";

            else if (endplate.PlateTypes == EndPlateType.ExtendedBottom || endplate.PlateTypes == EndPlateType.ExtendedBottom2)
                findparttype = "ExtendedBottom";

            else 
                findparttype = "ExtendedTop";


            var pro = item;
            Type type;
            type = pro.GetType();
            // The key uses the runtime type, so a CutFrameElementPlane item yields
            // CutFrameElementPlaneeditTemplate, and a derived type yields its own name.
            FindTemplate FT = new FindTemplate(findparttype, type.Name + "editTemplate", this, container);
            // The explicit cast passes a null result through but throws InvalidCastException for
            // any other non-DataTemplate object.
            return (DataTemplate)FT.Finding();

        }
    }
    public class CutOptionTemplateSelector : DataTemplateSelector
    {
        public override DataTemplate SelectTemplate(object item, DependencyObject container)
        {
          
         

            var pro = item;
            Type type;
            type = pro.GetType();
            // Unlike the end-plate selector, the name is fixed and the item type is never checked,
            // so a null item throws at GetType.
            FindTemplate FT = new FindTemplate("cutoptions", type.Name + "editTemplate", this, container);
            return (DataTemplate)FT.Finding();

        }
    }
}
