/*
 * Carries a name string and an integer Time for one entry.
 */
namespace Ultra_Presenter.Model
{
    public class Url
    {
        public string Name { get; set; }
        public int Time { get; set; }
    }
}
