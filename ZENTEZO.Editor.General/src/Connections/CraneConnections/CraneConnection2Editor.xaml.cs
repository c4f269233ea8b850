/*
 * Editor for the second crane connection type, tagged with EditorType for ConnectionCrane2. The
 * constructor loads the cranecon2 XAML resource, and SetSource keeps the passed connection array
 * in a private field.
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
using ZENTEZO.Structures.Connections.Cranes;

namespace ZENTEZO.Editor.Connections.CraneConnections
{
    /// <summary>
    /// Interaction logic for CraneConnection2Editor.xaml
    /// </summary>
    [EditorType(typeof(ConnectionCrane2))]
    public class CraneConnection2Editor : UserControl,IEditorControl
    {
        /// <summary>
        /// Holds the connections given to SetSource, and is null until then or after a call with
        /// another argument type.
        /// </summary>
        ConnectionCrane2[] connecions;

        public CraneConnection2Editor()
        {
            InitializeComponent();
          
        }

        public void SetSource(params object[] objects)
        {
            // Only succeeds when the caller's ConnectionCrane2[] itself becomes the params array.
            // Connections passed as separate arguments are wrapped in an object[], and the cast
            // yields null.
            this.connecions = (objects as ConnectionCrane2[]);
        }

        public string Header
        {
            get;
        }

        public void InitializeComponent()
        {
            System.Windows.Application.LoadComponent(this, new System.Uri("/ZENTEZO.Editor;component/connections/cranecon/cranecon2.xaml", System.UriKind.Relative));
        }
    }



}
