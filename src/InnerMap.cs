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
    /// Radius of the largest circle that fits the rect around its pivot; a 200x100 rect with a
    /// centred pivot gives 50.
    /// </summary>
    public float getMapRadius() {
        Vector3[] v = new Vector3[4];
        InnerMapRect.GetLocalCorners(v);
        float radius;
        if (Mathf.Abs ( v[0].x ) < Mathf.Abs ( v[0].y ) ) {
            radius = Mathf.Abs (v[0].x);
        } else {
            radius = Mathf.Abs (v[0].y);
        }
        return radius;
    }
}
