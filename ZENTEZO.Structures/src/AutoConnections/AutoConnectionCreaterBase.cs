/*
 * Runs a fixed set of automatic connection creaters over a model's elements and groups, turning
 * matching objects into connection details. Each creater's CreateDetails sets the target Structure
 * and asks the subclass for raw details. It then drops empty ones and any that duplicate an
 * existing connection, and can add the rest to the model and build their graphics.
 * AutoConnectionManager calls every creater in turn with the same object array, adding details to
 * the model but drawing nothing.
 */
using ZENTEZO.Structures.Connections;
using ZENTEZO.Structures.FemModels;
using System;
using System.Linq;
using System.Threading.Tasks;
namespace ZENTEZO.Structures.AutoConnections
{
    public abstract partial class AutoConnectionCreaterBase
    {
        public abstract string Caption { get; }

        public void CreateDetails(Structure yapı, object[] objects, bool addstructure, bool addgraphics)
        {
            // The work runs on a thread-pool task and Wait blocks the caller until it ends, so an
            // exception from a creater reaches the caller wrapped in an AggregateException.
            Task task = Task.Run(() => CreateDetailsforaction(yapı, objects, addstructure, addgraphics));
            task.Wait();
        }

        public virtual ForceConnectElementInfoBase[] GetConstraints(object[] objects)
        {
            return null;
        }
        private void CreateDetailsforaction(Structure yapı, object[] objects, bool addstructure, bool addgraphics)
        {
            // Set before CreateDetailsInner runs so that subclasses can build their connections in
            // this model.
            Structure = yapı;
            var made = RemoveEmtyConnection(CreateDetailsInner(objects));
            // A joint already made on the same members is skipped: it leaves its members again.
            Details = made.Where(x => !ConnectionCreateHelper.IsExistSameConnectionFull(x)).ToArray();
            foreach (var detail in made.Except(Details))
                foreach (var element in detail.ConnectionStructureElements)
                    element.RemoveConnection(detail);
            // Only the kept Details reach the model or get graphics; with both flags false they
            // are just held in Details.
            if (addstructure)
                yapı.AddDetails(Details);
            if (addgraphics)
                foreach (var detail in Details)
                    detail.CreateEntity();
        }

        /// <summary>
        /// The model the details are being created in; the connections are built in it.
        /// </summary>
        protected Structure Structure { get; private set; }

        /// <summary>
        /// The details the last CreateDetails made.
        /// </summary>
        public DetailBase[] Details { get; private set; } = new DetailBase[0];

        /// <summary>
        /// Makes this creater's connections among the given objects (each creater takes the kinds
        /// of objects it connects and passes over the rest).
        /// </summary>
        protected abstract DetailBase[] CreateDetailsInner(object[] objects);

        public abstract ConnectionTypeLinker[] GetConnectionTips();

        internal static DetailBase[] RemoveEmtyConnection(DetailBase[] details)
        {
            // Example: a null array gives an empty one; a detail with no joint parts, no
            // connectors and null or empty ElementInfos is dropped, while one with a single
            // connector is kept.
            return (details ?? new DetailBase[0]).Where(x => x != null && !(x is EmptyConnection) && (x.JointParts.Length > 0 || x.Connectors.Any() || x.ElementInfos?.Length > 0)).ToArray();
        }
    }

    public class AutoConnectionManager
    {
        public AutoConnectionCreaterBase[] creaters;

        /// <summary>
        /// Feeds the model's elements and then its groups to the creaters as one object array.
        /// </summary>
        public AutoConnectionManager(Structure yapı)
            : this(yapı.Elements.Cast<object>().Concat(yapı.Groups).ToArray())
        {
        }

        public AutoConnectionManager(object[] elements)
        {
            creaters = new AutoConnectionCreaterBase[]
            {
                new FoundationConnectionCreater(), new ColumnConnectionCreater(), new ColumnToBeamAutoConnect(), new BraceConnectionCreater(),
                new PurlinGirtConnectionCreater(), new BeamGrupConnectionCreater(), new Truses.TrussConnectionCreater(), new CraneConnectionCreater(), new SpaceTrussConnectionCreater(), new HandRailingAutoConnection(),
            };
            set(elements);
        }


        void set(object[] elements)
        {
            // A null list becomes empty, so creaters get an empty array instead of null; the
            // Elements setter goes through here too.
            this.elements = elements ?? new object[0];
        }

        object[] elements;
        public object[] Elements
        {
            get
            {
                return elements;
            }
            set
            {
                set(value);
            }
        }
        public async Task CreateAutoConnectionsAsync(Structure yapı, bool addundoredo)
        {
             await Task.Factory.StartNew(() => { CreateAutoConnections(yapı, addundoredo); } );
        }
        public void CreateAutoConnections(Structure yapı, bool addundoredo)
        {
            // Creaters run one after another in the listed order, and each adds its details to
            // yapı before the next starts.
            foreach (var creater in creaters)
                creater.CreateDetails(yapı, elements, true, false);
        }
    }
}
