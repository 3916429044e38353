using System.Globalization;
using System.Threading;
using AlraLio.Localization;
using AlraLio.Utility.IniFile;

namespace ATSIICore
{
   /// <summary>
   /// The program's settings file ATS2.ini.
   /// </summary>
   public class ATS2IniFile
   {
      private const string FILE_NAME = "ATS2.ini";
      private const string SETTINGS_SECTION = "Settings";
      private const string CULTURE_KEY = "Culture";

      private readonly INIFile _iniFile;


      public ATS2IniFile(INIFileFactory iniFileFactory)
      {
         _iniFile = iniFileFactory.OpenINIFile(FILE_NAME);
      }


      /// <summary>
      /// The culture's name, by default the current UI culture's.
      /// </summary>
      public string GetCulture()
      {
         return _iniFile.ReadString(SETTINGS_SECTION, CULTURE_KEY, CultureInfo.CurrentUICulture.Name);
      }
   }


   public static class ATSIIAppsHelper
   {
      /// <summary>
      /// Sets the culture in force and the thread's cultures to the one in ATS2.ini. An unknown
      /// culture name throws.
      /// </summary>
      public static void LoadCultureSettings(ATS2IniFile ats2IniFile)
      {
         CultureInfo culture = new CultureInfo(ats2IniFile.GetCulture());
         CultureManager.Culture = culture;
         Thread.CurrentThread.CurrentCulture = culture;
         Thread.CurrentThread.CurrentUICulture = culture;
      }
   }
}
