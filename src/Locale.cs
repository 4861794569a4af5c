/*
 * Two numbered languages, Greek and English.
 */
namespace Dalnoren
{
    public enum Locale
    {
        Greek = 0,
        English = 1,
    }
}
