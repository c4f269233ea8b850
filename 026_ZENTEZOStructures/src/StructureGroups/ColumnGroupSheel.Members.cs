using System;
using System.Collections.Generic;
using SectionDesigner;
using ZENTEZO.Graphics;

namespace ZENTEZO.Structures.StructureGroups
{
    namespace ColumnGroup
    {
        namespace ColumnGroupPart
        {
            // Members the column and beam parts of a built-up column read that no file declared.
            public abstract partial class PartBeam
            {
                /// <summary>
                /// The two column parts the beam part spans between, and its own section.
                /// </summary>
                public PartColumn Column1 { get; set; }

                public PartColumn Column2 { get; set; }

                public GeometricSection Section { get; set; }
            }

            public abstract partial class PartColumn
            {
                /// <summary>
                /// Offsets of the part's columns from their dock point.
                /// </summary>
                public Vector3d VerticalOfset { get; set; }

                public Vector3d HorizontalOfset { get; set; }

                /// <summary>
                /// Where the part's columns stand on plan (their base is at HBase).
                /// </summary>
                public Vector2f Ofset { get; set; }

                /// <summary>
                /// Names the part's columns are registered under (one column: the part's kind).
                /// </summary>
                protected virtual string[] ColumnNames => new[] { GetType().Name };

                /// <summary>
                /// The face of the part's columns that the beam parts meet: its normal follows the
                /// columns' rotation (0, 90 or 180 degrees from the X axis).
                /// </summary>
                public ColumnFacePlane Plane
                {
                    get
                    {
                        GetColumnOfset(out var rotationangle);
                        var a = rotationangle * Math.PI / 180.0;
                        return new ColumnFacePlane(new Vector3d(Math.Cos(a), Math.Sin(a), 0));
                    }
                }
            }

            public class ColumnFacePlane
            {
                public ColumnFacePlane(Vector3d normal)
                {
                    NormalVector = normal;
                }

                public Vector3d NormalVector { get; }
            }
        }
    }

    /// <summary>
    /// Kinds of element names (surnames) the model keeps.
    /// </summary>
    public enum SurnameType
    {
        Column,
    }

    /// <summary>
    /// The element names (surnames) registered in the model, by kind.
    /// </summary>
    public static class StructureSurnames
    {
        static readonly Dictionary<SurnameType, List<string>> collections = new Dictionary<SurnameType, List<string>>();

        /// <summary>
        /// Registers the name under the kind and returns it.
        /// </summary>
        public static string AddElementToCollection(string name, SurnameType type)
        {
            lock (collections)
            {
                if (!collections.TryGetValue(type, out var list))
                    collections[type] = list = new List<string>();
                list.Add(name);
            }
            return name;
        }
    }
}
