/*
 * Inherits the keyword switching from Displace unchanged and adds nothing.
 */
using UnityEngine;

namespace UnityStandardAssets.Water
{
    [ExecuteInEditMode]
    [RequireComponent(typeof (WaterBase))]
    public class GerstnerDisplace : Displace
    {
    }
}
