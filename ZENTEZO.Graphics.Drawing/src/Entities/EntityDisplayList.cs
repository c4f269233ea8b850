/*
 * Keeps a dictionary from int indices to int values and offers methods to start and end a new
 * list, call a list by index, and delete one list or all of them. It imports OpenTK's OpenGL
 * bindings.
 */
using OpenTK.Graphics.OpenGL;
using System.Collections.Generic;
using System.Runtime.CompilerServices;

namespace ZENTEZO.Graphics.Drawing.Entities
{
    public class EntityDisplayList
    {
        Dictionary<int, int> listindex;
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void NewList(int index)
        {
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void EndNewList()
        {
            
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void CallList(int index)
        {
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void DeleteAllList()
        {
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void DeleteList(int index)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public EntityDisplayList()
        {
        }
    }
}
