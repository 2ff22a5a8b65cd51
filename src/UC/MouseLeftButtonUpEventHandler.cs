using System.Windows.Input;

namespace Ultra_Presenter.UC
{
    /// <summary>
    /// Raised by a layout when the left button is released over one of its areas; the sender is
    /// the layout.
    /// </summary>
    public delegate void MouseLeftButtonUpEventHandler(object sender, MouseButtonEventArgs e);
}
