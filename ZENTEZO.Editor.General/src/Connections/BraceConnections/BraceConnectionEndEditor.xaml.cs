/*
 * Registered through EditorType as the editor for BraceConnectionEnd objects, and implements the
 * IEditorControl members SetSource and Header. The control keeps no state of its own. Every object
 * passed to SetSource goes unchanged to the nested plate editor, and this control does no
 * filtering or casting. Header is a constant title that does not depend on the selection.
 */
using DevExpress.Xpf.Accordion;
using ZENTEZO.Editor.Connections.Parts.Gussets;
using ZENTEZO.Editor.General;
using ZENTEZO.Structures.Connections.Brace;
using ZENTEZO.Structures.Bolts;
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Shapes;
using ZENTEZO.Structures.GeometryDom.GeomertyItems;
using Polyline = ZENTEZO.Structures.GeometryDom.GeomertyItems.Polyline;
using LocationAndPlane = ZENTEZO.Structures.GeometryDom.LocationAndPlane;

using static System.Math;

using Part = ZENTEZO.Structures.Parts.Part;
using CSection = ZENTEZO.Structures.Sections.CSection;
using ZENTEZO.References.BaseClasses;
using ZENTEZO.Structures.Sections;
using ZENTEZO.Structures.References;
using ZENTEZO.Structures.Parts;
using ZENTEZO.Structures.GeometryDom;
using ZENTEZO.Structures.Material;
using ZENTEZO.Structures.Conditions;
using ZENTEZO.Structures.Usermakros;
using ZENTEZO.Structures.FiniteElements;
using ZENTEZO.Structures.Forces;


using BasePlate = ZENTEZO.Structures.Connections.ColumnBase.BasePlate;
using ZENTEZO.Structures.Connections.ColumnBase;
using ZENTEZO.Structures.Connections.IConnecions;
using ZENTEZO.Structures.Connections.Connectors.YConnectorBracea;
using ZENTEZO.Structures.Connections.Connectors;
using ZENTEZO.Structures.Connections;

using ZENTEZO.Structures.SectionDesigner.Sections;
using System.ComponentModel;
using DevExpress.Mvvm;
using ZENTEZO.Structures.Expresions;
using ZENTEZO.Structures.SectionDesigner;
using ZENTEZO.Structures.SectionDesigner.EndConditions;
using ZENTEZO.Structures.Bolts.Holes;
using ZENTEZO.Structures.Connections.Connectors.BoltConnectors;
using ZENTEZO.Editor.Connections.Bolts;
using ZENTEZO.Structures.Bolts.BoltsPattern;
using ZENTEZO.Structures.Grids;
using ZENTEZO.Structures.GeometryDom.CadHelper;
using Solid.Namings;

namespace ZENTEZO.Editor.Connections.BraceConnections
{
    /// <summary>
    /// Interaction logic for BraceConnectionEndEditor.xaml
    /// </summary>
    [EditorType(typeof(BraceConnectionEnd))]
    public partial class BraceConnectionEndEditor : UserControl,IEditorControl
    {
        public BraceConnectionEndEditor()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Because the parameter is params, a caller may pass objects one by one or as an existing
        /// array. When an array is passed, that same array instance reaches plate_editor.
        /// </summary>
        public void SetSource(params object[] objects)
        {
           plate_editor.SetSource(objects);
        }

        /// <summary>
        /// Constant title text; it stays the same whatever objects SetSource received.
        /// </summary>
        public string Header =>"تنظیمات صفحه انتهایی بادبند";
    }
}
