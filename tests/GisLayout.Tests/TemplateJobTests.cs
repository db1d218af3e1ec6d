/*
 * Runs the template, base-layout, drag-box, option, grid and property-dialog commands through a
 * HostSession, with the layout already shown by the constructor. Each test answers the dialogs a
 * command raises through Dialogs, in the order they come up, by setting controls found by name and
 * confirming. It then checks the written result: page size, element texts, surround settings,
 * layer names, clip geometry, or the saved template file. Data resolves template files next to the
 * executable, and Temp gives a scratch path with any earlier file removed, so a check that the
 * file exists cannot pass on a leftover file.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using GeoStarCore;
using GisHostApp;
using Xunit;

namespace GisLayout.Tests
{
    /// <summary>The template, base-layout, drag-box, option and grid jobs, and every element's property dialog.</summary>
    public class TemplateJobTests
    {
        /// <summary>
        /// xUnit creates a new instance for each test, so every test starts with its own host and a
        /// freshly shown layout.
        /// </summary>
        readonly HostSession m_host = new HostSession();
        PageLayoutClass Page { get { return m_host.View.Layout; } }
        static string Data(string name) { return DesktopHelp.CDesktopHelp.ExeAbsoluteFile("..\\Data\\Layout\\" + name); }
        static string Temp(string name) { var p = Path.Combine(Path.GetTempPath(), name); File.Delete(p); return p; }
        /// <summary>
        /// Single throws unless exactly one surround of type T is on the page, so each test inserts
        /// at most one of each kind.
        /// </summary>
        T Surround<T>() { return Page.Elements.OfType<MapSurroundFrameClass>().Select(f => f.MapSurround).OfType<T>().Single(); }
        /// <summary>
        /// Finds the text element by name and returns its symbol's text; a template cell keeps its
        /// element's name while its text changes.
        /// </summary>
        string TextOf(string name) { return Page.Elements.OfType<TextElementClass>().Single(e => e.Name == name).Symbol.Text; }
        static void Set(Form f, string box, string text) { Dialogs.Find<Control>(f, box).Text = text; }

        /// <summary>
        /// Clicking Showlayout here toggles the view, so a test that clicks it again first switches
        /// back to the map.
        /// </summary>
        public TemplateJobTests() { m_host.Click("Layout.Showlayout"); }

        [Fact]
        public void OpenTemplateShowsTheTemplatesPage()
        {
            // A yes/no question comes up first and is answered with yes before the file dialog
            // receives the template path.
            Dialogs.Answer(() => m_host.Click("Layout.OpenTemplate"), Dialogs.Yes, Dialogs.File(Data("ThematicBorder.gst")));
            Assert.Equal(297, Page.PageData.Width);
            Assert.Equal("制图单位", TextOf("制图单位"));
            Assert.NotNull(Surround<IGeoNorthArrow>());
            // The template's scale bar must be bound to the map of the layout's map frame, not to
            // a map of its own.
            Assert.Same(Page.MapFrame.Map, Surround<IGeoScaleBar>().Map);
        }

        [Fact]
        public void ApplyTemplateFillsItsCellsAndKeepsTheUsersLayers()
        {
            var extent = ((IActiveView)m_host.View.Map).VisibleExtent;
            Dialogs.Answer(() => m_host.Click("Layout.InsertText"), Dialogs.Ok);
            // Adds one cell to the layout; its default name, Cell1, is checked after the cancelled
            // apply.
            Dialogs.Answer(() => m_host.Click("Layout.TemplateCells"), f => { Dialogs.Click(f, "增加"); Dialogs.Ok(f); });
            // Cancelling the cell fill applies nothing and keeps the layout's own cells.
            Dialogs.Answer(() => m_host.Click("Layout.TemplateApply"), Dialogs.File(Data("ThematicBorder.gst")), f => Dialogs.Click(f, "取消"), g => Dialogs.Click(g, "OK"));
            Dialogs.Answer(() => m_host.Click("Layout.TemplateCells"), f =>
            {
                Assert.Equal("Cell1", Dialogs.Find<DataGridView>(f, "dataGridView1").Rows.Cast<DataGridViewRow>().Single().Cells["CellName"].Value);
                f.Close();
            });
            // The second apply is confirmed; the first cell of the template shows its template
            // text, and the test replaces that text.
            Dialogs.Answer(() => m_host.Click("Layout.TemplateApply"), Dialogs.File(Data("ThematicBorder.gst")), f =>
            {
                var grid = Dialogs.Find<DataGridView>(f, "dataGridView1");
                Assert.Equal("图名", grid.Rows[0].Cells["CellContent"].Value);
                grid.Rows[0].Cells["CellContent"].Value = "水系图";
                Dialogs.Ok(f);
            });
            Assert.Equal("水系图", TextOf("图名"));
            // Applying the template must keep the user's two layers and the map's visible extent.
            Assert.Equal(new[] { "水系", "交通与居民地" }, ((MapClass)m_host.View.Map).Layers.Select(l => l.Name));
            Assert.Equal(extent.XMin, ((IActiveView)m_host.View.Map).VisibleExtent.XMin);
        }

        [Fact]
        public void SavedTemplateOpensWithItsElementsPairsAndCells()
        {
            Dialogs.Answer(() => m_host.Click("Layout.InsertText"), Dialogs.Ok);
            Dialogs.Answer(() => m_host.Click("Layout.TemplateCells"), f =>
            {
                Dialogs.Click(f, "增加");
                var row = Dialogs.Find<DataGridView>(f, "dataGridView1").Rows[0];
                row.Cells["CellElement"].Value = "文本1";
                row.Cells["CellName"].Value = "MapTitle";
                Dialogs.Ok(f);
            });
            string path = Temp("gislayout-save.gst");
            Dialogs.Answer(() => m_host.Click("Layout.SaveAs"), Dialogs.File(path));
            // SaveAs has already set the file path, so SaveTemplate writes to that file without a
            // dialog.
            m_host.Click("Layout.SaveTemplate");
            Assert.True(File.Exists(path));

            // A second, independent session opens the file, so everything checked below must come
            // from the saved file alone.
            var other = new HostSession();
            other.Click("Layout.Showlayout");
            Dialogs.Answer(() => other.Click("Layout.OpenTemplate"), Dialogs.Yes, Dialogs.File(path));
            Assert.Equal("Text", other.View.Layout.Elements.OfType<TextElementClass>().Single().Symbol.Text);
            Assert.Equal(new[] { "水系", "交通与居民地" }, ((MapClass)other.View.Map).Layers.Select(l => l.Name));
            Dialogs.Answer(() => other.Click("Layout.TemplateCells"), f =>
            {
                var row = Dialogs.Find<DataGridView>(f, "dataGridView1").Rows.Cast<DataGridViewRow>().Single();
                Assert.Equal("文本1", row.Cells["CellElement"].Value);
                Assert.Equal("MapTitle", row.Cells["CellName"].Value);
                f.Close();
            });
        }

        [Fact]
        public void ADeletedElementIsLeftOutOfTheSavedTemplate()
        {
            m_host.Click("Layout.InsertThreeNorth");
            m_host.Select(Page.Elements.Last());
            m_host.PressDelete();
            string path = Temp("gislayout-deleted.gst");
            Dialogs.Answer(() => m_host.Click("Layout.SaveAs"), Dialogs.File(path));
            // Only the serialised class name is searched for, so any mention of the deleted
            // three-north element fails the test.
            Assert.DoesNotContain("GeoThreeNorthLineClass", File.ReadAllText(path));
        }

        [Fact]
        public void BaseLayoutLaysOutTheStandardSheetThroughItsMarginNotes()
        {
            Dialogs.Answer(() => m_host.Click("Layout.LayoutBase"), f =>
            {
                Set(f, "txtMapCode", "J50G002033");
                // Confirming the first dialog opens the margin-note dialog, whose answer runs
                // inside the first one's.
                Dialogs.Answer(() => Dialogs.Ok(f), g =>
                {
                    Set(g, "txtTitle", "西山");
                    Set(g, "txtAdjoin12", "J50G001033");
                    Dialogs.Ok(g);
                });
            });
            Assert.Equal("西山", TextOf("图名"));
            Assert.Equal("J50G002033", TextOf("图号"));
            // The adjoining-sheet text typed into txtAdjoin12 appears in the join map table as
            // sheet 7.
            Assert.Equal("J50G001033", Surround<IGeoJoinMapTable>().get_SheetName(7));
            Assert.Equal("J50G002033", Page.MapFrame.StandardBorder.MapCode);
            var leaves = MapClass.AllLayers(((MapClass)m_host.View.Map).Layers).OfType<FeatureLayerClass>().ToList();
            Assert.Equal(3, leaves.Count);
            // Each of the three feature layers found under the map's layers gets a clip geometry
            // and stays visible.
            Assert.All(leaves, l => Assert.NotNull(l.ClipGeometry));
            Assert.True(leaves.All(l => l.Visible));
        }

        [Fact]
        public void LargeScaleBaseLayoutClipsTheLayersToTheSheet()
        {
            Dialogs.Answer(() => m_host.Click("Layout.LayoutBase"), f =>
            {
                ((ComboBox)Dialogs.Find<Control>(f, "cmbScale")).SelectedIndex = 0;
                Set(f, "txtMapCode", "12");
                Dialogs.Answer(() => Dialogs.Ok(f), g => { Set(g, "txtTitle", "一号"); Dialogs.Ok(g); });
            });
            var clip = ((MapClass)m_host.View.Map).Layers.OfType<FeatureLayerClass>().First().ClipGeometry.Envelope;
            // With the first scale in the list and sheet code 12, the clip envelope is expected to
            // be 250 wide.
            Assert.Equal(250, clip.Width, 6);
            Assert.Equal("12", TextOf("图号"));
        }

        [Fact]
        public void DragBoxCartographyLaysTheThematicTemplateOverTheBox()
        {
            // The constructor has already shown the layout; this click returns to the map view so
            // the drag box is traced on the map.
            m_host.Click("Layout.Showlayout");
            m_host.Click("Layout.LRectCarto");
            var image = new LayerBase { Name = "影像" };
            ((MapClass)m_host.View.Map).Layers.Add(image);
            var map = (IActiveView)m_host.View.Map;
            var box = map.VisibleExtent;
            ((ITransform2D)box).ScaleEx(new PointClass { X = box.XMin, Y = box.YMin }, 0.5, 0.5);
            Dialogs.Answer(() => m_host.Track(box), f => { Set(f, "txtTitle", "局部图"); Dialogs.Ok(f); });
            Assert.True(m_host.View.ShowingLayout);
            Assert.Equal("局部图", TextOf("图名"));
            Assert.Equal(box.XMin, map.VisibleExtent.XMin, 6);
            var lake = (FeatureLayerClass)((MapClass)m_host.View.Map).Layers[0];
            // The feature layer's clip matches the dragged box, while the added image layer, a
            // plain LayerBase, is checked below to have none.
            Assert.Equal(box.Width, lake.ClipGeometry.Envelope.Width, 6);
            m_host.Click("Layout.Showlayout");
            // Leaving the layout removes the layer's display filter; showing it again puts back a
            // filter the width of the box.
            Assert.Null(lake.DisplayFilter);
            Assert.Null(image.ClipGeometry);
            m_host.Click("Layout.Showlayout");
            Assert.Equal(box.Width, lake.DisplayFilter.Geometry.Envelope.Width, 6);
        }

        [Fact]
        public void ATraceBeforeAnyToolDrawsAShapeAndStartsNoDragBox()
        {
            Dialogs.Answer(() => m_host.Send(GeoStarDesktop6.geoEventType.geoEventMapTrackEnvelope, new EnvelopeClass(0, 0, 1, 1)));
            // With no tool chosen, a traced envelope ends as a plain geometry element rather than
            // starting drag-box cartography.
            Assert.IsType<GeometryElementClass>(Page.Elements.Last());
        }

        [Fact]
        public void LayoutOptionsSetWhetherElementsStretchWithThePage()
        {
            Dialogs.Answer(() => m_host.Click("Layout.Option"), f => { ((CheckBox)Dialogs.Find<Control>(f, "chkStretch")).Checked = true; Dialogs.Ok(f); });
            Assert.True(Page.Page.StretchElementsWithPage);
        }

        [Fact]
        public void NewMapGridAndItsPropertiesAreWrittenToTheMapFrame()
        {
            m_host.Select(Page.MapFrame);
            Dialogs.Answer(() => m_host.Click("Layout.Property"), f =>
            {
                ((TabControl)Dialogs.Find<Control>(f, "tabControl1")).SelectedIndex = 1;
                Dialogs.Answer(() => Dialogs.Click(f, "新建"), g => { ((RadioButton)Dialogs.Find<Control>(g, "rdoMeasured")).Checked = true; Dialogs.Ok(g); });
                ((ListBox)Dialogs.Find<Control>(f, "lstGrids")).SelectedIndex = 0;
                Dialogs.Answer(() => Dialogs.Click(f, "属性"), g =>
                {
                    // The grid's property dialog sets an X interval of 500 and turns off the top
                    // labels.
                    Set(g, "txtX", "500");
                    ((CheckBox)Dialogs.Find<Control>(g, "Check_LabelTop")).Checked = false;
                    ((NumericUpDown)Dialogs.Find<Control>(g, "numericUpDown1")).Value = 5;
                    Dialogs.Ok(g);
                });
                Dialogs.Ok(f);
            });
            var grid = (IMeasuredGrid)Page.MapFrame.Grids.Single();
            Assert.Equal("公里网1", grid.Name);
            Assert.Equal(500, grid.XIntervalSize);
            // t starts as true, so a false result after the query can only come from the grid.
            bool l = false, t = true, r = false, b = false;
            grid.QueryLabelVisibility(ref l, ref t, ref r, ref b);
            Assert.False(t);
        }

        [Fact]
        public void GeneralPageMovesAndResizesTheElement()
        {
            var e = new GeometryElementClass { Name = "框", Geometry = new EnvelopeClass(10, 10, 30, 20), Symbol = new SimpleFillSymbolClass() };
            Page.AddElement(e);
            m_host.Select(e);
            Dialogs.Answer(() => m_host.Click("Layout.Property"), f =>
            {
                Set(f, "txtName", "方框");
                // Setting X to 50 and width to 40 gives bounds 50 to 90 across, with Y left at 10
                // to 20.
                Set(f, "txtX", "50");
                Set(f, "txtWidth", "40");
                Dialogs.Ok(f);
            });
            var bounds = e.CalculateBounds(null);
            Assert.Equal("方框", e.Name);
            Assert.Equal(new double[] { 50, 10, 90, 20 }, new[] { bounds.XMin, bounds.YMin, bounds.XMax, bounds.YMax });
        }

        [Fact]
        public void PropertyPagesOfEachSurroundWriteBack()
        {
            m_host.Click("Layout.InsertNorthArrow");
            m_host.Click("Layout.InsertSlopeRuler");
            m_host.Click("Layout.InsertThreeNorth");
            Dialogs.Answer(() => m_host.Click("Layout.InsertMaptable"), f => { Set(f, "txtSheet1", "南西"); Set(f, "txtWidth", "45"); Dialogs.Ok(f); });
            Dialogs.Answer(() => m_host.Click("Layout.InsertLegend"), f => { Set(f, "txtTitle", "说明"); ((NumericUpDown)Dialogs.Find<Control>(f, "numColumns")).Value = 2; Dialogs.Ok(f); });
            Action<string, Action<Form>> edit = (name, answer) =>
            {
                // Selects the first element whose name starts with the given prefix, opens its
                // property dialog, applies the answer and confirms it.
                m_host.Select(Page.Elements.First(e => e.Name.StartsWith(name)));
                Dialogs.Answer(() => m_host.Click("Layout.Property"), f => { answer(f); Dialogs.Ok(f); });
            };
            edit("指北针", f => Set(f, "txtArrowName", "北向"));
            edit("坡度尺", f => Set(f, "txtInterval", "10"));
            // Minus 3 degrees and minus 30 minutes combine to a declination of minus 3.5 degrees.
            edit("三北", f => { Set(f, "txtMagDu", "-3"); Set(f, "txtMagFen", "-30"); });
            Assert.Equal("北向", Surround<IGeoNorthArrow>().Name);
            Assert.Equal(10, Surround<IGeoSlopeRuler>().ContourInterval);
            Assert.Equal(-3.5, Surround<IGeoThreeNorthLine>().MagneticDeclination, 6);
            var table = Surround<IGeoJoinMapTable>();
            Assert.Equal("南西", table.get_SheetName(1));
            Assert.Equal(45, table.Width);
            Assert.Equal("说明", Surround<IGeoLegend>().Title.Text);
            Assert.Equal(2, Surround<IGeoLegend>().LegendColumns);
        }

        [Fact]
        public void ScaleBarLabelsApplyOnlyOnceTheirPageWasOpened()
        {
            Dialogs.Answer(() => m_host.Click("Layout.InsertScale"), Dialogs.Ok);
            Assert.Equal("米", Surround<IGeoScaleBar>().UnitLabel);
            m_host.Select(Page.Elements.Last());
            Dialogs.Answer(() => m_host.Click("Layout.Property"), f =>
            {
                ((TabControl)Dialogs.Find<Control>(f, "tabControl1")).SelectedIndex = 2;
                ((ComboBox)Dialogs.Find<Control>(f, "cmbUnit")).SelectedIndex = 1;
                // Choosing the second unit changes the label from metres to kilometres.
                Dialogs.Ok(f);
            });
            Assert.Equal("千米", Surround<IGeoScaleBar>().UnitLabel);
        }

        [Fact]
        public void TextPictureAndShapePagesWriteBack()
        {
            Dialogs.Answer(() => m_host.Click("Layout.InsertText"), f => { Set(f, "txtText", "标题"); Set(f, "txtHeight", "20"); Dialogs.Ok(f); });
            var text = Page.Elements.OfType<TextElementClass>().Single();
            Assert.Equal("标题", text.Symbol.Text);
            Assert.Equal(20, text.Symbol.Height);
            m_host.Click("Layout.AddEnvelope");
            m_host.Track(new EnvelopeClass(5, 5, 25, 25));
            var shape = (GeometryElementClass)Page.Elements.Last();
            m_host.Select(shape);
            Dialogs.Answer(() => m_host.Click("Layout.Property"), f =>
            {
                ((TabControl)Dialogs.Find<Control>(f, "tabControl1")).SelectedIndex = 1;
                Dialogs.Answer(() => Dialogs.Click(f, "选择符号"), picker =>
                {
                    ((ISimpleFillSymbol)Dialogs.All(picker).OfType<PropertyGrid>().Single().SelectedObject).Color = 0xff0000;
                    Dialogs.Ok(picker);
                });
                Dialogs.Ok(f);
            });
            Assert.Equal(0xff0000, ((ISimpleFillSymbol)((MultiLayerSymbol)shape.Symbol).Layers[0]).Color);
            string path = Path.Combine(Path.GetTempPath(), "gislayout-pic2.bmp"), other = Path.Combine(Path.GetTempPath(), "gislayout-pic3.bmp");
            // Both files are saved from the same 60 by 40 bitmap, so only the path changes when
            // the picture is browsed to the other file.
            using (var bmp = new System.Drawing.Bitmap(60, 40)) { bmp.Save(path); bmp.Save(other); }
            Dialogs.Answer(() => m_host.Click("Layout.InsertPicture"), Dialogs.File(path));
            var picture = (PictureElementClass)Page.Elements.Last();
            m_host.Select(picture);
            Dialogs.Answer(() => m_host.Click("Layout.Property"), f =>
            {
                ((TabControl)Dialogs.Find<Control>(f, "tabControl1")).SelectedIndex = 1;
                Dialogs.Answer(() => Dialogs.Click(f, "浏览..."), Dialogs.File(other));
                Dialogs.Ok(f);
            });
            // Browsing on the picture page and confirming replaces the element's image path with
            // the chosen file.
            Assert.Equal(other, picture.Path);
        }
    }
}
