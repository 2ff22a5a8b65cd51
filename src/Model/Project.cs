/*
 * Plain data holder that groups a name, a user name, arrays of URLs and dashboards, and a
 * timeline.
 */
namespace Ultra_Presenter.Model {
    public class Project {
        public string Name { get; set; }
        public string UserName { get; set; }
        public Url[] Urls { get; set; }
        public Dashboard[] Dashboards { get; set; }
        public TimeLine TimeLine { get; set; }
    }
}
