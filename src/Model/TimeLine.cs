/*
 * Holds an ordered array of Dashboard objects as one property.
 */
namespace Ultra_Presenter.Model
{
    public class TimeLine
    {
        public Dashboard[] Dashboards { get; set; }
    }
}
