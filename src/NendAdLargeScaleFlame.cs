/*
 * Writes into sizeDelta.y how far 28% of the screen height falls outside 60 to 300 units. Inside
 * that range sizeDelta is unchanged.
 */
using UnityEngine;

public class NendAdLargeScaleFlame : MonoBehaviour
{
	void Start()
	{
        // Get height.
        float deltaHeight = Screen.height * 0.28f;

        Vector2 delta = GetComponent<RectTransform>().sizeDelta;
        // Example: a screen height of 1200 gives 336, so delta.y becomes -36.
        if (deltaHeight > 300.0f)
            delta.y = 300.0f - deltaHeight;
        else if (deltaHeight < 300.0f * 0.2f)
            delta.y = 300.0f * 0.2f - deltaHeight;
        GetComponent<RectTransform>().sizeDelta = delta;
	}
}
