using System;
using System.Linq;
using System.Windows.Forms;
using Telveren.TMS.Core.Message;
using Valtevel;
using Valtevel.Gui.Controls;
using static Valtevel.Globals;

namespace Telveren.TMS.Desktop.Modules
{
    /// <summary>
    /// Packet inspector (developer licence): lists the packets MessageLog recorded, in the order they were
    /// logged; the parts of the selected packet show in the tree below.
    /// </summary>
    public class PacketInspectionModule : PanModule
    {
        public static PacketInspectionModule Instance { get; private set; }

        public DataGridView PacketGrid { get; } = new DataGridView
        {
            Dock = DockStyle.Fill, ReadOnly = true, AllowUserToAddRows = false, AllowUserToDeleteRows = false,
            SelectionMode = DataGridViewSelectionMode.FullRowSelect, MultiSelect = false, RowHeadersVisible = false,
            AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.DisplayedCells
        };
        public TreeView PartTree { get; } = new TreeView { Dock = DockStyle.Bottom, Height = 200 };

        public PacketInspectionModule() : base() { }

        public PacketInspectionModule(PanTree tree) : base(tree)
        {
            Instance = this;
            foreach (var column in new[] { "Id", "Zeit", "Thread", "Name", "Typ", "Größe", "Wert" })
                PacketGrid.Columns.Add(column, Translator.Translate(column));
            var buttons = new FlowLayoutPanel { Dock = DockStyle.Top, Height = 32 };
            var refresh = new Button { Text = Translator.Translate("Aktualisieren"), AutoSize = true };
            refresh.Click += (o, e) => RefreshModule();
            var clear = new Button { Text = Translator.Translate("Leeren"), AutoSize = true };
            clear.Click += (o, e) => { lock (MessageLog.Sync) MessageLog.Logs.Clear(); RefreshModule(); };
            buttons.Controls.Add(refresh);
            buttons.Controls.Add(clear);
            PacketGrid.SelectionChanged += (o, e) => ShowParts(PacketGrid.SelectedRows.Count > 0 ? PacketGrid.SelectedRows[0].Tag as MessageLog : null);
            modulePanel.Controls.Add(PacketGrid);
            modulePanel.Controls.Add(PartTree);
            modulePanel.Controls.Add(buttons);
        }

        public override void OnSelection()
        {
            base.OnSelection();
            RefreshModule();
        }

        /// <summary>
        /// Reads the logged packets again (a copy taken under MessageLog's lock).
        /// </summary>
        public override void RefreshModule()
        {
            base.RefreshModule();
            MessageLog[] logs;
            lock (MessageLog.Sync) logs = MessageLog.Logs.ToArray();
            PacketGrid.Rows.Clear();
            foreach (var log in logs)
            {
                var row = new DataGridViewRow { Tag = log };
                row.CreateCells(PacketGrid, log.Id, log.ApplicableDate.ToString("HH:mm:ss.fff"), log.ApplicableThreadId, log.FullName, log.TypeName, log.Size, Describe(log));
                PacketGrid.Rows.Add(row);
            }
        }

        private static string Describe(MessageLog log)
        {
            try { return log.ValueRepresentation; }
            catch (Exception e) { return e.Message; }
        }

        private void ShowParts(MessageLog log)
        {
            PartTree.Nodes.Clear();
            if (log != null)
                PartTree.Nodes.Add(CreateNode(log));
            PartTree.ExpandAll();
        }

        private static TreeNode CreateNode(MessageLog log)
        {
            var node = new TreeNode(log.Name + " (" + log.TypeName + "): " + Describe(log));
            foreach (var child in log.Childs)
                node.Nodes.Add(CreateNode(child));
            return node;
        }
    }
}
