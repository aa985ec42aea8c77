// Stand-in for a DockPanelSuite theme package (stubs/): the theme packages are not served, and the
// library shows no content while a panel keeps its internal default theme. This theme borrows the
// 13 factories of that default theme, which is enough to show a document and side panes.
using WeifenLuo.WinFormsUI.Docking;

namespace DockingTheme
{
    public class PlainTheme : ThemeBase
    {
        public PlainTheme()
        {
            DockPanelExtender source;
            using (DockPanel panel = new DockPanel())
                source = panel.Theme.Extender;
            Extender.AutoHideStripFactory = source.AutoHideStripFactory;
            Extender.AutoHideWindowFactory = source.AutoHideWindowFactory;
            Extender.DockIndicatorFactory = source.DockIndicatorFactory;
            Extender.DockOutlineFactory = source.DockOutlineFactory;
            Extender.DockPaneCaptionFactory = source.DockPaneCaptionFactory;
            Extender.DockPaneFactory = source.DockPaneFactory;
            Extender.DockPaneSplitterControlFactory = source.DockPaneSplitterControlFactory;
            Extender.DockPaneStripFactory = source.DockPaneStripFactory;
            Extender.DockWindowFactory = source.DockWindowFactory;
            Extender.FloatWindowFactory = source.FloatWindowFactory;
            Extender.PaneIndicatorFactory = source.PaneIndicatorFactory;
            Extender.PanelIndicatorFactory = source.PanelIndicatorFactory;
            Extender.WindowSplitterControlFactory = source.WindowSplitterControlFactory;
        }
    }
}
