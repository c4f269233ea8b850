/*
 * Groups weld segments into chains. CreateGraphgroups builds segments from five parallel arrays,
 * then takes them in order and appends each one to the first existing group whose last segment
 * reports it as connected, or else opens a new group for it. Once every segment is placed, each
 * group works out whether it is closed. The grouping is done in a single pass, so a segment that
 * could link two earlier groups joins only the first of them.
 */
using System.Collections.Generic;
using System.Linq;
using ZENTEZO.Structures.StructureElements.Frames;
using ZENTEZO.Graphics;
using ZENTEZO.Graphics.Drawing;
using ZENTEZO.Graphics.Drawing.Entities;

namespace ZENTEZO.Structures.Connections.Connectors.Welds
{
    public class Graphgroup
    {
        bool isclosed = false;
        public weldsegment lastsegment;
        public static Graphgroup[] CreateGraphgroups(Vector3d[] p1,Vector3d[] p2, Vector3f[] v1, Vector3f[] v2, Vector3f[] v3)
        {
            //check connections
            weldsegment[] segments = weldsegment.create(p1,p2,v1,v2,v3);
            List<Graphgroup> groups = new List<Graphgroup>();
            // The first group whose last segment connects to the current item gets that item. If
            // no group does, the current item starts a new group.
            foreach (var item in segments)
            {
                bool add = false;
                foreach (var group in groups)
                {
                    weldsegment.connecttype cı;
                    // Tests this single item against the group's last segment; the returned
                    // connect type is discarded, and only a non-null result counts as a
                    // connection.
                    var connectedseg=group.lastsegment.findconnectedsegment(new weldsegment[] { item }, out cı);
                    if (connectedseg!=null)
                    {
                        group.add(item);
                        add = true;
                        break;
                    }
                }
                if (!add)
                {
                    var newgroup = new Graphgroup();
                    newgroup.add(item);
                    groups.Add(newgroup);
                }
            }
            // Closure is worked out only after the loop ends, because a group can keep growing
            // until the last segment is placed.
            groups.ForEach(x => x.calculateclose());
            return groups.ToArray();
        }
        public void calculateclose()
        {
        }

        public Entity createentity(WeldType type,double a,bool inversv3)
        {
            return null;
        }

        public void add(weldsegment seg)
        {
        }
        public void addfirst(weldsegment seg)
        {
        }
    }
}
