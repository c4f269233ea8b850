/*
 * Edits the rectangle sizes, material and thickness of one or more end plates at once. SetData
 * fills eight MultiValueProperty lists with one entry per plate in array order. It then makes the
 * control its own binding source and attaches one shared handler to the six size lists. When a
 * size list raises its change event, the handler either reloads that list from the plates or
 * writes each entry back to the plate at the same index. List order must therefore match the
 * plates array.
 */
using DevExpress.Xpf.Core;

using ZENTEZO.Structures;
using ZENTEZO.Structures.Connections.ConnectionParts.BaseParts;
using ZENTEZO.Structures.Connections.ConnectionParts.EndPlate;
using ZENTEZO.Structures.Usermakros;

using System;
using System.Windows;
using System.Windows.Controls;

namespace ZENTEZO.Editor.Connections.Parts
{
    /// <summary>
    /// Interaction logic for EndPlateRectangleEditor.xaml
    /// </summary>
    public partial class EndPlateRectangleEditor : UserControl
    {
        /// <summary>
        /// Selection being edited; index i here lines up with index i in every value list. The
        /// change handler reads the plates from this field, not from the SetData argument.
        /// </summary>
        PartPlateFrameEndRectangle[] plate;
        #region MultiValue Propertys

        MultiValueProperty b;

        public MultiValueProperty B
        {
            get { return b; }
            set { b = value; }
        }

        MultiValueProperty h;

        public MultiValueProperty H
        {
            get { return h; }
            set { h = value; }
        }

        /// <summary>
        /// Field b1 backs the property Bl, b2 backs Br, and h1 and h2 back Ht and Hb.
        /// </summary>
        MultiValueProperty b1;

        public MultiValueProperty Bl
        {
            get { return b1; }
            set { b1 = value; }
        }

        MultiValueProperty b2;

        public MultiValueProperty Br
        {
            get { return b2; }
            set { b2 = value; }
        }

        MultiValueProperty h1;

        public MultiValueProperty Ht
        {
            get { return h1; }
            set {h1 = value; }
        }

        MultiValueProperty h2;

        public MultiValueProperty Hb
        {
            get { return h2; }
            set { h2 = value; }
        }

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
        public EndPlateRectangleEditor()
        {
            InitializeComponent();
           
         

        }
        /// <summary>
        /// Picks a case from the reported property name, and each of the six size cases works the
        /// same way. When IsNewValues is set, the matching list is cleared and refilled from the
        /// plates. Otherwise each list entry is cast to double and stored in the plate at the same
        /// index. A null or empty selection makes a case do nothing. Any other name goes to default
        /// and is ignored.
        /// </summary>
        void MultiValueProperty_PropertyChangedEvent(PropertyCahngedInfo info)
        {
            switch (info.PropertyName)
            {
                case "B":
                    if (plate != null)
                    {
                        if (plate.Length == 0)
                        {
                            return;
                        }
                        if (info.IsNewValues)
                        {
                            B.ClearAll();

                            foreach (var item in plate)
                            {
                                B.Values.Add(item.Size.B);
                            }
                        }
                        else
                        {
                            // The write-back needs B.Values to hold at least plate.Length entries,
                            // each unboxing to double, or it throws. Example: with two plates and
                            // B.Values = [200.0, 250.0], plate[0].Size.B becomes 200 and
                            // plate[1].Size.B becomes 250.
                            for (int i = 0; i < plate.Length; i++)
                            {
                                plate[i].Size.B = (double)B.Values[i];
                            }

                        }
                    }
                    break;
                case "H":
                    if (plate != null)
                    {
                        if (plate.Length == 0)
                        {
                            return;
                        }

                        if (info.IsNewValues)
                        {
                            H.ClearAll();

                            foreach (var item in plate)
                            {
                                H.Values.Add(item.Size.H);
                            }
                        }
                        else
                        {
                            for (int i = 0; i < plate.Length; i++)
                            {
                                plate[i].Size.H = (double)H.Values[i];
                            }
                        }
                    }
                    break;

                // The event name is B1, but the list it updates is Bl. The same pattern follows:
                // B2 maps to Br, H1 to Ht and H2 to Hb.
                case "B1":
                    if (plate != null)
                    {
                        if (plate.Length == 0)
                        {
                            return;
                        }

                        if (info.IsNewValues)
                        {
                            Bl.ClearAll();

                            foreach (var item in plate)
                            {
                                Bl.Values.Add(item.Size.B1);
                            }
                        }
                        else
                        {
                            for (int i = 0; i < plate.Length; i++)
                            {
                                plate[i].Size.B1 = (double)Bl.Values[i];
                            }
                        }
                    }
                    break;
                case "B2":
                    if (plate != null)
                    {
                        if (plate.Length == 0)
                        {
                            return;
                        }
                        if (info.IsNewValues)
                        {
                            Br.ClearAll();

                            foreach (var item in plate)
                            {
                                Br.Values.Add(item.Size.B2);
                            }
                        }
                        else
                        {
                            for (int i = 0; i < plate.Length; i++)
                            {
                                plate[i].Size.B2 = (double)Br.Values[i];
                            }
                        }
                    }
                    break;
                case "H1":
                    if (plate != null)
                    {
                        if (plate.Length == 0)
                        {
                            return;
                        }
                        if (info.IsNewValues)
                        {
                            Ht.ClearAll();

                            foreach (var item in plate)
                            {
                                Ht.Values.Add(item.Size.H1);
                            }
                        }
                        else
                        {
                            for (int i = 0; i < plate.Length; i++)
                            {
                                plate[i].Size.H1 = (double)Ht.Values[i];
                            }
                        }
                    }
                    break;
                case "H2":
                    if (plate != null)
                    {
                        if (plate.Length == 0)
                        {
                            return;
                        }
                        if (info.IsNewValues)
                        {
                            Hb.ClearAll();

                            foreach (var item in plate)
                            {
                                Hb.Values.Add(item.Size.H2);
                            }
                        }
                        else
                        {
                            for (int i = 0; i < plate.Length; i++)
                            {
                                plate[i].Size.H2 = (double)Hb.Values[i];
                            }
                        }
                    }
                    break;



                default:
                    break;
            }

        }

        private void UserControl_Loaded_1(object sender, RoutedEventArgs e)
        {



        }

        /// <summary>
        /// Each call replaces all eight lists with new objects, so the subscriptions below are made
        /// again for every new set of lists. A null array leaves every list empty. An empty array
        /// throws before DataContext is set or any handler is attached.
        /// </summary>
        public void SetData(PartPlateFrameEndRectangle[] plate)
        {

            B = new MultiValueProperty();
            H = new MultiValueProperty();
            Bl = new MultiValueProperty();
            Br = new MultiValueProperty();
            Ht = new MultiValueProperty();
            Hb = new MultiValueProperty();
            Material = new MultiValueProperty();
            Thickness = new MultiValueProperty();

            if (plate != null)
            {
                if (plate.Length == 0)
                {
                    throw new Exception("alınan parçalardan hiç birisi plaka değil. sadece plakalar aynı anda düzenlenebilmelidir");

                }


                // One pass adds the same plate's values to all eight lists, which keeps their
                // indexes aligned with the plates array.
                foreach (var item in plate)
                {
                    B.Values.Add(item.Size.B);
                    H.Values.Add(item.Size.H);
                    Bl.Values.Add(item.Size.B1);
                    Br.Values.Add(item.Size.B2);
                    Ht.Values.Add(item.Size.H1);
                    Hb.Values.Add(item.Size.H2);
                    Material.Values.Add(item.Material);
                    Thickness.Values.Add(item.Size.Thickness);


                }



            }


            this.DataContext = this;
            // Only the six size lists get the handler, so the change handler never writes Material
            // and Thickness back to the plates.
            B.PropertyChangedEvent += MultiValueProperty_PropertyChangedEvent;
            H.PropertyChangedEvent += MultiValueProperty_PropertyChangedEvent;
            Bl.PropertyChangedEvent += MultiValueProperty_PropertyChangedEvent;
            Br.PropertyChangedEvent += MultiValueProperty_PropertyChangedEvent;
            Ht.PropertyChangedEvent += MultiValueProperty_PropertyChangedEvent;
            Hb.PropertyChangedEvent += MultiValueProperty_PropertyChangedEvent;
            this.plate = plate;



        }


    }
}
