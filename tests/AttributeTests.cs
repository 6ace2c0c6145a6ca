/*
 * Checks how the script-reference and client-property attributes behave on a nested sample
 * control: a path outranks name and assembly, a resource reference keeps both, sorting follows
 * script order, and client names fall back to the property name. Scripts builds a new array on
 * each call, so sorting it in one test leaves later lookups unaffected.
 */
using System;
using System.Linq;
using System.Reflection;
using System.Web.UI;
using Xunit;

namespace NotesFor.Tests
{
    public class AttributeTests
    {
        [ScriptReference("Sample.Second.js", "Sample", 2)]
        [ScriptReference("~/sample.js", Name = "Ignored.js", Assembly = "Ignored")]
        [ScriptReference("Sample.First.js", "Sample", 1)]
        class SampleControl
        {
            [ScriptControlProperty]
            public string Text { get; set; }

            [ScriptControlProperty("maxLength")]
            public int Limit { get; set; }
        }

        static ScriptReferenceAttribute[] Scripts()
        {
            return typeof(SampleControl).GetCustomAttributes<ScriptReferenceAttribute>().ToArray();
        }

        static ScriptReference Reference(string name)
        {
            // Array.Find returns null when no attribute has that name, so an unknown name fails
            // with NullReferenceException rather than with an assertion.
            return Array.Find(Scripts(), s => s.Name == name).GetScriptReference();
        }

        [Fact]
        public void PathWinsOverNameAndAssembly()
        {
            ScriptReference reference = Reference("Ignored.js");
            Assert.Equal("~/sample.js", reference.Path);
            Assert.NotEqual("Ignored.js", reference.Name);
            Assert.NotEqual("Ignored", reference.Assembly);
        }

        [Fact]
        public void ResourceScriptKeepsNameAndAssembly()
        {
            ScriptReference reference = Reference("Sample.First.js");
            Assert.Equal("Sample.First.js", reference.Name);
            Assert.Equal("Sample", reference.Assembly);
        }

        [Fact]
        public void ScriptsSortByOrderAndCompareToThrowsOnOtherObjects()
        {
            ScriptReferenceAttribute[] scripts = Scripts();
            Array.Sort(scripts);
            // The path-only attribute, written second, is expected to sort first with order 0,
            // ahead of the explicit orders 1 and 2.
            Assert.Equal(new[] { 0, 1, 2 }, scripts.Select(s => s.ScriptOrder));
            // CompareTo is expected to throw, rather than return a sign, for null and for an
            // object that is not a ScriptReferenceAttribute.
            Assert.Throws<NullReferenceException>(() => scripts[0].CompareTo(null));
            Assert.Throws<InvalidCastException>(() => scripts[0].CompareTo("Sample.First.js"));
        }

        [Theory]
        [InlineData("Text", "Text")]
        [InlineData("Limit", "maxLength")]
        public void PropertyIsExposedUnderItsOwnNameOrTheGivenOne(string property, string clientName)
        {
            PropertyInfo info = typeof(SampleControl).GetProperty(property);
            // Uses the same fallback as Program, where a null Name means the client sees the
            // property's own name.
            Assert.Equal(clientName, info.GetCustomAttribute<ScriptControlPropertyAttribute>().Name ?? info.Name);
        }
    }
}
