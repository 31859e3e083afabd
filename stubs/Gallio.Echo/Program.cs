// Stand-in for Gallio.Echo, the console host that runs MbUnit fixtures (not served by NuGet).
// Usage: Gallio.Echo <test assembly> ...; ends with "N passed, N failed".
using System;
using System.Linq;
using System.Reflection;

static class Program
{
    static int Main(string[] args)
    {
        int passed = 0, failed = 0;
        // This stub loads every argument as a test assembly path, whereas Gallio.Echo also accepts
        // option switches among its arguments.
        foreach (string path in args)
        {
            foreach (Type type in Assembly.LoadFrom(path).GetTypes().Where(t => Marked(t, "TestFixtureAttribute")))
            {
                MethodInfo[] methods = type.GetMethods();
                Func<string, MethodInfo[]> marked = name => methods.Where(m => Marked(m, name)).ToArray();
                object fixture = Activator.CreateInstance(type);
                string setUpError = Run(fixture, marked("FixtureSetUpAttribute"));
                // Methods marked [SetUp] are never run by this stub, whereas Gallio runs MbUnit's
                // SetUp methods before each test.
                foreach (MethodInfo test in marked("TestAttribute"))
                {
                    string error = setUpError ?? Run(fixture, test);
                    string tearDownError = Run(fixture, marked("TearDownAttribute"));
                    error = error ?? tearDownError;
                    string name = type.FullName + "." + test.Name;
                    if (error == null) { passed++; Console.WriteLine("passed " + name); }
                    else { failed++; Console.WriteLine("FAILED " + name + ": " + error); }
                }
                string fixtureTearDownError = Run(fixture, marked("FixtureTearDownAttribute"));
                if (fixtureTearDownError != null) { failed++; Console.WriteLine("FAILED " + type.FullName + " fixture tear-down: " + fixtureTearDownError); }
            }
        }
        Console.WriteLine($"{passed} passed, {failed} failed");
        return failed > 0 || passed == 0 ? 1 : 0;
    }

    static bool Marked(MemberInfo member, string attributeName) =>
        member.GetCustomAttributes(true).Any(a => a.GetType().Name == attributeName);

    // Runs the methods in order and returns the first failure's message, or null.
    static string Run(object fixture, params MethodInfo[] methods)
    {
        foreach (MethodInfo method in methods)
        {
            try { method.Invoke(fixture, null); }
            catch (TargetInvocationException e) { return e.InnerException.GetType().Name + ": " + e.InnerException.Message; }
        }
        return null;
    }
}
