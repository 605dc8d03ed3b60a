using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using ZWLibrary;
using ZwSoft.ZwCAD.Runtime;

namespace ZWTests
{
    /// <summary>
    /// Runs the test types listed in _tests: each test case (and each suite) is made and run in
    /// turn; other types of the list are passed over. Each case prints its name with OK or FAILED
    /// and the reason; the totals come last.
    /// </summary>
    public abstract class T_TestSuite
    {
        protected List<Type> _tests = new List<Type>();

        public virtual ErrorStatus Initialize()
        {
            return ErrorStatus.OK;
        }

        public virtual void Evaluate()
        {
            int passed = 0, failed = 0;
            foreach (Type type in _tests)
            {
                if (type.IsAbstract || type.GetConstructor(Type.EmptyTypes) == null) continue;
                if (typeof(T_TestSuite).IsAssignableFrom(type))
                {
                    RunSuite(type);
                    continue;
                }
                if (!typeof(T_TestCase).IsAssignableFrom(type)) continue;

                string error = Run(type);
                if (error == null)
                {
                    passed++;
                    ZWPrinter.Print("\n" + type.Name + ": OK");
                }
                else
                {
                    failed++;
                    ZWPrinter.Print("\n" + type.Name + ": FAILED " + error);
                }
            }
            ZWPrinter.Print("\n" + GetType().Name + ": " + (passed + failed) + " tests, " + passed + " passed, " + failed + " failed\n");
        }

        public virtual ErrorStatus Finalize()
        {
            return ErrorStatus.OK;
        }

        protected void Add(Type test)
        {
            _tests.Add(test);
        }

        /// <summary>The types declared in exactly that namespace of the assembly.</summary>
        protected Type[] GetTypesInNamespace(Assembly assembly, string nameSpace)
        {
            return assembly.GetTypes().Where(t => string.Equals(t.Namespace, nameSpace, StringComparison.Ordinal)).ToArray();
        }

        /// <summary>Runs one case; null when it passed, else why it failed. A transaction the case
        /// left open is ended (what it did is dropped).</summary>
        private static string Run(Type type)
        {
            T_TestCase test = null;
            try
            {
                test = (T_TestCase)Activator.CreateInstance(type);
                ErrorStatus status = test.Initialize();
                if (status != ErrorStatus.OK) return "Initialize: " + status;
                test.Evaluate();
                status = test.Finalize();
                if (status != ErrorStatus.OK) return "Finalize: " + status;
                return null;
            }
            catch (System.Exception e)
            {
                if (e is TargetInvocationException && e.InnerException != null) e = e.InnerException;
                return e.GetType().Name + ": " + e.Message;
            }
            finally
            {
                if (test != null && test.tr != null) test.tr.Dispose();
            }
        }

        private static void RunSuite(Type type)
        {
            try
            {
                T_TestSuite suite = (T_TestSuite)Activator.CreateInstance(type);
                suite.Initialize();
                suite.Evaluate();
                suite.Finalize();
            }
            catch (System.Exception e)
            {
                ZWPrinter.Print("\n" + type.Name + ": " + e.Message);
            }
        }
    }
}
