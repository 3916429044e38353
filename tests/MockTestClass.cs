using System;
using NUnit.Framework;
using Rhino.Mocks;

namespace AlraLio.Utility.Rhino
{
   /// <summary>
   /// The tests' base fixture: each test records its expectations on a new repository, then
   /// ReplayAndVerify replays them, runs the stored construction and the test body, and verifies.
   /// </summary>
   public abstract class MockTestClass
   {
      private Action _constructor;

      protected MockRepository Mocks { get; private set; }


      [SetUp]
      public void SetUp()
      {
         Mocks = new MockRepository();
         _constructor = null;
         SetupImpl();
      }


      protected abstract void SetupImpl();


      protected void StoreConstructor(Action constructor)
      {
         _constructor = constructor;
      }


      protected void ReplayAndVerify(Action test)
      {
         Mocks.ReplayAll();
         _constructor?.Invoke();
         test();
         Mocks.VerifyAll();
      }
   }
}
