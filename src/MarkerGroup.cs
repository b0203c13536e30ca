/*
 * Exposes the RectTransform of a minimap marker container, looked up once and cached.
 * RequireComponent makes Unity add a RectTransform to the object, so the lookup finds one.
 */
using UnityEngine;

[AddComponentMenu("MiniMap/Marker Group")]
[RequireComponent(typeof(RectTransform))]
public class MarkerGroup : MonoBehaviour {
    private RectTransform _rectTransform;

    public RectTransform MarkerGroupRect {
        get {
            if (!_rectTransform) {
                _rectTransform = GetComponent<RectTransform>();
            }
            return _rectTransform;
        }
    }
}
