using UnityEngine;

/// <summary>
/// Scales x and y by how the screen's height-to-width ratio differs from 16:9.
/// </summary>
public class ScaleController : MonoBehaviour {

	void Start() {
		float width = Screen.width;
		float height = Screen.height;

		// Zero and NaN ratios are skipped. For example, 1080x2340 gives 1.778 / 2.167 ≈ 0.82,
		// which shrinks the object.
		if (height / width > 0f || height / width < 0f) {
			Vector3 size = transform.localScale;
			float scale = 16f / 9f / (height / width);
			size.x = scale;
			size.y = scale;
			transform.localScale = size;
		}
	}
}
