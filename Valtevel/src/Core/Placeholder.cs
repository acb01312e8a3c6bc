/*
 * Attribute for fields, methods and properties that holds Key, Value and Elements; each new
 * instance takes the next Id from a static counter starting at 1.
 */
using System;

namespace Valtevel.Core {
    [AttributeUsage(AttributeTargets.Field | AttributeTargets.Method | AttributeTargets.Property)]
    public class Placeholder : Attribute {
        private static int NextId = 1;
        public int Id { get; set; }

        public string Key { get; set; }

        public string Value { get; set; }

        public string Elements { get; set; }

        public Placeholder() {
            this.Id = NextId++;
        }
    }
}
