/*
 * Declares InitableAd, an interface with no members to implement.
 */
namespace Advertise
{
    public interface InitableAd
    {
    }
}
