// Stand-in for Blend's Microsoft.Expression.Controls: the panel that places a PathListBox's items.
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using System.Windows.Shapes;

namespace Microsoft.Expression.Controls.Primitives
{
    /// <summary>
    /// Centres each item at an even step along the rendered geometry of its PathListBox's first
    /// LayoutPath, and places them again when that shape's size or the paths change.
    /// </summary>
    public class PathPanel : Panel
    {
        private PathListBox owner;
        private Shape source;

        protected override Size MeasureOverride(Size availableSize)
        {
            foreach (UIElement child in InternalChildren)
            {
                child.Measure(new Size(double.PositiveInfinity, double.PositiveInfinity));
            }
            return new Size();
        }

        protected override Size ArrangeOverride(Size finalSize)
        {
            if (owner == null)
            {
                owner = ItemsControl.GetItemsOwner(this) as PathListBox;
                if (owner != null)
                {
                    owner.LayoutPaths.Changed += (s, e) => InvalidateArrange();
                }
            }
            Shape shape = owner != null && owner.LayoutPaths.Count > 0 ? owner.LayoutPaths[0].SourceElement : null;
            if (shape != source)
            {
                if (source != null)
                {
                    source.SizeChanged -= Source_SizeChanged;
                }
                source = shape;
                if (source != null)
                {
                    source.SizeChanged += Source_SizeChanged;
                }
            }

            PathGeometry line = null;
            GeneralTransform toPanel = null;
            if (source != null && FindCommonVisualAncestor(source) != null)
            {
                line = source.RenderedGeometry.GetFlattenedPathGeometry();
                toPanel = source.TransformToVisual(this);
            }

            int count = InternalChildren.Count;
            for (int i = 0; i < count; i++)
            {
                UIElement child = InternalChildren[i];
                Point point = new Point();
                if (line != null)
                {
                    Point tangent;
                    // Items sit at the midpoints of equal slices of the path length, e.g. 4 items
                    // at 0.125, 0.375, 0.625 and 0.875. This stub applies none of the capacity,
                    // start, span or orientation settings that Blend's LayoutPath has.
                    line.GetPointAtFractionLength((i + 0.5) / count, out point, out tangent);
                    point = toPanel.Transform(point);
                }
                Size size = child.DesiredSize;
                child.Arrange(new Rect(new Point(point.X - size.Width / 2, point.Y - size.Height / 2), size));
            }
            return finalSize;
        }

        private void Source_SizeChanged(object sender, SizeChangedEventArgs e)
        {
            InvalidateArrange();
        }
    }
}
