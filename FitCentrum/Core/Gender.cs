/*
 * Two-valued enumeration in which Male is zero and Female is one.
 */
namespace FitCentrum.Core
{
    public enum Gender
    {
        Male,
        Female
    }
}
