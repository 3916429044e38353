/*
 * Lazily created single instance of the base ResourceBundle that points lookups at the
 * LicenseRegistration.LicenseRegistrationStrings resources. The private constructor forces callers
 * through GetResourceBundle.
 */
using AlraLio.Localization;

namespace LicenseRegistration
{
   public class ResourceBundleLicenseRegistration : ResourceBundle
   {
      private static ResourceBundleLicenseRegistration _resourceBundle;

      private const string RESX_LOCATION = "LicenseRegistration.LicenseRegistrationStrings";

      private ResourceBundleLicenseRegistration()
      {
      }


      internal static ResourceBundle GetResourceBundle()
      {
         // Created on the first call and reused afterwards.
         if (_resourceBundle == null)
         {
            _resourceBundle = new ResourceBundleLicenseRegistration();
         }
         return _resourceBundle;
      }


      protected override string GetResXStringLocation()
      {
         return RESX_LOCATION;
      }
   }
}
