// Stand-in for Rhino.Mocks, the tests' mocking library, which NuGet does not serve here: only the
// members that the tests call, on Castle.Core's proxies. Calls are recorded as expectations, then
// replayed strictly: each call must meet an expectation not yet met, or it throws and fails VerifyAll.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using Castle.DynamicProxy;
using Rhino.Mocks.Interfaces;

namespace Rhino.Mocks
{
   public class MockRepository
   {
      private static readonly ProxyGenerator GENERATOR = new ProxyGenerator();

      internal static Expectation LastExpectation { get; private set; }

      private readonly List<Expectation> _expectations = new List<Expectation>();
      private readonly List<string> _failures = new List<string>();
      private bool _isReplaying;


      /// <summary>
      /// Mocks an interface, or a class's virtual members.
      /// </summary>
      public T CreateMock<T>()
      {
         var interceptor = new Interceptor(this);
         return (T)(typeof(T).IsInterface
            ? GENERATOR.CreateInterfaceProxyWithoutTarget(typeof(T), interceptor)
            : GENERATOR.CreateClassProxy(typeof(T), interceptor));
      }


      public void ReplayAll()
      {
         _isReplaying = true;
      }


      public void VerifyAll()
      {
         _failures.AddRange(_expectations.Where(e => !e.IsMet).Select(e => "Expected call not made: " + e));
         if (_failures.Count > 0)
         {
            throw new InvalidOperationException(string.Join(Environment.NewLine, _failures));
         }
      }


      internal IEnumerable<Delegate> GetHandlers(object mock, MethodInfo adder)
      {
         return _expectations.Where(e => e.Mock == mock && e.Method == adder && e.Handler != null).Select(e => e.Handler);
      }


      private void Intercept(IInvocation invocation)
      {
         if (!_isReplaying)
         {
            LastExpectation = new Expectation(this, invocation);
            _expectations.Add(LastExpectation);
            invocation.ReturnValue = LastExpectation.ReturnValue;
            return;
         }
         Expectation expectation = _expectations.FirstOrDefault(e => !e.IsMet && e.Matches(invocation));
         if (expectation == null)
         {
            string failure = "Unexpected call: " + new Expectation(this, invocation);
            _failures.Add(failure);
            // Unexpected calls here, and unmet expectations in VerifyAll, throw
            // InvalidOperationException, where Rhino Mocks throws ExpectationViolationException.
            throw new InvalidOperationException(failure);
         }
         expectation.IsMet = true;
         if (invocation.Method.IsSpecialName && invocation.Method.Name.StartsWith("add_"))
         {
            expectation.Handler = (Delegate)invocation.Arguments[0];
         }
         if (expectation.Exception != null)
         {
            throw expectation.Exception;
         }
         invocation.ReturnValue = expectation.ReturnValue;
      }


      private class Interceptor : IInterceptor
      {
         private readonly MockRepository _repository;


         public Interceptor(MockRepository repository)
         {
            _repository = repository;
         }


         public void Intercept(IInvocation invocation)
         {
            _repository.Intercept(invocation);
         }
      }
   }


   /// <summary>
   /// One recorded call, with what it returns or throws when it is met in replay.
   /// </summary>
   public class Expectation
   {
      private readonly MockRepository _repository;
      private readonly object[] _arguments;
      private bool _isIgnoringArguments;


      internal Expectation(MockRepository repository, IInvocation invocation)
      {
         _repository = repository;
         Mock = invocation.Proxy;
         Method = invocation.Method;
         _arguments = invocation.Arguments;
         Type returnType = Method.ReturnType;
         // Without Return, a recorded call gives its return type's default here (0, false or
         // null). Rhino Mocks instead rejects, at replay, a recorded call to a method with a
         // return value that was given neither a return value nor an exception.
         ReturnValue = returnType.IsValueType && returnType != typeof(void) ? Activator.CreateInstance(returnType) : null;
      }


      internal object Mock { get; }
      internal MethodInfo Method { get; }
      internal object ReturnValue { get; private set; }
      internal Exception Exception { get; private set; }
      internal Delegate Handler { get; set; }
      internal bool IsMet { get; set; }


      public Expectation Return(object value)
      {
         ReturnValue = value;
         return this;
      }


      public Expectation Throw(Exception exception)
      {
         Exception = exception;
         return this;
      }


      public Expectation IgnoreArguments()
      {
         _isIgnoringArguments = true;
         return this;
      }


      /// <summary>
      /// For an event subscription: raises the handlers subscribed to that event in replay.
      /// </summary>
      public IEventRaiser GetEventRaiser()
      {
         return new EventRaiser(this);
      }


      internal bool Matches(IInvocation invocation)
      {
         return Mock == invocation.Proxy && Method == invocation.Method && (_isIgnoringArguments || _arguments.SequenceEqual(invocation.Arguments));
      }


      public override string ToString()
      {
         return Method.DeclaringType.Name + "." + Method.Name + "(" + string.Join(", ", _arguments) + ")";
      }


      private class EventRaiser : IEventRaiser
      {
         private readonly Expectation _subscription;


         public EventRaiser(Expectation subscription)
         {
            _subscription = subscription;
         }


         public void Raise(params object[] args)
         {
            foreach (Delegate handler in _subscription._repository.GetHandlers(_subscription.Mock, _subscription.Method).ToList())
            {
               handler.DynamicInvoke(args);
            }
         }
      }
   }


   public static class Expect
   {
      public static Expectation Call(object ignored)
      {
         return MockRepository.LastExpectation;
      }
   }


   public static class LastCall
   {
      public static Expectation IgnoreArguments()
      {
         return MockRepository.LastExpectation.IgnoreArguments();
      }


      public static Expectation Throw(Exception exception)
      {
         return MockRepository.LastExpectation.Throw(exception);
      }
   }
}

namespace Rhino.Mocks.Interfaces
{
   public interface IEventRaiser
   {
      void Raise(params object[] args);
   }
}
