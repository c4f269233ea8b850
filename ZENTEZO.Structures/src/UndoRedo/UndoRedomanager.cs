/*
 * Keeps a history of undo groups with an index to the last applied one, plus a shared static
 * current manager. BeginRecord opens a group and AddAction fills it. EndRecord, given the key that
 * BeginRecord returned, commits the group after dropping any groups past the index, so a new step
 * discards the redo history. Undo and Redo run the group at the index, or the one after it, on a
 * task under a lock and move the index; the events tell listeners when the history changes or a
 * step is applied. undoredoindex ranges from -1, with nothing to undo, to groups.Count - 1, with
 * nothing to redo.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

namespace ZENTEZO.Structures.UndoRedo
{
    public partial class UndoRedoManager
    {
        #region managerlement
        static UndoRedoManager currentmanager;



        static UndoRedoManager()
        {
            // The static constructor sets CurrentManager before any static member is used, so it
            // starts out non-null.
            CurrentManager = new UndoRedoManager();
        }

        public UndoRedoManager()
        {
            groups = new List<UndoRedoActionGroup>();
            // -1 means no group has been applied: IsUndoAble is false, and with the empty list
            // IsRedoAble is false too.
            undoredoindex = -1;
            EnableUndoRedo = true;
        }


        public static UndoRedoManager CurrentManager
        {
            get { return currentmanager; }
            set { currentmanager = value; }
        }

        #endregion




        #region events
        public delegate void UndoredoChangedDelegate();
        public static event UndoredoChangedDelegate UndoredoChangedEvent;

        public delegate void UndoredoActionOccurDelegate();
        public static event UndoredoActionOccurDelegate UndoredoActionOccur;

        static void raiseundoredooccurevent()
        {
            if (UndoredoActionOccur != null)
                UndoredoActionOccur();
        }



        #endregion
        #region record Begin disbose end process
        private object lastkey;
        private bool IsRecordAvaible;


        /// <summary>
        /// Use end lock pattern main thread will wait if undo redo action occurs
        /// </summary>
        /// <param name="actiondetail"></param>
        /// <returns></returns>
        public object BeginRecord(string actiondetail)
        {
            lock (locker)
            {
                {
                    if (!EnableUndoRedo)
                        return null;


                    // If the open group holds no action, EndRecord(null) discards it and a new
                    // group is opened below. If it holds actions, the key check in EndRecord stops
                    // there, and the open group is returned.
                    if (CurrentGroup != null && CurrentGroup.ActionDetail != actiondetail)
                        EndRecord(null);


                    // The new group is also stored as lastkey, so only this returned object
                    // commits it in EndRecord.
                    if (CurrentGroup == null)
                           lastkey = CurrentGroup = new UndoRedoActionGroup(actiondetail);

                    // Returns null when recording is disabled. A repeated call with the same
                    // detail returns the same open group, so its actions merge into one step.
                    return CurrentGroup;
                }
            }



        }

        public void DisposeCurrentRecord()
        {
            IsRecordAvaible = false;
            RemoveCurrentGroup();
        }

        /// <summary>
        /// Record will added to undoredolist. Anathor record content will removed. 
        /// If that group not last group that completed
        /// </summary>
        /// <param name="endrecordkey"></param>
        public void EndRecord(object endrecordkey)
        {
            {

                
                // Commits are ignored while an undo or redo is running.
                if (IsInUndoRedo)
                    return;


                // A group to which no action was added is dropped rather than committed.
                if (!IsRecordAvaible)
                {
                    DisposeCurrentRecord();
                    return;
                }
                if (endrecordkey != lastkey)
                    return;

                // After undos the index sits below the end, and the undone groups past it are
                // removed. For example, with 5 groups and index 2, groups 4 and 3 go, and the new
                // group becomes index 3.
                if (undoredoindex != groups.Count - 1)
                {
                    for (int i = groups.Count - 1; i > undoredoindex; i--)
                    {
                        groups.RemoveAt(i);
                    }
                }

                groups.Add(CurrentGroup);

                undoredoindex = groups.Count - 1;

                if (UndoredoChangedEvent != null)
                    UndoredoChangedEvent();

                CurrentGroup = null;
                IsRecordAvaible = false;
            }
        }

        #endregion

        #region group management


        public UndoRedoActionGroup CurrentGroup
        {
            get;private set;
        }

        public void AddAction(params UndoRedoAction[] action)
        {
            // Actions are discarded when no group is open.
            if (CurrentGroup is null)
                return;
                   
                // Members may be set from several threads (connections updated in parallel).
                lock (locker) CurrentGroup?.actions.AddRange(action);
                // Marks the open group as worth committing in EndRecord.
                IsRecordAvaible = true;
        }

        private List<UndoRedoActionGroup> groups;

        public UndoRedoActionGroup[] GetUndoablegroups()
        {
            // Collects the groups from the index down to 0, newest first; the result is empty when
            // nothing is undoable.
            List<UndoRedoActionGroup> selectedgroup = new List<UndoRedoActionGroup>();

            for (int i = undoredoindex; i >= 0; i--)
            {
                selectedgroup.Add(groups[i]);
            }

            return selectedgroup.ToArray();

        }



        public void UndoToGroup(UndoRedoActionGroup group)
        {
            lock (locker)
            {
                if (group!=null)
                {
                    if (groups.Contains(group))
                    {
                        var index = groups.ToList().IndexOf(group);
                        // Undoes from the current index down to and including the target's index.
                        // For example, index 4 and target 2 call Undo three times; a target above
                        // the index makes no call.
                        for (int i = undoredoindex; i >= index; i--)
                        {
                            Undo();
                        }
                    }
                }

            }



        }


        #endregion

        #region undo redo

        private UndoRedoActionGroup undonegroup;



        private int undoredoindex;
        public bool IsInUndoRedo
        {
            get; private set;
        }
        public void Undo()
        {
            if (!IsUndoAble)
                return;


            // The caller waits on the task, so Undo returns only after the group has been undone
            // and the index has moved.
            Task task = new Task(Undoinner);
            task.Start();
            task.Wait();


            if (UndoredoActionOccur != null)
                UndoredoActionOccur();


        }

        public Task UndoAsync()
        {
            // Returns null rather than a task when there is nothing to undo, so callers must check
            // before awaiting.
            if (!IsUndoAble)
                return null;

            Task task = new Task(Undoinner);
            task.Start();
            return task;
        }

        private void Undoinner()
        {
            lock (locker)
            {
                this.IsInUndoRedo = true;
                // The group at the index is undone, then the index moves back by one, so the next
                // Redo reapplies this same group.
                groups[undoredoindex].Undo(true );
                undoredoindex -= 1;

                if (UndoredoChangedEvent != null)
                    UndoredoChangedEvent();
                this.IsInUndoRedo = false;
            }

         
        }

        public void UndoCurrentgroupAndDispose()
        {
            // Rolls back the open, uncommitted group and drops it; the history index does not
            // move.
            if (CurrentGroup!=null)
            {
                SwitchState = true;
                CurrentGroup.Undo(false);
                SwitchState = false;
                IsRecordAvaible = false;
                groups.Remove(CurrentGroup);
                CurrentGroup = null;
            }
        }

        public void Redo()
        {
            if (!IsRedoAble)
                return;

            // The flag is set before the task starts, so EndRecord ignores commits from this point
            // on until redoinner clears it.
            this.IsInUndoRedo = true;
            Task task = new Task(redoinner);
            task.Start(); 
            task.Wait();

          

        }

        public Task RedoAsync()
        {
            if (!IsRedoAble)
                return null;

            this.IsInUndoRedo = true;
            Task task = new Task(redoinner);
            task.Start();
            return task;
        }

        private void redoinner()
        {

            lock (locker)
            {
                // The index moves forward first, to the group after the last applied one, and that
                // group is then redone.
                undoredoindex += 1;
                groups[undoredoindex].Redo(true);

                if (UndoredoChangedEvent != null)
                    UndoredoChangedEvent();

                if (UndoredoActionOccur != null)
                    UndoredoActionOccur();

                this.IsInUndoRedo = false;
            }


         
        }

        private void MakeCurrent()
        {

            for (int i = groups.Count - 1; i > undoredoindex; i--)
            {
                groups.RemoveAt(i);
            }
            undoredoindex = groups.Count - 1;
            RedoEnabler(false);
            if (UndoredoChangedEvent != null)
                UndoredoChangedEvent();

        }




       

        public void ClearRecord()
        {
            // Resets to an empty history: no open group, no key, and index -1, so neither undo nor
            // redo is possible.
            CurrentGroup = null;
            lastkey = null;
            groups.Clear();
            undoredoindex = -1;
            if (UndoredoChangedEvent != null)
                UndoredoChangedEvent();
        }

        #endregion

        #region properties



        public bool EnableUndoRedo  
        {
            get; set;
        }

        public bool IsRedoAble
        {
            // True when a group remains past the index, for example index 1 with 4 groups.
            get { return undoredoindex < groups.Count - 1; }
        }

        public bool IsUndoAble
        {
            get { return undoredoindex >= 0; }
        }

        private bool redodisabled;

        private void RemoveCurrentGroup()
        {
            groups.Remove(CurrentGroup);
            CurrentGroup = null;
        }

        private bool redoswitched;

        private void DisableRedo()
        {
            redodisabled = true;
        }

        #endregion
    }
}
