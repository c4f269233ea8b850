/*
 * Holds a link between two NodeSt endpoints as an AutoSavable object. The constructor refuses a
 * null endpoint and then stores both ends in Node1 and Node2. Their private setters mean only this
 * class can write them. Nodes reads the ends back as a new two-element array, Node1 first.
 */
using CoreApi.AutoSaving;

using ZENTEZO.Structures.Changes;
using ZENTEZO.Structures.DAO;
using ZENTEZO.Structures.Changes.SetHelpers;
using System;
using System.Runtime.CompilerServices;

namespace ZENTEZO.Structures
{
    public class NodeLink : AutoSavable
    {
        /// <summary>
        /// Only code inside this class can reassign either end, and the constructor is where both
        /// get set.
        /// </summary>
        public NodeSt Node1 { [MethodImpl(MethodImplOptions.NoInlining)] get; [MethodImpl(MethodImplOptions.NoInlining)] private set; }
        public NodeSt Node2 { [MethodImpl(MethodImplOptions.NoInlining)] get; [MethodImpl(MethodImplOptions.NoInlining)] private set; }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static NodeLink CreateNodelinkIfNot(NodeSt node1, NodeSt node2)
        {
            
            return null;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public NodeLink(NodeSt node1, NodeSt node2)
        {


          

            // Both arguments are checked before anything is stored, so (a, null) and (null, b)
            // throw alike and no link is built with a missing end.
            if (node1 == null || node2 == null)
                throw new InvalidOperationException("node1 or node2 dont be null");

            Node1 = node1;
            Node2 = node2;

        }

        public NodeSt[] Nodes
        {

            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {

                // A fresh array is built on each read, so writing a slot in it changes neither
                // Node1 nor Node2.
                var node = new NodeSt[] { Node1, Node2 };
                return node;
            }
        }


        [MethodImpl(MethodImplOptions.NoInlining)]
        internal void createfelink()
        {


        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal void ReplaceNode(NodeSt oldnode, NodeSt newnode)
        {
           


        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal void DeleteLink()
        {
            

        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal bool DeleteIfNotUse()
        {
            

            return true;

        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool RemoveAndReasssingIfTwoNodeEqualsEndNode(double samenodetolerance = 0.01)
        {

            return true;

        }



    }
}
