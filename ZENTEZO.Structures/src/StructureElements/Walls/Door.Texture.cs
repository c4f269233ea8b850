/*
 * Adds a texture to Door that every door shares, plus private helpers for holes, moving, sample
 * creation and entity creation, which do nothing or return null.
 */
using ZENTEZO.Graphics.Drawing.Entities.TextureEntities;
using System;
using ZENTEZO.Graphics;
using ZENTEZO.FiniteElements;
using Drawing.Entities;
using System.Windows.Media.Media3D;
using Drawing;
using System.Windows;
using ZENTEZO.Graphics.Curves;
using System.ComponentModel;
using ZENTEZO.SolidL;
using ZENTEZO.Structures.Namings;
using ZENTEZO.SolidL.Curves;
namespace ZENTEZO.Structures.StructureElements.Walls
{
    public partial class Door : ShapeElementBase
    {


        /// <summary>
        /// Static field, so one texture built from the DoorTexture resource serves all Door
        /// instances and is created once per type initialization.
        /// </summary>
        [NonSerialized]
        public static EntitiyTexture2d EntityTexture=new EntitiyTexture2d(ZENTEZO.Structures.Properties.Resources.DoorTexture);

        protected float h;

        private void UpdateHoles() { }

        private void MoveInner(Door thisnd, MatrixDG trmatrix)
        {

        }

        internal override void CreateSampleElement()
        {

        }

        /// <summary>
        /// Returns null, so any caller must cope with a missing texture entity.
        /// </summary>
        private TextureEntity  CreateEntityInner()
        {
            return null;
        }
    }
}
