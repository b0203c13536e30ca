/*
 * Gives access to a minimap image's RectTransform, cached on first use, and computes a map radius
 * equal to the smaller of that rectangle's two half-sizes.
 */
using UnityEngine;
using UnityEngine.UI;

[AddComponentMenu("MiniMap/Inner map")]
[RequireComponent (typeof (Image))]
public class InnerMap : MonoBehaviour {
    private RectTransform _innerMapRect;

    public RectTransform InnerMapRect {
        get {
            if (!_innerMapRect) {
                _innerMapRect = GetComponent<RectTransform>();
            }
            return _innerMapRect;
        }
    }

    /// <summary>
    /// Corner 0 is the bottom-left corner. With a centred pivot, its coordinates are minus half the
    /// width and minus half the height, so a 200 by 100 rect gives a radius of 50.
    /// </summary>
    public float getMapRadius() {
        Vector3[] corners = new Vector3[4];
        InnerMapRect.GetLocalCorners(corners);
        float radius;
        if (Mathf.Abs ( corners[0].x ) < Mathf.Abs ( corners[0].y ) ) {
            radius = Mathf.Abs (corners[0].x);
        } else {
            radius = Mathf.Abs (corners[0].y);
        }
        return radius;
    }
}
