/*
 * Each frame, copies a chosen light's forward direction into the water material as
 * "_WorldLightDir". Start caches the WaterBase, and Update fetches it again whenever the cached
 * reference is missing.
 */
using UnityEngine;

namespace UnityStandardAssets.Water
{
    [RequireComponent(typeof (WaterBase))]
    [ExecuteInEditMode]
    public class SpecularLighting : MonoBehaviour
    {
        public Transform specularLight;
        private WaterBase m_WaterBase;


        public void Start ()
        {
            m_WaterBase = (WaterBase)gameObject.GetComponent(typeof(WaterBase));
        }


        public void Update ()
        {
            // In edit mode Update may run before Start has cached the component, so it is looked
            // up again here.
            if (!m_WaterBase)
            {
                m_WaterBase = (WaterBase) gameObject.GetComponent(typeof (WaterBase));
            }

            if (specularLight && m_WaterBase.sharedMaterial)
            {
                // This writes to the shared material, so every renderer using that material sees
                // the same light direction.
                m_WaterBase.sharedMaterial.SetVector(
                    "_WorldLightDir", specularLight.transform.forward);
            }
        }
    }
}
