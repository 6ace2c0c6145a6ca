/*
 * Describes a script for a class, with several allowed per class, either by path or by name plus
 * assembly. GetScriptReference turns each description into a System.Web.UI ScriptReference, and
 * CompareTo lets a set of these attributes be sorted by ScriptOrder.
 */
using System;
using System.Web.UI;

namespace NotesFor
{
    [AttributeUsage(AttributeTargets.Class, AllowMultiple=true)]
    public class ScriptReferenceAttribute : Attribute, IComparable
    {
        string _path;
        string _name;
        string _assembly;
        int _scriptOrder;

        public ScriptReferenceAttribute(string path)
        {
            Path = path;
        }

        public ScriptReferenceAttribute(string name, string assembly)
        {
            Name = name;
            Assembly = assembly;
        }

        /// <summary>
        /// The other constructors leave ScriptOrder at 0, so those attributes sort level with an
        /// explicit order of 0.
        /// </summary>
        public ScriptReferenceAttribute(string name, string assembly, int order)
        {
            Name = name;
            Assembly = assembly;
            ScriptOrder = order;
        }

        public string Path
        {
            get { return _path; }
            set { _path = value; }
        }

        public string Name
        {
            get { return _name; }
            set { _name = value; }
        }

        public string Assembly
        {
            get { return _assembly; }
            set { _assembly = value; }
        }
        
        public int ScriptOrder {
            get { return _scriptOrder; }
            set { _scriptOrder = value; }
        }

        public ScriptReference GetScriptReference()
        {
            // A non-null Path wins, even if Name and Assembly were also set through their setters.
            if (Path == null)
            {
                return new ScriptReference(Name, Assembly);
            }
            else
            {
                return new ScriptReference(Path);
            }
        }
        public int CompareTo(object obj)
        {
            // Ascending sort by order: order 1 against order 3 gives a negative result, so order 1
            // comes first.
            return ScriptOrder.CompareTo(((ScriptReferenceAttribute)obj).ScriptOrder);
        }
    }
}
