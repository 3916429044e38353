using System;
using System.IO;
using AlraLio;

namespace AlraLio.Utility
{
   /// <summary>
   /// Where the settings files are: in the per-user application-data folder or in the program's own
   /// folder, and there in a folder named Density or after the application type.
   /// </summary>
   public class FileLocationHelper
   {
      private const string DENSITY_FOLDER = "Density";

      private readonly string _folder;


      public FileLocationHelper(bool isUserFolder, ApplicationType applicationType, bool isDensityOnly)
      {
         string baseFolder = isUserFolder ? Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData) : AppDomain.CurrentDomain.BaseDirectory;
         _folder = Path.Combine(baseFolder, isDensityOnly ? DENSITY_FOLDER : applicationType.ToString());
      }


      public string GetFilePath(string fileName)
      {
         return Path.Combine(_folder, fileName);
      }
   }
}

namespace AlraLio.Utility.IniFile
{
   public class INIFileFactory
   {
      private readonly FileLocationHelper _fileLocationHelper;


      public INIFileFactory(FileLocationHelper fileLocationHelper)
      {
         _fileLocationHelper = fileLocationHelper;
      }


      public INIFile OpenINIFile(string fileName)
      {
         return new INIFile(_fileLocationHelper.GetFilePath(fileName));
      }
   }


   /// <summary>
   /// Reads strings as Windows' private profile strings do: [Section] and key=value lines, names in
   /// any case, lines that start with ; are comments; a missing file, section or key gives the default.
   /// </summary>
   public class INIFile
   {
      private readonly string _path;


      public INIFile(string path)
      {
         _path = path;
      }


      public string ReadString(string section, string key, string defaultValue)
      {
         if (!File.Exists(_path))
         {
            return defaultValue;
         }
         bool isInSection = false;
         foreach (string fileLine in File.ReadAllLines(_path))
         {
            string line = fileLine.Trim();
            int equalsIndex = line.IndexOf('=');
            if (line.StartsWith("[") && line.EndsWith("]"))
            {
               isInSection = string.Equals(line.Substring(1, line.Length - 2).Trim(), section, StringComparison.OrdinalIgnoreCase);
            }
            else if (isInSection && !line.StartsWith(";") && equalsIndex > 0 &&
               string.Equals(line.Substring(0, equalsIndex).Trim(), key, StringComparison.OrdinalIgnoreCase))
            {
               return line.Substring(equalsIndex + 1).Trim();
            }
         }
         return defaultValue;
      }
   }
}
