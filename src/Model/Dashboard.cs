namespace Ultra_Presenter.Model
{
    /// <summary>
    /// Dashboard class
    /// </summary>
    public class Dashboard
    {
        /// <summary>
        /// Dashboard name
        /// </summary>
        public string Name { get; set; }

        /// <summary>
        /// Dashboard Layout
        /// </summary>
        public object Layout { get; set; }

        /// <summary>
        /// Array of all quadrants
        /// </summary>
        public Quadrant[] Quadrants { get; set; }
    }
}
