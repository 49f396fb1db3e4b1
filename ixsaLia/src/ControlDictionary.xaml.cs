/*
 * Code-behind for a shared resource dictionary whose handlers read the clicked or scrolled
 * element's DataContext and act on it. Clicks on a PerformanceElement text run a diagnostic action
 * through a new sldPerfDiagActionManaged object created per click, and some actions first close
 * the main window. Clicks on a row icon open that row's IconAction as a URL. The timing sliders
 * are held at the percentage of their bound element. A mouse-wheel handler hands the wheel to the
 * parent once an inner ScrollViewer can scroll no further, and one grid column switches to star
 * width when its header loads.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;

namespace ixsaLia
{
    public partial class ControlDictionary : ResourceDictionary
    {
        public ControlDictionary()
        {
            InitializeComponent();
        }

        private void TextBlock_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            var textBlock = sender as TextBlock;
            if (textBlock == null) return;

            // GetType equality matches only an exact PerformanceElement; since it is a struct, the
            // DataContext arrives boxed and the cast below unboxes it.
            if (textBlock.DataContext.GetType() == typeof(PerformanceElement))
            {
                PerformanceElement performanceElement = (PerformanceElement)textBlock.DataContext;
                string performanceItem = performanceElement.PerformanceItem;      
                string performanceItemPath = performanceElement.PerformanceItemPath;
                var eAction = performanceElement.EAction;
                var actionManaged = new sldPerfDiagActionManaged.sldperfdiagnosticsActionManaged_c();
                switch (eAction)
                {
                    case e_SWDiagnosticAction.OPEN_DOCUMENT:
                        // The main window is closed before the document is opened or the view
                        // zoomed; OPEN_DRAWINGSTATS leaves the window open.
                        Application.Current?.MainWindow?.Close();
                        actionManaged.openDocument(performanceItemPath);
                        break;
                    case e_SWDiagnosticAction.ZOOM_TO_VIEW:
                        Application.Current?.MainWindow?.Close();
                        actionManaged.zoomToView(performanceItem);
                        break;
                    case e_SWDiagnosticAction.OPEN_DRAWINGSTATS:
                        actionManaged.openDrawingStatistics();
                        break;
                    case e_SWDiagnosticAction.NONE:
                        // NONE treats PerformanceItemPath as a URL; the click is marked handled
                        // only when navigateToUrl reports true, otherwise it keeps routing.
                        if (actionManaged.navigateToUrl(performanceItemPath))
                            e.Handled = true;
                        break;
                    default:
                        break;
                }                
            }
        }

        private void sliderTimingMasterElement_ValueChanged(object sender, RoutedPropertyChangedEventArgs<double> e)
        {
            Slider slider = sender as Slider;
            // Writing the bound TitlePercentage back into Value undoes any user change, so the
            // slider acts as a display-only bar; the nested ValueChanged this raises finds the
            // value already equal and stops there.
            if (slider.DataContext.GetType() == typeof(RebuildTimingMasterElement))
            {
                var rebuildTimingMasterElement = (RebuildTimingMasterElement)slider.DataContext;
                slider.Value = rebuildTimingMasterElement.TitlePercentage;
            }
        }
        private void sliderTimingMasterElement_DragOver(object sender, DragEventArgs e)
        {
            Slider slider = sender as Slider;
            // Same reset when something is dragged over the slider.
            if (slider.DataContext.GetType() == typeof(RebuildTimingMasterElement))
            {
                var rebuildTimingMasterElement = (RebuildTimingMasterElement)slider.DataContext;
                slider.Value = rebuildTimingMasterElement.TitlePercentage;
            }
        }

        private void sliderTimingElement_ValueChanged(object sender, RoutedPropertyChangedEventArgs<double> e)
        {
            Slider slider = sender as Slider;
            // Same pinning for child rows, using Percentage instead of TitlePercentage.
            if (slider.DataContext.GetType() == typeof(RebuildTimingElement))
            {
                var rebuildTimingElement = (RebuildTimingElement)slider.DataContext;
                slider.Value = rebuildTimingElement.Percentage;
            }
        }
        private void sliderTimingElement_DragOver(object sender, DragEventArgs e)
        {
            Slider slider = sender as Slider;
            if (slider.DataContext.GetType() == typeof(RebuildTimingElement))
            {
                var rebuildTimingElement = (RebuildTimingElement)slider.DataContext;
                slider.Value = rebuildTimingElement.Percentage;
            }
        }

        private void PreviewMouseWheel(object sender, MouseWheelEventArgs e)
        {
            bool eventArgsHandled = false;
            if (!e.Handled && sender != null && sender is UIElement)
            {
                ScrollViewer scrollViewer = GetScrollViewer(sender as UIElement);
                if (scrollViewer != null)
                {
                    // The inner viewer is at its limit in the wheel's direction: a negative Delta
                    // scrolls down and stops at ScrollableHeight, a positive Delta scrolls up and
                    // stops at 0. For example, Delta -120 with VerticalOffset equal to
                    // ScrollableHeight is forwarded. Content that cannot scroll has both values at
                    // 0 and forwards either direction.
                    if ((e.Delta < 0 && scrollViewer.VerticalOffset == scrollViewer.ScrollableHeight) ||
                        (e.Delta > 0 && scrollViewer.VerticalOffset == 0))
                    {
                        eventArgsHandled = true;
                    }
                }
            }
            if (eventArgsHandled)
            {
                e.Handled = true;
                // A new MouseWheel (not preview) event with the same device, time and delta is
                // raised on the logical parent so an enclosing scroller receives it; marking the
                // original handled keeps the inner ScrollViewer from taking it.
                var eventArg = new MouseWheelEventArgs(e.MouseDevice, e.Timestamp, e.Delta);
                eventArg.RoutedEvent = UIElement.MouseWheelEvent;
                eventArg.Source = sender;
                var parent = ((Control)sender).Parent as UIElement;
                parent.RaiseEvent(eventArg);
            }
        }

        /// <summary>
        /// Depth-first search of the visual tree below element, returning the first ScrollViewer
        /// met or null. The element itself is not tested, and the loop stops as soon as a branch
        /// yields a result.
        /// </summary>
        public static ScrollViewer GetScrollViewer(UIElement element)
        {
            if (element == null)
                return null;
            ScrollViewer sv = null;
            for (int i = 0; i < System.Windows.Media.VisualTreeHelper.GetChildrenCount(element) && sv == null; i++)
            {
                if (System.Windows.Media.VisualTreeHelper.GetChild(element, i) is ScrollViewer)
                    sv = (ScrollViewer)(System.Windows.Media.VisualTreeHelper.GetChild(element, i));
                else
                    sv = GetScrollViewer(System.Windows.Media.VisualTreeHelper.GetChild(element, i) as UIElement);
            }
            return sv;
        }

        private void Image_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            if (sender != null && sender is FrameworkElement)
            {
                object dtcontext = ((FrameworkElement)sender).DataContext;
                if (dtcontext is TableRowElement)
                {
                    string navigationUrl = ((TableRowElement)dtcontext).IconAction;
                    var actionManaged = new sldPerfDiagActionManaged.sldperfdiagnosticsActionManaged_c();
                    actionManaged.navigateToUrl(navigationUrl);
                }
            }
            // The click is marked handled even when the DataContext is not a TableRowElement.
            e.Handled = true;
        }

        private void ColumnHeader_Loaded(object sender, RoutedEventArgs e)
        {
            var column = (sender as System.Windows.Controls.Primitives.DataGridColumnHeader).Column;
            // For the column at display index 4, the width it first rendered with becomes its
            // minimum and it then takes a star share, so it fills spare room but never shrinks
            // below that width.
            if ((column != null) && (column.DisplayIndex == 4))
            {
                column.MinWidth = column.ActualWidth;
                column.Width = new System.Windows.Controls.DataGridLength(1, System.Windows.Controls.DataGridLengthUnitType.Star);
            }
        }

    }
}
