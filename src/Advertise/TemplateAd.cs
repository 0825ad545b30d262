/*
 * Declares TemplateAd, a generic interface with no members and an unconstrained T.
 */
namespace Advertise
{
    public interface TemplateAd<T>
    {
    }
}
