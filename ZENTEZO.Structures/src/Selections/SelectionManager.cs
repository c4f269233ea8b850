/*
 * Static entry point that takes a SelectMode and any number of objects, with private helpers for
 * ElementSelectionInfo records and drawing entities, each taking the same mode.
 */
using ZENTEZO.Graphics;
using ZENTEZO.Graphics.Drawing.Entities;
using ZENTEZO.Graphics.Drawing;

namespace ZENTEZO.Structures.Selections
{
  public static class SelectionManager
  {
    public static object[] Select(SelectMode mode, params object[] objects)
    {
      return null;
    }

    static object selectelementinfo(ElementSelectionInfo info, SelectMode mode)
    {
      return null;
    }

    static object selectEnt(Entity ent, SelectMode mode)
    {
      return null;
    }
  }
}
