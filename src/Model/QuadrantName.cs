namespace Ultra_Presenter.Model
{
    /// <summary>
    /// Names of the areas of a layout; saved by name in the project XML.
    /// </summary>
    public enum QuadrantName
    {
        A,
        B,
        C,
        D
    }
}
