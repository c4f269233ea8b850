/*
 * Holds one named undo step: a list of actions and a list of objects to refresh afterwards. Undo
 * runs the actions from last to first, and Redo from first to last. Each then refreshes every
 * queued object that implements IErrorhaveelement, updating its errors first and then the object
 * itself. ToString lists the step's detail and, for each action, the changed object and property.
 */
using ZENTEZO.Structures.StructureElements;
using System;
using System.Collections.Generic;
using System.Text;

namespace ZENTEZO.Structures.UndoRedo
{
    public  class UndoRedoActionGroup
    {
        private string detail;

        public List<UndoRedoAction> actions;

        /// <summary>
        /// These objects are refreshed after every Undo and Redo of this group and are never
        /// cleared here, so they stay queued for later replays.
        /// </summary>
        private List<object> updatestacks;

        internal List<object> addstructure;

        internal List<object> removestructure;



        public UndoRedoActionGroup(string actiondetail)
        {
            detail = actiondetail;
            actions = new List<UndoRedoAction>();

            updatestacks = new List<object>();
            addstructure = new List<object>();
            removestructure = new List<object>();
        }

        public string ActionDetail 
        {
            get { return detail; }
            set { detail = value; }
        }

        public void Delete()
        {
            foreach (UndoRedoAction action in actions)
            {
                action.Delete();
            }
        }

        internal void Undo(bool elementsisinerror)
        {
            // Undoing in reverse order unwinds the state in the opposite order to the one in which
            // it was recorded.
            for (int i = actions.Count - 1; i >= 0; i--)
            {
                UndoRedoAction action = actions[i];
                action.Undo(elementsisinerror);
            }
            UpdateElements(elementsisinerror);
        }

        internal void Redo(bool elementsisinerror)
        {
            for (int i = 0; i < actions.Count; i++)
            {
                actions[i].Redo(elementsisinerror);
            }
            UpdateElements(elementsisinerror);
        }

        internal void AddUpdateStack(object objects)
        {
            updatestacks.Add(objects);

        }

        internal void AddUpdateStack(object[] objects)
        {
            updatestacks.AddRange(objects);
        }

        void UpdateElements(bool elementisinerror)
        {
            for (int i = 0; i < updatestacks.Count; i++)
            {
                if (updatestacks[i] is IErrorhaveelement)
                {
                    var ss  = updatestacks[i] as IErrorhaveelement;
                    // Errors are refreshed before the element's own update runs.
                    ss.UpdateErrors();
                    ss.Update();
                }
            }
            

        }

        public override string ToString()
        {
            StringBuilder sb = new StringBuilder();
            sb.AppendLine("Action : " + ActionDetail);

            foreach (UndoRedoAction item in actions)
            {
                sb.AppendLine(item.Changedobjectinfo + " " + item.Changedpropertyinfo);
            }

            return sb.ToString();
        }
    }
}
