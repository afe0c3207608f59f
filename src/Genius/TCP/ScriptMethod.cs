/*
 * Value type holding a method name, string parameter map, return type, description and example.
 */
using System.Collections.Generic;

namespace Genius.TCP
{
    public struct ScriptMethod
    {
        public string methodName;
        public Dictionary<string, string> parameters;
        public string returnType;

        public string description;

        public string example;
    }
}
