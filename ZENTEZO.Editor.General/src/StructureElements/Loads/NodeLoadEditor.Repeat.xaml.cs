/*
 * A user control for one nodal point load, which the main window stacks beside the selection's
 * editor, one for each NodePointLoad on a selected joint. Unlike the other editors, it has no
 * EditorType mark and does not implement IEditorControl.
 */
using FeMesher;
using ZENTEZO.Editor.General;
using ZENTEZO.Editor.StructureElements.Grids;
using ZENTEZO.FiniteElements.Loads;
using ZENTEZO.FiniteElements.Loads.NodeLoads;
using ZENTEZO.Graphics;
using ZENTEZO.Structures.Usermakros;
using System.Windows;
using System.Windows.Controls;
using CadDrawing;
using ZENTEZO.Editor.StructureElements.Loads;
using System.ComponentModel;
using ZENTEZO.Structures;
using DevExpress.Xpf.Grid;
using System.CodeDom.Compiler;
using System.Diagnostics.CodeAnalysis;
using System.Windows.Markup;
#pragma warning disable CA1812, CS1591
namespace ZENTEZO.Editor.StructureElements.Loads
{
    /// <summary>
    /// Interaction logic for NodeLoadEditor.xaml
    /// </summary>
    public partial class NodeLoadEditor : System.Windows.Controls.UserControl
    {
        /// <summary>
        /// Public field for the point where the load acts.
        /// </summary>
        public Vector3d Location;

        public NodeLoadEditor()
        {

        }

        /// <summary>
        /// The main window's selection handler calls this once for each point load on a selected
        /// joint, passing that joint's NodeLocation as the location.
        /// </summary>
        public NodeLoadEditor(NodePointLoad load, Vector3d location)
        {

        }

        /// <summary>
        /// Private, so only this class calls it with a point load.
        /// </summary>
        private void ApplyLoad(NodePointLoad load)
        {

        }
    }
}
