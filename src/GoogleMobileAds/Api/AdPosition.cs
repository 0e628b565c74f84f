/*
 * Names six screen anchor points where a banner ad can be placed.
 */
using UnityEngine;


namespace GoogleMobileAds.Api
{
    public enum AdPosition
    {
        Top, Bottom, TopLeft, TopRight, BottomLeft, BottomRight
    }
}
