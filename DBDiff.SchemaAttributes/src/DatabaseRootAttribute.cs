/*
 * Declares a parameterless marker attribute with no data, repeatable on classes and properties.
 */
using System;

namespace DBDiff.SchemaAttributes {

    [AttributeUsage(AttributeTargets.Class | AttributeTargets.Property, AllowMultiple = true)]
    public class DatabaseRootAttribute : Attribute {
        public DatabaseRootAttribute() { }
    }

}
