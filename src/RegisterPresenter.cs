/*
 * Connects the registration form to the model. The constructor first marks the run as incomplete,
 * then copies the AUI number and registration code into the view, then subscribes to the view's
 * three events. Each handler catches any exception and shows it through Shower, so a failed
 * registration, print or browser launch leaves the form open.
 */
using System;
using AlraLio.ATSIICore.Installer.UI;
using GenericGUI;
using AlraLio.Utility;
using AlraLio.Localization;


namespace LicenseRegistration
{
   public class RegisterPresenter
   {
      private readonly IRegisterModel _model;
      private readonly IRegisterView _view;
      private readonly Shower _shower;


      public RegisterPresenter(IRegisterModel model, IRegisterView view, Shower shower)
      {
         _model = model;
         _view = view;
         _shower = shower;
         _model.SetExitCodeToIncompleteRegistration();
         InitView();
         AttachListeners();
      }


      private void InitView()
      {
         _view.AUINumber = _model.AUINumber;
         _view.RegistrationCode = _model.RegistrationCode;
      }


      private void AttachListeners()
      {
         _view.LicenseKeyEnteredEvent += OnLicenseKeyEnteredEvent;
         _view.PrintEvent += OnPrintEvent;
         _view.RegisterOnlineEvent += OnRegisterOnlineEvent;
      }


      private void OnLicenseKeyEnteredEvent()
      {
         var licensekey = _view.LicenseKey;
         // A null or empty key does nothing: no model call and no message.
         if (!string.IsNullOrEmpty(licensekey))
         {
            try
            {
               // Uppercased with the application culture, so "abc123z" is registered as "ABC123Z".
               _model.RegisterApplication(licensekey.ToUpper(CultureManager.Culture));
               _shower.PopupMessageBoxWithTitle(ResourceBundleLicenseRegistration.GetResourceBundle().GetString("Please restart the application for the AUI update to take effect."), ResourceBundleLicenseRegistration.GetResourceBundle().GetString("AUI UPDATE"));
               // Reached only when RegisterApplication did not throw. The success exit code is set
               // before the view closes.
               _model.SetExitCodeToSuccessfulRegistration();
               _view.Close();      
            }
            catch (Exception exception)
            {
               _shower.PopupErrorMessageBox(exception);
            }
         }
      }


      private void OnPrintEvent()
      {
         try
         {
            // Always prints in landscape.
            _model.Print(_view.PrintableControl, true);
         }
         catch (Exception exception)
         {
            _shower.PopupErrorMessageBox(exception);
         }
      }

      private void OnRegisterOnlineEvent()
      {
         try
         {
            _model.LaunchRegisterOnline();
         }
         catch (Exception exception)
         {
            _shower.PopupErrorMessageBox(exception);
         }
      }
   }
}
