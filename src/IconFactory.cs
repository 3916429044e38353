/*
 * Loads AppLauncher.ico from the resources embedded beside IconFactory's namespace, as a new Icon
 * on each call.
 */
using System.Drawing;

namespace ATSIICore.Icons
{
   public class IconFactory
   {
      private const string APP_LAUNCHER_ICON = "AppLauncher.ico";


      public Icon GetAppLauncherIcon()
      {
         return new Icon(typeof(IconFactory), APP_LAUNCHER_ICON);
      }
   }
}
