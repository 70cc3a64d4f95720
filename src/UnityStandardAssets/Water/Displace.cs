/*
 * Keeps the global water vertex-displacement shader keywords in step with this component: enabling
 * sets ON and clears OFF, disabling does the reverse, also in the editor.
 */
using UnityEngine;

namespace UnityStandardAssets.Water
{
    [ExecuteInEditMode]
    [RequireComponent(typeof (WaterBase))]
    public class Displace : MonoBehaviour
    {
        public void Awake ()
        {
            // Awake runs even when the component starts disabled, so the keywords are set before
            // any enable or disable callback.
            if( enabled )
                OnEnable ();
            else
                OnDisable ();
        }


        public void OnEnable ()
        {
            Shader.EnableKeyword ("WATER_VERTEX_DISPLACEMENT_ON");
            Shader.DisableKeyword ("WATER_VERTEX_DISPLACEMENT_OFF");
        }


        public void OnDisable ()
        {
            Shader.EnableKeyword ("WATER_VERTEX_DISPLACEMENT_OFF");
            Shader.DisableKeyword ("WATER_VERTEX_DISPLACEMENT_ON");
        }
    }
}
