/*
 * Wraps model objects for the clash check, pairing each with its solid and an optional bounding
 * sphere. IstestAvaible decides whether a pair is intersected. A general wrapper accepts every
 * other object. A connector wrapper refuses any object that is one of its connected drawing parts,
 * compared by reference, and refuses everything once its Obje is no longer a connector.
 */
using ZENTEZO.Graphics;
using ZENTEZO.Graphics.Drawing.Entities;
using ZENTEZO.SolidL;
using System.Linq;
using ZENTEZO.Numerics;
using ZENTEZO.Structures.StructureElements.Frames;
using ZENTEZO.Structures.Connections;

namespace ZENTEZO.Structures.Tools
{
   public abstract class ClashObjeBase
    {
       object obje;

       /// <summary>
       /// Called on the second wrapper of a pair with the first as its argument; false skips the
       /// pair.
       /// </summary>
       public abstract bool IstestAvaible(ClashObjeBase testobje);

       public object Obje
        {
          get { return obje; }
          set { obje = value; }
       }

       public Solid Solid { get; set; }

       public BoundingSphere BoundSphere { get; set; }
    }


   public class ClashObjeGeneral : ClashObjeBase
   {
       public override bool IstestAvaible(ClashObjeBase testobje)
       {
           return true;
       }
   }



   public class ClashObjeConenctor : ClashObjeBase
   {
       public ClashObjeConenctor(ZENTEZO.Structures.Connections.Connectors.Connector connector)
       {
           this.Connector = connector;
           this.Obje = connector;
           // A null part list becomes an empty array, so IstestAvaible always has something to
           // loop over.
           var fill = this.connectedelements = (connector.ConnectedDrawingParts ?? new Namings.IDrawingPart[0]).ToArray<object>();

           if (connector != null)
           {
               // The connector's solids (a bolt with its nut and washers) as one solid.
               this.Solid = Solid.CombineAll(connector.GetTechDrawingSolid(new Namings.DrawingSolidOption()) ?? new Solid[0]);
           }
       }

       /// <summary>
       /// Public and settable; when null, IstestAvaible rebuilds it from the connector's current
       /// parts.
       /// </summary>
       public object[] connectedelements = null;
       public Structures.Connections.Connectors.Connector Connector { get; set; }
       public override bool IstestAvaible(ClashObjeBase testobje)
       {
           if (Obje as Connections.Connectors.Connector == null)
           {
               return false;
           }
           else
           {
               if (connectedelements == null)
               {
                   Connector = (Connections.Connectors.Connector)Obje;
                   this.connectedelements = (Connector.ConnectedDrawingParts ?? new Namings.IDrawingPart[0]).ToArray<object>();
               }

               foreach (var item in connectedelements)
               {
                   if (testobje.Obje == item)
                       return false;
               }
               return true;
           }
       }


   }

}
