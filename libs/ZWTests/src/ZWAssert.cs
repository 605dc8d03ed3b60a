using System;
using ZwSoft.ZwCAD.Runtime;

namespace ZWTests
{
    /// <summary>Checks of a test; a check that does not hold throws, which fails the test.</summary>
    public static class ZWAssert
    {
        /// <summary>The status must be OK.</summary>
        public static void Error(ErrorStatus status)
        {
            if (status != ErrorStatus.OK) Fail("status " + status + ", expected OK");
        }

        public static void NotNull(object value)
        {
            if (value == null) Fail("value is null");
        }

        public static void True(bool condition)
        {
            if (!condition) Fail("condition is false");
        }

        /// <summary>The two values must be equal (object.Equals).</summary>
        public static new void Equals(object a, object b)
        {
            if (!object.Equals(a, b)) Fail(a + " is not equal to " + b);
        }

        /// <summary>The two numbers must differ by no more than delta.</summary>
        public static void Equals(double a, double b, double delta)
        {
            if (Math.Abs(a - b) > delta) Fail(a + " is not within " + delta + " of " + b);
        }

        private static void Fail(string message)
        {
            throw new System.Exception("Assertion failed: " + message);
        }
    }
}
