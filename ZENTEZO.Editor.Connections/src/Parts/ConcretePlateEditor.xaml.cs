/*
 * Collects the material and thickness of one or more plates into MultiValueProperty lists, one
 * entry per plate in array order, and makes the control its own binding source so the XAML can
 * show them together. SetData is the only entry point, and the lists exist only after it has been
 * called.
 */
using DevExpress.Xpf.Core;

using ZENTEZO.Structures;
using ZENTEZO.Structures.Connections.ConnectionParts.BaseParts;

using System;
using System.Windows;
using System.Windows.Controls;

namespace ZENTEZO.Editor.Connections.Parts
{
    /// <summary>
    /// Interaction logic for ConcretePlateEditor.xaml
    /// </summary>
    public partial class ConcretePlateEditor : UserControl
    {
        PartPlate[] plate;
        #region MultiValue Propertys

        MultiValueProperty material;

        public MultiValueProperty Material
        {
            get { return material; }
            set { material = value; }
        }

        MultiValueProperty thickness;

        public MultiValueProperty Thickness
        {
            get { return thickness; }
            set { thickness = value; }
        }




        #endregion
        public ConcretePlateEditor()
        {
            InitializeComponent();
           
         

        }
       

        /// <summary>
        /// Each call creates new lists, so values from an earlier selection are dropped. A null
        /// array is accepted and leaves both lists empty, while an empty array throws. Example: two
        /// plates of thickness 10 and 12 give Thickness.Values = [10, 12].
        /// </summary>
        public void SetData(PartPlate[] plate)
        {

            Material = new MultiValueProperty();
            Thickness = new MultiValueProperty();

            if (plate != null)
            {
                if (plate.Length == 0)
                {
                    throw new Exception("alınan parçalardan hiç birisi plaka değil. sadece plakalar aynı anda düzenlenebilmelidir");

                }

                // Becomes true when at least one selected plate has the BetonPlakası position
                // type.
                bool iscreate = false;
                foreach (var item in plate)
                {
                    Material.Values.Add(item.Material);
                    Thickness.Values.Add(item.Size.Thickness);
                    if (item.Type == PlatePositionType.BetonPlakası)
                        iscreate = true;

                }


                this.DataContext = new { iscreate = iscreate };


            }


            this.DataContext = this;
          
            this.plate = plate;



        }


    }
}
