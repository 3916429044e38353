using System;
using System.Drawing;
using System.Drawing.Printing;
using System.Windows.Forms;

namespace AlraLio.Utility.Printing
{
   /// <summary>
   /// Prints a control's picture on the default printer. Errors, such as no printer, go to the caller.
   /// </summary>
   public class ControlPrinter : IDisposable
   {
      private readonly PrintDocument _printDocument = new PrintDocument();
      private Bitmap _bitmap;


      public ControlPrinter()
      {
         _printDocument.PrintPage += OnPrintPage;
      }


      /// <summary>
      /// The picture is scaled to fit the page's margins with its proportions kept.
      /// </summary>
      public void PrintFitToPage(Control control, bool isLandscape)
      {
         _bitmap = new Bitmap(control.Width, control.Height);
         DrawControl(control, Point.Empty);
         _printDocument.DefaultPageSettings.Landscape = isLandscape;
         _printDocument.Print();
      }


      /// <summary>
      /// Mono's DrawToBitmap leaves a control's children out, so each child is drawn over its parent.
      /// </summary>
      private void DrawControl(Control control, Point location)
      {
         control.DrawToBitmap(_bitmap, new Rectangle(location, control.Size));
         foreach (Control child in control.Controls)
         {
            DrawControl(child, new Point(location.X + child.Left, location.Y + child.Top));
         }
      }


      private void OnPrintPage(object sender, PrintPageEventArgs e)
      {
         Rectangle margins = e.MarginBounds;
         float scale = Math.Min((float)margins.Width / _bitmap.Width, (float)margins.Height / _bitmap.Height);
         e.Graphics.DrawImage(_bitmap, margins.X, margins.Y, _bitmap.Width * scale, _bitmap.Height * scale);
      }


      public void Dispose()
      {
         _bitmap?.Dispose();
         _printDocument.Dispose();
      }
   }
}
