// Stand-in for SpecFlow 1.5's runtime (TechTalk.SpecFlow): NuGet serves only 3.9, whose API does not
// take the calls of the generated feature files. Holds only the members that they and the steps call.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Text.RegularExpressions;

namespace TechTalk.SpecFlow
{
    public enum GenerationTargetLanguage { CSharp }

    public class FeatureInfo
    {
        /// <summary>
        /// Title, description and tags are dropped here, whereas SpecFlow's FeatureInfo keeps and
        /// exposes them.
        /// </summary>
        public FeatureInfo(CultureInfo language, string title, string description, GenerationTargetLanguage generationTargetLanguage, string[] tags)
        {
            Language = language;
        }

        public CultureInfo Language { get; }
    }

    public class ScenarioInfo
    {
        /// <summary>
        /// Title and tags are ignored here, unlike SpecFlow's ScenarioInfo, which exposes them.
        /// </summary>
        public ScenarioInfo(string title, string[] tags) { }
    }

    public class TableRow : Dictionary<string, string> { }

    public class Table
    {
        private readonly string[] header;

        public Table(string[] header) { this.header = header; }

        public List<TableRow> Rows { get; } = new List<TableRow>();

        public void AddRow(string[] cells)
        {
            TableRow row = new TableRow();
            for (int i = 0; i < header.Length; i++)
                row[header[i]] = cells[i];
            Rows.Add(row);
        }
    }

    [AttributeUsage(AttributeTargets.Class)]
    public class BindingAttribute : Attribute { }

    [AttributeUsage(AttributeTargets.Method, AllowMultiple = true)]
    public abstract class StepDefinitionBaseAttribute : Attribute
    {
        protected StepDefinitionBaseAttribute(string regex) { Regex = regex; }
        public string Regex { get; }
    }

    public class GivenAttribute : StepDefinitionBaseAttribute { public GivenAttribute(string regex) : base(regex) { } }
    public class WhenAttribute : StepDefinitionBaseAttribute { public WhenAttribute(string regex) : base(regex) { } }
    public class ThenAttribute : StepDefinitionBaseAttribute { public ThenAttribute(string regex) : base(regex) { } }

    public interface ITestRunner
    {
        void OnFeatureStart(FeatureInfo featureInfo);
        void OnFeatureEnd();
        void OnScenarioStart(ScenarioInfo scenarioInfo);
        void OnScenarioEnd();
        void CollectScenarioErrors();
        void Given(string text, string multilineTextArg, Table tableArg);
        void When(string text, string multilineTextArg, Table tableArg);
        void Then(string text, string multilineTextArg, Table tableArg);
        void And(string text, string multilineTextArg, Table tableArg);
    }

    public static class TestRunnerDefaultArguments
    {
        public static void Given(this ITestRunner testRunner, string text) { testRunner.Given(text, null, null); }
        public static void When(this ITestRunner testRunner, string text) { testRunner.When(text, null, null); }
        public static void Then(this ITestRunner testRunner, string text) { testRunner.Then(text, null, null); }
        public static void And(this ITestRunner testRunner, string text) { testRunner.And(text, null, null); }
    }

    public static class TestRunnerManager
    {
        /// <summary>A runner bound to the [Binding] classes of the assembly that calls it.</summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static ITestRunner GetTestRunner() => new TestRunner(Assembly.GetCallingAssembly());
    }

    internal class TestRunner : ITestRunner
    {
        private readonly List<Tuple<Type, Regex, MethodInfo>> stepDefinitions;
        private CultureInfo culture;
        private Dictionary<Type, object> bindings;
        private Type lastKind;
        private string error;

        public TestRunner(Assembly assembly)
        {
            stepDefinitions = (from type in assembly.GetTypes()
                               where type.IsDefined(typeof(BindingAttribute), false)
                               from method in type.GetMethods()
                               from StepDefinitionBaseAttribute step in method.GetCustomAttributes(typeof(StepDefinitionBaseAttribute), false)
                               select Tuple.Create(step.GetType(), new Regex("^(?:" + step.Regex + ")$"), method)).ToList();
        }

        public void OnFeatureStart(FeatureInfo featureInfo) { culture = featureInfo.Language; }
        public void OnFeatureEnd() { }

        public void OnScenarioStart(ScenarioInfo scenarioInfo)
        {
            bindings = new Dictionary<Type, object>();
            lastKind = null;
            error = null;
        }

        /// <summary>
        /// Nothing runs at the end of a scenario or feature, and this stub looks for no
        /// BeforeScenario or AfterScenario hooks, which SpecFlow runs.
        /// </summary>
        public void OnScenarioEnd() { }

        public void CollectScenarioErrors()
        {
            if (error != null)
                throw new Exception(error);
        }

        public void Given(string text, string multilineTextArg, Table tableArg) { Step(typeof(GivenAttribute), text, tableArg); }
        public void When(string text, string multilineTextArg, Table tableArg) { Step(typeof(WhenAttribute), text, tableArg); }
        public void Then(string text, string multilineTextArg, Table tableArg) { Step(typeof(ThenAttribute), text, tableArg); }
        public void And(string text, string multilineTextArg, Table tableArg) { Step(lastKind, text, tableArg); }

        private void Step(Type kind, string text, Table table)
        {
            lastKind = kind;
            if (error != null)
                return;
            // The first matching definition wins here, whereas SpecFlow reports an ambiguous step
            // when several definitions match.
            var found = stepDefinitions.Where(s => s.Item1 == kind).Select(s => new { Match = s.Item2.Match(text), Method = s.Item3 }).FirstOrDefault(s => s.Match.Success);
            if (found == null)
            {
                // An unmatched step fails the scenario here; SpecFlow by default marks missing
                // steps inconclusive rather than failed.
                error = $"Step '{text}': no step definition matches it.";
                return;
            }
            try
            {
                ParameterInfo[] parameters = found.Method.GetParameters();
                List<object> arguments = found.Match.Groups.Cast<Group>().Skip(1)
                    .Select((group, i) => Convert.ChangeType(group.Value, parameters[i].ParameterType, culture)).ToList();
                if (table != null)
                    arguments.Add(table);
                if (!bindings.TryGetValue(found.Method.DeclaringType, out object binding))
                    bindings[found.Method.DeclaringType] = binding = Activator.CreateInstance(found.Method.DeclaringType);
                found.Method.Invoke(binding, arguments.ToArray());
            }
            catch (Exception e)
            {
                error = $"Step '{text}' failed: {((e as TargetInvocationException)?.InnerException ?? e).Message}";
            }
        }
    }
}
