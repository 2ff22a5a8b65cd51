/*
 * Pairs a quadrant name with its URL array, which stays null until it is set.
 */
namespace Ultra_Presenter.Model {
    public class Quadrant {
        public QuadrantName Name { get; set; }
        public Url[] Urls { get; set; }
    }
}
