using ZENTEZO.FiniteElements.Loads;
using ZENTEZO.FiniteElements.Loads.FrameLoads;
using ZENTEZO.Graphics;
using ZENTEZO.Structures.StructureElements;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;

namespace ZENTEZO.Editor.StructureElements.Loads
{
    /// <summary>
    /// Interaction logic for STElemenetLoadEditor.xaml
    /// </summary>
    public partial class STElemenetLoadEditor : UserControl
    {
        public STElemenetLoadEditor()
        {
            InitializeComponent();
        }

        public void SetData(StructureElement[] elements)
        {
            // An empty selection leaves the panel as it was; otherwise only the first element is
            // shown, with one editor per load applied to it.
            if (elements.Length == 0)
                return;
            Elements = elements;
            var obj = elements[0];
            textblock.Text = obj.GetType().Name;
            editor_loads.Items.Clear();
            foreach (var load in obj.AppliedLoads)
            {
                if (load is TekilLoadsFrame single)
                    editor_loads.Items.Add(new SingleLoadEditor(single));
                else if (load is YayılıLoadsFrame distributed)
                    editor_loads.Items.Add(new FrameDisturubitedLoadEditor(distributed));
            }
        }

        public StructureElement[] Elements { get; set; }
    }
}
