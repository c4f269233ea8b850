/*
 * Keeps a named selection of structure elements and connection elements in two public lists, with
 * flags for visibility and a CAD layer. AddObject and RemoveObjects sort the given objects into
 * the matching list by type and ignore any other kind. GetAllElements expands the members into the
 * details, connectors and used elements they bring along, while ElementCount counts only the
 * direct members.
 */
using ZENTEZO.Structures.Connections;
using System.Collections.Generic;
using System;
using System.Linq;
using ZENTEZO.Structures.Models;
using CoreApi.AutoSaving;
using ZENTEZO.Structures.Connections.ConnectionParts;

namespace ZENTEZO.Structures.Tools
{
    public partial class SelectionGroup : AutoSavable
    {
        public bool IsCadLyer =false;
        string _Name;
        public string Name
        {
            get => _Name;
            set
            {
                _Name = value;
            }
        }

        public List<StructureBaseElement> elements = new List<StructureBaseElement>();

        public List<ConnectionElement> conels = new List<ConnectionElement>();

        public bool IsVisible;
        internal SelectionGroup() { }
        public SelectionGroup(string groupname)
        {
            Name = groupname;
        }

        /// <summary>
        /// Gruptaki Tüm Elemnetleri Array Olarak Verir
        /// </summary>
        /// <returns></returns>
        public object[] GetAllElements()
        {
            SelectionGroup group = this;
            
            List<object> objects = new List<object>();

            foreach (var frame in elements)
            {

                if (frame == null) continue;
                objects.Add(frame);
                // Only a StructureElement contributes details; other StructureBaseElement types
                // and null detail arrays add nothing.
                objects.AddRange((frame as StructureElements.StructureElement)?.StructureElementDetails ?? new Connections.DetailBase[0]);

            }


            // Each connection adds its drawing part connectors, the elements it uses and its
            // dependent details, with nulls treated as empty. Duplicates are kept, so an object
            // reached from two members appears twice.
            foreach (var item in conels)
            {
                if (item == null) continue;
                objects.Add(item);
                objects.AddRange(item.DrawingPartConnectors ?? new Connections.Connectors.Connector[0]);
                objects.AddRange(item.GetUsedElements() ?? new Connections.ConnectionElement[0]);
                objects.AddRange(item.GetDependedDetails() ?? new Connections.DetailBase[0]);

            }
            return objects.ToArray();
        }

        /// <summary>
        /// Grupdaki Toplam Eleman Sayısı
        /// </summary>
        public int ElementCount { get => elements.Count + conels.Count; }


        /// <summary>
        /// Gruba Obje Eklemek İçin Kullanılan Fonksyion
        /// </summary>
        /// <param name="objects"></param>
        public void AddObject(object[] objects)
        {
            SelectionGroup group = this;
            // Elements already in the group are taken out here and added again below, so re-adding
            // one moves it to the end without doubling it. Connections get no such step, so adding
            // one already present lists it twice.
            var sil = group.elements.Where(x => objects.Contains(x)).ToArray();
            foreach (var item in sil)
                group.elements.Remove(item);

            for (int i = 0; i < objects.Length; i++)
            {
                // Objects of any other type, and nulls, are skipped.
                if (objects[i] is not StructureBaseElement && objects[i] is not ConnectionElement)
                    continue;

                else if (objects[i] is StructureBaseElement element)
                {
                    group.elements.Add(element);
                }
                else if (objects[i] is ConnectionElement connection)
                {
                    group.conels.Add(connection);
                }


            }
        }






        /// <summary>
        /// Gruptan Obje Silmek Amacıyla Çalıştırılan Fonksyion
        /// </summary>
        /// <param name="objects"></param>
        public void RemoveObjects(object[] objects)
        {
            SelectionGroup group = this;
            // The match array holds one entry per occurrence, so every occurrence of each given
            // object leaves both lists. Objects not in the group are ignored.
            var silelemtns = group.elements.Where(x => objects.Contains(x)).ToArray();
            foreach (var item in silelemtns)
                group.elements.Remove(item);

            var silparça = group.conels.Where(x => objects.Contains(x)).ToArray();
            foreach (var item in silparça)
                group.conels.Remove(item);
        }



        /// <summary>
        /// Null for a group made with the parameterless constructor until Name is set.
        /// </summary>
        public override string ToString()
        {
            return _Name;
        }

    }

}
