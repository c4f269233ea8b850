/*
 * Its sequential layout of five uints follows OpenGL's indexed indirect draw command record.
 */
using System.Runtime.InteropServices;

namespace Drawing.Gl4;

[StructLayout(LayoutKind.Sequential)]
public struct indirectdata
{
    public uint count;
    public uint instancecount;
    public uint firstIndex;
    public uint baseVertex;
    public uint baseInstance;
};
