/*
 * Holds user parameters in the inherited AutoSaves collection and keeps each parameter's Container
 * back-link in step with adding and removing.
 */
using CoreApi.AutoSaving;
using System;
using System.Collections.Generic;
using System.Linq;

namespace ZENTEZO.Structures.Usermakros
{
    public abstract partial class UserMacroContainer : CoreApi.AutoSaving.AutoSavable 
    {
        /// <summary>
        /// Builds a new array on every read. The cast throws if AutoSaves holds anything that is
        /// not a MacropropertyBase.
        /// </summary>
        public MacropropertyBase[] UserParameters => AutoSaves.Cast<MacropropertyBase>().ToArray();



        public bool IsSuitableName(MacropropertyBase parameter)
        {

            // Any name containing "set_" anywhere, such as "set_Width", is unsuitable.
            return !parameter.Name.Contains("set_");
        }



        public void AddUserParameter(params MacropropertyBase[] parameters)
        {
            foreach (var item in parameters)
            {


                this.AutoSaves.Add(item);
                item.Container = this;

            }


        }


        public void RemoveUserParameter(params MacropropertyBase[] parameters)
        {
            foreach (var item in parameters)
            {

              
                    this.AutoSaves.Remove(item);
                    item.Container = null;

            }
        }

        public void UpdateUserParameter(MacropropertyBase mainproperty)
        {
            // Change handlers are detached during the walk and restored afterwards. Nested calls
            // save and restore null, so only the outermost call puts the original handlers back.
            var structureChanged0 = StructureChanged;
            var constarintChanged0 = ConstarintChanged;

            StructureChanged = null;
            ConstarintChanged = null;


            foreach (var item in UserParameters)
            {
                if (item.IsDependedProperty(mainproperty))
                {
                    UpdateUserParameter(item);
                }
            }


            StructureChanged =structureChanged0 ;
            ConstarintChanged =constarintChanged0 ;





        }





        public UserMacroContainer CreateContainerCopy()
        {
            var pt = (UserMacroContainer)this.Clone();

            // The copy starts with no change handlers.
            pt.StructureChanged = null;
            pt.ConstarintChanged = null;
            return pt;

        }


        protected UserMacroContainer() { }

    }
}
