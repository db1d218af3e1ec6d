// Stand-in for the GIS desktop host's main window: the plug-in's command bands as a menu, two
// toolbars and the page's right-click menu, a view selector, and the view itself, whose mouse
// gestures, clicks and Delete key become the events the plug-in handles.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using GeoStarCore;

namespace GisHostApp
{
    public class HostForm : Form
    {
        readonly HostSession m_session = new HostSession();
        readonly Canvas m_canvas = new Canvas();
        readonly ToolStripComboBox m_viewBox = new ToolStripComboBox { DropDownStyle = ComboBoxStyle.DropDownList };
        readonly ContextMenuStrip m_pageMenu = new ContextMenuStrip();
        bool m_syncing;
        Point m_down;
        double[] m_downWorld, m_lastWorld;
        bool m_moving, m_button;
        readonly List<double[]> m_vertices = new List<double[]>();

        HostView View { get { return m_session.View; } }

        public HostForm()
        {
            Text = "GIS 桌面 (宿主替身)";
            Size = new Size(1280, 860);
            StartPosition = FormStartPosition.Manual;
            m_canvas.Dock = DockStyle.Fill;
            m_canvas.Paint += (s, e) => Draw(e.Graphics);
            m_canvas.MouseDown += OnDown;
            m_canvas.MouseMove += OnMove;
            m_canvas.MouseUp += OnUp;
            m_canvas.MouseDoubleClick += (s, e) => FinishVertices();
            m_canvas.KeyDown += (s, e) => { if (e.KeyCode == Keys.Delete && View.ShowingLayout) Run(m_session.PressDelete); };
            Controls.Add(m_canvas);

            var bands = m_session.App.Bands;
            var edit = Strip((CommandBandClass)bands["Layout.EditBandButton"]);
            Controls.Add(edit);
            var tools = Strip((CommandBandClass)bands["Layout.BandButton"]);
            m_viewBox.Items.AddRange(new object[] { "地图", "布局" });
            m_viewBox.SelectedIndex = 0;
            m_viewBox.SelectedIndexChanged += OnViewChosen;
            tools.Items.Insert(0, m_viewBox);
            Controls.Add(tools);
            var menu = new MenuStrip();
            foreach (CommandPopupClass p in bands["MainMenu"].Controls)
            {
                var top = new ToolStripMenuItem(p.Caption);
                foreach (CommandControlClass c in p.Controls) Group(top, c.Name).DropDownItems.Add(Item(c, true));
                menu.Items.Add(top);
            }
            Controls.Add(menu);
            MainMenuStrip = menu;
            foreach (CommandControlClass c in bands["View.LayoutBandButton"].Controls) m_pageMenu.Items.Add(Item(c, true));

            HostView.Repaint += () => { m_canvas.Invalidate(); SyncView(); };
            SyncView();
        }

        static readonly Dictionary<string, string[][]> MenuGroups = new Dictionary<string, string[][]>
        {
            { "布局工具", HostSession.Commands }, { "对齐与分布", HostSession.EditCommands }, { "编辑", HostSession.RightCommands.Concat(HostSession.LevelCommands).ToArray() },
        };
        /// <summary>A menu command that a band (toolbar or page menu) lists too goes in that band's submenu, so the menu fits on the screen.</summary>
        static ToolStripMenuItem Group(ToolStripMenuItem menu, string name)
        {
            var group = MenuGroups.FirstOrDefault(g => g.Value.Any(c => c[0] == name)).Key;
            if (group == null) return menu;
            var sub = menu.DropDownItems.OfType<ToolStripMenuItem>().FirstOrDefault(i => i.Text == group);
            if (sub == null) menu.DropDownItems.Add(sub = new ToolStripMenuItem(group));
            return sub;
        }

        ToolStrip Strip(CommandBandClass band)
        {
            var strip = new ToolStrip { LayoutStyle = ToolStripLayoutStyle.Flow };
            foreach (CommandControlClass c in band.Controls) strip.Items.Add(Item(c, false));
            return strip;
        }

        /// <summary>A menu item or button that follows its command's Enabled/Checked and sends its click.</summary>
        ToolStripItem Item(CommandControlClass c, bool menu)
        {
            ToolStripItem item = menu ? (ToolStripItem)new ToolStripMenuItem(c.Caption) : new ToolStripButton(c.Caption);
            if (c is CommandPopupClass popup)
                foreach (CommandControlClass x in popup.Controls) ((ToolStripMenuItem)item).DropDownItems.Add(Item(x, true));
            else
                item.Click += (s, e) => Run(() => m_session.Click(c));
            Action sync = () =>
            {
                item.Enabled = c.Enabled;
                if (item is ToolStripMenuItem mi) mi.Checked = c.Checked; else ((ToolStripButton)item).Checked = c.Checked;
            };
            c.Changed += sync;
            sync();
            return item;
        }

        /// <summary>The host keeps running when the plug-in fails: the error is shown instead. The plug-in hears the selection count after each action.</summary>
        void Run(Action action)
        {
            try { action(); if (View.ShowingLayout) m_session.Send(GeoStarDesktop6.geoEventType.geoEventLayoutSelect, View.Layout.ElementSelectionCount); }
            catch (Exception ex) { MessageBox.Show(ex.ToString(), "插件错误"); }
            m_canvas.Invalidate();
            SyncView();
        }

        void OnViewChosen(object sender, EventArgs e)
        {
            if (m_syncing) return;
            if (m_viewBox.SelectedIndex == 0 && View.ShowingLayout) Run(m_session.LeavePage);
            else if (m_viewBox.SelectedIndex == 1 && !View.ShowingLayout)
            {
                var show = m_session.AllControls.First(c => c.Name == "Layout.Showlayout");
                if (show.Enabled) Run(() => m_session.Click(show));
            }
            SyncView();
        }

        void SyncView()
        {
            m_syncing = true;
            m_viewBox.SelectedIndex = View.ShowingLayout ? 1 : 0;
            m_syncing = false;
        }

        ViewTransform Transform { get { return new ViewTransform(View.ActiveView.VisibleExtent, new RectangleF(10, 10, m_canvas.ClientSize.Width - 20, m_canvas.ClientSize.Height - 20)); } }

        void Draw(Graphics g)
        {
            g.Clear(View.ShowingLayout ? Color.LightGray : Color.White);
            g.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.AntiAlias;
            var t = Transform;
            if (View.ShowingLayout) Renderer.DrawPage(g, View.Layout, t);
            else Renderer.DrawMapView(g, (MapClass)View.Map, t);
            if (m_button && (View.TraceAction != HostView.TraceNone || !m_moving) && m_downWorld != null && m_lastWorld != null && View.TraceAction != 4)
            {
                var a = t.ToScreen(m_downWorld[0], m_downWorld[1]);
                var b = t.ToScreen(m_lastWorld[0], m_lastWorld[1]);
                g.DrawRectangle(Pens.Red, Math.Min(a.X, b.X), Math.Min(a.Y, b.Y), Math.Abs(b.X - a.X), Math.Abs(b.Y - a.Y));
            }
            if (m_vertices.Count > 0 && m_lastWorld != null)
                g.DrawLines(Pens.Red, m_vertices.Concat(new[] { m_lastWorld }).Select(v => t.ToScreen(v[0], v[1])).ToArray());
        }

        IElement HitTest(double[] w)
        {
            return Enumerable.Reverse(View.Layout.Elements).FirstOrDefault(e =>
            {
                var b = e.CalculateBounds(null);
                return b != null && w[0] >= b.XMin && w[0] <= b.XMax && w[1] >= b.YMin && w[1] <= b.YMax;
            });
        }

        void OnDown(object sender, MouseEventArgs e)
        {
            m_canvas.Focus();
            if (e.Button == MouseButtons.Right)
            {
                if (View.ShowingLayout) m_pageMenu.Show(m_canvas, e.Location);
                return;
            }
            m_button = true;
            m_down = e.Location;
            m_downWorld = m_lastWorld = Transform.ToWorld(e.Location);
            m_moving = false;
            if (View.TraceAction == 2 || View.TraceAction == 3) { m_vertices.Add(m_downWorld); return; }
            if (View.TraceAction != HostView.TraceNone || View.CurrentTool != HostView.Tool.Select || !View.ShowingLayout) return;
            var hit = HitTest(m_downWorld);
            if (hit == null) return;
            m_moving = true;
            if (!View.Layout.Selection.Contains(hit))
                Run(() => m_session.Select((ModifierKeys & Keys.Shift) != 0 ? View.Layout.Selection.Concat(new[] { hit }).ToArray() : new[] { hit }));
        }

        void OnMove(object sender, MouseEventArgs e)
        {
            var w = Transform.ToWorld(e.Location);
            if (m_button && View.TraceAction == HostView.TraceNone && View.CurrentTool == HostView.Tool.Pan)
            {
                var ext = View.ActiveView.VisibleExtent;
                ((ITransform2D)ext).Move(m_lastWorld[0] - w[0], m_lastWorld[1] - w[1]);
                View.ActiveView.VisibleExtent = ext;
                w = Transform.ToWorld(e.Location);
            }
            else if (m_button && m_moving)
                foreach (ITransform2D el in View.Layout.Selection) el.Move(w[0] - m_lastWorld[0], w[1] - m_lastWorld[1]);
            m_lastWorld = w;
            if (m_button || m_vertices.Count > 0) m_canvas.Invalidate();
        }

        void OnUp(object sender, MouseEventArgs e)
        {
            if (!m_button) return;
            m_button = false;
            var w = Transform.ToWorld(e.Location);
            bool dragged = Math.Abs(e.X - m_down.X) + Math.Abs(e.Y - m_down.Y) > 4;
            var box = new EnvelopeClass(Math.Min(w[0], m_downWorld[0]), Math.Min(w[1], m_downWorld[1]), Math.Max(w[0], m_downWorld[0]), Math.Max(w[1], m_downWorld[1]));
            switch (View.TraceAction)
            {
                case 0:
                case 5:
                    if (dragged) Run(() => m_session.Track(box));
                    return;
                case 1:
                    if (!dragged) return;
                    double r = Math.Sqrt(Math.Pow(w[0] - m_downWorld[0], 2) + Math.Pow(w[1] - m_downWorld[1], 2));
                    var ring = new RingClass();
                    for (int i = 0; i <= 72; i++) ring.AddPoint(m_downWorld[0] + r * Math.Cos(i * Math.PI / 36), m_downWorld[1] + r * Math.Sin(i * Math.PI / 36));
                    var circle = new PolygonClass();
                    circle.Add(ring);
                    Run(() => m_session.Track(circle));
                    return;
                case 4:
                    Run(() => m_session.Track(new PointClass { X = w[0], Y = w[1] }));
                    return;
                case 2:
                case 3:
                    return;
            }
            switch (View.CurrentTool)
            {
                case HostView.Tool.ZoomIn:
                    if (dragged) { View.ActiveView.VisibleExtent = box; HostView.RequestRepaint(); }
                    else HostView.Zoom(View.ActiveView, 0.5, w);
                    break;
                case HostView.Tool.ZoomOut:
                    HostView.Zoom(View.ActiveView, 2, w);
                    break;
                case HostView.Tool.Select:
                    if (!View.ShowingLayout || m_moving) break;
                    var inBox = dragged ? View.Layout.Elements.Where(el => { var b = el.CalculateBounds(null); return b != null && b.XMin >= box.XMin && b.XMax <= box.XMax && b.YMin >= box.YMin && b.YMax <= box.YMax; }).ToArray() : new IElement[0];
                    Run(() => m_session.Select(inBox));
                    break;
            }
            m_canvas.Invalidate();
        }

        /// <summary>A double click ends a traced line or polygon.</summary>
        void FinishVertices()
        {
            var pts = m_vertices.ToList();
            m_vertices.Clear();
            PathClass path = View.TraceAction == 3 ? new RingClass() : (PathClass)new PolylineClass();
            foreach (var p in pts.Where((p, i) => i == 0 || p[0] != pts[i - 1][0] || p[1] != pts[i - 1][1])) path.AddPoint(p[0], p[1]);
            if (View.TraceAction == 2 && path.Points.Count > 1) Run(() => m_session.Track(path));
            if (View.TraceAction == 3 && path.Points.Count > 2)
            {
                path.AddPoint(path.Points[0][0], path.Points[0][1]);
                var polygon = new PolygonClass();
                polygon.Add(path);
                Run(() => m_session.Track(polygon));
            }
        }

        class Canvas : Panel
        {
            public Canvas() { DoubleBuffered = true; SetStyle(ControlStyles.Selectable, true); TabStop = true; }
            protected override bool IsInputKey(Keys keyData) { return keyData == Keys.Delete || base.IsInputKey(keyData); }
        }
    }

    static class Program
    {
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.Run(new HostForm());
        }
    }
}
