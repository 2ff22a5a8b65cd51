/*
 * Pairs a Dashboard with an integer Timer in one object.
 */
namespace Ultra_Presenter.Model
{
    public class DashboardWrap
    {
        public Dashboard Dashboard { get; set; }
        public int Timer { get; set; }
    }
}
