using System;
using System.Reflection;
using ZwSoft.ZwCAD.Runtime;
using ZWTests;

namespace RenneVio.tests.Deploy_tests
{
    /// <summary>
    /// Sprawdzenie czy wszystki niezbedne elementy
    /// znajduja sie w odpowiednich folderach.
    /// Podstawowa konfiguracja poprzez instalator.
    /// Odgrywa rolę  w przypadku recznej instalacji w trakcie prac.
    /// </summary>
    class Deploy_Tests :T_TestSuite
    {
        /// <summary>
        /// Dodaje do zestawu wszystkie testy z przestrzeni nazw Deploy_tests.
        /// </summary>
        /// <returns></returns>
        public override ErrorStatus Initialize()
        {
            Type[] nestedTypes = GetTypesInNamespace(Assembly.GetExecutingAssembly(),
                                                     "RenneVio.tests.Deploy_tests");

            for (int i = 0; i < nestedTypes.Length; i++)
            {
                if (nestedTypes[i] != GetType())
                {
                    _tests.Add(nestedTypes[i]);
                }
            }

            return ErrorStatus.OK;
        }

        /// <summary>
        /// Uruchamianie testów z dowolnego miejsca programu.
        /// </summary>
        [CommandMethod("TestMaps")]
        public static void btt()
        {
            var dep = new Deploy_Tests();
            try
            {
                // execution sequence
                dep.Initialize();
                dep.Evaluate();
                dep.Finalize();
            }
            catch (System.Exception e)
            {
                // Rethrowing with `throw e` resets the stack trace to this line.
                throw e;
            }
        }
    }
}
