/*
 * Keeps a list of constraints on an element and pushes changed property values from it into the
 * user parameters of the elements those constraints link it to. AddConstarints and
 * RemoveAllConstaintFromElement maintain the list. FireConstraintPropertyChanged walks the
 * constraints matched to a changed property and writes into each linked element's parameter whose
 * name is the property name followed by this element's Name. Both passes skip parameter names
 * containing "set_".
 */
using CoreApi.AutoSaving;
using System.Linq;
using System.Windows.Media.Media3D;
using ZENTEZO.Structures.Usermakros;

namespace ZENTEZO.Structures.Constarints
{
    public abstract partial class ConstarintsElementBase : UserMacroContainer
    {

        public ConstarintsElementBase() : base() { }

        /// <summary>
        /// Appends the constraints in the order given, then calls CopyConstraints once after all of
        /// them are added, even when none are passed.
        /// </summary>
        public void AddConstarints(params ConstraintBase[] constarints)
        {
            for (int i = 0; i < constarints.Length; i++)
            {
                this.Constarints.Add(constarints[i]);
            }

            CopyConstraints();
        }



        public void RemoveAllConstaintFromElement(ConstarintsElementBase other)
        {
            // ToArray snapshots the matches first, so removing from Constarints does not alter the
            // sequence still being enumerated; every constraint listing other among its Elements
            // goes, whatever else it links.
            foreach (var item in this.Constarints.Where(x=>x.Elements.Contains(other)).ToArray())
            {
                Constarints.Remove(item);
            }
        }



        /// <summary>
        /// Runs only when HaveConstraints is set. For each constraint group whose flag is true, it
        /// first copies this element's own parameter to each qualifying linked element. For
        /// ConstraintProperty constraints it then copies every listed parameter taken from the
        /// elements argument.
        /// </summary>
        protected void FireConstraintPropertyChanged(ConstarintsElementBase elements, string PropertyName, object value, bool IsCreateCopy = false)
        {

            if (HaveConstraints)
            {

                var contraints = GetPropertyConstraints(PropertyName);

                foreach (var item in contraints)
                {

                    if (!item.Value)
                        continue;

                    var s = this.GetType().GetPropertyOfType(PropertyName);


                    foreach (var constraint in item.Key)
                    {

                        foreach (var element in constraint.Elements)
                        {
                            // An element qualifies only when it is a ConstarintsElementBase with
                            // at least one user parameter, this type has a property named after
                            // it, and the resolved property name contains no "set_".
                            if (element is ConstarintsElementBase element1
                                && this.GetType().HasPropertyFromName(element.Name)
                                && element is UserMacroContainer c
                                && c.UserParameters.HasAny()
                                && IsSuitableName(this.GetType().GetPropertyOfType(PropertyName)))
                            {

                                // An element whose "Environment" expression is "false" and which
                                // has no ZENTEZOElement gets no values copied.
                                if(element1.UserParameters.FirstOrDefault(x => x.Name == "Environment") is
                         Expression ex && element1 is IFrameElementProperty ffp)
                                {
                                    if(ex.StringValue == "false"&& ffp.FrameElement.ZENTEZOElement==null)
                                    {
                                        continue;
                                    }
                                }


                                // The target name joins the resolved property name and this
                                // element's Name: a property resolving to "Width" on an element
                                // named "B1" writes to "WidthB1". MacroPropertyProperty entries
                                // are never targets.
                                var pro = element1.UserParameters.FirstOrDefault(x =>
                                    !(x is MacroPropertyProperty)
                                    && x.Name == this.GetType().GetPropertyOfType(PropertyName) + this.Name);
                                if (pro != null)
                                {
                                    // If this element has no suitable parameter named s, the
                                    // target receives null instead of staying unchanged.
                                    pro.Value = this.UserParameters.FirstOrDefault(x =>
                                    !(x is MacroPropertyProperty) && IsSuitableName(x) &&
                                    x.Name == s)?.Value;
                                }

                            }


                        }

                        // This is an exact type comparison, so a class derived from
                        // ConstraintProperty skips this second pass.
                        if (constraint.GetType() == typeof(ConstraintProperty))
                        {
                            var c1 = (ConstraintProperty)constraint;

                            // Candidates come from the elements argument, not from this. They are
                            // plain parameters named in c1.PropertyName, or MacroPropertyProperty
                            // entries named there that have a depended property without "set_".
                            // The query is deferred and re-evaluated for each linked element.
                            var propertys = elements.UserParameters.Where(
                                x =>

                                (!(x is MacroPropertyProperty) && c1.PropertyName.Contains(x.Name) && IsSuitableName(x))
                                ||
                                ((x is MacroPropertyProperty) && c1.PropertyName.Contains(x.Name)
                                && x.DependedProperties.Any(y => IsSuitableName(y)))
                                );


                            foreach (var element in constraint.Elements)
                            {


                                if (element is ConstarintsElementBase element1
                                    && this.GetType().HasPropertyFromName(element.Name)
                                    && element is UserMacroContainer c && c.UserParameters.HasAny()
                                    && IsSuitableName(this.GetType().GetPropertyOfType(PropertyName)))
                                {

                                    if (element1.UserParameters.FirstOrDefault(x => x.Name == "Environment") is
                                       Expression ex && element1 is IFrameElementProperty ffp)
                                    {
                                        if (ex.StringValue == "false" && ffp.FrameElement.ZENTEZOElement == null)
                                        {
                                            continue;
                                        }
                                    }

                                    foreach (var property in propertys)
                                    {
                                        // Same naming rule per candidate: a candidate "Height"
                                        // with this element named "B1" targets "HeightB1", and a
                                        // missing source value writes null.
                                        var pro = element1.UserParameters.FirstOrDefault(x =>
                                                 !(x is MacroPropertyProperty)
                                                 && x.Name == property.Name + this.Name);
                                        if (pro != null)
                                        {
                                            pro.Value = elements.UserParameters.FirstOrDefault(x =>
                                            !(x is MacroPropertyProperty) && IsSuitableName(x)
                                            && x.Name == property.Name)?.Value;
                                        }
                                    }

                                }






                            }


                        }



                    }

                }

            }

        }



        protected void CopyConstraints()
        {
        }



    }

}
