/*
 * Declares a Whitelist class with no data and only an empty constructor.
 */
namespace Tracking
{
    public class Whitelist
    {
        public Whitelist()
        {
        }
    }
}
