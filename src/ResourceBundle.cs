using System.Globalization;
using System.Resources;

namespace AlraLio.Localization
{
   /// <summary>
   /// Looks strings up by key in the resources that a subclass names, in CultureManager.Culture.
   /// </summary>
   public abstract class ResourceBundle
   {
      private ResourceManager _resourceManager;


      public string GetString(string key)
      {
         if (_resourceManager == null)
         {
            _resourceManager = new ResourceManager(GetResXStringLocation(), GetType().Assembly);
         }
         return _resourceManager.GetString(key, CultureManager.Culture);
      }


      protected abstract string GetResXStringLocation();
   }


   public static class CultureManager
   {
      private static CultureInfo _culture;


      /// <summary>
      /// The culture in force: the current UI culture until the settings set it.
      /// </summary>
      public static CultureInfo Culture
      {
         get
         {
            return _culture ?? CultureInfo.CurrentUICulture;
         }
         set
         {
            _culture = value;
         }
      }
   }
}
