/*
 * Keeps per-entity GL graphics for one drawing format and drives the OpenGL side of drawing.
 * AllBounds merges the extremes of every entity behind the EntityGraphics lists in DrawAll. DrawGL
 * loads the model matrix of a GLMatrCont into the fixed-function Modelview stack. ReleaseGL walks
 * the entities of the format and frees the graphics cached on each one. The constructor keeps the
 * format and starts DrawAll empty, so AllBounds has nothing to measure until lists are added to
 * DrawAll. GraphicOrganizer holds a list of entity collections, and EntityGraphics ties one Entity
 * to its graphics.
 */
using Genel;
using OpenTK.Graphics.OpenGL;
using System;
using System.Collections.Generic;

namespace nDrawing
{
    public partial class DrawingBase
    {
        public partial class CadGraphics
        {
            /// <summary>
            /// Two levels: the outer list holds groups, and each inner list holds EntityGraphics.
            /// AllBounds reads every entity through both levels, and group order has no effect on
            /// the result.
            /// </summary>
            public List<List<EntityGraphics>> DrawAll;

            private DrawingFormats Format;


            public CadGraphics(DrawingFormats entnd,List<GraphicOrganizer> AllEColl,IglControl glcont,CadGraphics Old4Release)
            {
                Format=entnd;
                DrawAll=new List<List<EntityGraphics>>();
            }
            public void UpdateAdd(List<Entity> ents,Vec2 kayd)
            {
                foreach(var v4 in ents)
                    UpdateAdd(v4,kayd);
            }
            public void UpdateAdd(Entity ent,Vec2 kayd)
            {
            }

            public void ReleaseGL()
            {
                // Format.Entities is the whole entity list of the format given to the constructor,
                // so this frees the cached graphics of every entity in it.
                ReleaseGL(Format.Entities);
            }
            public void ReleaseGL(List<Entity> ents)
            {
                foreach(var v4 in ents)
                    ReleaseGL(v4);
            }
            public void ReleaseGL(Entity ent)
            {
                // Finds each cached graphic by the key (this type, IglControl) and frees its GL
                // resources. A cache entry of any other type makes the cast throw.
                foreach(var v4 in ent.bouncedBlockCache)
                {
                    EntityGraphics eG=(EntityGraphics)v4.GetBlock(new Type[] { GetType(),typeof(IglControl) });
                    eG.ReleaseGL();
                }
            }
            public Vec2[] AllBounds()
             {
                // The minimum starts at +MaxValue and the maximum at MinValue, so the first real
                // extremes replace both. With DrawAll empty, the inverted pair comes back
                // unchanged. Index 0 is the minimum corner and index 1 the maximum.
                Vec2[] extrms=new Vec2[] { new Vec2(double.MaxValue,double.MaxValue),new Vec2(double.MinValue,double.MinValue) };
                foreach(var v4 in DrawAll)
                {
                    foreach(var v5 in v4)
                        Entity.AddExtremesTo(ref extrms,v5.Entity.ExtremeValues);
                }
                return extrms;
            }
            public void DrawGL(GLMatrCont glMatrCont)
            {
                BM_Math.Matrix4x4_Delegator Delegator=new BM_Math.Matrix4x4_Delegator(glMatrCont.Model);//Сделать ориентацию по вертикали рабочей поверхности
                // Copies the sixteen components in delegator order m0 to m15 into OpenTK's Matrix4
                // constructor. Each double is narrowed to float, so very large model coordinates
                // lose precision here.
                OpenTK.Matrix4 modelView=new  OpenTK.Matrix4((float)Delegator.m0,(float)Delegator.m1,(float)Delegator.m2,(float)Delegator.m3,(float)Delegator.m4,(float)Delegator.m5,(float)Delegator.m6,(float)Delegator.m7,(float)Delegator.m8,(float)Delegator.m9,(float)Delegator.m10,(float)Delegator.m11,(float)Delegator.m12,(float)Delegator.m13,(float)Delegator.m14,(float)Delegator.m15);
                // LoadMatrix replaces the current Modelview matrix instead of multiplying it, so
                // any transform already on that stack is discarded. MatrixMode must come first so
                // the load goes to Modelview and not to whichever stack was last selected.
                GL.MatrixMode(MatrixMode.Modelview);
                GL.LoadMatrix(ref modelView);
            }

            public class GraphicOrganizer
            {
                public List<AllEntityCollections> AllAEC;
                public GraphicOrganizer(List<AllEntityCollections> AllAEC,Vec2 Offset)
                {
                    this.AllAEC=AllAEC;
                }
            }

            public class EntityGraphics
            {
                public Entity Entity;
                public EntityGraphics(Entity Entity,Vec2 Offset)
                {
                    this.Entity=Entity;
                }
                public void ReGenerate(Vec2 Offset)
                {
                    Generate(Entity,Offset);
                }
                void Generate(Entity entity,Vec2 Offset)
                {

                }
                public void ReleaseGL()
                {
                }
            }
        }
    }
}
