/*
 * Drives the registration window through its labels and buttons while a strict Rhino Mocks model
 * records what the presenter asks of it. Setup records the calls the presenter must make when it
 * is built. Each test then records its own expected calls and performs the user actions inside
 * ReplayAndVerify.
 */
using System.Windows.Forms;
using AlraLio.UI.Scalable;
using AlraLio.Utility.Rhino;
using ATSIICore.Installer.Views;
using GenericGUI;
using NUnit.Framework;
using Rhino.Mocks;

namespace LicenseRegistration
{
   /// <summary>
   /// The real window and presenter, as Program joins them, on a mocked model.
   /// </summary>
   [TestFixture]
   public class TestFrmRegister : MockTestClass
   {
      private IRegisterModel modelMock;
      private Shower showerMock;
      private FrmRegister form;


      protected override void SetupImpl()
      {
         ScreenResolution.TargetScreenWidth = 1920;
         ScreenResolution.TargetScreenHeight = 1080;
         form = new FrmRegister();
         modelMock = Mocks.CreateMock<IRegisterModel>();
         showerMock = Mocks.CreateMock<Shower>();
         // Expected on construction: the exit code starts as incomplete, and the labels are filled
         // from AUINumber and RegistrationCode.
         modelMock.SetExitCodeToIncompleteRegistration();
         Expect.Call(modelMock.AUINumber).Return("12345");
         Expect.Call(modelMock.RegistrationCode).Return("A1B2C3D4");
         StoreConstructor(delegate { new RegisterPresenter(modelMock, form, showerMock); form.Show(); });
      }


      [Test]
      public void TestRegisterButton()
      {
         // The key is typed as abc123 but expected here as ABC123, so the presenter must
         // upper-case it before registering.
         modelMock.RegisterApplication("ABC123");
         showerMock.PopupMessageBoxWithTitle("Please restart the application for the AUI update to take effect.", "AUI UPDATE");
         modelMock.SetExitCodeToSuccessfulRegistration();
         ReplayAndVerify(delegate
              {
                 Assert.AreEqual("12345", Find("labelAUINumber").Text);
                 Assert.AreEqual("A1B2C3D4", Find("labelRegistrationCode").Text);
                 Find("textBoxLicenseKey").Text = "abc123";
                 Click("buttonRegister");
                 Assert.IsFalse(form.Visible);
              });
      }

      [Test]
      public void TestPrintButton()
      {
         // The print call must receive the form's own printable control with the flag true.
         modelMock.Print(form.PrintableControl, true);
         ReplayAndVerify(delegate
              {
                 Click("buttonPrint");
              });
      }

      [Test]
      public void TestRegisterOnlineButton()
      {
         modelMock.LaunchRegisterOnline();
         ReplayAndVerify(delegate
              {
                 Click("buttonRegisterOnline");
              });
      }


      [TearDown]
      public void TearDown()
      {
         form.Dispose();
      }


      private void Click(string name)
      {
         ((Button)Find(name)).PerformClick();
      }


      private Control Find(string name)
      {
         // Searches all nested controls and takes the first match; a missing name throws on the
         // empty array.
         return form.Controls.Find(name, true)[0];
      }
   }
}
