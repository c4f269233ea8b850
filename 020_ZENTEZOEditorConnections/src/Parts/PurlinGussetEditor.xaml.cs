using ZENTEZO.Structures;
using ZENTEZO.Structures.Connections.ConnectionParts.Others;
using ZENTEZO.Structures.Usermakros;
using System;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;


namespace ZENTEZO.Editor.Connections.Parts
{
    public partial class PurlinGussetEditor : UserControl
    {
        /// <summary>
        /// Written by SetData and read by the Loaded handler, so the two stay in step only if
        /// SetData runs first.
        /// </summary>
        GirtPurlinGusset[] found_gusset;


        bool isshownenablemenu=true;
        public bool IsShownEnablemenu

        {
            get
            {
                return true;

            }
            set
            {

            }
        }

        /// <summary>
        /// One collected value set per editable field, rebuilt on every SetData call.
        /// </summary>
        MultiValueProperty property_b;
        MultiValueProperty property_h;
        MultiValueProperty property_c1;

        MultiValueProperty property_c2;
        MultiValueProperty property_thickness;
        MultiValueProperty property_material;

        public PurlinGussetEditor()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Loaded can fire more than once and after SetData. When it does, it replaces the
        /// thickness editor's DataContext that SetData assigned. Only the first gusset feeds these
        /// bindings.
        /// </summary>
        private void UserControl_Loaded(object sender, RoutedEventArgs e)
        {



            this.DataContext = found_gusset;
            // Create MultiBinding
            MultiBinding b = new MultiBinding();



            // A null or empty selection stops here, after DataContext has already been set.
            if (found_gusset == null || !found_gusset.Any()) return;

            // B, H, C1 and C2 are added only when non-null, so the converter gets between four and
            // eight values. The last four are always MinThickness, MaxThickness, Fy and Fu, in
            // that order.
            if (found_gusset[0].B != null)
                b.Bindings.Add(new Binding("B") { Source = found_gusset[0] });

            if (found_gusset[0].H != null)
                b.Bindings.Add(new Binding("H") { Source = found_gusset[0] });

            if (found_gusset[0].C1 != null)
                b.Bindings.Add(new Binding("C1") { Source = found_gusset[0] });
            if (found_gusset[0].C2 != null)
                b.Bindings.Add(new Binding("C2") { Source = found_gusset[0] });

            b.Bindings.Add(new Binding("MinThickness") { Source = found_gusset[0] });
            b.Bindings.Add(new Binding("MaxThickness") { Source = found_gusset[0] });

            b.Bindings.Add(new Binding("Fy") { Source = found_gusset[0] });
            b.Bindings.Add(new Binding("Fu") { Source = found_gusset[0] });

            b.Converter = new ListToStringConverter_Gusset();


            this.editor_thisckness.DataContext = b;





        }

        /// <summary>
        /// found_gusset must not be null, or Select throws ArgumentNullException. Each property
        /// collects one value per gusset, in selection order. parentobject may be null and is
        /// handed on as is.
        /// </summary>
        public void SetData(GirtPurlinGusset[] found_gusset, object[] parentobject = null)
        {
            this.found_gusset = found_gusset;
            property_b = found_gusset.Select(x => x.B).ToArray();
            property_h = found_gusset.Select(x => x.H).ToArray();
            property_c1 = found_gusset.Select(x => x.C1).ToArray();
            property_c2 = found_gusset.Select(x => x.C2).ToArray();

            property_thickness = found_gusset.Select(x => x.Thickness).ToArray();
            property_material = found_gusset.Select(x => x.Material).ToArray();

            property_b.AddParentObject(parentobject);
            property_h.AddParentObject(parentobject);

            property_c1.AddParentObject(parentobject);
            property_c2.AddParentObject(parentobject);
            property_thickness.AddParentObject(parentobject);

            property_material.AddParentObject(parentobject);




            this.DataContext = found_gusset;



            // The material editor gets the collected materials before any text binding is made.
            editor_material.SetData(property_material);



            // A binding with no Path and an explicit Source ties Text to the collected object
            // itself, whatever the editor's DataContext is.
            Binding binding_b = new Binding();
            binding_b.Source = property_b;

            this.editor_B.SetBinding(TextBox.TextProperty, binding_b);


            Binding binding_h = new Binding();
            binding_h.Source = property_h;

            this.editor_H.SetBinding(TextBox.TextProperty, binding_h);




            Binding binding_c1 = new Binding();
            binding_c1.Source = property_c1;

            this.editor_C1.SetBinding(TextBox.TextProperty, binding_c1);


            Binding binding_c2 = new Binding();
            binding_c2.Source = property_c2;

            this.editor_C2.SetBinding(TextBox.TextProperty, binding_c2);




            // The thickness editor works from DataContext, unlike the text fields, which bind
            // through Source.
            editor_thisckness.DataContext = property_thickness;
            editor_thisckness.IsEnabled = false;
            if (isshownenablemenu == true)
            {
                editor_thisckness.IsEnabled = true;

            }




            if (!IsShownEnablemenu)
            {
                this.checkbox_oluştur.Visibility = Visibility.Collapsed;

            }



            if (PictureVisibilty == Visibility.Collapsed)
            {
                this.grid_picture.Visibility = Visibility.Collapsed;
            }

        }


     

        /// <summary>
        /// The getter returns null when the editor's DataContext is not a MultiValueProperty. The
        /// setter changes only DataContext, so it does not move the Text binding made in SetData.
        /// </summary>
        public MultiValueProperty B
        {
            get
            {
                return editor_B.DataContext as MultiValueProperty;
            }
            set
            {
                editor_B.DataContext = value;
            }
        }

        public MultiValueProperty H
        {
            get
            {
                return editor_H.DataContext as MultiValueProperty;
            }
            set
            {

                editor_H.DataContext = value;

            }
        }
        public MultiValueProperty C1
        {
            get
            {
                return editor_C1.DataContext as MultiValueProperty;
            }
            set
            {

                editor_C1.DataContext = value;

            }
        }

        public MultiValueProperty C2
        {
            get
            {
                return editor_C2.DataContext as MultiValueProperty;
            }
            set
            {

                editor_C2.DataContext = value;

            }
        }

        public MultiValueProperty Material
        {
            get
            {
                return editor_material.DataContext as MultiValueProperty;
            }
            set
            {

                editor_material.DataContext = value;

            }
        }


        public MultiValueProperty Thickness
        {
            get
            {
                return this.editor_thisckness.DataContext as MultiValueProperty;
            }

            set
            {
                this.editor_thisckness.DataContext = value;
            }
        }



        /// <summary>
        /// No backing field; reads and writes grid_picture directly.
        /// </summary>
        public Visibility PictureVisibilty
        {
            get
            {

                return grid_picture.Visibility;
            }
            set
            {
                this.grid_picture.Visibility = value;
            }
        }



      


    }


}
