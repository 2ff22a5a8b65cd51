/*
 * Hosts the timeline user control; the constructor only loads its markup through
 * InitializeComponent, with no further logic.
 */
using System.Windows;
using System.Windows.Resources;
using System.Windows.Controls;
using Microsoft.Expression.Controls.Primitives;
using Microsoft.Expression.Controls;

namespace Ultra_Presenter
{
    public partial class UCTimeline : UserControl
    {
        public UCTimeline()
        {
            InitializeComponent();
        }
    }
}
