/*
 * Column-to-beam connection editor, a user control whose whole layout comes from a XAML resource
 * loaded in its constructor. Through IEditorControl a host can pass objects to SetSource and read
 * Header.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using ZENTEZO.Structures.ConstructionLineDescriptions;
using ZENTEZO.Editor.Connections.BasePlateDescriptions;
using ZENTEZO.Editor.Connections.Bolts;
using ZENTEZO.Editor.Connections.Parts;
using ZENTEZO.Structures.CompanyDefaults;
using ZENTEZO.Structures;
using DevExpress.Xpf.Accordion;
using ZENTEZO.Editor.SolidModeling;
using ZENTEZO.Structures.Connections.ConnectionParts;
using ZENTEZO.Editor.General;
using ZENTEZO.Structures.Connections;
using ZENTEZO.Structures.Connections.ColumnBeam;

namespace ZENTEZO.Editor.Connections.ColumnToBeamConnections
{  /// <summary>
   /// Interaction logic for ColumnToBeam1ConnectionEditor.xaml
   /// </summary>
    public class ColumnToBeam1ConnectionEditor : UserControl,IEditorControl
    {
       
        public ColumnToBeam1ConnectionEditor()
        {
            // This has to run first in the constructor, so the control already has its XAML
            // content when construction returns.
            InitializeComponent();
        }
        public void SetSource(params object[] objects)
        {
          
        }

        public string Header
        {
            get;
        }

        public void InitializeComponent()
        {
            System.Windows.Application.LoadComponent(this, new System.Uri("/ZENTEZO.Editor;component/connections/columntobeamcon/columntobeam1conneditor.xaml", System.UriKind.Relative));
        }
    }
}
