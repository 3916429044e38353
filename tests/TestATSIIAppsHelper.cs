/*
 * Tests the chain from FileLocationHelper through INIFileFactory and ATS2IniFile to
 * LoadCultureSettings against real files. SetUp makes the folder and saves the thread's cultures,
 * and each test writes its own ATS2.ini. TearDown deletes the file and restores the cultures and
 * CultureManager's override, so later tests see the defaults.
 */
using System.Globalization;
using System.IO;
using System.Threading;
using AlraLio;
using AlraLio.Localization;
using AlraLio.Utility;
using AlraLio.Utility.IniFile;
using ATSIICore;
using NUnit.Framework;

namespace LicenseRegistration
{
   /// <summary>
   /// ATS2.ini is written to the Density folder beside the tests, where FileLocationHelper looks
   /// for a density-only program.
   /// </summary>
   [TestFixture]
   public class TestATSIIAppsHelper
   {
      private FileLocationHelper fileLocationHelper;
      private CultureInfo culture;
      private CultureInfo uiCulture;


      [SetUp]
      public void SetUp()
      {
         // The ATSII type is passed but has no effect, because isDensityOnly set to true picks the
         // Density folder under the program's base directory.
         fileLocationHelper = new FileLocationHelper(false, ApplicationType.ATSII, true);
         Directory.CreateDirectory(Path.GetDirectoryName(fileLocationHelper.GetFilePath("ATS2.ini")));
         culture = Thread.CurrentThread.CurrentCulture;
         uiCulture = Thread.CurrentThread.CurrentUICulture;
      }


      [TearDown]
      public void TearDown()
      {
         File.Delete(fileLocationHelper.GetFilePath("ATS2.ini"));
         // Null makes CultureManager fall back to the current UI culture again.
         CultureManager.Culture = null;
         Thread.CurrentThread.CurrentCulture = culture;
         Thread.CurrentThread.CurrentUICulture = uiCulture;
      }


      /// <summary>
      /// Section and key names match in any case; comments and other sections are passed over.
      /// </summary>
      [Test]
      public void TestLoadCultureSettings()
      {
         // Traced: [Other] leaves the section off, so its fr-FR is passed over; [settings] matches
         // Settings in any case; the ; line is a comment; and " CULTURE = de-DE" trims to key
         // CULTURE and value de-DE.
         File.WriteAllLines(fileLocationHelper.GetFilePath("ATS2.ini"), new[] { "[Other]", "Culture=fr-FR", "[settings]", ";Culture=es-ES", " CULTURE = de-DE" });
         ATSIIAppsHelper.LoadCultureSettings(new ATS2IniFile(new INIFileFactory(fileLocationHelper)));
         Assert.AreEqual("de-DE", CultureManager.Culture.Name);
         Assert.AreEqual("de-DE", Thread.CurrentThread.CurrentCulture.Name);
         Assert.AreEqual("de-DE", Thread.CurrentThread.CurrentUICulture.Name);
      }

      [Test]
      public void TestMissingKeyGivesDefault()
      {
         File.WriteAllLines(fileLocationHelper.GetFilePath("ATS2.ini"), new[] { "[Settings]", "Language=de" });
         INIFileFactory iniFileFactory = new INIFileFactory(fileLocationHelper);
         Assert.AreEqual("default", iniFileFactory.OpenINIFile("ATS2.ini").ReadString("Settings", "Culture", "default"));
         // Missing.ini is never written, so this covers the no-file path, which returns the
         // default before reading any line.
         Assert.AreEqual("default", iniFileFactory.OpenINIFile("Missing.ini").ReadString("Settings", "Culture", "default"));
      }
   }
}
