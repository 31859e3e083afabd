// Stand-in for MbUnit (MbUnit.Framework), which NuGet does not serve: the attributes that the
// fixtures carry and the Assert members that the tests and step definitions call.
using System;

namespace MbUnit.Framework
{
    [AttributeUsage(AttributeTargets.Class)]
    public class TestFixtureAttribute : Attribute { }

    [AttributeUsage(AttributeTargets.Method)]
    public class TestAttribute : Attribute { }

    [AttributeUsage(AttributeTargets.Method)]
    public class FixtureSetUpAttribute : Attribute { }

    [AttributeUsage(AttributeTargets.Method)]
    public class FixtureTearDownAttribute : Attribute { }

    [AttributeUsage(AttributeTargets.Method)]
    public class TearDownAttribute : Attribute { }

    public class DescriptionAttribute : Attribute
    {
        public DescriptionAttribute(string description) { Description = description; }
        public string Description { get; }
    }

    public class CategoryAttribute : Attribute
    {
        public CategoryAttribute(string category) { Category = category; }
        public string Category { get; }
    }

    public static class Assert
    {
        /// <summary>
        /// Failures throw a plain Exception in this stub, unlike MbUnit, whose assertions throw its
        /// own assertion-failure exception type.
        /// </summary>
        public static void AreEqual(object expected, object actual)
        {
            if (!Equals(expected, actual))
                throw new Exception($"Expected <{expected}> but was <{actual}>.");
        }

        public static void IsTrue(bool condition, string message)
        {
            if (!condition)
                throw new Exception(message);
        }

        public static void Contains(string actualValue, string expectedSubstring)
        {
            if (actualValue == null || !actualValue.Contains(expectedSubstring))
                throw new Exception($"Expected a text containing <{expectedSubstring}> but was <{actualValue}>.");
        }
    }
}
