/*
 * A generic callback delegate that takes one value of type T and returns nothing.
 */
namespace Advertise
{
    public delegate void UnityAdsCallBack<T>(T value);
}
