using System.Collections.Generic;
using System.Linq;
using ZENTEZO.FiniteElements;
using ZENTEZO.Graphics.Drawing.Entities;
using ZENTEZO.Structures.StructureElements;

namespace ZENTEZO.Structures
{
    /// <summary>
    /// The model being worked on (the structure shown in the program) as its elements reach it:
    /// its element list, selection, updated elements and nodes.
    /// </summary>
    public static class Workspace
    {
        public static Structure Structure => Structure.CurrentUIStructure;

        public static WorkspaceElements StructureElements { get; } = new WorkspaceElements();

        /// <summary>
        /// Elements changed since the last update.
        /// </summary>
        public static List<StructureElement> UpdatedElements { get; } = new List<StructureElement>();

        /// <summary>
        /// Marks the elements selected and unselected.
        /// </summary>
        public static void SelectionChanged(StructureElement[] selected, StructureElement[] unselected)
        {
            foreach (var item in unselected) item.Selected = false;
            foreach (var item in selected) item.Selected = true;
        }

        /// <summary>
        /// Takes a node no element uses off its story.
        /// </summary>
        public static void RemoveRealNode(NodeSt node)
        {
            node.Story?.RemoveNodes(node);
        }

        /// <summary>
        /// The element drawn for the rebar view: its own drawing.
        /// </summary>
        public static Entity InvertEntityForRebarShow(StructureElement element)
        {
            return element.GetSolidCut()?.Select(d => d.CreateEntity()).FirstOrDefault();
        }

        /// <summary>
        /// The model's elements, each as an analysis object.
        /// </summary>
        public static CaseCombineItem[] FindCaseCombine()
        {
            if (Structure == null) return new CaseCombineItem[0];
            return Structure.Elements.Select(d => new CaseCombineItem(d)).ToArray();
        }
    }

    /// <summary>
    /// The element list of the workspace's structure.
    /// </summary>
    public class WorkspaceElements
    {
        public void RemoveElement(StructureElement element)
        {
            Workspace.Structure?.Elements.Remove(element);
        }
    }

    /// <summary>
    /// One element of the model as an analysis object.
    /// </summary>
    public class CaseCombineItem
    {
        public CaseCombineItem(StructureElement activeobject)
        {
            ActiveObject = activeobject;
        }

        public StructureElement ActiveObject { get; }
    }
}
