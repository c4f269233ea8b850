/*
 * Two user controls hold an array of ConnectionCF2 values and rebuild it when a button is clicked,
 * adding a new entry after each existing one. SetData stores the array. Button_Click takes the
 * side from the clicked button's name without its last seven characters. "left" adds a connection
 * that reuses the gusset and has a zeroed plate, zeroed cuts and 3/3 welds. "bottom" adds a
 * default connection, and any other side adds nothing. Both classes run the same logic, and
 * SetData must be called before any click because the loop reads connections.
 */
using ZENTEZO.Editor.Connections.Parts;
using ZENTEZO.Structures.Connections.Foundations;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;

namespace ZENTEZO.Editor.Connections.FoundationConnections
{
    public partial class BasePlateGussetEditorShort : UserControl
    {
        private ConnectionCF2[] bx;
        public ConnectionCF2[] connections { get; set; }
        /// <summary>
        /// Keeps the caller's array by reference; a click later assigns a new array instead of
        /// changing this one.
        /// </summary>
        public void SetData(ConnectionCF2[] connections)
        {
            this.connections = connections;
         
        }

        public BasePlateGussetEditorShort()
        {
            this.InitializeComponent();
        }

        private void Button_Click(object sender, RoutedEventArgs e)
        {
            List<ConnectionCF2> list = new List<ConnectionCF2>();
            foreach (ConnectionCF2 c in connections)
            {
                list.Add(c);
                // The side is the name minus its last seven characters, so a name of length 11
                // yields its first 4. A name shorter than seven characters makes Substring throw.
                string s = (sender as Button).Name.Substring(0, (sender as Button).Name.Length - 7);
                // The new entry goes right after its source, so [A, B] becomes [A, A', B, B']. A'
                // gets a gusset built from A's gusset.
                if (s == "left") list.Add(new ConnectionCF2() { gusset = new Structures.Platenods.PlateGussetRectangle(c.gusset), plate = new Structures.Platenods.PlateRectangle(0, 0, 0, 0), cuts = new Structures.CorrugatedPlateCuts(0, 0), weld_backplate = new Structures.WeldSymbol(3, 3), welds = new Structures.WeldSymbol(3, 3) });
                else if (s == "bottom") list.Add(new ConnectionCF2());

            }
            // Anyone still holding the old array will not see the added entries.
            connections = list.ToArray();
        }
    }


    /// <summary>
    /// Interaction logic for BasePlateGussetEditor.xaml
    /// </summary>
    public partial class BasePlateGussetEditor : UserControl
    {
       
     


        private ConnectionCF2[] bz;
        public ConnectionCF2[] connections { get; set; }
        public void SetData(ConnectionCF2[] connections)
        {
            this.connections = connections;
            
        }

        public BasePlateGussetEditor()
        {
            this.InitializeComponent();
        }

        /// <summary>
        /// Same rebuild as the short editor: each connection is kept and followed by a left or
        /// bottom addition that depends on the button name.
        /// </summary>
        private void Button_Click(object sender, RoutedEventArgs e)
        {
            List<ConnectionCF2> list = new List<ConnectionCF2>();
            foreach (ConnectionCF2 c in connections)
            {
                list.Add(c);
                string s = (sender as Button).Name.Substring(0, (sender as Button).Name.Length - 7);
                if (s == "left") list.Add(new ConnectionCF2() { gusset = new Structures.Platenods.PlateGussetRectangle(c.gusset), plate = new Structures.Platenods.PlateRectangle(0, 0, 0, 0), cuts = new Structures.CorrugatedPlateCuts(0, 0), weld_backplate = new Structures.WeldSymbol(3, 3), welds = new Structures.WeldSymbol(3, 3) });
                else if (s == "bottom") list.Add(new ConnectionCF2());
                
            }
            connections = list.ToArray();
        }
    }





}
