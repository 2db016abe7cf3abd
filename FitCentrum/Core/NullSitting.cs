/*
 * A Sitting that shows a fixed "not selected" text instead of a name.
 */
namespace FitCentrum.Core
{
    public class NullSitting : Sitting
    {
        public override string ToString()
        {
            return "není vybrán";
        }
    }
}
