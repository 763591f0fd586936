// Stand-ins for the outside packages that the game's scripts name and no registry serves: the ads
// SDK (GoogleMobileAds.Api, GoogleMobileAds.Ump.Api), the billing API (UnityEngine.Purchasing)
// and the BlurOptimized image effect. Nothing in them is called; each namespace holds one
// internal marker only because a namespace with no type is not visible from another assembly.
using UnityEngine;

namespace GoogleMobileAds.Api
{
    internal static class NamespaceMarker
    {
    }
}

namespace GoogleMobileAds.Ump.Api
{
    internal static class NamespaceMarker
    {
    }
}

namespace UnityEngine.Purchasing
{
    internal static class NamespaceMarker
    {
    }
}

/// <summary>A camera image effect; MainScript holds one as a field type only.</summary>
public class BlurOptimized : MonoBehaviour
{
}
