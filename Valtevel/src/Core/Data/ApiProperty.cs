/*
 * Attribute for properties that holds descriptive settings (name, description, role, resolve,
 * database name, search query, assign function) plus two flags.
 */
using System;

namespace Valtevel.Core.Data
{
    [AttributeUsage(AttributeTargets.Property)]
    public class ApiProperty : Attribute
    {
        /// <summary>
        /// Overview is the only setting passed by constructor and defaults to false; the others are
        /// named arguments that stay null, or false for AllowCustomOperator, unless set.
        /// </summary>
        public ApiProperty(bool overview = false)
        {
            Overview = overview;
        }

        public bool Overview { get; set; }
        public string Name { get; set; } = null;
        public string Description { get; set; } = null;
        public string Role { get; set; } = null;
        public string Resolve { get; set; } = null;
        public string DbName { get; set; } = null;
        public string SearchQuery { get; set; } = null;
        public string AssignFunction { get; set; } = null;
        public bool AllowCustomOperator { get; set; } = false;
    }
}
