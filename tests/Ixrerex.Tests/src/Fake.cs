using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Reflection;
using System.Threading;

namespace Ixrerex.Tests
{
    /// <summary>
    /// A view or routing for presenter tests: records each call, answers from Answers (given the call's arguments) or
    /// with a default.
    /// </summary>
    public class Fake : DispatchProxy
    {
        private readonly List<(string Name, object[] Args)> _calls = new List<(string, object[])>();

        public Dictionary<string, Func<object[], object>> Answers { get; } = new Dictionary<string, Func<object[], object>>();

        public static T Of<T>(out Fake fake) where T : class
        {
            var proxy = Create<T, Fake>();
            fake = (Fake)(object)proxy;
            return proxy;
        }

        public IList<object[]> Calls(string name, Func<object[], bool> where = null)
        {
            lock (_calls)
            {
                return _calls.Where(c => c.Name == name && (where == null || where(c.Args))).Select(c => c.Args).ToList();
            }
        }

        /// <summary>
        /// The arguments of the latest call of that name, waiting for one to arrive (presenters update asynchronously).
        /// </summary>
        public object[] WaitFor(string name, int count = 1, Func<object[], bool> where = null)
        {
            var watch = Stopwatch.StartNew();
            while (Calls(name, where).Count < count)
            {
                if (watch.ElapsedMilliseconds > 10000)
                {
                    throw new TimeoutException($"{name} was called {Calls(name).Count} times, not {count}");
                }
                Thread.Sleep(20);
            }
            return Calls(name, where).Last();
        }

        protected override object Invoke(MethodInfo method, object[] args)
        {
            lock (_calls)
            {
                _calls.Add((method.Name, args));
            }
            if (Answers.TryGetValue(method.Name, out var answer))
            {
                return answer(args);
            }
            return method.ReturnType.IsValueType && method.ReturnType != typeof(void) ? Activator.CreateInstance(method.ReturnType) : null;
        }
    }
}
