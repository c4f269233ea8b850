using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using Drawing;
using ZENTEZO.Editor.General;
using ZENTEZO.Editor.StructureElements.Loads;
using ZENTEZO.FiniteElements.Loads.NodeLoads;
using ZENTEZO.Graphics.Drawing.Entities;
using ZENTEZO.Structures;
using ZENTEZO.Structures.StructureElements;

namespace ZENTEZO.Editor
{
    /// <summary>
    /// The program's main window: the model (a Structure, the current container of the documents),
    /// its objects in the 3D view and in a list to select them from, the editor of the selected
    /// objects beside them, and a menu of the program's jobs.
    /// </summary>
    public partial class StructuralDesignMainWindow : Window
    {
        static StructuralDesignMainWindow current;

        readonly WPFDraw draw = new WPFDraw();
        readonly ObservableCollection<object> modelobjects = new ObservableCollection<object>();
        Structure structure;

        public StructuralDesignMainWindow()
        {
            InitializeComponent();
            current = this;
            WPF.DrawVtk = draw;
            modellist.ItemsSource = modelobjects;
            CreateMenu();
            SetStructure(new Structure());
            // A value changed in an editor lays the objects it names again, then the model is shown.
            Structures.Usermakros.MultiValueProperty.PropertyChangedFinish += info => Dispatcher.Invoke(() => { StructuralDesignJobs.UpdateChangedObjects(info); UpdateView(); });
        }

        /// <summary>
        /// Makes the structure the one the program shows and the documents' current container.
        /// </summary>
        void SetStructure(Structure structure)
        {
            this.structure = structure;
            Structure.CurrentUIStructure = structure;
            Global.DegiskenlikMerkezi.CurrentContainer.Structure = structure;
            modelobjects.Clear();
            UpdateView();
        }

        /// <summary>
        /// The view and the list take the model's members, groups, connections and load cases as
        /// they are now, and the CAD lines still to convert.
        /// </summary>
        void UpdateView()
        {
            var objects = StructuralDesignJobs.ModelObjects(structure, cadlines);
            foreach (var o in modelobjects.Except(objects).ToArray())
                modelobjects.Remove(o);
            foreach (var o in objects.Except(modelobjects).ToArray())
                modelobjects.Add(o);
            draw.DrawnEntities.Clear();
            draw.DrawElements(objects.OfType<IDrawableObject>());
            draw.DrawnEntities.Add(new Drawing.Entities.EntityGroup(objects.OfType<Entity>().ToArray()));
        }

        object[] Selected => modellist.SelectedItems.Cast<object>().ToArray();

        private void modellist_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            ObjectEditorFinder.GetEditorWithNavigater(out object content, out string header, Selected);
            // Beside the editor, the loads on the first selected element and those at the
            // selected members' ends, their values edited there.
            var loads = new STElemenetLoadEditor();
            loads.SetData(Selected.OfType<StructureElement>().ToArray());
            var panel = new StackPanel { Children = { new ContentControl { Content = content }, loads } };
            foreach (var joint in StructuralDesignJobs.Joints(Selected))
                foreach (var load in structure.GetLoadsOfObject(joint).OfType<NodePointLoad>())
                    panel.Children.Add(new NodeLoadEditor(load, joint.NodeLocation));
            ShowInPanel(header, panel);
        }

        void ShowInPanel(string header, object content)
        {
            editorpanel.Header = header;
            editorpanel.Content = content;
        }

        /// <summary>
        /// Adds the objects to the model (StructuralDesignJobs.AddStructuralObjects) and the view.
        /// </summary>
        public static void AddStructuralObjects(params StructureBaseElement[] objects)
        {
            StructuralDesignJobs.AddStructuralObjects(objects);
            current?.UpdateView();
        }

        /// <summary>
        /// Updates the objects added since the last call (StructuralDesignJobs.UpdateStructuralObjects)
        /// and shows the model again.
        /// </summary>
        public static void UpdateStructuralObjects()
        {
            StructuralDesignJobs.UpdateStructuralObjects();
            current?.UpdateView();
        }
    }
}
