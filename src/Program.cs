/*
 * Starts the license registration tool and reports its outcome through the process exit code. Main
 * sets the target screen size and calls UniqueAppEnforcer. It then loads culture settings through
 * an ini file chain built from the application type and its configuration, and reads the AUI
 * number and product code from the command line. If either is missing it shows an error and sets
 * the failure code. Otherwise it builds a RegisterModel around one XdbManager, wires a
 * RegisterPresenter to the FrmRegister form and runs the form. The presenter works through
 * IRegisterModel, which the tests replace with a mock.
 */
using System;
using System.Windows.Forms;
using ATSIICore.Installer.Views;
using GenericGUI;
using AlraLio;
using AlraLio.UI.Scalable;
using AlraLio.Utility;

namespace LicenseRegistration
{
   static class Program
   {
      private const int TARGET_SCREEN_WIDTH = 1920;
      private const int TARGET_SCREEN_HEIGHT = 1080;

      /// <summary>
      /// The main entry point for the application.
      /// </summary>
      [STAThread]
      static void Main(string[] strArgs)
      {
         // Application.Run sits inside this try. An exception during startup and one escaping the
         // running form both end in the catch below, which sets the failure exit code.
         try
         {
            ScreenResolution.TargetScreenWidth = TARGET_SCREEN_WIDTH;
            ScreenResolution.TargetScreenHeight = TARGET_SCREEN_HEIGHT;
            AlraLio.Utility.Diagnostics.UniqueAppEnforcer.BringOtherToFrontAndExitIfNotUnique();

            var applicationType = new ATSIICore.ApplicationTypeModel().ApplicationType;
            var configurationSettings = ATSIICore.ConfigurationSettingsFactory.GetConfigurationSettings(applicationType);

            // Runs before any ResourceBundle lookup further down, so even the missing-argument
            // message is fetched after the culture settings are loaded.
            ATSIICore.ATSIIAppsHelper.LoadCultureSettings
            (new ATSIICore.ATS2IniFile(
                  new AlraLio.Utility.IniFile.INIFileFactory(
                     new AlraLio.Utility.FileLocationHelper(false, applicationType, configurationSettings.IsDensityOnly()))));

            var parser = new ATSIICore.CommandLineParser(strArgs);
            // WinForms requires these two calls before the first window is created, which is why
            // they come before new FrmRegister().
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            FrmRegister register = new FrmRegister();
            register.Icon = new ATSIICore.Icons.IconFactory().GetAppLauncherIcon();

            string auiNumber = parser.GetAUINumber();
            string productCode = parser.GetProductCode();
            // Null and empty count alike. In that case the form is never run and the exit code is
            // set to failure directly.
            if (string.IsNullOrEmpty(auiNumber) || string.IsNullOrEmpty(productCode))
            {
               Shower.PopupMessageBox(ResourceBundleLicenseRegistration.GetResourceBundle().GetString("Application requires AUI number and Product Code as command line arguments"), ResourceBundleLicenseRegistration.GetResourceBundle().GetString("Error"));
               Environment.ExitCode = AlraLio.Utility.LicenseRegistrationAppInfo.REGISTRATION_NO_SUCCESS_EXIT_CODE;
            }
            else
            {
               // One XdbManager reads the registration code now and is kept by the model to
               // register the key later.
               var xdbManager = new XdbManager();
               string regcode = xdbManager.GetRegistrationCode(productCode);
               // The presenter is not stored: the form's events hold its handlers while
               // Application.Run blocks. Its constructor sets the incomplete exit code, so closing
               // the form without registering reports failure.
               new RegisterPresenter(new RegisterModel(auiNumber, regcode, productCode, xdbManager), register, new Shower(register));
               Application.Run(register);
            }
         }
         catch (Exception exception)
         {
            Shower.PopupMessageBox(
               string.Format(ResourceBundleLicenseRegistration.GetResourceBundle().GetString("Unexpected error {0} while running {1}."),
                  exception.Message, Application.ExecutablePath), ResourceBundleLicenseRegistration.GetResourceBundle().GetString("Error"));
            Environment.ExitCode = AlraLio.Utility.LicenseRegistrationAppInfo.REGISTRATION_NO_SUCCESS_EXIT_CODE;
         }
      }
   }

   public class RegisterModel : IRegisterModel
   {
      private readonly string _auiNumber;
      private readonly string _registrationCode;
      private readonly string _productCode;
      private readonly XdbManager _xdbManager;


      public RegisterModel(string auiNumber, string registrationCode, string productCode, XdbManager xdbManager)
      {
         _auiNumber = auiNumber;
         _registrationCode = registrationCode;
         _productCode = productCode;
         _xdbManager = xdbManager;
      }


      public string AUINumber
      {
         get
         {
            return _auiNumber;
         }
      }


      public string RegistrationCode
      {
         get
         {
            return _registrationCode;
         }
      }


      public void LaunchRegisterOnline()
      {
         // Hands the localized RegistrationUrl string to Process.Start. Any failure propagates to
         // the presenter's catch.
         System.Diagnostics.Process.Start(ResourceBundleLicenseRegistration.GetResourceBundle().GetString("RegistrationUrl"));
      }


      public void Print(Control control, bool isLandscape)
      {
         using (var cp = new AlraLio.Utility.Printing.ControlPrinter())
         {
            cp.PrintFitToPage(control, isLandscape);
         }
      }


      public void RegisterApplication(string licenseKey)
      {
         // NOWLICENSED, ALREADYUSED and EXTENDED return quietly. Every other value goes to default
         // and throws, including one the enum does not name. The message is the localized template
         // with {0} filled by the localized name of the result. For example, BADUPGRADE gives text
         // ending "(Error: Bad Upgrade)" in the tests.
         XdbManager.ERegistrationResult result = _xdbManager.RegisterProduct(_productCode, licenseKey);
         
         switch (result)
         {
            case XdbManager.ERegistrationResult.NOWLICENSED:
            case XdbManager.ERegistrationResult.ALREADYUSED:
            case XdbManager.ERegistrationResult.EXTENDED:
               break;
            default:
               string message = AlraLio.AUI.ResourceBundleAlraLioAUI.GetResourceBundle().GetString("An error has occurred when registering your product.  Please contact customer service for more details.  (Error: {0})");
               string error = AlraLio.AUI.ResourceBundleAlraLioAUI.GetResourceBundle().GetString(result.ToString());
               throw new AlraLio.Utility.AUI.RegistrationException(string.Format(message, error));

         }
      }

      /// <summary>
      /// The tests expect this setter to leave 0 and the incomplete variant below to leave 1.
      /// </summary>
      public void SetExitCodeToSuccessfulRegistration()
      {
         Environment.ExitCode = AlraLio.Utility.LicenseRegistrationAppInfo.REGISTRATION_SUCCESS_EXIT_CODE;
      }

      public void SetExitCodeToIncompleteRegistration()
      {
         Environment.ExitCode = AlraLio.Utility.LicenseRegistrationAppInfo.REGISTRATION_NO_SUCCESS_EXIT_CODE;
      }
   }

   /// <summary>
   /// Model surface the presenter depends on, letting tests substitute a mock for RegisterModel.
   /// </summary>
   public interface IRegisterModel
   {
      string AUINumber { get; }
      string RegistrationCode { get; }
      void LaunchRegisterOnline();
      void Print(Control control, bool isLandscape);
      void RegisterApplication(string licenseKey);
      void SetExitCodeToSuccessfulRegistration();
      void SetExitCodeToIncompleteRegistration();
   }
}
