/*
 * Unit tests for RegisterModel built on an XdbManager mock from CreateMock, which is strict, so
 * any XdbManager call a test did not record fails it. Each test records expectations, then runs
 * its body inside ReplayAndVerify. The model is constructed through StoreConstructor with fixed
 * strings. The tests cover the two getters, the three accepted registration results, the four
 * rejected ones with their exact messages, and both exit-code setters.
 */
using NUnit.Framework;
using Rhino.Mocks;
using AlraLio.Utility.Rhino;
using AlraLio.Utility.AUI;

namespace LicenseRegistration
{
   [TestFixture]
   public class TestRegisterModel : MockTestClass
   {
      private RegisterModel instance;
      private XdbManager xdbManagerMock;


      protected override void SetupImpl()
      {
         xdbManagerMock = Mocks.CreateMock<XdbManager>();
         // The model is created with "Prod Code", so each registration expectation below names
         // that product code alongside the key.
         StoreConstructor(delegate { instance = new RegisterModel("AUI Number", "Reg Code", "Prod Code", xdbManagerMock); });
      }


      [Test]
      public void TestConstructor()
      {
         ReplayAndVerify(delegate { });
      }

      [Test]
      public void TestGetAUINumber()
      {
         ReplayAndVerify(delegate
              {
                 Assert.AreEqual("AUI Number", instance.AUINumber);
              });
      }

      [Test]
      public void TestRegistrationCode()
      {
         ReplayAndVerify(delegate
              {
                 Assert.AreEqual("Reg Code", instance.RegistrationCode);
              });
      }


      [Test]
      public void TestRegisterApplicationExtended()
      {
         // EXTENDED is an accepted result, so the call must return without throwing. The
         // expectation also checks that the model passes its stored product code and the key
         // unchanged.
         Expect.Call(xdbManagerMock.RegisterProduct("Prod Code", "License Key")).Return(XdbManager.ERegistrationResult.EXTENDED);
         ReplayAndVerify(delegate
              {
                 instance.RegisterApplication("License Key");
              });
      }

      [Test]
      public void TestRegisterApplicationAlreadyUsed()
      {
         Expect.Call(xdbManagerMock.RegisterProduct("Prod Code", "License Key")).Return(XdbManager.ERegistrationResult.ALREADYUSED);
         ReplayAndVerify(delegate
              {
                 instance.RegisterApplication("License Key");
              });
      }

      [Test]
      public void TestRegisterApplicationNowLicensed()
      {
         Expect.Call(xdbManagerMock.RegisterProduct("Prod Code", "License Key")).Return(XdbManager.ERegistrationResult.NOWLICENSED);
         ReplayAndVerify(delegate
              {
                 instance.RegisterApplication("License Key");
              });
      }

      [Test]
      public void TestSetExitCodeToSuccessfulRegistration()
      {
         ReplayAndVerify(delegate
              {
                 // ExitCode is preset to 45, a value neither setter produces, so the assertion
                 // proves the setter wrote it.
                 System.Environment.ExitCode = 45;
                 instance.SetExitCodeToSuccessfulRegistration();
                 Assert.AreEqual(0, System.Environment.ExitCode);
              });
      }

      [Test]
      public void TestSetExitCodeToIncompleteRegistration()
      {
         ReplayAndVerify(delegate
              {
                 System.Environment.ExitCode = 45;
                 instance.SetExitCodeToIncompleteRegistration();
                 Assert.AreEqual(1, System.Environment.ExitCode);
                 // Puts the process exit code back to 0, so the 1 set here does not remain as the
                 // exit status of the test run.
                 System.Environment.ExitCode = 0;
              });
      }
      [Test]
      public void TestRegisterApplicationBadUpgrade()
      {
         // Assert.Fail throws an exception that the catch below also traps. If RegisterApplication
         // does not throw, the message comparison still fails the test, because "Should have
         // thrown" is compared instead.
         Expect.Call(xdbManagerMock.RegisterProduct("Prod Code", "License Key")).Return(XdbManager.ERegistrationResult.BADUPGRADE);
         ReplayAndVerify(delegate
              {
                 try
                 {
                    instance.RegisterApplication("License Key");
                    Assert.Fail("Should have thrown");
                 }
                 catch (System.Exception exception)
                 {
                    // The expected text is the localized template with the result's localized
                    // name, here "Bad Upgrade", in place of {0}.
                    Assert.AreEqual("An error has occurred when registering your product.  Please contact customer service for more details.  (Error: Bad Upgrade)", exception.Message);
                 }
              });
      }
      [Test]
      public void TestRegisterApplicationInvalidLicense()
      {
         Expect.Call(xdbManagerMock.RegisterProduct("Prod Code", "License Key")).Return(XdbManager.ERegistrationResult.INVALIDLICENSE);
         ReplayAndVerify(delegate
              {
                 try
                 {
                    instance.RegisterApplication("License Key");
                    Assert.Fail("Should have thrown");
                 }
                 catch (System.Exception exception)
                 {
                    Assert.AreEqual("An error has occurred when registering your product.  Please contact customer service for more details.  (Error: Invalid License)", exception.Message);
                 }
              });
      }
      [Test]
      public void TestRegisterApplicationOCXNotRegistered()
      {
         // OCX_NOT_REGISTER, the only negative result, goes through the same default branch as the
         // other rejected values.
         Expect.Call(xdbManagerMock.RegisterProduct("Prod Code", "License Key")).Return(XdbManager.ERegistrationResult.OCX_NOT_REGISTER);
         ReplayAndVerify(delegate
              {
                 try
                 {
                    instance.RegisterApplication("License Key");
                    Assert.Fail("Should have thrown");
                 }
                 catch (System.Exception exception)
                 {
                    Assert.AreEqual("An error has occurred when registering your product.  Please contact customer service for more details.  (Error: OCX not registered)", exception.Message);
                 }
              });
      }
      [Test]
      public void TestRegisterApplicationTransferCode()
      {
         Expect.Call(xdbManagerMock.RegisterProduct("Prod Code", "License Key")).Return(XdbManager.ERegistrationResult.TRANSFERCODE);
         ReplayAndVerify(delegate
              {
                 try
                 {
                    instance.RegisterApplication("License Key");
                    Assert.Fail("Should have thrown");
                 }
                 catch (System.Exception exception)
                 {
                    Assert.AreEqual("An error has occurred when registering your product.  Please contact customer service for more details.  (Error: Transfer Code)", exception.Message);
                 }
              });
      }
   }
}
