/*
 * Unit tests for RegisterPresenter with strict mocks of the model, the view and Shower. SetupImpl
 * records what every construction must do: set the incomplete exit code, copy the AUI number and
 * registration code from model to view, and subscribe to the three view events. It keeps an event
 * raiser for each event. Each test adds its own expectations, then fires one event inside
 * ReplayAndVerify. This checks which model, view and Shower calls follow, including the error
 * popup when the model throws.
 */
using System;
using AlraLio.ATSIICore.Installer.UI;
using GenericGUI;
using NUnit.Framework;
using Rhino.Mocks;
using System.Windows.Forms;
using Rhino.Mocks.Interfaces;
using AlraLio.Utility.AUI;
using AlraLio.Utility.Rhino;


namespace LicenseRegistration
{
   [TestFixture]
   public class TestRegisterPresenter : MockTestClass
   {
      private IRegisterModel modelMock;
      private IRegisterView viewMock;
      private Shower showerMock;

      private IEventRaiser registerOnlineEventRaiser;
      private IEventRaiser licenseKeyEnteredEventRaiser;
      private IEventRaiser printEventRaiser;

      protected override void SetupImpl()
      {
         modelMock = Mocks.CreateMock<IRegisterModel>();
         viewMock = Mocks.CreateMock<IRegisterView>();
         showerMock = Mocks.CreateMock<Shower>();

         // Recording a void call on a strict mock makes it an expected call; this is the first
         // thing the presenter's constructor does.
         modelMock.SetExitCodeToIncompleteRegistration();
         Expect.Call(modelMock.AUINumber).Return("1234");
         viewMock.AUINumber = "1234";

         Expect.Call(modelMock.RegistrationCode).Return("4321ABC");
         viewMock.RegistrationCode = "4321ABC";

         // Subscribing null records the expected subscription. IgnoreArguments accepts the
         // presenter's real handler, and GetEventRaiser keeps a way to fire that event later.
         viewMock.LicenseKeyEnteredEvent += null;
         licenseKeyEnteredEventRaiser = LastCall.IgnoreArguments().GetEventRaiser();

         viewMock.PrintEvent += null;
         printEventRaiser = LastCall.IgnoreArguments().GetEventRaiser();

         viewMock.RegisterOnlineEvent += null;
         registerOnlineEventRaiser = LastCall.IgnoreArguments().GetEventRaiser();

         // The presenter built here is only reachable through the mocked view's events, which is
         // why tests drive it through the raisers.
         StoreConstructor(delegate { new RegisterPresenter(modelMock, viewMock, showerMock); });
      }


      [Test]
      public void TestConstructor()
      {
         ReplayAndVerify(delegate
              {
              });
      }

      [Test]
      public void TestOnRegisterOnline()
      {
         modelMock.LaunchRegisterOnline();
         ReplayAndVerify(delegate
              {
                 registerOnlineEventRaiser.Raise();
              });
      }


      [Test]
      public void TestOnRegisterOnlineError()
      {
         modelMock.LaunchRegisterOnline();
         Exception exception = new Exception("Boom");
         LastCall.Throw(exception);
         showerMock.PopupErrorMessageBox(exception);
         ReplayAndVerify(delegate
              {
                 registerOnlineEventRaiser.Raise();
              });
      }

      [Test]
      public void TestOnEnterLicenseKeySuccess()
      {
         Expect.Call(viewMock.LicenseKey).Return("ABC123");
         modelMock.RegisterApplication("ABC123");
         showerMock.PopupMessageBoxWithTitle("Please restart the application for the AUI update to take effect.", "AUI UPDATE");
         viewMock.Close(); 
         modelMock.SetExitCodeToSuccessfulRegistration();
         ReplayAndVerify(delegate
              {
                 licenseKeyEnteredEventRaiser.Raise();
              });
      }

      [Test]
      public void TestOnEnterLicenseKeySuccessLowerCase()
      {
         // Lower-case input must reach the model uppercased, "abc123z" becoming "ABC123Z".
         Expect.Call(viewMock.LicenseKey).Return("abc123z");
         modelMock.RegisterApplication("ABC123Z");
         showerMock.PopupMessageBoxWithTitle("Please restart the application for the AUI update to take effect.", "AUI UPDATE");
         viewMock.Close(); 
         modelMock.SetExitCodeToSuccessfulRegistration();         
         ReplayAndVerify(delegate
              {
                 licenseKeyEnteredEventRaiser.Raise();
              });
      }


      [Test]
      public void TestOnEnterLicenseKeyLicenseKeyEmpty()
      {
         // No model or Shower call is recorded, so the strict mocks fail the test if an empty key
         // leads to registration or a popup.
         Expect.Call(viewMock.LicenseKey).Return(string.Empty);
         ReplayAndVerify(delegate
              {
                 licenseKeyEnteredEventRaiser.Raise();
              });
      }

      [Test]
      public void TestOnEnterLicenseKeyLicenseKeyNull()
      {
         Expect.Call(viewMock.LicenseKey).Return(null);
         ReplayAndVerify(delegate
              {
                 licenseKeyEnteredEventRaiser.Raise();
              });
      }

      [Test]
      public void TestOnEnterLicenseKeyError()
      {
         Expect.Call(viewMock.LicenseKey).Return("ABC123");
         modelMock.RegisterApplication("ABC123");
         // The model throws, so the test expects that same exception object passed to
         // PopupErrorMessageBox. It expects no restart message, no exit code change and no Close.
         Exception exception = new Exception("This didn't Work");
         LastCall.Throw(exception);
         showerMock.PopupErrorMessageBox(exception);
         ReplayAndVerify(delegate
              {
                 licenseKeyEnteredEventRaiser.Raise();
              });
      }

      [Test]
      public void TestOnPrintButtonClicked()
      {
         Control control = new Control();
         Expect.Call(viewMock.PrintableControl).Return(control);
         // The presenter must pass the view's printable control with landscape set to true.
         modelMock.Print(control, true);
         ReplayAndVerify(delegate
              {
                 printEventRaiser.Raise();
              });
      }

      [Test]
      public void TestOnPrintButtonClickedError()
      {
         Control control = new Control();
         Expect.Call(viewMock.PrintableControl).Return(control);
         Exception exception = new Exception("We need toner!");
         modelMock.Print(control, true);
         LastCall.Throw(exception);
         showerMock.PopupErrorMessageBox(exception);

         ReplayAndVerify(delegate
              {
                 printEventRaiser.Raise();
              });
      }
   }
}
