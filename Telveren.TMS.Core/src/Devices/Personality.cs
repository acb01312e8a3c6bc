/*
 * An attribute holding a name and id, which no member exposes. The parameterless form leaves them
 * null and 0.
 */
using System;

namespace Telveren.TMS.Core.Devices
{
    public class Personality : Attribute
    {
        private readonly string Name;
        private readonly int Id;

        public Personality() { }

        public Personality(string name, int id)
        {
            Name = name;
            Id = id;
        }
    }
}
