/*
 * Water quality levels, numbered so that higher quality has a larger value.
 */
using UnityEngine;

namespace UnityStandardAssets.Water
{
    public enum WaterQuality
    {
        High = 2,
        Medium = 1,
        Low = 0
    }

   
}
