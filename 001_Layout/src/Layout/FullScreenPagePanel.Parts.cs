/*
 * Builds a full-screen page panel from a view controller's pointer, taking its document and
 * current page.
 */
namespace layout
{
    unsafe public partial class FullScreenPagePanel
    {
        /// <summary>Shows the page of the view controller.</summary>
        public FullScreenPagePanel(PageViewController* pageController)
        {
            // pageController is dereferenced without a check, so it must point to a live
            // controller.
            m_pageController = pageController;
            m_document = pageController->GetDocument();
            SetPage(pageController->GetPage());
        }
    }
}
