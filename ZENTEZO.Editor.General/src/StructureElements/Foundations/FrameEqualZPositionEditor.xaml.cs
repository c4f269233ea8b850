/*
 * A user control created from its XAML that takes frames, shear walls or walls through three
 * setdata overloads; the compiler picks the overload from the array's element type, so each
 * element kind goes to its own method.
 */
using Frame = ZENTEZO.Structures.StructureElements.Frames.Frame;
using ZENTEZO.Structures.StructureElements.Frames;
using ZENTEZO.Structures.Usermakros;
using ZENTEZO.Structures;
using System.Windows;
using System.Windows.Controls;
using ZENTEZO.Structures.StructureElements.ShearWalls;
using ZENTEZO.Structures.StructureElements.Walls;

namespace ZENTEZO.Editor.StructureElements.Foundations;
/// <summary>
/// Interaction logic for FrameEqualZPositionEditor.xaml
/// </summary>
public partial class FrameEqualZPositionEditor : UserControl
{
    public FrameEqualZPositionEditor()
    {
        InitializeComponent();
    }

    public void setdata(Frame[] frames)
    {
    }
    public void setdata(ShearWall2PH[] walls)
    {
    }
    public void setdata(Wall2PH[] walls)
    {
    }
}
