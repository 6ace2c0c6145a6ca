/*
 * Prints the script references declared on a sample control, then each marked property with the
 * name the client sees it under. Array.Sort uses the attribute's own comparison, so the printed
 * order follows that comparison rather than the order the attributes are written in.
 */
using System;
using System.Linq;
using System.Reflection;
using System.Web.UI;

namespace NotesFor.Example
{
    [ScriptReference("Sample.Behavior.js", "Sample", 2)]
    [ScriptReference("~/scripts/sample.js")]
    [ScriptReference("Sample.Base.js", "Sample", 1)]
    class SampleControl
    {
        [ScriptControlProperty]
        public string Text { get; set; }

        [ScriptControlProperty("maxLength")]
        public int Limit { get; set; }
    }

    class Program
    {
        static void Main()
        {
            ScriptReferenceAttribute[] scripts = typeof(SampleControl).GetCustomAttributes<ScriptReferenceAttribute>().ToArray();
            Array.Sort(scripts);
            foreach (ScriptReferenceAttribute script in scripts)
            {
                ScriptReference reference = script.GetScriptReference();
                // A reference with a path prints only the path; otherwise it prints name and
                // assembly, such as "Sample.Base.js, Sample".
                Console.WriteLine(string.IsNullOrEmpty(reference.Path) ? reference.Name + ", " + reference.Assembly : reference.Path);
            }
            foreach (PropertyInfo property in typeof(SampleControl).GetProperties())
            {
                ScriptControlPropertyAttribute marked = property.GetCustomAttribute<ScriptControlPropertyAttribute>();
                if (marked != null)
                {
                    // When the attribute gives no Name, the property's own name is used, while
                    // Limit would print "Limit -> maxLength".
                    Console.WriteLine(property.Name + " -> " + (marked.Name ?? property.Name));
                }
            }
        }
    }
}
