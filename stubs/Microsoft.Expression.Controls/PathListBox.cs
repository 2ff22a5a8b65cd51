// Stand-in for Blend's Microsoft.Expression.Controls: a ListBox that lays its items on a path.
using System.Windows;
using System.Windows.Controls;
using Microsoft.Expression.Controls.Primitives;

namespace Microsoft.Expression.Controls
{
    /// <summary>
    /// A ListBox whose items are placed evenly along its first LayoutPath. It draws no box of its
    /// own, so only its items take the mouse.
    /// </summary>
    public class PathListBox : ListBox
    {
        private static readonly DependencyPropertyKey LayoutPathsPropertyKey =
            DependencyProperty.RegisterReadOnly("LayoutPaths", typeof(FreezableCollection<LayoutPath>), typeof(PathListBox), new PropertyMetadata(null));

        public static readonly DependencyProperty LayoutPathsProperty = LayoutPathsPropertyKey.DependencyProperty;

        public PathListBox()
        {
            SetValue(LayoutPathsPropertyKey, new FreezableCollection<LayoutPath>());
            Template = new ControlTemplate(typeof(PathListBox)) { VisualTree = new FrameworkElementFactory(typeof(ItemsPresenter)) };
            ItemsPanel = new ItemsPanelTemplate(new FrameworkElementFactory(typeof(PathPanel)));
        }

        /// <summary>
        /// The paths to lay the items on; only the first is used.
        /// </summary>
        public FreezableCollection<LayoutPath> LayoutPaths
        {
            get { return (FreezableCollection<LayoutPath>)GetValue(LayoutPathsProperty); }
        }
    }
}
