/*
 * Edits which bolts to leave out of linear bolt or anchor patterns, typed as index lists such as
 * "1,3-5". SetData stores the patterns, wraps them in a MultiValueProperty for EXCEPTINDEX and
 * shows one of that property's entries in the text box, and the property's change event keeps the
 * box in step. DeleteIndexString parses the box once per pattern through TextBoxUtil and joins the
 * results with semicolons, so SetData must run before it is read.
 */
using ZENTEZO.Structures.Shapes;
using ZENTEZO.Structures.Usermakros;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Documents;
using System.Xml.Serialization;
using ZENTEZO.Structures.Connections.Connectors.BoltConnectors;
using ZENTEZO.Structures.Connections.Connectors;
using ZENTEZO.Structures.Connections.Connectors.AnchorBolts;
using ZENTEZO.Structures.Connections;

namespace ZENTEZO.Editor.Connections.Bolts
{
    /// <summary>
    /// Interaction logic for AnchorBoltEditor.xaml
    /// </summary>
    public partial class LinearPattenDeleteEditor : UserControl
    {
        /// <summary>
        /// The patterns being edited; DeleteIndexString walks this array and uses each pattern's
        /// LinearBoltIndexes length as its bolt count.
        /// </summary>
        ILinearBoltAnchor[] linearobjects;
        MultiValueProperty property;
        public LinearPattenDeleteEditor()
        {
            InitializeComponent();
        }


        /// <summary>
        /// The three overloads do the same work: keep the array, build a new EXCEPTINDEX property
        /// over it and refresh the box. They differ only in element type.
        /// </summary>
        public void SetData(BoltLinear[] bolts)
        {


            this.linearobjects = bolts;
            property = new MultiValueProperty(bolts, PropertyType.EXCEPTINDEX);
            SetMenu();
        }


        public void SetData(AnchorBoltLinear[] anchors)
        {
            this.linearobjects = anchors;
            property = new MultiValueProperty( anchors, PropertyType.EXCEPTINDEX);
            SetMenu();
            System.Diagnostics.Debug.WriteLine("Setting linear deleting distances count={0} of linearobjects count={1}", property.Values.Length, linearobjects.Length);
        }

        public void SetData(ILinearBoltAnchor[] bolts)
        {
            this.linearobjects = bolts;
            property = new MultiValueProperty(bolts, PropertyType.EXCEPTINDEX);

            SetMenu();

        }

        void SetMenu()
        {
            if (property == null)
                return;
            // The handler is attached to the property just built, so later EXCEPTINDEX changes
            // reported through it rewrite the box.
            this.property.PropertyChangedGeneric += property_PropertyChangedsingle;
            // The box is filled only for a multi-valued property, from the entry at index 1, and
            // is emptied when there are fewer than two entries. Otherwise it keeps its text.
            if (property.MultiValue)
            {
                int lineardistanceindex = 1;
                if (lineardistanceindex < property.Values.Length)
                {
                    this.TextBox_deletelist.Text = property.Values[lineardistanceindex];
                }
                else
                {
                    this.TextBox_deletelist.Text = "";
                }


            }


        }



        void property_PropertyChangedsingle(Structures.Usermakros.PropertyCahngedInfo info)
        {
            // Other property types are ignored, and the box follows the same index-1 rule as
            // SetMenu.
            if (info.PropertyType == Structures.Usermakros.PropertyType.EXCEPTINDEX)
            {
                int lineardistanceindex = 1;
                if (lineardistanceindex < info.Values.Length)
                {
                    this.TextBox_deletelist.Text = info.Values[lineardistanceindex];
                }
                else
                {
                    this.TextBox_deletelist.Text = "";
                }

            }
        }

        public string DeleteIndexString
        {
            get {
                StringBuilder sb = new StringBuilder();
                // Each pattern gets one segment ended by ";", even when the segment is empty. With
                // the box "0,2-5", a pattern of 4 bolts gives "0,2,3" because the range stops at
                // 3, and one of 10 bolts gives "0,2,3,4,5". The result is "0,2,3;0,2,3,4,5;".
                for (int i = 0; i < linearobjects.Length; i++)
                {
                    int[] indexs=TextBoxUtil.GetDeleteIndexRange(TextBox_deletelist.Text, linearobjects[i].LinearBoltIndexes.Length);
                    if (indexs.Length>0)
                    {
                        string s = TextBoxUtil.Merge(indexs);
                        sb.Append(s);
                    }
                    sb.Append(";");

                }
                return sb.ToString();
            
            }
            set {
                // The setter puts the text into the box as given, with no parsing or splitting on
                // semicolons.
                TextBox_deletelist.Text = value;
            }
        }


        int[] getdeleteindex(ILinearBoltAnchor obj)
        {
            if (string.IsNullOrEmpty(this.TextBox_deletelist.Text))
                return new int[] { };
            var l = Editor.TextValueConvertor.GetValueFromString(this.TextBox_deletelist.Text);

            return l;
        }
    }

    public static class TextBoxUtil
    {
        /// <summary>
        /// Reads a comma list of single indexes and "a-b" ranges after removing spaces. Single
        /// numbers are kept as typed, while ranges stop at max - 1. Order and duplicates are kept,
        /// so "1, 3-5,1" with max 5 gives 1, 3, 4, 1.
        /// </summary>
        public static int[] GetDeleteIndexRange(string exceptindex,int max)
        {

            exceptindex = exceptindex.Replace(" ", "");
            System.Collections.Generic.List<int> indexes = new System.Collections.Generic.List<int>();
            if (exceptindex.Length == 0)
                return new int[] { };
            // Only one trailing comma is dropped. An empty part elsewhere, as in "1,,2", reaches
            // int.Parse and throws FormatException.
            if (exceptindex[exceptindex.Length - 1] == ',')
                exceptindex = exceptindex.Substring(0, exceptindex.Length - 1);
            int commaindex = exceptindex.IndexOf(",");
            int index = -1;
            while (true)
            {
                int endindex = commaindex < 0 ? exceptindex.Length : commaindex;
                // index holds the previous comma (-1 at the start) and endindex holds the next
                // comma or the text's end, so each part lies between them.
                string s = exceptindex.Substring(index+1, endindex-index-1);
      
                if (s.Contains('-'))
                {
                    string[] ranges=s.Split('-');
                    // A part with more than one dash, such as "1-2-3", splits into more than two
                    // pieces and is skipped without error.
                    if (ranges!=null&ranges.Length==2)
                    {
                       int r1= int.Parse(ranges[0]);
                       
                 
                            int r2 = int.Parse(ranges[1]);
                       
                      
                        for (int i = r1; i <= Math.Min(r2, max-1); i++)
                        {
                            indexes.Add(i);
                        }
                        
                    }
                
                  
                }
                else
                {
                    int a = int.Parse(s);
                    indexes.Add(a);
                }
                if (commaindex < 0)
                    break;
                index=commaindex;
                commaindex = exceptindex.IndexOf(",", commaindex + 1);
                
                
            }




            return indexes.ToArray();

        }

        /// <summary>
        /// Joins the numbers with commas and no trailing comma; an empty array gives an empty
        /// string.
        /// </summary>
        public static string Merge(int[] ints)
        {
            StringBuilder sb = new StringBuilder();
            for (int i = 0; i < ints.Length; i++)
            {
                sb.Append(ints[i]);
                if (i<ints.Length-1)
                {
                    sb.Append(",");
                }
               
                
            }
            return sb.ToString();
        }
    }
}
