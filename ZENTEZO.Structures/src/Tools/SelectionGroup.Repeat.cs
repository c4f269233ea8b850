/*
 * Declares a named, auto-saved group of selected model objects. GetAllElements gathers its
 * structure elements and then its connections, keeping only those marked visible, and ToString
 * shows the group's name.
 */
using System.Collections.Generic;
using System.Linq;
using CoreApi.AutoSaving;
using ZENTEZO.Structures.Connections;

namespace ZENTEZO.Structures.Tools
{
    public partial class SelectionGroup:AutoSavable
    {
        internal SelectionGroup()
        {
        }

        public SelectionGroup(string groupname)
        {
            
        }

        public string Name { get; set; }


        public object[] GetAllElements()
        {
            var itemsArray = new List<object>();

            


            // Structure elements come before connections in the returned array, each filtered on
            // its own IsVisible.
            itemsArray.AddRange(StructuresOfTheElements().Where(item=>item.IsVisible));
            itemsArray.AddRange(ConnectionsOfTheElements().Where(item=>item.IsVisible));

            return itemsArray.ToArray();
        }

        public void AddObject(object[] objects)
        {
            

            
        }

        public void RemoveObjects(object[] objects)
        {


            

            

        }

        public override string ToString()
        {
            
                return Name;
            
        }
    }
}
