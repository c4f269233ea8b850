/*
 * Keeps an element's list of constraints and connects each added constraint to the element's
 * property-change and undo machinery. AddConstarints is the common entry point, and
 * CopyConstraints feeds it fresh copies. For each constraint it either raises an undoable
 * collection-add notification or hooks OnConstrainPropertyChanged to the constraint's named
 * property. FireConstraintPropertyChanged wraps a change in an undo/redo command. The command's
 * redo hooks that handler on the target element and its undo unhooks it.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using CoreApi.AutoSaving;
using CoreApi.History;
using CoreApi.Notification;
using ZENTEZO.Structures.Actions;
using ZENTEZO.Structures.Usermakros;

namespace ZENTEZO.Structures.Constarints
{
   

    /// <summary>
    /// Temelolarak Constraint  üretmek için kullanılan sınıfolarak tanımlanmıştır.Ne olduğu ve hangi referans ya da değere bağlı oldğuna karar verilir.
    /// </summary>
    public abstract class ConstarintsElementBase : UserMacroContainer
    {
        /// <summary>
        /// RemoveAllConstaintFromElement puts a new list here instead of editing this one, so
        /// earlier references to the old list do not see removals.
        /// </summary>
        internal List<ConstraintBase> constarints;

        public abstract bool IsAvaibleForConstaint();

        public ConstarintsElementBase()
        {
            this.constarints = new List<ConstraintBase>();
        }

        /// <summary>
        /// Yapı elemanı için yeni bir bağlantı tanımlamasını sağlayan method
        /// </summary>
        /// <param name="constarints"></param>
        public void AddConstarints(params ConstraintBase[] constarints)
        {
            // The whole batch is stored before any notification fires, so handlers already see
            // every new constraint. A null array throws ArgumentNullException and an empty one
            // adds nothing.
            this.constarints.AddRange(constarints);
            for (int i = 0; i < constarints.Length; i++)
            {
                var constr = constarints[i];
                var ise = constr.IsConstraintProperty(out string PropertyName, out object value);

                if (ise)
                    this.FireUndoableRegionPropertyChanged(PropertyChangeArg.CreateCollectionAdd(this, PropertyName, value, constr));
                else
                {
                    constr.AssignActionForPropertyChange(PropertyName, OnConstrainPropertyChanged);
                }

            }

        }
  
        /// <summary>
        /// Yapı elemanı için var olan feature constraintlerini kaldırır
        /// </summary>
        public void RemoveAllConstaintFromElement(ConstarintsElementBase other)
        {
            TD removeAction = new TD(new List<TD>() { new TD(other), new TD(this) }, (d) =>
            {

                // Given wrappers ordered (other, this), me[0] is the element to detach and me[1]
                // owns the list being rebuilt. Every constraint whose Elements contains me[0] is
                // dropped, so [A linked to other, B] becomes [B].
                var me = d.Select<TD, ConstarintsElementBase>(b => (ConstarintsElementBase)b.Argument).ToArray();
                List<ConstraintBase> rem = new List<ConstraintBase>(me[1].constarints);
                var thisa = me[0];
                var dd = rem.Where(r => r.Elements.Contains(thisa)).ToList();
                rem = rem.Except(dd).ToList();
                me[1].constarints = rem;



            }, true);



        }
      
        /// <summary>
        /// bir özellik değifmiş mi kontrolu
        /// </summary>
        /// <param name="propertyname"></param>
        protected void FireConstraintPropertyChanged(ConstarintsElementBase elements, string PropertyName, object value, bool IsCreateCopy = false)
        {
            AutoSavingExtensions.CaptureChanges(this);
            // A constraint that is itself an element stops here when PrFlag is false, but only
            // after CaptureChanges has already run.
            if (this is ConstraintBase cs)
            {
                if (cs.PrFlag == false)
                {
                    return;
                }
            }



            ProxyAction action = new ProxyAction(
                (toRedo) =>
                {
                    // Both delegates read the second entry of the array they receive and do
                    // nothing unless it is a PropertyChangeArg.
                    if (toRedo[1].Argument is PropertyChangeArg p)
                    {
                        ConstarintsElementBase dsf = p.TargetConstraintsElementBase;
                        dsf.AssignActionForPropertyChange(p.PropertyName, OnConstrainPropertyChanged);

                    }
                },
                (toUndo) =>
                {
                    if (toUndo[1].Argument is PropertyChangeArg p)
                    {
                        ConstarintsElementBase dsf = p.TargetConstraintsElementBase;
                        dsf.UnAssignActionForPropertyChange(p.PropertyName, OnConstrainPropertyChanged);
                    }

                });
            ProxyAction[] actions = new[] { action };

            TD argument = new TD(new PropertyChangeArg(elements, PropertyName, value));

            UndoRedoManager.Default.InvokeCommand(argument, actions, "Bağlantı üzerinden propert erğişimi");
            FireUndoableRegionPropertyChanged(elements, PropertyName, value);


        }

        /// <summary>
        /// Constarints kopyalaması için
        /// </summary>
        protected void CopyConstraints()
        {

            // ToList takes a snapshot because AddConstarints appends to this same list, and
            // iterating the list directly would throw once it changes. Two constraints become
            // four: the originals plus their copies.
            foreach (var item in this.constarints.ToList())
                this.AddConstarints(item.CreateCopy());
        }
    }
}
