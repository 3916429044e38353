/*
 * Shows message boxes, owned by the window given to the instance if it has one.
 */
using System;
using System.Windows.Forms;

namespace GenericGUI
{
   /// <summary>
   /// Shows message boxes. The instance methods are virtual so tests can mock them.
   /// </summary>
   public class Shower
   {
      /// <summary>
      /// This is null after the parameterless constructor, and MessageBox.Show then takes the
      /// active window as owner.
      /// </summary>
      private readonly IWin32Window _owner;


      public Shower()
      {
      }


      public Shower(IWin32Window owner)
      {
         _owner = owner;
      }


      public static void PopupMessageBox(string text, string caption)
      {
         MessageBox.Show(text, caption);
      }


      public virtual void PopupMessageBoxWithTitle(string text, string title)
      {
         MessageBox.Show(_owner, text, title);
      }


      public virtual void PopupErrorMessageBox(Exception exception)
      {
         // The caption is the application's product name, and only the exception's Message is
         // shown, not its inner exceptions or stack trace.
         MessageBox.Show(_owner, exception.Message, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Error);
      }
   }
}
