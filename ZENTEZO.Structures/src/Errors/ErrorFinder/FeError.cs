using ZENTEZO.FiniteElements;
using System.Collections.Generic;
using System.Linq;

namespace ZENTEZO.Structures.Errors.ErrorFinder
{
    /// <summary>
    /// Finite-element checker, found by ErrorManager's reflection scan like every other concrete
    /// finder.
    /// </summary>
    public class FeError : ErrorFinderBase
    {
        List<ErrorWarnigBase> resultsall;
        /// <summary>
        /// Object used to guard shared state such as the result list.
        /// </summary>
        object lockobject;
        public override ErrorWarnigBase[] Analysis()
        {
            resultsall = new List<ErrorWarnigBase>();
            lockobject = new object();
            femodelerror();
            if (fe == null) return resultsall.ToArray();
            hiçbiryerebağlıolmayanfe();
            stifneserror();
            shellmesherror();
            framefeerror();
            return resultsall.ToArray();
        }

        FeStructure fe;

        /// <summary>
        /// The finite-element model is made from the structure; a model that cannot be made is
        /// an error of its own.
        /// </summary>
        void femodelerror()
        {
            fe = null;
            if (Yapı.Elements.Count == 0) return;
            try
            {
                fe = Yapı.GetFiniteElementStructure(true, false, false);
            }
            catch (System.Exception e)
            {
                resultsall.Add(new Error(Yapı, Language.GetTrans("Finite element model cannot be created") + ": " + e.Message));
            }
            if (ErrorManager.Currentmanager != null)
                ErrorManager.Currentmanager.issuceedfemodel = fe != null;
        }

        /// <summary>
        /// Nodes that no finite element uses.
        /// </summary>
        void hiçbiryerebağlıolmayanfe()
        {
            var used = new HashSet<NodeFE>(fe.Elements.SelectMany(e => e.Nodes ?? new NodeFE[0]));
            foreach (var node in fe.Nodes.Where(n => !used.Contains(n)))
                resultsall.Add(new Warning(node, Language.GetTrans("Node is not connected to any element")));
        }

        /// <summary>
        /// Frame elements whose section has no area or no bending stiffness.
        /// </summary>
        void stifneserror()
        {
            foreach (var item in fe.Elements.OfType<FrameFE>().Where(f => f.Section != null && (!(f.Section.A > 0) || !(f.Section.I2 > 0) || !(f.Section.I3 > 0))))
                uo(item);
        }

        /// <summary>
        /// Shell elements of no area.
        /// </summary>
        void shellmesherror()
        {
            foreach (var item in fe.Elements.OfType<ShellFE>().Where(s => !(s.Area > 0)))
                uo(item);
        }

        /// <summary>
        /// Frame elements of no length.
        /// </summary>
        void framefeerror()
        {
            foreach (var item in fe.Elements.OfType<FrameFE>().Where(f => !(f.Length > 0)))
                uo(item);
        }

        /// <summary>
        /// Reports the element as an error once.
        /// </summary>
        void uo(FiniteElement item)
        {
            lock (lockobject)
            {
                if (resultsall.Any(r => r.ParentObject == item)) return;
                resultsall.Add(new Error(item, Language.GetTrans("Finite element has no stiffness")));
            }
        }
    }
}
