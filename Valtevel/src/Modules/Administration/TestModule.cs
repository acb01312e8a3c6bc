using System;
using System.Linq;
using System.Windows.Forms;
using DevComponents.AdvTree;
using Valtevel.Core.Testing;
using Valtevel.Core.Testing.Controls;
using Valtevel.Gui.Controls;

namespace Valtevel.Modules.Administration
{
    /// <summary>
    /// Test runner screen: the module node lists the loaded assemblies' test cases (double-click runs
    /// one) and the panel shows the log of the runs.
    /// </summary>
    public class TestModule : PanModule
    {
        /// <summary>The test screen that logs the runs (null while none is open).</summary>
        public static TestModule Instance { get; private set; }

        private readonly AdvTree logTree = new AdvTree { Dock = DockStyle.Fill };

        public TestModule() : base() {
            Instance = this;
        }

        public TestModule(PanTree tree) : base(tree) {
            Instance = this;
            modulePanel.Controls.Add(logTree);
            tree.NodeDoubleClick += (s, e) => (e.Node as TestNode)?.TestCase?.Run();
        }

        public override void Init() {
            base.Init();
            foreach (var assembly in AppDomain.CurrentDomain.GetAssemblies().Where(a => !a.IsDynamic)) {
                try {
                    if (assembly.GetTypes().Any(t => !t.IsAbstract && t.IsPublic && typeof(PanTestCase).IsAssignableFrom(t)))
                        ModuleNode.Nodes.Add(new AssemblyNode(assembly));
                } catch (Exception ex) {
                    Globals.Logger.LogException(ex);
                }
            }
        }

        public TestLogNode Log(PanTestCase test, TestLogType type, string message, string details) => Log(test, null, type, message, details);

        /// <summary>Adds an entry to the run log, under parent when given, and writes it to the logger.</summary>
        public TestLogNode Log(PanTestCase test, TestLogNode parent, TestLogType type, string message, string details = null) {
            var node = new TestLogNode(test, type, message, details);
            (parent?.Nodes ?? logTree.Nodes).Add(node);
            Globals.Logger.Write(test.Name, message);
            return node;
        }
    }
}
