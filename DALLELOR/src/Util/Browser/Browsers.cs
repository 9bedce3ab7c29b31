namespace Util.Browser
{
    /// <summary>
    /// The browsers the scanners read. The order is fixed: (int)Browser indexes the icon lists
    /// (Chrome, Firefox, IE, Edgium). EdgeChromium is the other name the code gives Edge.
    /// </summary>
    public enum Browsers
    {
        Chrome,
        Firefox,
        Ie,
        Edgium,
        EdgeChromium = Edgium
    }
}
