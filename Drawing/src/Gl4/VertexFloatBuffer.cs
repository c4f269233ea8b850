/*
 * Packs the geometry of entity containers into one OpenGL vertex buffer, element buffer and
 * indirect command buffer and draws them with a single MultiDrawElementsIndirect call. AddGroup
 * runs first: it concatenates each container's interleaved vertices and adjacency indices, records
 * per-group offsets, counts, colours and visibility, builds edge pairs and creates the command
 * buffer. Load then uploads vertex and index data, optionally as persistently mapped immutable
 * storage. UpdateColor, UpdateColorEdgeLine and UpdateVisiblty change per-group state under a lock
 * the draw path also takes, and UpdateBufer rewrites an entity's triangles. Every GL call needs a
 * current context.
 */
using System.Drawing;
using OpenTK;
using System;
using OpenTK.Graphics.OpenGL4;
using PrimitiveType = OpenTK.Graphics.OpenGL4.PrimitiveType;
using System.Linq;
using System.Runtime.InteropServices;
using ZENTEZO.Graphics.Drawing;
using ZENTEZO.Graphics.Drawing.Entities;
using Drawing.Entities;
using System.Runtime;
using System.Collections.Generic;
using ZENTEZO.Graphics.Drawing.Entities.TextureEntities;
using ZENTEZO.Graphics.Drawing.Entities.SurfaceEntities;
using ZENTEZO.Graphics.Drawing.Entities.LinedEntities;
using System.Security;
using ZENTEZO.Graphics;

namespace ZENTEZO.Graphics.Drawing.Gl4
{
    /// <summary>
    /// unsafe is needed for the fixed float pointers in UpdateBufer and the uint pointer into the
    /// mapped command buffer.
    /// </summary>
    public unsafe class VertexFloatBuffer
    {
        VertexFormat format;

        /// <summary>
        /// stride and attributes are set by Load: Stride becomes format.vertexcount and the
        /// attribute count 1.
        /// </summary>
        int stride;
        int attributes;
        /// <summary>
        /// Counts derived in AddGroup from the concatenated data.
        /// </summary>
        public int vertexcount;
        public int tricount;
        public int edgecount;

        bool isloaded = false;
        BufferUsageHint usagehint;

        /// <summary>
        /// Interleaved per-vertex floats of all containers, concatenated by AddGroup; UpdateBufer
        /// writes each vertex as position then normal, six floats.
        /// </summary>
        protected float[] vertex_data;
        protected uint[] triangle_data;
        protected uint[] edge_data;
        /// <summary>
        /// Adjacency indices of the non-lined containers in order; Load uploads them as the element
        /// buffer the indirect commands index into.
        /// </summary>
        protected uint[] triangle_adcancy_data;

        /// <summary>
        /// IsDrawedTriangle and IsDrawedLine gate BindAndDrawTriangles and BindAndDrawLines; they
        /// start false, and UpdateColor and UpdateColorEdgeLine set them to whether any colour
        /// component of any group is nonzero.
        /// </summary>
        public bool IsDrawedTriangle = false;
        public bool IsDrawedLine = false;
        public bool IsDrawedSiluluet = false;
        /// <summary>
        /// Set by either colour update; until then the draw path does not upload the colour uniform
        /// arrays.
        /// </summary>
        bool IsUpdateColor = false;

        /// <summary>
        /// Per-group arrays, one entry per container given to AddGroup; the update methods index
        /// them by the container's baseindex. Counts are in index entries.
        /// </summary>
        int[] triangleadcancycount_array;
        int[] tricount_array;
        int[] edgecount_array;


        /// <summary>
        /// Byte offsets of each group's data: triangle offsets advance 12 bytes per triangle_data
        /// entry, adjacency offsets 4 bytes per index.
        /// </summary>
        nint[] trianglebaseindex_array;
        nint[] trianglebaseadcancyindex_array;
        nint[] edgebaseindex_array;
        int[] basevertexindex_array;
        /// <summary>
        /// Four floats (RGBA in 0..1) per group, stored group after group and uploaded as vec4
        /// uniform arrays.
        /// </summary>
        private float[] tricolors;
        private float[] edgecolors;
        private bool[] visiblyt;

        DrawElementsType elementtype;

        /// <summary>
        /// indirectdatalengthtri comes from triangle_data's length in CreateIndirectData; while it
        /// is 0 every draw method returns at once.
        /// </summary>
        int indirectdatalengthtri;
        int indirectdatalengthedge;
        int id_vbo;
        int id_ebo;

        int id_indirectbuf_tri;

        /// <summary>
        /// Selects persistently mapped immutable storage in Load instead of BufferData.
        /// </summary>
        internal bool IsImmutable;

        /// <summary>
        /// arraybuferpointer is the persistent, coherent mapping of the vertex buffer in immutable
        /// mode; indirectbufferpointer maps the current command buffer and is replaced on each
        /// rebuild.
        /// </summary>
        IntPtr arraybuferpointer;
        uint* indirectbufferpointer;

        /// <summary>
        /// Guards the colour arrays, visibility counts and command buffer so changes from
        /// UpdateColor, UpdateColorEdgeLine or UpdateVisiblty do not interleave with a draw.
        /// </summary>
        object lockobje = new object();
        /// <summary>
        /// Running totals used while AddGroup computes offsets; they end as sums over all groups.
        /// </summary>
        int alltrianglecount;
        int alltriangleadcanycount;

        EntitiyTexture2d texture;

        public VertexFormat Format
        {
            get { return format; }
            private set { format = value; }
        }

        public int Stride
        {
            get { return stride; }
            private set { stride = value; }
        }

        public int AttributeCount
        {
            get { return attributes; }
            private set { attributes = value; }
        }

        public bool IsLoaded
        {
            get { return isloaded; }
            private set { isloaded = value; }
        }

        public BufferUsageHint UsageHint
        {
            get => usagehint;
            set => usagehint = value;
        }




        public void ResetDrawData()
        {

        }

        /// <summary>
        /// Immutable buffers get StreamDraw as usage hint, others StaticDraw; BufferData in Load
        /// receives the hint.
        /// </summary>
        public VertexFloatBuffer(VertexFormat format, bool isimmutable)
        {
            this.Format = format;
            this.IsImmutable = isimmutable;
            if (IsImmutable)
            {
                usagehint = BufferUsageHint.StreamDraw;

            }
            else
            {
                usagehint = BufferUsageHint.StaticDraw;
            }
        }



        /// <summary>
        /// A null array leaves the previous length in place.
        /// </summary>
        private void CreateIndirectData()
        {
            if (triangle_data != null)
                indirectdatalengthtri = triangle_data.Length;

            if (edge_data != null)
                indirectdatalengthedge = edge_data.Length;
        }

        /// <summary>
        /// Should follow AddGroup, which builds vertex_data and triangle_adcancy_data; if
        /// vertex_data is null no GL buffers are created, yet IsLoaded still becomes true.
        /// </summary>
        public void Load()
        {
            IsLoaded = true;

            if (vertex_data != null)
            {
                id_vbo = GL.GenBuffer();
                GL.BindBuffer(BufferTarget.ArrayBuffer, id_vbo);

                if (IsImmutable)
                {
                    var flags = BufferStorageFlags.MapWriteBit | BufferStorageFlags.DynamicStorageBit | BufferStorageFlags.MapPersistentBit | BufferStorageFlags.MapCoherentBit;
                    GL.BufferStorage(BufferTarget.ArrayBuffer, vertex_data.Length * sizeof(float), vertex_data, flags);
                    arraybuferpointer = GL.MapBufferRange(BufferTarget.ArrayBuffer, IntPtr.Zero, vertex_data.Length * sizeof(float), BufferAccessMask.MapWriteBit | BufferAccessMask.MapPersistentBit | BufferAccessMask.MapCoherentBit);
                }
                else
                {
                    GL.BufferData(BufferTarget.ArrayBuffer, vertex_data.Length * sizeof(float), vertex_data, usagehint);
                }


                // The element buffer takes the adjacency indices the indirect commands point into.
                if (triangle_adcancy_data != null)
                {
                    id_ebo = GL.GenBuffer();
                    GL.BindBuffer(BufferTarget.ElementArrayBuffer, id_ebo);
                    if (IsImmutable)
                    {
                        // Without DynamicStorageBit the immutable element buffer accepts no
                        // BufferSubData; it can only change through a mapping.
                        var flags = BufferStorageFlags.MapWriteBit | BufferStorageFlags.MapPersistentBit | BufferStorageFlags.MapCoherentBit;
                        GL.BufferStorage(BufferTarget.ElementArrayBuffer, triangle_adcancy_data.Length * sizeof(uint), triangle_adcancy_data, flags);
                    }
                    else
                    {
                        GL.BufferData(BufferTarget.ElementArrayBuffer, triangle_adcancy_data.Length * sizeof(uint), triangle_adcancy_data, BufferUsageHint.StaticDraw);
                    }
                }
            }



            attributes = 1;
            Stride = Format.vertexcount;

            // This must run after triangle_data and edge_data are set; nothing is drawn while
            // triangle_data is empty.
            CreateIndirectData();
        }

        /// <summary>
        /// Rebuilds the command buffer from the per-group arrays, one command per group: count is
        /// the group's adjacency index count, firstIndex its byte offset divided by 4 (240 bytes
        /// give index 60), baseVertex comes from basevertexindex_array and baseInstance is the
        /// group number. A new buffer name is created each time because BufferStorage storage
        /// cannot be respecified.
        /// </summary>
        void reallocindirectbuffer_tri()
        {
            // On the first call the name is 0, which DeleteBuffer ignores.
            GL.DeleteBuffer(id_indirectbuf_tri);


            id_indirectbuf_tri = GL.GenBuffer();

            indirectdata[] commands = new indirectdata[trianglebaseindex_array.Length];
            this.elementtype = DrawElementsType.UnsignedInt;

            for (int i = 0; i < commands.Length; i++)
            {
                commands[i].count = (uint)this.triangleadcancycount_array[i];
                commands[i].firstIndex = (uint)(this.trianglebaseadcancyindex_array[i] / sizeof(uint));
                commands[i].baseVertex = (uint)this.basevertexindex_array[i];
                commands[i].baseInstance = (uint)i;
                commands[i].instancecount = 1;
            }
            var flags = BufferStorageFlags.MapWriteBit | BufferStorageFlags.DynamicStorageBit | BufferStorageFlags.MapPersistentBit | BufferStorageFlags.MapCoherentBit;
            int commandsize = commands.Length * Marshal.SizeOf<indirectdata>();
            GL.BindBuffer(BufferTarget.DrawIndirectBuffer, id_indirectbuf_tri);
            GL.BufferStorage(BufferTarget.DrawIndirectBuffer, commandsize, commands, flags);
            var ptr = GL.MapBufferRange(BufferTarget.DrawIndirectBuffer, IntPtr.Zero, commandsize, BufferAccessMask.MapWriteBit | BufferAccessMask.MapPersistentBit | BufferAccessMask.MapCoherentBit);
            // Unbinding keeps other indirect draws from reading this buffer; the persistent
            // mapping stays valid while unbound.
            GL.BindBuffer(BufferTarget.DrawIndirectBuffer, 0);
            this.indirectbufferpointer = (uint*)ptr;
        }




        public void Reset()
        {

        }

        /// <summary>
        /// Frees the vertex and element buffers but keeps the command buffer; Dispose deletes all
        /// three.
        /// </summary>
        public void Unload()
        {
            GL.DeleteBuffer(id_vbo);
            GL.DeleteBuffer(id_ebo);

            IsLoaded = false;
        }


        /// <summary>
        /// Draws nothing until some group has a nonzero face colour.
        /// </summary>
        public void BindAndDrawTriangles(Program shader, bool drawedge, bool isdrawface)
        {
            if (IsDrawedTriangle == false) return;

            BindAndDrawBufersandColor(shader, tricolors, edgecolors, drawedge, isdrawface);
        }

        /// <summary>
        /// Skips the IsDrawedTriangle check, so it draws even when every face colour is zero.
        /// </summary>
        public void BindAndDrawTriangles_adjacency(Program shader)
        {
            BindAndDrawBufersandColor(shader, tricolors, edgecolors, false, true);
        }

        /// <summary>
        /// Draws only while some group has a nonzero edge colour; drawedge is false, so the element
        /// buffer is not bound here.
        /// </summary>
        public void BindAndDrawLines(Program shader)
        {
            if (IsDrawedLine)
                BindAndDrawBufersandColor(shader, tricolors, edgecolors, false, false);
        }



        /// <summary>
        /// Sums tricount_array over the visible groups before baseindex, giving that group's start
        /// among visible groups; counts 12, 6, 9 with the second hidden give 12 for baseindex 2 and
        /// 0 for baseindex 0. The two methods below do the same for adjacency and edge counts.
        /// </summary>
        internal int gettricount(int baseindex)
        {
            int trictprunt_sumfromstart = 0;

            for (int i = 0; i < baseindex; i++)
            {
                if (visiblyt[i])
                {
                    trictprunt_sumfromstart = trictprunt_sumfromstart + tricount_array[i];
                }
            }

            return trictprunt_sumfromstart;
        }

        internal int gettriadcancycount(int baseindex)
        {
            int trictprunt_sumfromstart = 0;

            for (int i = 0; i < baseindex; i++)
            {
                if (visiblyt[i])
                {
                    trictprunt_sumfromstart = trictprunt_sumfromstart + triangleadcancycount_array[i];
                }
            }

            return trictprunt_sumfromstart;
        }
        internal int getedgecount(int baseindex)
        {
            int trictprunt_sumfromstart = 0;

            for (int i = 0; i < baseindex; i++)
            {
                if (visiblyt[i])
                {
                    trictprunt_sumfromstart = trictprunt_sumfromstart + edgecount_array[i];
                }
            }

            return trictprunt_sumfromstart;
        }

        /// <summary>
        /// Returns before any GL call when no triangle length was recorded or vertex_data is null;
        /// otherwise binds, draws every group with one indirect call and unbinds.
        /// </summary>
        private void BindAndDrawBufersandColor(Program shader, float[] tricolors, float[] edgecolors, bool drawedge, bool isdrawface)
        {
            if (indirectdatalengthtri == 0) return; //çizilecek datası yok

            if (vertex_data != null)
            {
                lock (lockobje)
                {


                    // The Uniform4 count is the number of vec4s, one per group, e.g. 4 floats give
                    // 1.
                    if (IsUpdateColor)
                    {
                        GL.Uniform4(shader.ColorLoc, tricolors.Length / 4, tricolors);
                        GL.Uniform4(shader.EdgeColorLoc, edgecolors.Length / 4, edgecolors);
                    }


                    GL.BindBuffer(BufferTarget.ArrayBuffer, id_vbo);
                    GL.BindBuffer(BufferTarget.DrawIndirectBuffer, id_indirectbuf_tri);

                    // Only this path binds the element buffer; in the other path the draw reads
                    // indices from whatever element buffer is bound at that moment.
                    if (drawedge)
                    {
                        GL.BindBuffer(BufferTarget.ElementArrayBuffer, id_ebo);

                        if (isdrawface)
                        {
                            // A stride of 0 means the commands are tightly packed.
                            GL.MultiDrawElementsIndirect(PrimitiveType.Patches, DrawElementsType.UnsignedInt, IntPtr.Zero, trianglebaseindex_array.Length, 0);
                        }
                        else
                        {
                            GL.MultiDrawElementsIndirect(PrimitiveType.Patches, DrawElementsType.UnsignedInt, IntPtr.Zero, trianglebaseindex_array.Length, 0);
                        }
                    }
                    else
                    {
                        // All three branches issue the same call: Patches feeds each command's
                        // indices to the program's tessellation stages in groups of the current
                        // patch size, the draw count is the number of groups and commands are read
                        // from offset 0 of the bound indirect buffer.
                        GL.MultiDrawElementsIndirect(PrimitiveType.Patches, DrawElementsType.UnsignedInt, IntPtr.Zero, trianglebaseindex_array.Length, 0);
                    }





                    // Unbinding leaves none of this object's buffers bound for other drawing code.
                    GL.BindBuffer(BufferTarget.DrawIndirectBuffer, 0);
                    GL.BindBuffer(BufferTarget.ArrayBuffer, 0);
                    GL.BindBuffer(BufferTarget.ElementArrayBuffer, 0);
                }
            }
        }



        /// <summary>
        /// Must run with the GL context that created the buffers.
        /// </summary>
        public void Dispose()
        {
            GL.DeleteBuffer(id_vbo);
            GL.DeleteBuffer(id_ebo);
            GL.DeleteBuffer(id_indirectbuf_tri);

            isloaded = false;
        }


     


        /// <summary>
        /// Rewrites one surface entity's triangles: updatebufer fills vertex_data from its start,
        /// then BufferSubData sends that prefix to the group's byte offset on the GPU, e.g. 2
        /// triangles send 36 floats, 144 bytes. vertex_data must hold at least that many floats,
        /// and Load must already have created id_vbo.
        /// </summary>
        public void UpdateBufer(EntityContainer container, SurfaceEntity ent)
        {
            if (vertex_data != null)
            {
                // fixed pins the array so the garbage collector cannot move it while it is written
                // through the pointer.
                fixed (float* fpointer = vertex_data)
                {
                    updatebufer(fpointer, ent, container.baseindex);
                    GL.BindBuffer(BufferTarget.ArrayBuffer, id_vbo);
                    
                    // The uploaded size matches what updatebufer writes: 3 vertices × 6 floats per
                    // triangle.
                    GL.BufferSubData(BufferTarget.ArrayBuffer, (IntPtr)trianglebaseindex_array[container.baseindex], ent.triangle_data.Length * 18 * sizeof(float), vertex_data);

                    GL.BindBuffer(BufferTarget.ArrayBuffer, 0);
                }
            }
        }

        /// <summary>
        /// Writes three vertices per triangle, each as position XYZ followed by one flat normal
        /// taken from the first triangle and shared by all; first-triangle points (0,0,0), (1,0,0),
        /// (0,1,0) give edges (1,0,0) and (0,1,0) and normal (0,0,1). An empty triangle_data throws
        /// at the first index.
        /// </summary>
        unsafe void updatebufer(float* vertexpointer, SurfaceEntity e, int buferindex)
        {
            Vector3f first_point = e.vertexs[e.triangle_data[0].i1];
            Vector3f second_point = e.vertexs[e.triangle_data[0].i2];
            Vector3f third_point = e.vertexs[e.triangle_data[0].i3];

            Vector3f vektor1 = second_point - first_point;
            Vector3f vektor2 = third_point - first_point;

            Vector3f normal = Vector3f.Cross(vektor1, vektor2).Normalize();
      

            int index_vertex_normal = 0;
            for (int i = 0; i < e.triangle_data.Length; i++)
            {
                var vert = e.triangle_data[i].i1;

                vertexpointer[index_vertex_normal] = e.vertexs[vert].X;
                vertexpointer[index_vertex_normal + 1] = e.vertexs[vert].Y;
                vertexpointer[index_vertex_normal + 2] = e.vertexs[vert].Z;
                vertexpointer[index_vertex_normal + 3] = normal.X;
                vertexpointer[index_vertex_normal + 4] = normal.Y;
                vertexpointer[index_vertex_normal + 5] = normal.Z;
                index_vertex_normal = index_vertex_normal + 6;

                vert = e.triangle_data[i].i2;
                vertexpointer[index_vertex_normal] = e.vertexs[vert].X;
                vertexpointer[index_vertex_normal + 1] = e.vertexs[vert].Y;
                vertexpointer[index_vertex_normal + 2] = e.vertexs[vert].Z;
                vertexpointer[index_vertex_normal + 3] = normal.X;
                vertexpointer[index_vertex_normal + 4] = normal.Y;
                vertexpointer[index_vertex_normal + 5] = normal.Z;
                index_vertex_normal = index_vertex_normal + 6;

                vert = e.triangle_data[i].i3;
                vertexpointer[index_vertex_normal] = e.vertexs[vert].X;
                vertexpointer[index_vertex_normal + 1] = e.vertexs[vert].Y;
                vertexpointer[index_vertex_normal + 2] = e.vertexs[vert].Z;
                vertexpointer[index_vertex_normal + 3] = normal.X;
                vertexpointer[index_vertex_normal + 4] = normal.Y;
                vertexpointer[index_vertex_normal + 5] = normal.Z;
                index_vertex_normal = index_vertex_normal + 6;
            }
        }


        /// <summary>
        /// Same upload as the surface overload, for a lined entity.
        /// </summary>
        public void UpdateBufer(EntityContainer container, LinedEntity ent)
        {
            if (vertex_data != null)
            {
                fixed (float* fpointer = vertex_data)
                {
                    updatebufer(fpointer, ent, container.baseindex);
                    GL.BindBuffer(BufferTarget.ArrayBuffer, id_vbo);

                    GL.BufferSubData(BufferTarget.ArrayBuffer, (IntPtr)trianglebaseindex_array[container.baseindex], ent.triangle_data.Length * 18 * sizeof(float), new IntPtr(fpointer));

                    GL.BindBuffer(BufferTarget.ArrayBuffer, 0);
                }
            }
        }

        /// <summary>
        /// Lined entities use the same six-float layout with a zero normal, so each triangle still
        /// takes 18 floats.
        /// </summary>
        unsafe void updatebufer(float* vertexpointer, LinedEntity e, int buferindex)
        {
            int index_vertex_normal = 0;
            for (int i = 0; i < e.triangle_data.Length; i++)
            {
                var vert = e.triangle_data[i].i1;

                vertexpointer[index_vertex_normal] = e.vertexs[vert].X;
                vertexpointer[index_vertex_normal + 1] = e.vertexs[vert].Y;
                vertexpointer[index_vertex_normal + 2] = e.vertexs[vert].Z;

                vertexpointer[index_vertex_normal + 3] = 0;
                vertexpointer[index_vertex_normal + 4] = 0;
                vertexpointer[index_vertex_normal + 5] = 0;
                index_vertex_normal = index_vertex_normal + 6;

                vert = e.triangle_data[i].i2;
                vertexpointer[index_vertex_normal] = e.vertexs[vert].X;
                vertexpointer[index_vertex_normal + 1] = e.vertexs[vert].Y;
                vertexpointer[index_vertex_normal + 2] = e.vertexs[vert].Z;

                vertexpointer[index_vertex_normal + 3] = 0;
                vertexpointer[index_vertex_normal + 4] = 0;
                vertexpointer[index_vertex_normal + 5] = 0;
                index_vertex_normal = index_vertex_normal + 6;

                vert = e.triangle_data[i].i3;
                vertexpointer[index_vertex_normal] = e.vertexs[vert].X;
                vertexpointer[index_vertex_normal + 1] = e.vertexs[vert].Y;
                vertexpointer[index_vertex_normal + 2] = e.vertexs[vert].Z;

                vertexpointer[index_vertex_normal + 3] = 0;
                vertexpointer[index_vertex_normal + 4] = 0;
                vertexpointer[index_vertex_normal + 5] = 0;
                index_vertex_normal = index_vertex_normal + 6;
            }
        }

        /// <summary>
        /// Hiding sets the group's command count to 0 so the indirect draw skips it; showing
        /// restores the count from the container's first triangle buffer length. The command buffer
        /// is then rebuilt, so a current GL context is needed.
        /// </summary>
        public void UpdateVisiblty(EntityContainer container, bool isvisible, bool isvisbleedge)
        {
            lock (lockobje)
            {
                visiblyt[container.baseindex] = isvisible;

                if (isvisible)
                {
                    triangleadcancycount_array[container.baseindex] = container.trianglebuffers[0].buferlength;
                }
                else
                    triangleadcancycount_array[container.baseindex] = 0;



                reallocindirectbuffer_tri();
            }
        }

        /// <summary>
        /// Stores the face colour in the group's four slots, e.g. group 0 fills indices 0..3;
        /// Color.Empty becomes all zeros, and when every slot of every group is zero
        /// BindAndDrawTriangles draws nothing.
        /// </summary>
        public void UpdateColor(EntityContainer container, Color renk)
        {
            lock (lockobje)
            {
                float[] color = ToColorArray(renk);

                tricolors[container.baseindex * 4] = color[0];
                tricolors[container.baseindex * 4 + 1] = color[1];
                tricolors[container.baseindex * 4 + 2] = color[2];
                tricolors[container.baseindex * 4 + 3] = color[3];

                IsDrawedTriangle = tricolors.Any(t => t != 0);

                IsUpdateColor = true;
            }
        }

        /// <summary>
        /// Edge counterpart of UpdateColor; it converts inline, and Color.Empty still yields zeros
        /// because its channels are all 0.
        /// </summary>
        public void UpdateColorEdgeLine(EntityContainer container, Color renk)
        {
            lock (lockobje)
            {

                float[] color = { renk.R / 255f, renk.G / 255f, renk.B / 255f, renk.A / 255f };

                edgecolors[container.baseindex * 4] = color[0];
                edgecolors[container.baseindex * 4 + 1] = color[1];
                edgecolors[container.baseindex * 4 + 2] = color[2];
                edgecolors[container.baseindex * 4 + 3] = color[3];

                IsDrawedLine = edgecolors.Any(t => t != 0);

                IsUpdateColor = true;
            }
        }

        /// <summary>
        /// Scales each channel to 0..1, e.g. R 255, G 128, B 0, A 255 give 1, about 0.502, 0, 1.
        /// </summary>
        private float[] ToColorArray(Color renk)
        {
            if (renk == Color.Empty) return new float[] { 0, 0, 0, 0 };

            return new float[] { renk.R / 255f, renk.G / 255f, renk.B / 255f, renk.A / 255f };
        }


        /// <summary>
        /// Must run before Load and with a current GL context, since it ends by creating the
        /// command buffer. It prepares per-entity buffers, assigns baseindex values, sizes the
        /// per-group arrays, computes offsets and counts, concatenates vertex and adjacency data,
        /// builds edge pairs and rebuilds the commands. Throws if any container has more than one
        /// triangle buffer or more than one container is passed.
        /// </summary>
        public void AddGroup(EntityContainer[] container)
        {
            for (int i = 0; i < container.Length; i++)
            {

                // Surface, texture and lined entities are dispatched by type; other entity types
                // get no preparation.
                if (container[i].InsideEntity is SurfaceEntity)
                {
                    PrepareSurfaceBuffers(container, (SurfaceEntity)container[i].InsideEntity);
                }
                else if (container[i].InsideEntity is TextureEntity)
                {
                    PrepareTextureBuffers(container, (TextureEntity)container[i].InsideEntity);
                }
                else if (container[i].InsideEntity is LinedEntity)
                {
                    PrepareLinedBuffers(container, (LinedEntity)container[i].InsideEntity);
                }
            }

            // baseindex is the running sum of each container's first buffer length: lengths 36 and
            // 12 give 0 and 36. With the single container permitted below it is 0, matching the
            // per-group arrays' only slot.
            int baseindex = 0;

            for (int bufergroup = 0; bufergroup < container.Length; bufergroup++)
            {
                container[bufergroup].baseindex = baseindex;
                baseindex = baseindex + container[bufergroup].trianglebuffers[0].buferlength;
            }

            // All per-group arrays are reallocated, so earlier colours, counts and visibility are
            // dropped on each call.
            tricolors = new float[container.Length * 4];
            edgecolors = new float[container.Length * 4];
            triangleadcancycount_array = new int[container.Length];
            tricount_array = new int[container.Length];
            edgecount_array = new int[container.Length];
            trianglebaseindex_array = new nint[container.Length];
            trianglebaseadcancyindex_array = new nint[container.Length];
            edgebaseindex_array = new nint[container.Length];
            basevertexindex_array = new int[container.Length];
            visiblyt = new bool[container.Length];

            baseindex = 0;
            this.alltrianglecount = 0;
            this.alltriangleadcanycount = 0;

            // These checks run after baseindex and the per-group arrays are set, so a rejected
            // call has already changed them.
            for (int i = 0; i < container.Length; i++)
            {
                if (container[i].trianglebuffers.Length > 1)
                {
                    throw new Exception("Basevertexlar  tam ayarlanmamış.Bölümlenmiş buffaerlarda çalışmıyor.");
                }
            }


            if (container.Length > 1)
            {
                throw new Exception("Basevertexlar  tam ayarlanmamış.Bölümlenmiş buffaerlarda çalışmıyor.");
            }


            // Containers without a triangle buffer keep zero counts and offsets and start hidden.
            // For the one allowed group both byte offsets are 0; a group after one with 10
            // triangle entries and 60 adjacency indices would start at 120 and 240.
            for (int i = 0; i < container.Length; i++)
            {
                if (container[i].trianglebuffer != null)
                {
                    basevertexindex_array[i] = baseindex;

                    this.trianglebaseindex_array[i] = this.alltrianglecount * sizeof(int) * 3;
                    this.trianglebaseadcancyindex_array[i] = this.alltriangleadcanycount * sizeof(int);

                    this.triangleadcancycount_array[i] = container[i].trianglebuffer.triangle_adcancy_data.Length;
                    tricount_array[i] = container[i].trianglebuffer.triangle_data.Length;

                    visiblyt[i] = container[i].Visible;

                    alltrianglecount = alltrianglecount + container[i].trianglebuffer.triangle_data.Length;
                    this.alltriangleadcanycount = this.alltriangleadcanycount + container[i].trianglebuffer.triangle_adcancy_data.Length;
                }



                // Edge counts are summed into indirectdatalengthedge, which sizes edge_data.
                if (container[i].edgebuffer != null)
                {

                    edgecount_array[i] = container[i].edgebuffer.edge_data.Length;
                }
            }

            indirectdatalengthedge = edgecount_array.Sum();


            List<float> vertexs = new List<float>();
            List<uint> triangleadcancies = new List<uint>();

            var isedgeindisecezope = false;

            // Lined containers contribute vertices only; their adjacency indices are not added to
            // the element data.
            for (int i = 0; i < container.Length; i++)
            {
                isedgeindisecezope = container[i].EntitType == EntityType.LinedEntity;

                if (isedgeindisecezope == false)
                {
                    if (container[i].trianglebuffer != null)
                    {
                        vertexs.AddRange(container[i].trianglebuffer.vertex_data);

                        for (int j = 0; j < container[i].trianglebuffer.triangle_adcancy_data.Length; j++)
                        {
                            triangleadcancies.Add((uint)container[i].trianglebuffer.triangle_adcancy_data[j]);
                        }
                    }
                }
                else
                {
                    if (container[i].trianglebuffer != null)
                    {
                        vertexs.AddRange(container[i].trianglebuffer.vertex_data);
                    }
                }
            }

            // format.vertexcount is used as floats per vertex, e.g. 36 floats over 6 give 6;
            // edgecount is edge entries divided by 4.
            this.vertexcount = vertexs.Count / this.format.vertexcount;
            this.tricount = alltrianglecount / RenderView.TriangleIndexLength;
            this.edgecount = indirectdatalengthedge / 4;
            this.indirectdatalengthedge = indirectdatalengthedge;

            this.vertex_data = vertexs.ToArray();


            // With no triangle entries the adjacency array is not replaced and keeps any earlier
            // value.
            if (alltrianglecount != 0)
            {
                triangle_adcancy_data = new uint[alltriangleadcanycount];
                triangleadcancies.CopyTo(triangle_adcancy_data);
            }



            // FillEdgeData writes six slots per step of three triangle entries, so edge_data must
            // be at least that large or it throws.
            if (indirectdatalengthedge > 0)
            {
                edge_data = new uint[indirectdatalengthedge];

                FillEdgeData(tricount_array, edge_data, container.Length);
            }

            reallocindirectbuffer_tri();
        }


        /// <summary>
        /// Throws if entity is null or the lengths differ; assigns each entity to the container at
        /// the same position before the array overload runs.
        /// </summary>
        public void AddGroup(EntityContainer[] container, Entity[] entity)
        {
            if (entity == null || container.Length != entity.Length) throw new Exception("Hata");

            for (int i = 0; i < container.Length; i++)
            {
                container[i].InsideEntity = entity[i];
            }


            AddGroup(container);
        }

        /// <summary>
        /// Wraps both arguments with MyAsArray and delegates; a null entity throws first.
        /// </summary>
        public void AddGroup(EntityContainer container, Entity entity)
        {
            if (entity == null) throw new Exception("Hata");

            AddGroup(container.MyAsArray, entity.MyAsArray);
        }

        /// <summary>
        /// As soon as one entity lacks normals, every container's triangle buffer has its normal
        /// triangle data cleared and rebuilt and the method returns; entities with normals leave
        /// the buffers untouched. AddGroup calls it once per surface container with that single
        /// entity, so the rebuild can repeat.
        /// </summary>
        private void PrepareSurfaceBuffers(EntityContainer[] containers, params SurfaceEntity[] entity)
        {
            for (int i = 0; i < entity.Length; i++)
            {
                if (entity[i].normals == null || entity[i].normals.Length == 0)
                {
                    for (int j = 0; j < containers.Length; j++)
                    {
                        containers[j].trianglebuffer.ClearNormalTriangleData();
                        containers[j].trianglebuffer.CreateNormalTriangleData();
                    }

                    return;
                }
            }
        }

        private void PrepareTextureBuffers(EntityContainer[] containers, params TextureEntity[] entity)
        {
        }

        private void PrepareLinedBuffers(EntityContainer[] containers, params LinedEntity[] entity)
        {

        }

        /// <summary>
        /// Turns each group's triangle entries into line pairs: each step over entries v, v+1, v+2
        /// emits (v,v+1), (v+1,v+2), (v+2,v), where v is bufferindex1 plus adcancysum. With
        /// adcancysum 0, a count of 6 yields 0,1,1,2,2,0,3,4,4,5,5,3. Groups with count 0 are
        /// skipped.
        /// </summary>
        private void FillEdgeData(int[] tricounts, uint[] edges, int groupcount)
        {
            int adcancysum = 0;

            int index_edgearray = 0;

            for (int bufferarrayindex = 0; bufferarrayindex < groupcount; bufferarrayindex++)
            {
                if (tricounts[bufferarrayindex] == 0) continue;

                for (int bufferindex1 = 0; bufferindex1 < tricounts[bufferarrayindex]; bufferindex1 = bufferindex1 + 3)
                {
                    uint v1 = (uint)(bufferindex1 + adcancysum);
                    uint v2 = (uint)(bufferindex1 + adcancysum + 1);
                    uint v3 = (uint)(bufferindex1 + adcancysum + 2);

                    edges[index_edgearray] = v1;
                    edges[index_edgearray + 1] = v2;

                    edges[index_edgearray + 2] = v2;
                    edges[index_edgearray + 3] = v3;

                    edges[index_edgearray + 4] = v3;
                    edges[index_edgearray + 5] = v1;

                    index_edgearray = index_edgearray + 6;
                }
            }
        }







    }
}
