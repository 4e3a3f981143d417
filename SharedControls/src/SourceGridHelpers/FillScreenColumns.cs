using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace SharedControls.SourceGridHelpers
{
   /// <summary>
   /// A column layout that will make sure that the grid always fills the entire viewport
   /// avaliable width when the column layout is viewed from the parent's frame of reference
   /// Unlike the default SourceGrid.ColumnsBase, the client can specify the width of each column
   /// in terms of a ratio of the viewport's width.
   /// </summary>
   public class FillScreenColumns : SourceGrid.ColumnsBase
   {
      public const int MinColumnWidth = 10;

      /// <summary>
      /// Constructor for FillScreenColumns
      /// </summary>
      /// <param name="grid">Parent grid</param>
      /// <param name="numColumns">Number of columns in grid</param>
      /// <param name="columnRatios">Width of columns, in terms of a ratio or pixel width
      /// Each value in this array must be between 0 and 1, representing (in terms of a ratio) 
      /// how much space the column should use, or must be greater than 1, representing
      /// a single column with a pixel width of the value provided.
      /// Whatever space is not consumed by the pixel width columns is filled by the remainder of the columns
      /// that are specified by the ratio in columnRatios and columns that have widths not specified
      /// in the columnRatios.
      /// </param>
      public FillScreenColumns( SourceGrid.GridVirtual grid, int numColumns, params double[] columnRatios)
         : base( grid)
      {
         // The last column is always computed as the remaining width, so at most numColumns - 1
         // widths can be given.
         if( columnRatios.Length >= numColumns)
         {
            throw new ArgumentException( "columnRatios.Length must be less than numColumns");
         }

         // Holds a ratio or pixel width for every column except the last.
         this.ratios = new List<double>( new double[numColumns - 1]);
         // This count includes the last column, so columns without a given width share the
         // leftover ratio with it. For example, 4 columns with {0.5} leave 0.5 / 3, about 0.167,
         // for each of columns 1 and 2.
         int numRemainingRatios = numColumns - columnRatios.Length;
         double totalRatio = 0;
         foreach( double f in columnRatios)
         {
            double cur = (double)f;
            if( cur < 1)
            {
               totalRatio += cur;
            }
         }
         var remainingRatio = (1f - totalRatio) / numRemainingRatios;
         for( int i = 0; i < numColumns - 1; i++)
         {
            if( i < columnRatios.Length)
            {
               ratios[i] = columnRatios[i];
            }
            else
            {
               ratios[i] = remainingRatio;
            }
         }
      }

      /// <summary>
      /// Total number of columns
      /// </summary>
      public override int Count
      {
         get
         {
            return ratios.Count + 1;
         }
      }

      #region implmentation
      public override SourceGrid.AutoSizeMode GetAutoSizeMode(int column)
      {
          return SourceGrid.AutoSizeMode.None;
      }

      public override int GetWidth(int column)
      {
         // The last column takes whatever grid width the others leave. It can be less than
         // MinColumnWidth, or negative.
         if( column == ratios.Count)
         {
            int tmp = GetGridWidth();
            for( int i = 0; i < ratios.Count; i++)
            {
               tmp -= GetWidth( i);
            }
            return tmp;
         } 
         else if( ratios[column] >= 1)
         {
            return (int)ratios[column];
         }
         else
         {
            return GetPixelWidthFromVariableRatio( ratios[column]);
         }
      }

      public override void SetWidth(int column, int width)
      {
         // Pixel-width columns and the last column cannot be resized directly.
         if( column == ratios.Count || ratios[column] >= 1)
         {
            return; //Can't change widths of inelastic columns using this method...
         }

         int next = GetNextVariableColumn( column);
         int curWidth = GetWidth( column);
         int nextWidth = GetWidth( next);
         int newCurWidth = width;
         // The next ratio column gains or loses what this column changes, which keeps the total
         // width the same. With 100 and 80 changed to 120, the next column becomes 60.
         int newNextWidth = nextWidth - ( newCurWidth - curWidth);
         if( newCurWidth >= MinColumnWidth && newNextWidth >= MinColumnWidth)
         {
            var newRatio = GetVariableRatioFromPixelWidth( newCurWidth);
            var nextRatio = GetVariableRatioFromPixelWidth( newNextWidth);

            ratios[column] = newRatio;
            // When the next column is the last one, its width already follows from the others and
            // is not stored.
            if( next < ratios.Count)
            {
               ratios[next] = nextRatio;
            }
            PerformLayout();
         }
      }

      List<double> ratios;
      #endregion

      private int GetNextVariableColumn( int column)
      {
         int tmp = ratios.FindIndex( column + 1, d => d < 1);
         if( tmp >= 0)
         {
            return tmp;
         }
         else
         {
            return ratios.Count;
         }
      }

      private int GetPixelWidthFromVariableRatio( double ratio)
      {
         var totalWidth = GetVariableWidth();
         return (int)(ratio * totalWidth);
      }

      double GetVariableRatioFromPixelWidth( int pixelWidth)
      {
         var totalWidth = GetVariableWidth();
         // The tiny offset counters the truncation in GetPixelWidthFromVariableRatio, so a round
         // trip gives back the same pixel width.
         return ((double)pixelWidth / (double)totalWidth) + .0000001;
      }

      private int GetGridWidth()
      {
         // The vertical scrollbar's width is removed when it shows, so the columns never cause
         // horizontal scrolling.
         var w = Grid.ClientSize.Width;
         if (Grid.VScrollBarVisible)
         {
             w -= SystemInformation.VerticalScrollBarWidth;
         }
         return w;
      }

      /// <summary>
      /// Width left for ratio columns after all fixed pixel columns are subtracted.
      /// </summary>
      private int GetVariableWidth()
      {
         var totalWidth = GetGridWidth();
         foreach( double f in ratios)
         {
            double cur = (double)f;
            if( cur >= 1)
            {
               totalWidth -= (int)cur;
            }
         }
         return totalWidth;
      }
   }
}
