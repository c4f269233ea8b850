/*
 * Finds geometric clashes in a structure's model. CreateData fills the shared testobjects list
 * with wrappers for each plate, column and beam that has a solid, plus each bolt and anchor bolt
 * connector. checkclash must run after it and tests pairs of those wrappers in parallel. A pair is
 * skipped early when both bounding spheres exist and do not meet; otherwise the two solid regions
 * are intersected, and a result is kept when the first interference's normal distance is within
 * intersectnormaldistancetolerance. Run does both phases on the calling thread, while RunAsync
 * runs each phase on the thread pool with progress messages between them.
 */
using ZENTEZO.Graphics;
using ZENTEZO.Graphics.Drawing.Entities;
using ZENTEZO.Numerics;
using ZENTEZO.SolidL;
using ZENTEZO.Structures.Connections;
using ZENTEZO.Structures.StructureElements.Frames;
using System;
using System.Threading.Tasks;
using System.Collections.Generic;
using System.Linq;

namespace ZENTEZO.Structures.Tools
{
    public class ClashCheckManager
    {
      /// <summary>
      /// Static, so the setting applies to every manager. When false, a frame with any structure
      /// element details is skipped when it sits at the outer index, so its pairs are tested only
      /// where it sits at the inner index.
      /// </summary>
      public static bool TestBoltAndConnectePart=true;

      public Structure yapı { get; set; }
      /// <summary>
      /// Filled by CreateData and read by checkclash; the parallel loops write to it only under
      /// lockobject.
      /// </summary>
      List<ClashObjeBase> testobjects;
      public ClashCheckManager(Structure yapı) 
      {
          this.yapı = yapı;
          this.testobjects = new List<ClashObjeBase>();
      }

      /// <summary>
      /// Upper bound on the first interference's NormalDistance for a pair to count: with 0.0001, a
      /// distance of 0.00005 is reported and 0.0002 is not.
      /// </summary>
      public double intersectnormaldistancetolerance = 0.0001;

      /// <summary>
      /// Guards testobjects, the results list and Results, since List&lt;T&gt; is not built for
      /// concurrent Add.
      /// </summary>
      readonly object lockobject = new object();

      public void Run() 
      {
          CreateData();
          checkclash();
      }

      public async Task RunAsync()
      {
          ProgressReportManager.RaiseInfoProgress("CREATING DATA", 0,true);
          // Progress values are 0 with the indeterminate flag set, so subscribers get a message
          // but no percentage.
          await Task.Run(() => { CreateData(); });
          ProgressReportManager.RaiseInfoProgress("DATA CREATED", 0, true);

          ProgressReportManager.RaiseInfoProgress("ANALYZING DATA", 0, true);
          await Task.Run(() => { checkclash(); });
          ProgressReportManager.RaiseInfoProgress("CLASH FOUND COMPLETED", 0, true);
      }


      void CreateData() 
      {
          // Cleared first so that a second run does not add the same parts twice.
          testobjects.Clear();
          parallelcreatedata();
          // Bolt and anchor bolt connectors from every detail's JointConnectors are wrapped
          // separately; a connector wrapper refuses tests against the parts it connects.
          Parallel.ForEach(yapı.Details.SelectMany(d => d.JointConnectors).Where(x=>x is Connections.Connectors.BoltConnectors.BoltConnector),
              x => { var clsobj = new ClashObjeConenctor(x); lock (lockobject) testobjects.Add(clsobj); }
              );
          Parallel.ForEach(yapı.Details.SelectMany(d => d.JointConnectors).Where(x => x is Connections.Connectors.AnchorBolts.AnchorBolt),
              x => { var clsobj = new ClashObjeConenctor(x); lock (lockobject) testobjects.Add(clsobj); }
              );

      }

      void parallelcreatedata() 
      {
          // Copied into a list so that Parallel.For can index it.
          var ii = new List<object>(yapı.GetParts());
          if (ii.Count > 0)
          {
              Parallel.For(0, ii.Count, i =>
              {
                  // Only plates, columns and beams go on; any other part leaves this index without
                  // a wrapper.
                  if (ii[i] is Connections.ConnectionParts.BaseParts.PartPlate == false && ii[i] is Column == false && ii[i] is Beam == false)
                  {
                     return;
                  }

                  ClashObjeGeneral clsobj = null;
                  if (ii[i] is ISolidModel)
                  {
                      clsobj = new ClashObjeGeneral();
                      clsobj.Obje = ii[i];
                      clsobj.Solid = clsobj.Obje as Solid;

                      // Uses the object itself when it is a solid, otherwise the solid its model
                      // holds (a member's as drawn, its ends on its joints' cuts).
                      if (clsobj.Solid == null)
                          clsobj.Solid = clsobj.Obje is Frame frame ? Solid.CombineAll(frame.GetTechDrawingSolid(new Namings.DrawingSolidOption()) ?? new Solid[0]) : (clsobj.Obje as ISolidModel).Solid;
                  }
                 
                  else if (ii[i] is ClashObjeBase)
                  {
                      // A ClashObjeBase that is not a ClashObjeGeneral casts to null and is
                      // dropped below.
                      clsobj = (ii[i] as ClashObjeGeneral);
                      if (clsobj != null && clsobj.Solid == null)
                          if (clsobj.Obje as ISolidModel != null)
                              clsobj.Solid = (clsobj.Obje as ISolidModel).Solid;
                  }
                  // Wrappers without a solid are dropped, which lets checkclash use Solid without
                  // a null check.
                  if (clsobj != null && clsobj.Solid != null)
                  {
                      // Takes the first bounding sphere among the solid's bounds; without one,
                      // BoundSphere stays null and the pair test skips the sphere check.
                      var cond = clsobj.Solid.Bounds.OfType<BoundingSphere>().FirstOrDefault();

                      if (cond != null)
                          clsobj.BoundSphere = cond;

                      lock (lockobject)
                          testobjects.Add(clsobj);
                  }
                 
              });
          }
      }

      /// <summary>
      /// Replaced from the collected list under the lock after each pair test; when there are no
      /// test objects it keeps its previous value, which is null before any run.
      /// </summary>
      public IntersectResult[] Results { get; private set; }
      void checkclash()
      {
          if (this.testobjects.Count > 0)
          {
              var sonuclar = new List<IntersectResult>();

              int say = 0;
              // Each i runs in parallel and its inner loop covers j from i onward, so every
              // unordered pair is visited once: with three objects the pairs are (0,1), (0,2) and
              // (1,2), and (i,i) fails the obje1 != obje2 test.
              Parallel.For(0, testobjects.Count, CheckPair);

              void CheckPair(int i)
              {
                  if (TestBoltAndConnectePart == false)
                  {
                      if (testobjects[i].Obje as Frame != null)
                      {
                          var fr = testobjects[i].Obje as Frame;
                          if (fr != null)
                          {
                              if (fr.StructureElementDetails.Length > 0)
                                  return;
                          }
                      }
                  }

                  Parallel.For(i, testobjects.Count, j =>
                  {
                      var obje1 = testobjects[i];
                      var obje2 = testobjects[j];

                      if (obje1 != obje2)
                      {
                          // Only the second wrapper's IstestAvaible is asked; a connector wrapper
                          // in that place returns false for a part it connects.
                          if (obje2.IstestAvaible(obje1))
                          {
                              if (obje1.BoundSphere != null && obje1.BoundSphere != null)
                              {
                                  if (obje1.BoundSphere != null && obje2.BoundSphere != null)
                                      if (obje1.BoundSphere.Intersects(obje2.BoundSphere) == false)
                                          return;
                              }

                              // Regions are built on first use and stored on the solid, so later
                              // pairs reuse them.
                              if (obje1.Solid.Region == null)
                                  obje1.Solid.Region = new ModelSolidRegion(obje1.Solid);
                              if (obje2.Solid.Region == null)
                                  obje2.Solid.Region = new ModelSolidRegion(obje2.Solid);

                              var result = obje1.Solid.Region.Intersect(obje2.Solid.Region);
                              foreach (var item in result)
                              {
                                  if (item.Interferences.Length > 0)
                                  {
                                      var olaki = item.Interferences;
                                      var solda = olaki.First();
                                      if (solda.NormalDistance.Value <= intersectnormaldistancetolerance)
                                      {
                                          var clashresult = new IntersectResult()
                                          {
                                              Obje1 = obje1.Obje,
                                              Obje2 = obje2.Obje,
                                          };

                                          // Each qualifying intersection item adds its own result,
                                          // so one pair can appear more than once.
                                          lock (lockobject)
                                              sonuclar.Add(clashresult);

                                      }
                                  }
                              }
                          }
                      }
                      lock (lockobject)
                      {
                          this.Results = sonuclar.ToArray();
                      }
                  });
              }
          }
      }
    }


    /// <summary>
    /// Pairs the two model objects of a found clash; ToString needs both set and gives "first VS
    /// second".
    /// </summary>
    public class IntersectResult 
    {
        object obje1;

        public object Obje1
        {
            get { return obje1; }
            set { obje1 = value; }
        }

        object obje2;

        public object Obje2
        {
            get { return obje2; }
            set { obje2 = value; }
        }

        public override string ToString()
        {
            return obje1.ToString() + " VS " + obje2.ToString();
        }
    }
}
