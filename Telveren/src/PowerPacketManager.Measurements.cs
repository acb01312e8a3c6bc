/*
 * Describes one measured value: its display name, unit, address, value type and a scale factor,
 * all fixed at construction and exposed through read-only properties.
 */
using System;
using ValueType=Telveren.ValueType;

namespace Telveren
{
   internal class MeasuredValueParameter
   {
      private string _name;
      private string _unit;
      private uint _addr;
      private ValueType _type;
      private float _scale;

      /// <summary>
      /// Uses a scale of 1.0; every entry in the internal measurement tables is built with this
      /// form.
      /// </summary>
      internal MeasuredValueParameter(string name, string unit, uint addr, ValueType type) : this(name, unit, addr, type, 1.0f) { }

      internal MeasuredValueParameter(string name, string unit, uint addr, ValueType type, float scale)
      {
         _name = name;
         _unit = unit;
         _addr = addr;
         _type = type;
         _scale = scale;
      }
      public string Name { get { return _name; } }
      public string Unit { get { return _unit; } }
      public uint Address { get { return _addr; } }
      public ValueType Type { get { return _type; } }
      public float Scale { get { return _scale; } }
   }
}
