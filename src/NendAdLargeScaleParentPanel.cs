/*
 * Uses 25.2% of the screen height against the range 54 to 270 units. Any overshoot is written into
 * sizeDelta.y.
 */
using UnityEngine;

public class NendAdLargeScaleParentPanel : MonoBehaviour
{
	void Start()
	{
        // Get height.
        float deltaHeight = Screen.height * 0.28f * 0.9f;

        Vector2 delta = GetComponent<RectTransform>().sizeDelta;
        // Example: a screen height of 150 gives 37.8, so delta.y becomes 54 - 37.8 = 16.2.
        if (deltaHeight > 270.0f)
            delta.y = 270.0f - deltaHeight;
        else if (deltaHeight < 270.0f * 0.2f)
            delta.y = 270.0f * 0.2f - deltaHeight;
        GetComponent<RectTransform>().sizeDelta = delta;
    }
}
