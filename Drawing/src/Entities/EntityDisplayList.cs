/*
 * Holds an int-to-int map and offers calls to open, close, call and delete numbered lists; every
 * method body is empty, so each call returns with no effect.
 */
using System.Collections.Generic;
using Drawing.Gl4;
using OpenTK.Graphics.OpenGL;
using ZENTEZO.Graphics;

namespace Drawing.Entities
{
    public class EntityDisplayList
    {
        /// <summary>
        /// Has no initializer, so it stays null.
        /// </summary>
        private Dictionary<int, int> listindex;
        public void NewList(int index)
        {
        }
        public void EndNewList()
        {
        }

        public void CallList(int index)
        {
        }


        public void DeleteAllList()
        {
        }

        public void DeleteList(int index)
        {
        }
    }
}
