/*
 * Represents an edge as two vertex indices compared without regard to direction. The struct's own
 * `Equals` and `GetHashCode` throw, so it works as a dictionary key only through
 * `EdgeEqualityComparer`. That comparer uses `Matches` for equality and a hash that is the same
 * for either vertex order.
 */
using ZENTEZO.Graphics;
using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;

namespace ZENTEZO.Graphics.Drawing.Gl4
{
    internal struct edgeinfo
    {
        public int v1, v2;

        public edgeinfo(int btopright_1, int btmtopright_1_1)
        {
            this.v1 = btopright_1;
            this.v2 = btmtopright_1_1;
        }
        public override bool Equals(object obj)
        {
            throw new InvalidOperationException();
        }

        public override int GetHashCode()
        {
            throw new InvalidOperationException();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool Matches(edgeinfo other, out int orientation)
        {
            // Orientation 0 means the same direction and 1 means reversed. A non-match also
            // reports 0, so check the return value first.
            if (this.v1 == other.v1 && this.v2 == other.v2)
            {
                orientation = 0;
                return true;
            }
            else if (this.v2 == other.v1 && this.v1 == other.v2)
            {
                orientation = 1;
                return true;
            }
            else
            {
                orientation = 0;
                return false;
            }
        }
    }
    internal class EdgeEqualityComparer : IEqualityComparer<edgeinfo>
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool Equals(edgeinfo x, edgeinfo y)
        {
            return x.Matches(y, out var _);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public int GetHashCode(edgeinfo obj)
        {
            // Puts the smaller index first so both orders hash the same: (3,7) and (7,3) both give
            // 3 + 9999·7 = 69996.
            if (obj.v1 < obj.v2)
                return obj.v1 + 9999 * obj.v2;
            else
                return obj.v2 + 9999 * obj.v1;
        }
    }
}
