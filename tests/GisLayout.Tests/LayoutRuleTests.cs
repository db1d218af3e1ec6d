/*
 * Checks the layout edit commands by placing rectangle elements on the page, selecting them
 * through the host session and asserting their bounds. Each test builds its own session and shows
 * the layout first. The element selected first is expected to stay put while the others follow it.
 */
using System.Linq;
using GeoStarCore;
using GisHostApp;
using Xunit;

namespace GisLayout.Tests
{
    /// <summary>The arrangement rules the edit commands rest on.</summary>
    public class LayoutRuleTests
    {
        readonly HostSession m_host = new HostSession();
        PageLayoutClass Page { get { return m_host.View.Layout; } }

        public LayoutRuleTests() { m_host.Click("Layout.Showlayout"); }
        IElement Box(double x0, double y0, double x1, double y1)
        {
            var e = new GeometryElementClass { Geometry = new EnvelopeClass(x0, y0, x1, y1) };
            Page.AddElement(e);
            return e;
        }
        /// <summary>
        /// Bounds as XMin, YMin, XMax, YMax, so index 0 is the left edge, 1 bottom, 2 right and 3
        /// top, as the edge numbers in the theory use.
        /// </summary>
        static double[] B(IElement e) { var b = e.CalculateBounds(null); return new[] { b.XMin, b.YMin, b.XMax, b.YMax }; }

        [Theory]
        [InlineData("Layout.AlignLeft", 0, 40)]
        [InlineData("Layout.AlignRight", 2, 70)]
        [InlineData("Layout.AlignTop", 3, 60)]
        [InlineData("Layout.AlignBottom", 1, 50)]
        public void AlignMovesEachElementOntoTheDominantElementsEdge(string command, int edge, double expected)
        {
            var dominant = Box(40, 50, 70, 60);
            var other = Box(0, 0, 10, 20);
            m_host.Select(dominant, other);
            m_host.Click(command);
            Assert.Equal(expected, B(other)[edge], 6);
            Assert.Equal(new double[] { 40, 50, 70, 60 }, B(dominant));
        }

        [Fact]
        public void AlignCentresUseMidpoints()
        {
            // Dominant midpoints are x 50 and y 60; the other box is 20 wide and 10 high, so its
            // XMin becomes 50 - 10 = 40 and its YMin 60 - 5 = 55.
            var dominant = Box(40, 50, 60, 70);
            var other = Box(10, 0, 30, 10);
            m_host.Select(dominant, other);
            m_host.Click("Layout.AlignCenter");
            Assert.Equal(40, B(other)[0], 6);
            m_host.Click("Layout.AlignVerCenter");
            Assert.Equal(55, B(other)[1], 6);
        }

        [Fact]
        public void DistributeEvensTheGapsWhateverTheSelectionOrder()
        {
            // All boxes are 10 by 10; evened out between the outer ones, b's XMin goes to 20 and
            // its YMin stays 30, regardless of the selection order c, a, b.
            var a = Box(0, 0, 10, 10);
            var b = Box(15, 30, 25, 40);
            var c = Box(40, 60, 50, 70);
            m_host.Select(c, a, b);
            m_host.Click("Layout.HorDist");
            Assert.Equal(new[] { 0.0, 20, 40 }, new[] { a, b, c }.Select(e => B(e)[0]));
            m_host.Click("Layout.VerDist");
            Assert.Equal(new[] { 0.0, 30, 60 }, new[] { a, b, c }.Select(e => B(e)[1]));
        }

        [Fact]
        public void SameSizeScalesAboutEachCentreToTheDominantSize()
        {
            // The other box is centred at (110, 105): width 40 about x 110 gives 90 to 130, then
            // height 20 about y 105 gives 95 to 115; the 4 by 4 box centred at (2, 2) becomes -18
            // to 22 by -8 to 12.
            var dominant = Box(0, 0, 40, 20);
            var other = Box(100, 100, 120, 110);
            m_host.Select(dominant, other);
            m_host.Click("Layout.SameWidth");
            Assert.Equal(new double[] { 90, 100, 130, 110 }, B(other));
            m_host.Click("Layout.SameHeight");
            Assert.Equal(new double[] { 90, 95, 130, 115 }, B(other));
            var third = Box(0, 0, 4, 4);
            m_host.Select(dominant, third);
            m_host.Click("Layout.SameSize");
            Assert.Equal(new double[] { -18, -8, 22, 12 }, B(third));
        }

        [Fact]
        public void CentreCommandsMoveOntoThePageCentre()
        {
            // The 20-wide box lands at 138.5, so the page centre x is 148.5; vertical centring
            // puts YMin at 100, and after a move of -100 both ways AbsCenter restores that same
            // spot.
            var e = Box(0, 0, 20, 10);
            m_host.Select(e);
            m_host.Click("Layout.HorCerter");
            Assert.Equal(new double[] { 138.5, 0, 158.5, 10 }, B(e));
            m_host.Click("Layout.VerCenter");
            Assert.Equal(100, B(e)[1], 6);
            ((ITransform2D)e).Move(-100, -100);
            m_host.Click("Layout.AbsCenter");
            Assert.Equal(new double[] { 138.5, 100, 158.5, 110 }, B(e));
        }
    }
}
