/*
 * Tree node for a single test case, created either from a type or from an existing case instance.
 * Both constructors link the case back to this node, so that status changes can update the node's
 * image. Children only come from PanMultiTestCase, which generates its sub-cases when the node is
 * resolved.
 */
using System;
using System.Windows.Forms;
using Valtevel.Tools;
using Valtevel.Gui.Controls.Tree;
using DevComponents.AdvTree;

namespace Valtevel.Core.Testing.Controls
{
	public class TestNode : BufferedNode
    {
		public Type Type { get; private set; }
		public PanTestCase TestCase { get; set; }

		public bool AutoTestChildren { get; set; } = true;
		
		public TestNode(Type type)
		{
			Type = type;
			// The instance is cast with as, so a type that is not a PanTestCase leaves TestCase
			// null and the next line throws.
			object obj = ClassTools.NewInstance(Type);
			TestCase = obj as PanTestCase;
			TestCase.TestNode = this;
			
			Text = TestCase.Name;
			// Only cases reporting children are left unresolved for ResolveNode.
			Resolved = !TestCase.HasChildren;
			Image = TestCase.Status.Image;
		}

		public TestNode(PanTestCase testCase)
		{
			TestCase = testCase;
			TestCase.TestNode = this;
			Text = TestCase.Name;
			Resolved = !TestCase.HasChildren;
			Image = TestCase.Status.Image;
		}

		protected override void ResolveNode()
		{
			var multi = TestCase as PanMultiTestCase;
			if(multi != null)
            {
				// Generated children are not run automatically.
				AutoTestChildren = false;
				multi.GenerateTestCases();
				foreach (var tc in multi.Children)
				{
					// The second constructor wraps the existing child instance instead of creating
					// a new one.
					Nodes.Add(new TestNode(tc));
				}
			}
		}
	}
}
