/*
 * Marks a property, at most once, with an optional Name, given through the string constructor or
 * setter; otherwise Name stays null.
 */
using System;

namespace NotesFor
{
    [AttributeUsage(AttributeTargets.Property, AllowMultiple = false)]
    public class ScriptControlPropertyAttribute : Attribute
    {
        public ScriptControlPropertyAttribute()
        {
        }


        public ScriptControlPropertyAttribute(string name) {
            Name = name;
        }

        public string Name { get; set; }
    }
}
