/*
 * Method attribute with an Enabled flag, true unless the constructor passes false.
 */
using System;

namespace Valtevel.Core.Testing
{
	[AttributeUsage(AttributeTargets.Method)]
	public class TestCase : Attribute
	{
		public bool Enabled { get; set; } = true;

		public TestCase() { }

		public TestCase(bool enabled)
		{
			Enabled = enabled;
		}
	}
}
