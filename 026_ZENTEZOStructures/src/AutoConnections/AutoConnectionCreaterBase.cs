using ZENTEZO.Structures.Connections;
using ZENTEZO.Structures.FemModels;
using System;
using System.Threading.Tasks;
namespace ZENTEZO.Structures.AutoConnections
{
    /// <summary>
    /// Base for one automatic connection type. Subclasses supply the Caption and the connection
    /// type links.
    /// </summary>
    public abstract partial class AutoConnectionCreaterBase
    {
        public abstract string Caption { get; }

        public void CreateDetails(Structure yapı, object[] objects, bool addstructure, bool addgraphics)
        {
            // The work runs on a pool thread, but Wait blocks the caller until it ends. An
            // exception thrown inside comes back wrapped in an AggregateException.
            Task task = Task.Run(() => CreateDetailsforaction(yapı, objects, addstructure, addgraphics));
            task.Wait();
        }

        public virtual ForceConnectElementInfoBase[] GetConstraints(object[] objects)
        {
            return null;
        }
        private void CreateDetailsforaction(Structure yapı, object[] objects, bool addstructure, bool addgraphics)
        {

        }

        public abstract ConnectionTypeLinker[] GetConnectionTips();

        private DetailBase[] RemoveEmtyConnection(DetailBase[] details)
        {
            return null;
        }
    }

    public class AutoConnectionManager
    {
        public AutoConnectionCreaterBase[] creaters;

        public AutoConnectionManager(Structure yapı)
        {

        }

        public AutoConnectionManager(object[] elements)
        {

        }


        void set(object[] elements)
        {

        }

        object[] elements;
        public object[] Elements
        {
            get
            {
                return null;
            }
            set
            {

            }
        }
        public async Task CreateAutoConnectionsAsync(Structure yapı, bool addundoredo)
        {
             // StartNew uses TaskScheduler.Current, so inside a task on a custom scheduler the
             // work runs on that scheduler.
             await Task.Factory.StartNew(() => { CreateAutoConnections(yapı, addundoredo); } );
        }
        public void CreateAutoConnections(Structure yapı, bool addundoredo)
        {
        }
    }
}
