/*
 * Holds the fields shared by every part kind: name, profile, material, class, assembly and part
 * numbers, plane, depth and rotation settings. Because it derives from SaveObjeBase, parts are
 * referenced by their savable_id.
 */
using Saver;
using System.Runtime.CompilerServices;
using System.Runtime.ConstrainedExecution;

namespace TalmeBex
{
    public abstract class PartData : SaveObjeBase
    {
        public bool BooleanOperativeObject;
        public string Name;
        public string Profile;
        public string Material;
        public string Class;
        public Numbering AssemblyNumber;
        public Numbering PartNumber;
        public PlaneEnum Plane;
        public DepthEnum Depth;
        public RotationEnum Rotation;
        public double RotationOffset;
        public bool IsConnectionElement;
    }
}
