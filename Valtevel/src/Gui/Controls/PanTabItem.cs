/*
 * A tab page that registers the object it shows in a static map shared by all tabs and shows
 * unsaved or temporary state in its caption. It can also be dragged out of its tab control. A left
 * press on the selected tab starts a drag that listens to global mouse hooks, and leaving the tab
 * strip shows a semi-transparent preview window. On release the tab moves to the tab control under
 * the pointer or into a new PanTabForm. Closing runs the cancellable Closing handlers, then drops
 * the map entry and raises BeforeClose.
 */
using DevComponents.DotNetBar;
using Valtevel.Core.Data;
using Valtevel.Extensions;
using Valtevel.Gui.Controls.RTE;
using Valtevel.Gui.Forms;
using Valtevel.Tools;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Imaging;
using System.Windows.Forms;

namespace Valtevel.Gui.Controls
{
    public class PanTabItem : TabItem
    {
        /// <summary>
        /// Native Win32 call used after a drop to send a mouse event at a screen point.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("user32.dll")]
        public static extern void mouse_event(uint dwFlags, int dx, int dy, uint dwData, UIntPtr dwExtraInfo);

        [Browsable(false)]
        public PersistentObjectPreview PersistentObjectPreview => AttachedControl.Controls.Count > 0 ? AttachedControl.Controls[0] as PersistentObjectPreview : null;

        [Browsable(false)]
        public bool IsChanged => PersistentObjectPreview?.IsChanged(PersistentObjectPreview) ?? false;

        [Browsable(false)]
        public PanTabControl PanTabControl { get; set; }
        /// <summary>
        /// Maps each underlying object to its tab across all tab controls; this class locks on the
        /// dictionary for every write.
        /// </summary>
        public static Dictionary<object,PanTabItem> TabItems = new Dictionary<object, PanTabItem>();
        private object _UnderlyingObject { get; set; }

        [Browsable(false)]
        public object UnderlyingObject
        {
            get
            {
                return _UnderlyingObject;
            }
            set
            {
                // The old key is removed before the new one is stored, so the tab is never listed
                // under a stale object. An object already mapped to another tab is taken over by
                // this one.
                if (_UnderlyingObject != null)
                {
                    lock (TabItems)
                    {
                        TabItems.Remove(_UnderlyingObject);
                    }
                }
                _UnderlyingObject = value;
                if (_UnderlyingObject != null)
                {
                    lock (TabItems)
                    {
                        TabItems[_UnderlyingObject] = this;
                    }
                }
            }
        }
        [Browsable(false)]
        public bool Created { get; set; } = false;

        private bool _IsTemp { get; set; } = false;

        [Browsable(false)]
        public bool IsTemp
        {
            get
            {
                return _IsTemp;
            }
            set
            {
                // Only a real change runs the update, so reassigning false does not clear a
                // TempTab that points to another tab.
                if(_IsTemp != value)
                {
                    _IsTemp = value;
                    UpdateState();
                    PanTabControl.TempTab = value ? this : null;
                }
            }
        }

        private string _Title { get; set; }

        [Browsable(false)]
        public string Title {
            get
            {
                return _Title;
            }
            set
            {
                _Title = value;
                UpdateState();
            }
        }

        [Browsable(false)]
        public bool AllowPopout { get; set; } = true;
        private Form _dragForm = null;
        private Image _papyrusImage = null;

        public PanTabItem(PanTabControl tabControl, object underlyingObject = null) : base()
        {
            PanTabControl = tabControl;
            MouseDown += JumpTabItem_MouseDown;
            MouseUp += PanTabItem_MouseUp;
            if (underlyingObject != null)
            {
                UnderlyingObject = underlyingObject;
            }
        }

        public void UpdateState()
        {
            // A changed temporary tab titled "Orders" reads "*[Orders]". The tooltip is one of
            // four texts chosen by the two flags and is empty when neither is set.
            Text = (IsChanged ? "*" : "") + (IsTemp ? "["+Title+"]" : Title);
            Tooltip = IsChanged ? (IsTemp ? "Ungespeichert - Zum Anheften klicken" : "Ungespeichert") : (IsTemp ? "Zum Anheften klicken" : "");
        }

        public void JumpTo(PanTabControl tabControl)
        {
            // A null target is ignored. The tab is removed from its current control before the
            // property switches, because RemoveTab is called on PanTabControl.
            if(tabControl != null)
            {
                PanTabControl.RemoveTab(this);
                PanTabControl = tabControl;
                PanTabControl.AddTab(this);
                PanTabControl.Refresh();
                SelectAndFocus();
            }
        }

        public void SelectAndFocus(bool bringToFront=false)
        {
            PanTabControl.SelectedTab = this;
            PanTabControl.Focus();
            if (bringToFront)
            {
                // Falls back to the tab control itself when there is no module panel, then brings
                // its form forward.
                var mp = PanTabControl.GetModulePanel() ?? (Control)PanTabControl;
                if (mp == null) return;
                var f = mp.FindForm();
                if (f == null) return;
                f.ActivateToMax();
            }
        }

        private Point _Start { get; set; }

        private bool _Dragging { get; set; }

        private bool Dragging { 
            get
            {
                return _Dragging;
            }
            set
            {
                // Hooks are only attached or detached on a real change, so handlers are never
                // subscribed twice. _Start records the screen cursor position at drag start.
                if(_Dragging != value)
                {
                    _Dragging = value;
                    if (value)
                    {
                        _Start = Cursor.Position;
                        GlobalMouseHook.MouseUp += GlobalMouseHook_MouseUp;
                        GlobalMouseHook.MouseMove += GlobalMouseHook_MouseMove;
                    }
                    else
                    {
                        GlobalMouseHook.MouseUp -= GlobalMouseHook_MouseUp;
                        GlobalMouseHook.MouseMove -= GlobalMouseHook_MouseMove;
                    }
                }
            }
        }

        private void PanTabItem_MouseUp(object sender, MouseEventArgs e)
        {
            EndDragging();
        }

        private void JumpTabItem_MouseDown(object sender, MouseEventArgs e)
        {
            // Any press pins a temporary tab. A middle press closes the tab, and a drag starts
            // only on a left press on the already selected tab when both the control and the tab
            // allow popout.
            IsTemp = false;
            if (e.Button == MouseButtons.Middle)
            {
                PanTabControl.CloseTab(this);
                PanTabControl.Refresh();
            }
            else if (e.Button == MouseButtons.Left && PanTabControl.AllowItemPopout && (object)PanTabControl.SelectedTab == this && AllowPopout)
            {
                Dragging = true;
            }
        }

        private void GlobalMouseHook_MouseMove(object sender, MouseEventArgs e)
        {

            Cursor.Current = Cursors.Default;
            // Only reacts while the left button is still held.
            if ((Control.MouseButtons & MouseButtons.Left) > 0)
            {
                // The tab strip area is the full client width by the tab height plus 10 pixels;
                // with 24-pixel tabs that is a 34-pixel band.
                var ctlRect = new Rectangle(0, 0, PanTabControl.ClientRectangle.Width, PanTabControl.FixedTabSize.Height + 10);
                if (PanTabControl.IsDisposed)
                {
                    EndDragging();
                }
                else if(_dragForm == null)
                {
                    // The hook location is used as a screen point and converted to client
                    // coordinates before the test.
                    if (!ctlRect.Contains(PanTabControl.PointToClient(e.Location)))
                    {
                        _dragForm = new Form();
                        // The snapshot is made once per drag and reused if the preview is closed
                        // and reopened; EndDragging disposes it.
                        if(_papyrusImage == null)
                        {
                            var pp = new Papyrus((Panel)PanTabControl.SelectedPanel);
                            _papyrusImage = pp.CreateImage();
                        }
                        var pic = new PictureBox();
                        pic.Dock = DockStyle.Fill;
                        pic.Image = _papyrusImage;
                        _dragForm.Controls.Add(pic);
                        _dragForm.Text = Text;
                        _dragForm.StartPosition = FormStartPosition.Manual;
                        _dragForm.Size = new Size(300, 300);
                        _dragForm.Location = new Point(Control.MousePosition.X - e.Location.X, Control.MousePosition.Y - 15);
                        _dragForm.Icon = Image != null ? ((Bitmap)Image).ImageToIcon(false) : null;
                        _dragForm.ShowInTaskbar = false;
                        _dragForm.Opacity = 0;
                        _dragForm.Show();
                        // The preview is shown fully transparent and then set to 70% opacity.
                        _dragForm.Opacity = 0.7;
                    }
                }
                else if (ctlRect.Contains(PanTabControl.PointToClient(e.Location)))
                {
                    _dragForm.Close();
                    _dragForm = null;
                }
                else
                {
                    // The preview follows the pointer, offset 100 pixels left and 15 up.
                    _dragForm.Location = new Point(Control.MousePosition.X - 100, Control.MousePosition.Y - 15);
                }
            }
        }

        private void EndDragging(Point? location = null)
        {
            // Without a location, as on a local MouseUp, the drop point falls back to where the
            // drag began, which was over the tab.
            location = location ?? _Start;
            Dragging = false;
            // A preview window exists only once the pointer has left the strip; otherwise the drag
            // simply ends and the tab stays put.
            if (_dragForm != null)
            {
                _dragForm?.Close();
                _dragForm = null;
                _papyrusImage?.Dispose();
                _papyrusImage = null;

                var ctlRect = new Rectangle(0, 0, PanTabControl.ClientRectangle.Width, PanTabControl.FixedTabSize.Height + 10);

                if (!PanTabControl.IsDisposed)
                {
                    if (!ctlRect.Contains(PanTabControl.PointToClient(location.Value)))
                    {
                        // With no tab control under the drop point the tab opens in a new window.
                        // Over another control it moves there; over its own control it stays. Then
                        // a mouse event is sent 5 pixels inside the current control's client area,
                        // and any error from that call is ignored.
                        PanTabControl cntl = PanTabControl.GetControlAt(location.Value);
                        if (cntl == null)
                        {
                            OpenInNewForm(location.Value);
                        }
                        else
                        {
                            if ((object)cntl != PanTabControl)
                            {
                                JumpTo(cntl);
                            }
                            var np = PanTabControl.RectangleToScreen(PanTabControl.ClientRectangle).Location.Add(5, 5);
                            try
                            {
                                mouse_event(0x4, np.X, np.Y, 0, UIntPtr.Zero);
                            }
                            catch
                            { }
                        }
                    }
                }
            }
        }

        private void GlobalMouseHook_MouseUp(object sender, MouseEventArgs e)
        {
            // The hook's release position becomes the drop point.
            EndDragging(e.Location);
        }

        public void Close()
        {
            // The tab is unpinned first, which clears the control's TempTab if it pointed to this
            // tab.
            IsTemp = false;
            PanTabControl?.CloseTab(this);
        }

        public void OpenInNewForm(Point pos)
        {
            // The new form is shown at the drop point before the tab moves into its PanTabControl.
            var form = new PanTabForm();
            form.StartPosition = FormStartPosition.Manual;
            form.Location = pos;
            form.Show();
            form.Text = Text;
            var sc = form.PanTabControl;
            JumpTo(sc);
        }

        private EventHandler<CancelEventArgs> _Closing { get; set; }

        public event EventHandler<CancelEventArgs> Closing
        {
            add
            {
                _Closing += value;
            }
            remove
            {
                _Closing -= value;
            }
        }

        private EventHandler _BeforeClose { get; set; }

        public event EventHandler BeforeClose
        {
            add
            {
                _BeforeClose += value;
            }
            remove
            {
                _BeforeClose -= value;
            }
        }

        /// <summary>
        /// Returns true when closing may go on. If a Closing handler sets Cancel, the map entry
        /// stays and BeforeClose is not raised.
        /// </summary>
        public virtual bool OnBeforeClose()
        {
            var ca = new CancelEventArgs();
            ca.Cancel = false;
            _Closing?.Invoke(this, ca);
            if (!ca.Cancel)
            {
                if(UnderlyingObject != null)
                {
                    lock (TabItems)
                    {
                        TabItems.Remove(UnderlyingObject);
                    }
                }
                _BeforeClose?.Invoke(this, EventArgs.Empty);
            }
            return !ca.Cancel;
        }

        public void AddContent(Control control)
        {
            // When a preview's first child is an RTEControl, its Rtf is read before the control is
            // added to the tab page and written back afterwards.
            string rtf = null;

            RTEControl rtFragControl = null;
            PersistentObjectPreview pop = null;

            if(control is PersistentObjectPreview op)
            {
                pop = op;
                if(pop.Controls != null && pop.Controls[0] is RTEControl rtec)
                {
                    rtFragControl = rtec;
                    rtf = rtFragControl.Rtf;
                }
            }

            AttachedControl.Controls.Add(control);

            if(rtFragControl != null)
            {
                rtFragControl.Rtf = rtf;
            }

            if(pop != null)
            {
                // Listening to Changed keeps the caption's "*" current; RemoveContent detaches
                // this handler again.
                pop.Changed += Pop_Changed;
            }
        }

        public void RemoveContent()
        {
            // Each preview is sent OnClose and loses the Changed handler as it is cleared.
            AttachedControl.Clear<PersistentObjectPreview>((c) => { 
                c.OnClose(c);
                c.Changed -= Pop_Changed;
            });
        }

        private void Pop_Changed(object sender, EventArgs e)
        {
            UpdateState();
        }
    }
}
