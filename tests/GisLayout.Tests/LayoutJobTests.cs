/*
 * Drives the layout plug-in through a HostSession as a user would. Each test clicks a command by
 * name, answers any modal dialogs through Dialogs, and then checks the page layout, its elements,
 * and the host view's tool, pointer and band controls. Every test first calls Shown(), which
 * clicks Layout.Showlayout so the page is on screen and the layout commands are enabled. Box adds
 * plain envelope elements as fixtures, and B reads an element's bounds so that positions can be
 * compared to six decimal places.
 */
using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using GeoStarCore;
using GisHostApp;
using Xunit;

namespace GisLayout.Tests
{
    /// <summary>Each job of the plug-in, started as the host starts it: a command click or a host event.</summary>
    public class LayoutJobTests
    {
        /// <summary>
        /// xUnit builds a new instance of the class for each test, so each test gets its own host
        /// and no page state carries over between tests.
        /// </summary>
        readonly HostSession m_host = new HostSession();
        PageLayoutClass Page { get { return m_host.View.Layout; } }
        /// <summary>
        /// Looks up the named control in the named band and casts it; the cast throws if the
        /// control found is not a CommandControlClass.
        /// </summary>
        CommandControlClass Control(string band, string name) { return (CommandControlClass)m_host.App.Bands[band].Controls[name]; }

        /// <summary>
        /// Layout.Showlayout toggles the view, so it is clicked once per test; a second click
        /// switches back to the map, as the first test checks.
        /// </summary>
        HostSession Shown()
        {
            m_host.Click("Layout.Showlayout");
            return m_host;
        }
        IElement Box(double x0, double y0, double x1, double y1)
        {
            // The name is b followed by the element count before the add, so the first box on a
            // freshly shown page is the one the pairs test expects as b1.
            var e = new GeometryElementClass { Name = "b" + Page.Elements.Count, Geometry = new EnvelopeClass(x0, y0, x1, y1) };
            Page.AddElement(e);
            return e;
        }
        static IEnvelope B(IElement e) { return e.CalculateBounds(null); }
        /// <summary>Picks an entry of a drop-down list as the user does, committing the choice.</summary>
        static void Pick(Form f, string box, int index)
        {
            var c = Dialogs.Find<ComboBox>(f, box);
            c.SelectedIndex = index;
            // Setting SelectedIndex in code raises SelectedIndexChanged but not
            // SelectionChangeCommitted, so the protected handler is invoked by reflection to reach
            // code that listens only for a user's commit.
            typeof(ComboBox).GetMethod("OnSelectionChangeCommitted", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).Invoke(c, new object[] { EventArgs.Empty });
        }

        [Fact]
        public void ShowLayoutSwitchesToThePageAndBackRestoringTheMapExtent()
        {
            var mapExtent = ((IActiveView)m_host.View.Map).VisibleExtent;
            Shown();
            Assert.True(m_host.View.ShowingLayout);
            Assert.True(Control("Layout.BandButton", "Layout.Showlayout").Checked);
            Assert.True(Control("Layout.BandButton", "Layout.InsertText").Enabled);
            ((IActiveView)m_host.View.Map).VisibleExtent = new EnvelopeClass(0, 0, 1, 1);
            m_host.Click("Layout.Showlayout");
            Assert.False(m_host.View.ShowingLayout);
            Assert.False(Control("Layout.BandButton", "Layout.InsertText").Enabled);
            Assert.Equal(mapExtent.XMin, ((IActiveView)m_host.View.Map).VisibleExtent.XMin);
        }

        [Fact]
        public void ViewCommandsSetTheHostToolOrExtent()
        {
            Shown();
            var whole = Page.VisibleExtent;
            m_host.Click("Layout.CenterZoomIn");
            // Centre zoom in halves the width; the two centre zoom outs then double it twice,
            // taking half to twice the whole width, and View All returns it to the whole.
            Assert.Equal(whole.Width / 2, Page.VisibleExtent.Width, 6);
            m_host.Click("Layout.CenterZoomOut");
            m_host.Click("Layout.CenterZoomOut");
            Assert.Equal(whole.Width * 2, Page.VisibleExtent.Width, 6);
            m_host.Click("Layout.ViewAll");
            Assert.Equal(whole.Width, Page.VisibleExtent.Width, 6);
            m_host.Click("Layout.ZoomIn");
            Assert.Equal(HostView.Tool.ZoomIn, m_host.View.CurrentTool);
            Assert.Equal(geoMousePointerConstants.geoMousePointCross, m_host.View.MouseState);
            m_host.Click("Layout.ZoomOut");
            Assert.Equal(HostView.Tool.ZoomOut, m_host.View.CurrentTool);
            m_host.Click("Layout.Pan");
            Assert.Equal(geoMousePointerConstants.geoMousePointHand, m_host.View.MouseState);
            m_host.Click("Layout.CenterZoomIn");
            m_host.Click("Layout.ViewFull");
            Assert.Equal(whole.Width, Page.VisibleExtent.Width, 6);
            m_host.Click("Layout.LayoutSelect");
            Assert.Equal(HostView.Tool.Select, m_host.View.CurrentTool);
            // Choosing the select tool must also clear any pending trace action left by the
            // earlier pan and zoom tools.
            Assert.Equal(HostView.TraceNone, m_host.View.TraceAction);
        }

        [Fact]
        public void InsertTextAddsTheTextSizedToItsSymbol()
        {
            Shown();
            // Dialogs.Answer runs the click and answers the dialog it opens; here the insert-text
            // dialog is accepted with its defaults.
            Dialogs.Answer(() => m_host.Click("Layout.InsertText"), Dialogs.Ok);
            var text = Page.Elements.OfType<TextElementClass>().Single();
            // Default names are the Chinese word for text followed by a counter starting at 1.
            Assert.Equal("文本1", text.Name);
            Assert.Equal("Text", text.Symbol.Text);
            Assert.True(B(text).Width > 0);
            // The new element becomes the dominant one, so the property and order commands act on
            // it next.
            Assert.Same(text, Page.DominantElement);
        }

        [Fact]
        public void InsertPictureOpensTheImageAtAFifthOfItsPixelSize()
        {
            Shown();
            string path = Path.Combine(Path.GetTempPath(), "gislayout-pic.bmp");
            using (var bmp = new Bitmap(100, 50)) bmp.Save(path);
            Dialogs.Answer(() => m_host.Click("Layout.InsertPicture"), Dialogs.File(path));
            var pic = Page.Elements.OfType<PictureElementClass>().Single();
            // The 100 by 50 pixel bitmap ends as a 20 by 10 element, one fifth of each pixel
            // dimension.
            Assert.Equal(20, B(pic).Width, 6);
            Assert.Equal(10, B(pic).Height, 6);
        }

        [Fact]
        public void InsertedSurroundsAreAttachedToTheMapFrame()
        {
            Shown();
            m_host.Click("Layout.InsertNorthArrow");
            m_host.Click("Layout.InsertSlopeRuler");
            m_host.Click("Layout.InsertThreeNorth");
            Dialogs.Answer(() => m_host.Click("Layout.InsertScale"), Dialogs.Ok);
            Dialogs.Answer(() => m_host.Click("Layout.InsertMaptable"), Dialogs.Ok);
            var surrounds = Page.Elements.OfType<MapSurroundFrameClass>().Select(f => f.MapSurround).ToList();
            Assert.Contains(surrounds, s => s is IGeoNorthArrow);
            // The slope ruler is expected with a title gap of 5, and the join map table further
            // down with a width of 39.
            Assert.Contains(surrounds, s => s is IGeoSlopeRuler r && r.TitleGap == 5);
            Assert.Contains(surrounds, s => s is IGeoThreeNorthLine);
            Assert.Contains(surrounds, s => s is IGeoScaleLine);
            var table = surrounds.OfType<IGeoJoinMapTable>().Single();
            Assert.Equal(39, table.Width);
            // Five surrounds are inserted above, but the test expects the map frame to count four
            // surround frames.
            Assert.Equal(4, Page.MapFrame.MapSurroundFrameCount);
        }

        [Fact]
        public void InsertLegendListsEveryRendererOfEveryFeatureLayer()
        {
            Shown();
            ((FeatureLayerClass)((MapClass)m_host.View.Map).Layers[0]).Renderers.Add(new SimpleRendererClass { Symbol = new SimpleFillSymbolClass(), Label = "湖泊" });
            Dialogs.Answer(() => m_host.Click("Layout.InsertLegend"), Dialogs.Ok);
            var frame = Page.Elements.OfType<MapSurroundFrameClass>().Single();
            var legend = (IGeoLegend)frame.MapSurround;
            // The legend lists one entry per renderer, named after the layer rather than the
            // renderer's label, so the water layer appears twice; confirming the legend's property
            // dialog must leave that list unchanged.
            Assert.Equal(new[] { "水系", "水系", "道路", "居民地" }, Enumerable.Range(0, legend.ItemCount).Select(i => legend.get_LegendItem(i).Name));
            m_host.Select(frame);
            Dialogs.Answer(() => m_host.Click("Layout.Property"), Dialogs.Ok);
            Assert.Equal(new[] { "水系", "水系", "道路", "居民地" }, Enumerable.Range(0, legend.ItemCount).Select(i => legend.get_LegendItem(i).Name));
        }

        [Fact]
        public void CopyPasteAddsAMovedCopyAndCutRemovesTheOriginal()
        {
            Shown();
            var a = Box(10, 10, 30, 20);
            m_host.Select(a);
            m_host.Click("Layout.Copy");
            m_host.Click("Layout.Paste");
            var copy = Page.Elements.Last();
            Assert.NotSame(a, copy);
            // The pasted copy is offset by 10 in both axes, moving the box's corner from 10,10 to
            // 20,20.
            Assert.Equal(20, B(copy).XMin, 6);
            Assert.Equal(20, B(copy).YMin, 6);
            m_host.Select(a);
            // Layout.Shear is the cut command: it removes the original and keeps it for pasting,
            // so the paste below brings the element count to three.
            m_host.Click("Layout.Shear");
            Assert.DoesNotContain(a, Page.Elements);
            m_host.Click("Layout.Paste");
            Assert.Equal(3, Page.Elements.Count);
        }

        [Fact]
        public void GroupMakesOneElementAndUngroupGivesThePartsBack()
        {
            Shown();
            var a = Box(10, 10, 20, 20);
            var b = Box(30, 30, 40, 40);
            m_host.Select(a, b);
            m_host.Click("Layout.Group");
            var group = Page.Elements.OfType<MultiElementClass>().Single();
            // The group takes the next default group name, and its parts leave the page until
            // Ungroup puts them back.
            Assert.Equal("组合元素1", group.Name);
            Assert.DoesNotContain(a, Page.Elements);
            m_host.Select(group);
            m_host.Click("Layout.Ungroup");
            Assert.Contains(a, Page.Elements);
            Assert.Contains(b, Page.Elements);
            Assert.DoesNotContain(group, Page.Elements);
        }

        [Fact]
        public void ToGraphicReplacesASurroundByItsPlainParts()
        {
            Shown();
            m_host.Click("Layout.InsertNorthArrow");
            var arrow = Page.Elements.Last();
            m_host.Select(arrow);
            m_host.Click("Layout.Graphic");
            Assert.DoesNotContain(arrow, Page.Elements);
            // Converting to graphics also detaches the surround from the map frame, so its
            // surround count falls to zero.
            Assert.Equal(0, Page.MapFrame.MapSurroundFrameCount);
            var parts = (MultiElementClass)Page.Elements.Last();
            // The replacement is a multi-element whose parts are plain geometry elements with
            // default geometry names, plus at least one text element.
            Assert.Contains(parts.Elements, e => e is IGeometryElement && e.Name.StartsWith("几何元素"));
            Assert.Contains(parts.Elements, e => e is ITextElement);
        }

        [Fact]
        public void OrderCommandsMoveTheSelectedElement()
        {
            Shown();
            var a = Box(0, 0, 1, 1);
            var b = Box(0, 0, 1, 1);
            m_host.Select(a);
            // Both boxes are added in order a then b. Front moves a to the end; Backward moves it
            // back one place so b is last again; Back moves it to index 0; Forward moves it one
            // step up, to index 1.
            m_host.Click("Layout.Front");
            Assert.Same(a, Page.Elements.Last());
            m_host.Click("Layout.Backward");
            Assert.Same(b, Page.Elements.Last());
            m_host.Click("Layout.Back");
            Assert.Same(a, Page.Elements[0]);
            m_host.Click("Layout.Forward");
            Assert.Same(a, Page.Elements[1]);
        }

        [Fact]
        public void PropertiesOfTheMapFrameSetItsBorder()
        {
            Shown();
            m_host.Select(Page.MapFrame);
            Dialogs.Answer(() => m_host.Click("Layout.Property"), f =>
            {
                Dialogs.Find<CheckBox>(f, "chkBorder").Checked = true;
                Dialogs.Find<TextBox>(f, "txtGap").Text = "2.5";
                var symbol = Dialogs.Find<Button>(f, "cmdLineSym");
                // Before clicking the symbol button, the test selects the tab page that holds it,
                // because PerformClick does nothing on a button that cannot be selected, and a
                // control on a hidden tab page is not visible.
                Dialogs.All(f).OfType<TabControl>().Single().SelectedTab = Dialogs.All(f).OfType<TabPage>().Single(p => p.Contains(symbol));
                Dialogs.Answer(() => symbol.PerformClick(), Dialogs.Ok);
                Dialogs.Ok(f);
            });
            Assert.Equal(2.5, Page.MapFrame.MapBorder.Gap);
            Assert.IsType<SimpleLineSymbolClass>(Page.MapFrame.MapBorder.BorderSymbol);
        }

        [Fact]
        public void AddShapeCommandsTraceTheirShapeAsASymbolisedElement()
        {
            Shown();
            var kinds = new[] { "Layout.AddPoint", "Layout.AddLine", "Layout.AddRound", "Layout.AddEnvelope", "Layout.AddArea" };
            var shapes = new IGeometry[] { new PointClass { X = 5, Y = 5 }, new PolylineClass(), new PolygonClass(), new EnvelopeClass(1, 1, 9, 9), new PolygonClass() };
            var symbols = new[] { typeof(MultiPointSymbolClass), typeof(MultiLineSymbolClass), typeof(MultiFillSymbolClass), typeof(MultiFillSymbolClass), typeof(MultiFillSymbolClass) };
            for (int i = 0; i < kinds.Length; i++)
            {
                m_host.Click(kinds[i]);
                Assert.Equal(geoMousePointerConstants.geoMousePointPencil, m_host.View.MouseState);
                // Track feeds the geometry to the active tool as if the user had drawn it; the
                // element must hold that same geometry object, not a copy.
                Assert.True(m_host.Track(shapes[i]));
                var e = (GeometryElementClass)Page.Elements.Last();
                Assert.Same(shapes[i], e.Geometry);
                // Points get a multi-point symbol, lines a multi-line symbol, and the circle,
                // envelope and area each get a multi-fill symbol.
                Assert.IsType(symbols[i], e.Symbol);
                Assert.Same(e, Page.DominantElement);
                // Each shape tool ends its trace once the element is added, so the next command in
                // the loop starts with no trace action.
                Assert.Equal(HostView.TraceNone, m_host.View.TraceAction);
            }
        }

        [Fact]
        public void ElementPairsAddsAPositionRuleAndRefusesAConflictingOne()
        {
            Shown();
            Box(10, 10, 20, 20);
            Action<Form> addFirstPair = f =>
            {
                Dialogs.Answer(() => Dialogs.Click(f, "增加"), g =>
                {
                    // Picking the other box's element moves that box and gives it its element's anchors.
                    Pick(g, "CBFormEle", 1);
                    // Choosing a source element fills the target-position list with seven anchors,
                    // and choosing a target element fills the source-position list the same way.
                    Assert.Equal(7, Dialogs.Find<ComboBox>(g, "CBToPosition").Items.Count);
                    Pick(g, "CBToEle", 1);
                    Assert.Equal(7, Dialogs.Find<ComboBox>(g, "CBFormPositon").Items.Count);
                    Pick(g, "CBFormEle", 1);
                    Dialogs.Ok(g);
                });
                // The second add repeats the same pair; the test expects a message box, answered
                // with OK, and the grid stays at one row.
                Dialogs.Answer(() => Dialogs.Click(f, "增加"), Dialogs.Ok, g => Dialogs.Click(g, "OK"));
                Assert.Equal(1, Dialogs.Find<DataGridView>(f, "dataGridView1").Rows.Count);
                // Confirming the pairs dialog raises a yes/no question that is answered with yes,
                // which keeps the rule for the next opening.
                Dialogs.Answer(() => Dialogs.Click(f, "确定"), Dialogs.Yes);
            };
            Dialogs.Answer(() => m_host.Click("Layout.ElementPairs"), addFirstPair);
            int rows = 0;
            Dialogs.Answer(() => m_host.Click("Layout.ElementPairs"), f =>
            {
                var grid = Dialogs.Find<DataGridView>(f, "dataGridView1");
                rows = grid.Rows.Count;
                Dialogs.Answer(() => Dialogs.Click(f, "修改"), Dialogs.Ok);
                // Modifying the saved rule and accepting it must keep the first box as the rule's
                // source.
                Assert.Equal("b1", grid.Rows[0].Cells["SourceName"].Value);
                f.Close();
            });
            Assert.Equal(1, rows);
        }

        [Fact]
        public void PageSuitedWrapsThePageAroundTheElements()
        {
            Shown();
            Box(5, 100, 200, 290);
            m_host.Click("Layout.PageSuited");
            double w, h;
            Page.Page.QuerySize(out w, out h);
            Assert.Equal(297, w, 6);
            // A box spanning 5 to 200 across and 100 to 290 up leaves the page at 297 by 295.
            Assert.Equal(295, h, 6);
            Assert.Equal(10, B(Page.Elements[1]).XMin, 6);
            // The box's bounds change from XMin 5 to XMin 10 and from YMax 290 to YMax 285.
            Assert.Equal(285, B(Page.Elements[1]).YMax, 6);
        }

        [Fact]
        public void HostEventsReachTheLayout()
        {
            Shown();
            var a = Box(10, 10, 20, 20);
            var b = Box(30, 30, 40, 40);
            m_host.Select(a, b);
            Assert.True(Control("Layout.EditBandButton", "Layout.AlignLeft").Enabled);
            // With two elements selected, the align-left and group controls are enabled while the
            // horizontal distribution control stays disabled.
            Assert.False(Control("Layout.EditBandButton", "Layout.HorDist").Enabled);
            Assert.True(Control("View.LayoutBandButton", "Layout.Group").Enabled);
            m_host.PressDelete();
            Assert.DoesNotContain(a, Page.Elements);
            // The host's trace-finish event is expected to report true even when there is no
            // trace.
            Assert.True(m_host.Send(GeoStarDesktop6.geoEventType.geoEventLayoutTrackFinish, null));
            m_host.LeavePage();
            Assert.False(m_host.View.ShowingLayout);
            m_host.Send(GeoStarDesktop6.geoEventType.geoEventLayoutButtonClick, null);
            // The host's layout-button click event disables the show-layout control, and the start
            // event enables it again.
            Assert.False(Control("Layout.BandButton", "Layout.Showlayout").Enabled);
            m_host.Send(GeoStarDesktop6.geoEventType.geoEventLayoutButtonStart, null);
            Assert.True(Control("Layout.BandButton", "Layout.Showlayout").Enabled);
        }
    }
}
