/*
 * Maps the program's configured type onto the settings that depend on it. ApplicationTypeModel
 * parses the ApplicationType appSettings value into the enum on every read.
 * ConfigurationSettingsFactory wraps a type in a ConfigurationSettings, whose IsDensityOnly
 * answers whether that type is Density.
 */
using System;
using System.Configuration;
using AlraLio;

namespace AlraLio
{
   public enum ApplicationType
   {
      ATSII,
      Density
   }
}

namespace ATSIICore
{
   /// <summary>
   /// The application type is read from the program's App.config, appSettings key ApplicationType.
   /// </summary>
   public class ApplicationTypeModel
   {
      private const string APPLICATION_TYPE_KEY = "ApplicationType";


      public ApplicationType ApplicationType
      {
         get
         {
            // Enum.Parse with no ignore-case flag is case-sensitive, so "density" throws
            // ArgumentException, and a missing key passes null and throws ArgumentNullException.
            return (ApplicationType)Enum.Parse(typeof(ApplicationType), ConfigurationManager.AppSettings[APPLICATION_TYPE_KEY]);
         }
      }
   }


   public static class ConfigurationSettingsFactory
   {
      public static ConfigurationSettings GetConfigurationSettings(ApplicationType applicationType)
      {
         return new ConfigurationSettings(applicationType);
      }
   }


   public class ConfigurationSettings
   {
      private readonly ApplicationType _applicationType;


      public ConfigurationSettings(ApplicationType applicationType)
      {
         _applicationType = applicationType;
      }


      public bool IsDensityOnly()
      {
         return _applicationType == ApplicationType.Density;
      }
   }
}
