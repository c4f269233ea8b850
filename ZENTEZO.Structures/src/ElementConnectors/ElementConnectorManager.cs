/*
 * Joins the frame members of a structure into a shared node network under one static lock.
 * ConnectAllStructure can first wipe the existing links. It then builds a ConnectorFrame for each
 * member of nonzero length against all the others, runs the NodeLinkers each returns, and finally
 * turns any forced-connection constraints into further linkers. The two tolerances are static and
 * shared by every call. DisconnectStructure deletes the links on element nodes and frame mid-nodes
 * and empties the mid-node lists.
 */
using ZENTEZO.Numerics;
using System.Linq;
using ZENTEZO.Structures.Connections;
using ZENTEZO.Structures.FemModels;
using ZENTEZO.Structures.StructureElements;
using ZENTEZO.Structures.StructureElements.Frames;

namespace ZENTEZO.Structures.ElementConnectors
{
    public static class ElementConnectorManager
    {
        /// <summary>
        /// Distance within which two members are taken to clash, read by every ConnectorFrame built
        /// in ConnectAllStructure. It is static and writable, so a change affects all later calls.
        /// </summary>
        public static float ClashCheckTolerance = 0.002f;

        /// <summary>
        /// Distance within which two nodes count as one, passed both to ConnectorFrame and to the
        /// constraints' CreateLinkers. At 0.04 it is twenty times the 0.002 clash tolerance.
        /// </summary>
        public static float SameNodeTolerance = 0.04f;

        /// <summary>
        /// One lock shared by every caller, so no two ConnectAllStructure calls run their
        /// clear-and-link steps at the same time, even on different structures.
        /// </summary>
        static readonly object lockobje;

        static ElementConnectorManager()
        {
            lockobje = new object();
        }

        /// <summary>
        /// By default finite-element connection data is cleared automatically; passing false keeps
        /// existing data. Walls and slabs need no links here (connectsurface is not read): the
        /// FeStructureCreater meshes them on the structure's nodes, so members along and ending on
        /// them share their nodes.
        /// </summary>
        public static void ConnectAllStructure(Structure yapı, ForceConnectElementInfoBase[] constaints
            = null, bool connectsurface = true, bool autoclearfeconnectdata = true)
        {
            // Each member's ends that lie inside another member off its axis are linked to that
            // axis, members crossing each other's spans are joined where they cross, then the
            // constraints' own links are made.
            var frames = yapı.Elements.OfType<Frame>().Where(f => f.Length > 0).ToArray();
            lock (lockobje)
            {
                // Only the frames gathered above are cleared, so links held by surfaces or other
                // element kinds stay in place.
                if (autoclearfeconnectdata)
                    DisconnectStructure(frames);
                // Each frame is checked against every other frame, so each pair is seen from both
                // sides. For example, 3 frames give 3 connectors and 6 ordered pairs.
                foreach (var main in frames)
                    CreateNodelink(new ConnectorFrame(main, frames.Where(f => f != main).ToArray(), null, null, ClashCheckTolerance, SameNodeTolerance).Connect());
                // Constraints run after the automatic links, so their linkers act on the node
                // graph the frame pass has already built.
                if (constaints != null)
                    CreateNodelink(ForceConnect(constaints));
            }
        }

        static void ConnectAllStructure_inner(Structure yapı, StructureElement[] all, ForceConnectElementInfoBase[] constaints = null, bool connectsurface = true)
        {
        }

        static SurfaceConnectors.SurfaceConenctorBase[] createautomaticconstaint(ElementConnectivityInfoNew[] infosframe, ElementConnectivityInfoNew[] infossurface)
        {
            return null;

        }

        static bool ispolytestuygun(Column kolon, Beam beam)
        {
            return true;
        }

        static void createinfos(StructureElement[] elements, out ElementConnectivityInfoNew[] allinfos,
            out ElementConnectivityInfoNew[] frameinfos, out ElementConnectivityInfoNew[] foundationinfos, out ElementConnectivityInfoNew[] surfaceinfos)
        {
            allinfos = null;
            frameinfos = null;
            foundationinfos = null;
            surfaceinfos = null;
        }

        static void SetDetailBoundConstraints(DetailBase[] details) { }


        public static void ConnectElementsToStructure(StructureElement[] testelements, ForceConnectElementInfoBase[] constaints = null)
        {
        }

        static StructureElement[] GetConstaintElements(ForceConnectElementInfoBase[] constaints)
        {
            return null;
        }

        static StructureElement[] FindEtkileşimliElemanlar(StructureElement element)
        {
            return null;
        }

        /// <summary>
        /// Calls CreateLink on each linker in array order. Because of params, one call can pass a
        /// whole array from a connector or from ForceConnect.
        /// </summary>
        static void CreateNodelink(params NodeLinker[] linkers)
        {
            foreach (var linker in linkers)
                linker.CreateLink();
        }

        public static void ClearUnnecasseryNodesAndLink(StructureElement[] elementall)
        {
        }

        static ForceConnectElementInfoBase[] GetConnectionConstraint(StructureElement[] elements)
        {
            return null;
        }

        static ForceConnectElementInfoBase[] GetConnectionConstraint_speed(StructureElement[] elements)
        {
            return null;
        }

        static NodeLinker[] ForceConnect(ForceConnectElementInfoBase[] Constaraints)
        {
            // Only constraints whose Connected() returns true give linkers. A constraint whose
            // CreateLinkers returns null adds nothing rather than breaking the flatten, and every
            // call gets the shared SameNodeTolerance.
            return Constaraints.Where(c => c.Connected()).SelectMany(c => c.CreateLinkers(SameNodeTolerance) ?? new NodeLinker[0]).ToArray();
        }

        internal static NodeLinker[] ConnectElementInner(StructureElement element, params StructureElement[] controlelements)
        {
            return null;
        }

        public static void DisconnectStructure(StructureElement[] elements)
        {
            // The links are copied into an array first, so the deletes do not run while node
            // collections are being enumerated. Null node arrays and null nodes are skipped.
            foreach (var link in elements.SelectMany(e => e.Nodes ?? new NodeSt[0]).Where(n => n != null).SelectMany(n => n.Links).ToArray())
                link.Delete();
            // Frame mid-nodes are handled apart from Nodes. Their links are deleted from a
            // snapshot and the list is emptied, so the next pass starts with no mid-nodes.
            foreach (var frame in elements.OfType<Frame>())
            {
                foreach (var link in frame.MidNodes.SelectMany(n => n.Links).ToArray())
                    link.Delete();
                frame.MidNodes.Clear();
            }
        }

        public static void DisconnectStructure(ElementConnectivityInfoNew[] elemanlar)
        {
        }
    }
}
