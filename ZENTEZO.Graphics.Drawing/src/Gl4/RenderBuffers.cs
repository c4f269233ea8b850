using ZENTEZO.Graphics.Drawing.Entities;

namespace ZENTEZO.Graphics.Drawing.Gl4
{
    /// <summary>
    /// The triangle data of one entity container, as VertexFloatBuffer packs it into the GPU
    /// buffer: interleaved vertex floats, triangle indices and their adjacency form.
    /// </summary>
    public class TriangleBuffer
    {
        public float[] vertex_data = new float[0];
        public int[] triangle_data = new int[0];
        public int[] triangle_adcancy_data = new int[0];

        /// <summary>
        /// Length of the container's draw range in the packed buffer, in indices.
        /// </summary>
        public int buferlength => triangle_adcancy_data.Length;

        public void ClearNormalTriangleData()
        {
            triangle_adcancy_data = new int[0];
        }

        /// <summary>
        /// Rebuilds the adjacency indices from the triangle indices.
        /// </summary>
        public void CreateNormalTriangleData()
        {
            triangle_adcancy_data = TriangleConverter.ConvertToAdjacency(triangle_data);
        }
    }

    /// <summary>
    /// The edge indices of one entity container.
    /// </summary>
    public class EdgeBuffer
    {
        public int[] edge_data = new int[0];
    }

    /// <summary>
    /// One triangle of an entity, as three vertex indices.
    /// </summary>
    public struct TriangleData
    {
        public int i1, i2, i3;
    }

    public static class VertexFormatExtensions
    {
        extension(VertexFormat format)
        {
            /// <summary>
            /// Floats per vertex: 3 for a position, 3 for a normal, 2 for a texture
            /// coordinate, 4 for a colour, 1 for a float.
            /// </summary>
            public int vertexcount => format switch
            {
                VertexFormat.XYZ => 3,
                VertexFormat.XYZ_COLOR => 7,
                VertexFormat.XYZ_UV => 5,
                VertexFormat.XYZ_UV_COLOR => 9,
                VertexFormat.XYZ_NORMAL_UV => 8,
                VertexFormat.XYZ_NORMAL_UV_COLOR => 12,
                VertexFormat.XYZ_NORMAL => 6,
                VertexFormat.XYZ_NORMAL_Float => 7,
                VertexFormat.XYZ_NORMAL_COLOR => 10,
                _ => 3
            };
        }
    }
}

namespace ZENTEZO.Graphics.Drawing
{
    public static class RenderView
    {
        /// <summary>
        /// Indices per triangle.
        /// </summary>
        public const int TriangleIndexLength = 3;
    }

    public static class ArrayExtensions
    {
        extension<T>(T item)
        {
            /// <summary>
            /// A one-item array holding the item.
            /// </summary>
            public T[] MyAsArray => new T[] { item };
        }
    }
}

namespace ZENTEZO.Graphics.Drawing.Gl4
{
    internal static class UniformExtensions
    {
        /// <summary>
        /// The value as the three vec3 colour stops of a contour uniform (9 floats).
        /// </summary>
        internal static float[] ToArr(this float value)
        {
            var result = new float[9];
            for (int i = 0; i < result.Length; i++)
                result[i] = value;
            return result;
        }
    }
}
