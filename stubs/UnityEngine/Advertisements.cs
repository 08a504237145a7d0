// Plain stand-in for Unity Ads' namespace, which Health.cs and Hospital.cs name; nothing in them calls it.
namespace UnityEngine.Advertisements
{
    public static class Advertisement { }
}
