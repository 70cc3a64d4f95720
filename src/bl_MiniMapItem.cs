using UnityEngine;

/// <summary>
/// Puts a mark for this object on the minimap.
/// </summary>
public class bl_MiniMapItem : MonoBehaviour
{
    public GameObject Icon;

    /// <summary>
    /// Takes the mark off the minimap, at once or after a second's fade.
    /// </summary>
    public void DestroyItem(bool immediate)
    {
        Destroy(Icon, immediate ? 0 : 1);
    }
}
