/*
 * Scrolls the water texture each frame by reading "WaveSpeed" and "_WaveScale" from the shared
 * material and writing a wrapped "_WaveOffset" back to it.
 */
using UnityEngine;

namespace UnityStandardAssets.Water
{
    [ExecuteInEditMode]
    public class WaterBasic : MonoBehaviour
    {
        // Update is called once per frame
        private void Update()
        {
            var renderer = GetComponent<Renderer>();
            if (!renderer)
            {
                return;
            }
            Material mat = renderer.sharedMaterial;
            if (!mat)
            {
                return;
            }

            var mWaveSpeed = mat.GetVector ("WaveSpeed");
            float mWaveScale = mat.GetFloat ("_WaveScale");

            // Example: WaveSpeed.x 9, _WaveScale 0.7, Time.time 40 gives t 2 and offset 12.6,
            // which wraps to 0.6.
            float t = (Time.time/20.0f) ;
            var offset4 = mWaveSpeed*(t*mWaveScale);
            // Mathf.Repeat keeps each component in [0,1), so negative speeds also wrap: -0.3
            // becomes 0.7.
            var offsetClamped = new Vector4(Mathf.Repeat(offset4.x, 1.0f), Mathf.Repeat(offset4.y, 1.0f),
                                            Mathf.Repeat(offset4.z, 1.0f), Mathf.Repeat(offset4.w, 1.0f));
            mat.SetVector("_WaveOffset", offsetClamped);
        }

        
    }
}
