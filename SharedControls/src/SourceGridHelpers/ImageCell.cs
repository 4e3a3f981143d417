/*
 * A virtual grid cell that draws an image chosen by mouse state. The image model asks the cell for
 * its pressed, hover or normal image, the view centres it without stretching, and a controller
 * forwards mouse presses to OnClick. Subclasses must supply GetImage and may override the other
 * two images and OnClick.
 */
using System;
using System.Linq;
using System.Drawing;
using SourceGrid;
using SourceGrid.Cells.Controllers;
using SourceGrid.Cells.Views;
using SourceGrid.Cells.Models;
using SourceGrid.Cells;

namespace SharedControls.SourceGridHelpers
{
   public abstract class ImageCell : SourceGrid.Cells.Virtual.CellVirtual
   {
      public ImageCell()
      {
         // Attaches the image model so the grid gets the image from ImageModel each time the cell
         // is drawn.
         base.Model.AddModel( new ImageModel());

         this.View = new ImageView();

         this.AddController( new MouseOverController());
         // The library's MouseInvalidate controller redraws the cell as the mouse moves, so the
         // hover and pressed images can appear.
         this.AddController( SourceGrid.Cells.Controllers.MouseInvalidate.Default);
      }

      /// <summary>
      /// Override this to define different images for the non-moused-over, moused-over, and moused down states
      /// </summary>
      public abstract System.Drawing.Image GetImage( CellContext cellContext);
      /// <summary>
      /// The hover and pressed images fall back to GetImage, so a subclass that overrides only
      /// GetImage shows one image in every state.
      /// </summary>
      public virtual System.Drawing.Image GetMouseOverImage( CellContext cellContext) { return GetImage( cellContext); }
      public virtual System.Drawing.Image GetMouseDownImage( CellContext cellContext) { return GetImage( cellContext); }

      /// <summary>
      /// Derive from this class and override this method to handle clicking of the cell by the user
      /// </summary>
      protected virtual void OnClick( CellContext sender, System.Windows.Forms.MouseEventArgs e) { }

      class ImageModel : SourceGrid.Cells.Models.IImage
      {
         #region Implementation of IImage

         public System.Drawing.Image GetImage(CellContext cellContext)
         {
            // The cast relies on this model being attached only by the ImageCell constructor.
            ImageCell c = ( ImageCell)cellContext.Cell;
            var range = cellContext.CellRange;
            // The pressed state is checked first, so it wins over hover when both positions fall
            // in the cell's range.
            if( range.Contains( cellContext.Grid.MouseDownPosition))
            {
               return c.GetMouseDownImage( cellContext);
            }
            else if( cellContext.CellRange.Contains( cellContext.Grid.MouseCellPosition))
            {
               return c.GetMouseOverImage( cellContext);
            }
            else
            {
               return c.GetImage( cellContext);
            }
         }

         #endregion
      }

      class ImageView : SourceGrid.Cells.Views.Cell
      {
         public ImageView()
         {
            // Draws the image at its own size, centred, with no padding.
            this.ImageStretch = false;
            this.ImageAlignment = DevAge.Drawing.ContentAlignment.MiddleCenter;
            this.Padding = new DevAge.Drawing.Padding( 0, 0, 0, 0);
         }
      }

      class MouseOverController : SourceGrid.Cells.Controllers.ControllerBase
      {
         /// <summary>
         /// Base handling runs before OnClick, and the click fires on the press, not on release.
         /// </summary>
         public override void OnMouseDown(CellContext sender, System.Windows.Forms.MouseEventArgs e)
         {
 	          base.OnMouseDown(sender, e);
             ((ImageCell)sender.Cell).OnClick( sender, e);
         }
      }
   }
}
