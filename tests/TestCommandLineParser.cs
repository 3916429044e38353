/*
 * Checks that CommandLineParser reads /name:value switches regardless of letter case or order, and
 * returns null for a switch that was not given.
 */
using ATSIICore;
using NUnit.Framework;

namespace LicenseRegistration
{
   [TestFixture]
   public class TestCommandLineParser
   {
      [Test]
      public void TestSwitchesInAnyCaseAndOrder()
      {
         // Switch names are in mixed case and reversed order.
         CommandLineParser parser = new CommandLineParser(new[] { "/productcode:ATS2", "/Aui:12345" });
         Assert.AreEqual("12345", parser.GetAUINumber());
         Assert.AreEqual("ATS2", parser.GetProductCode());
      }

      [Test]
      public void TestAbsentSwitchGivesNull()
      {
         CommandLineParser parser = new CommandLineParser(new[] { "/AUI:12345" });
         Assert.IsNull(parser.GetProductCode());
      }
   }
}
