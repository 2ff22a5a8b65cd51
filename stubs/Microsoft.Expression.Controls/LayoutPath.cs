// Stand-in for Blend's Microsoft.Expression.Controls: the path a PathListBox lays its items on.
using System.Windows;
using System.Windows.Shapes;

namespace Microsoft.Expression.Controls
{
    /// <summary>
    /// Names the shape along which a PathListBox places its items. A Freezable, so that an
    /// ElementName binding on it resolves within the PathListBox's name scope.
    /// </summary>
    public class LayoutPath : Freezable
    {
        public static readonly DependencyProperty SourceElementProperty =
            DependencyProperty.Register("SourceElement", typeof(Shape), typeof(LayoutPath));

        /// <summary>
        /// The shape whose rendered geometry the items follow.
        /// </summary>
        public Shape SourceElement
        {
            get { return (Shape)GetValue(SourceElementProperty); }
            set { SetValue(SourceElementProperty, value); }
        }

        protected override Freezable CreateInstanceCore()
        {
            return new LayoutPath();
        }
    }
}
