/*
 * Rotates a minimap arrow by setting its RectTransform's rotation. The transform is looked up on
 * first use, cached, and an error is logged if the object has none.
 */
using UnityEngine;

[AddComponentMenu("MiniMap/Map arrow")]
public class MapArrow : MonoBehaviour {
    private RectTransform _arrowRect;

    public RectTransform ArrowRect {
        get {
            if (!_arrowRect) {
                _arrowRect = GetComponent<RectTransform>();
                if (!_arrowRect) {
                    Debug.LogError("RectTransform not found. MapArrow script must by attached to an Image.");
                }
            }
            return _arrowRect;
        }
    }

    /// <summary>
    /// This sets the world rotation rather than the local one, so the arrow's final angle does not
    /// depend on its parent's rotation.
    /// </summary>
    public void rotate(Quaternion quat) {
        ArrowRect.rotation = quat;
    }

}
