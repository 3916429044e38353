/*
 * Gives one shared bundle of strings from the AlraLio.AUI.AlraLioAUIStrings resources. The private
 * constructor leaves GetResourceBundle as the only way to get it, and that method creates the
 * bundle on its first call.
 */
using AlraLio.Localization;

namespace AlraLio.AUI
{
   public class ResourceBundleAlraLioAUI : ResourceBundle
   {
      private static ResourceBundleAlraLioAUI _resourceBundle;

      private const string RESX_LOCATION = "AlraLio.AUI.AlraLioAUIStrings";

      private ResourceBundleAlraLioAUI()
      {
      }


      public static ResourceBundle GetResourceBundle()
      {
         if (_resourceBundle == null)
         {
            _resourceBundle = new ResourceBundleAlraLioAUI();
         }
         return _resourceBundle;
      }


      protected override string GetResXStringLocation()
      {
         return RESX_LOCATION;
      }
   }
}
