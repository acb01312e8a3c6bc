/*
 * Turns a test class's public methods that carry an enabled TestCase attribute into child
 * sub-tests, each wrapping its method as a parameterless Action bound to this instance. Init
 * clears any existing children and then rebuilds them. Execute runs the children in list order,
 * turns any exception into Error status plus a warning and log entry, and marks the parent Error
 * if any child ends in Error. Each sub-test logs under its own node, which has a "Run Again" menu
 * item that reruns it.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using Valtevel.Core.Testing.Controls;
using Valtevel.Tools;

namespace Valtevel.Core.Testing
{
    public abstract class PanMultiTestCase : PanTestCase
    {
        public List<PanTestCase> Children { get; set; } = new List<PanTestCase>();

        protected IEnumerable<PanSubTestCase> SubTests => Children.OfType<PanSubTestCase>();

        /// <summary>
        /// The setter discards its value, so this always reports true.
        /// </summary>
        public override bool HasChildren { get => true; set { } }

        public PanMultiTestCase()
        {
        }

        public void AddSubtest(Action action)
        {
            // The child takes the parent's Logger as it stands at the moment of adding.
            Children.Add(new PanSubTestCase(action) { Parent = this, Logger = Logger });
        }

        public override void CleanUp()
        {
            base.CleanUp();
            Children?.Clear();
        }

        public override void ClearTestLogNode()
        {
            base.ClearTestLogNode();
            foreach (var child in Children)
            {
                child.ClearTestLogNode();
            }
        }

        protected override void Execute()
        {
            // Each child's TestLogNode is set from this cached value, and the parent's own
            // TestLogNode is set back to it after the loop.
            var cachedParentNode = TestLogNode;
            foreach (PanSubTestCase test in this.Children)
            {
                try
                {
                    // Every child starts from the parent's node, so a node it creates hangs from
                    // the parent rather than from the previous sibling.
                    test.TestLogNode = cachedParentNode;
                    test.Run();
                }
                catch (Exception ex)
                {
                    test.Status = PanTestStatus.Error;
                    Warnings.Add(ex.Message);
                    Log(TestLogType.Error, ex.Message, ex.ToString());
                }

                // Only Error passes up to the parent; other child statuses leave the parent's
                // status as it is.
                if (test.Status == PanTestStatus.Error)
                {
                    Status = PanTestStatus.Error;
                }
            }
            TestLogNode = cachedParentNode;
        }

        public void GenerateTestCases()
        {
            var methods = this.GetAllMethods().Where(m => m.IsPublic && m.GetCustomAttributes(typeof(TestCase), false).Any()); ;

            foreach (var method in methods)
            {
                TestCase attr = (TestCase)method.GetCustomAttributes(typeof(TestCase), false).First();
                if (attr.Enabled)
                {
                    // CreateDelegate throws if the method isn't parameterless and void, since it
                    // must fit Action.
                    this.AddSubtest((Action)Delegate.CreateDelegate(typeof(Action), this, method));
                }
            }
        }

        public override void Init()
        {
            // Clearing first keeps a second Init from adding every sub-test twice.
            if (Children.Any()) CleanUp();
            GenerateTestCases();
        }

        protected class PanSubTestCase : PanTestCase
        {
            private Action Action { get; set; }

            /// <summary>
            /// Falls back to the base name when no Action is set.
            /// </summary>
            public override string Name { get => Action?.Method?.Name ?? base.Name; }

            public PanTestCase Parent { get; set; } = null;

            private TestLogNode _CachedtestLogNode { get; set; }

            public PanSubTestCase(Action action) : base()
            {
                Action = action;
            }

            public override void ClearTestLogNode()
            {
                base.ClearTestLogNode();
                _CachedtestLogNode?.Dispose();
                _CachedtestLogNode = null;
            }

            public override TestLogNode CreateTestLogNode()
            {

                // Keeps the node it was given before replacing TestLogNode with its own, so a
                // rerun can start from that node again.
                _CachedtestLogNode = TestLogNode;
                var node = TestModule.Log(this, TestLogNode, TestLogType.TestRun, this.Name);
                TestLogNode = node;
                var menu = new System.Windows.Forms.ContextMenuStrip();
                menu.Items.Add("Run Again", null, OnNodeClick);
                node.ContextMenu = menu;

                return node;
            }

            public void OnNodeClick(object o, EventArgs args)
            {
                // Puts back the node cached when the log node was created before running again.
                TestLogNode = _CachedtestLogNode;
                Run();
            }

            protected override void Execute()
            {
                Action.Invoke();
            }

        }
    }
}
