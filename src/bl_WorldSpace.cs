/*
 * Draws a filled box and a wire box while the object is selected in the editor, placed at the
 * RectTransform's local position and sized from its rect.
 */
using UnityEngine;
using UnityEngine.UI;

public class bl_WorldSpace : MonoBehaviour
{
    [Header("Use UI editor Tool for scale the wordSpace")]
    public Color GizmoColor = new Color(1, 1, 1, 0.75f);

    void OnDrawGizmosSelected()
    {
        RectTransform Content = this.GetComponent<RectTransform>();
        Vector3 RaySize = Content.sizeDelta;
        Vector3 Pos = Content.localPosition;
        Gizmos.color = GizmoColor;
        // sizeDelta x and y become the box's x and z, with a fixed thickness of 2 on y; for
        // example, 400 by 300 gives a 400 x 2 x 300 box.
        Gizmos.DrawCube(Pos, new Vector3(RaySize.x, 2f, RaySize.y));
        Gizmos.DrawWireCube(Pos, new Vector3(RaySize.x, 2f, RaySize.y));
    }
}
