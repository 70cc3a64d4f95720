using UnityEngine;

namespace UnityStandardAssets.Water
{
    /// <summary>
    /// Holds the water material that the other water scripts write to.
    /// </summary>
    public class WaterBase : MonoBehaviour
    {
        public Material sharedMaterial;
    }
}
