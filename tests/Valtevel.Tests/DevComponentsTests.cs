using System;
using System.Linq;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Runtime.ExceptionServices;
using System.Windows.Forms;
using DevComponents.DotNetBar;
using Valtevel.Core.Data;
using Valtevel.Core.Model;
using Valtevel.Gui.Controls;
using Valtevel.Modules;
using Valtevel.Modules.Data;
using Xunit;
using DataExchange = Valtevel.Core.Model.DataExchange.DataExchange;

namespace Valtevel.Tests
{
    public class DevComponentsTests
    {
        private static T Field<T>(object owner, string name) =>
            (T)owner.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(owner);

        /// <summary>FrameworkTests' Database and Start: the framework's main window with one module.</summary>
        private static object Helper(string name, params object[] args) =>
            typeof(FrameworkTests).GetMethod(name, BindingFlags.Static | BindingFlags.NonPublic).Invoke(null, args);

        private static string Here([CallerFilePath] string file = null) => file.Replace(nameof(DevComponentsTests), nameof(FrameworkTests));

        [Fact]
        public void DataExchangeScreen_NodeSelectTabSwitchAndItemClickReachItsHandlers()
        {
            var dm = (DataManager)Helper("Database", "", Here());
            Action<MainForm, PanModule> check = (form, module) =>
            {
                // The module tree's node: MainForm.moduleTree_AfterNodeSelect brings the module and its ribbon tabs in.
                Assert.Null(form.ActiveModule);
                form.ModuleTree.SelectedNode = module.ModuleNode;
                Assert.Same(module, form.ActiveModule);
                Assert.Contains(Field<RibbonTabItem>(module, "ribbonTabItem1"), form.ribbonControl.Items);

                // A ribbon item: refreshButtonItem_Click reloads the exchanges stored meanwhile.
                var exchange = dm.Create<DataExchange>();
                exchange.Name = "Marker";
                exchange.ObjectType = typeof(Language).FullName;
                exchange.Save();
                var grid = Field<PanDataGridView>(module, "dataExchangesDataGridView");
                Assert.Empty(grid.DataRows);
                Field<ButtonItem>(module, "refreshButtonItem").RaiseClick();
                Assert.Equal("Marker", ((DataExchange)grid.DataRows.Single().PersistentObject).Name);

                // A tab: PanTabControl_SelectedTabChanged lets the new tab's panel fill the page.
                var tabs = Field<PanTabControl>(module, "tabControl");
                var preview = Field<TabItem>(module, "previewTabItem");
                Assert.Equal(new Padding(1), preview.AttachedControl.Padding);
                tabs.SelectedTab = preview;
                Assert.Equal(Padding.Empty, preview.AttachedControl.Padding);
            };
            try { Helper("Start", dm, typeof(DataExchangeModule), check, new Type[0]); }
            catch (TargetInvocationException e) { ExceptionDispatchInfo.Capture(e.InnerException).Throw(); }
        }

        [Fact]
        public void DataExchangeScreen_RefreshPreviewShowsTheExchangesObjects()
        {
            var dm = (DataManager)Helper("Database", "", Here());
            var exchange = dm.Create<DataExchange>();
            exchange.Name = "Exchanges";
            exchange.ObjectType = typeof(DataExchange).FullName;
            exchange.Save();
            var property = dm.Create<Valtevel.Core.Model.DataExchange.DataExchangeProperty>();
            property.DataExchange = exchange;
            property.Sort = 1;
            property.PropertyKey = "Name";
            property.ColumnName = "Name";
            property.Save();
            Action<MainForm, PanModule> check = (form, module) =>
            {
                form.ModuleTree.SelectedNode = module.ModuleNode;
                Field<PanDataGridView>(module, "dataExchangesDataGridView").SelectObject(exchange);
                Field<ButtonItem>(module, "refreshPreviewButtonItem").RaiseClick();
                var preview = Field<PanDataGridView>(module, "previewDataGridView");
                Assert.Equal("Exchanges", ((DataExchange)preview.DataRows.Single().PersistentObject).Name);
            };
            try { Helper("Start", dm, typeof(DataExchangeModule), check, new Type[0]); }
            catch (TargetInvocationException e) { ExceptionDispatchInfo.Capture(e.InnerException).Throw(); }
        }
    }
}
