/*
 * Scales a RectTransform uniformly so its height is about 25.3% of the screen height, clamped to
 * 54 to 270 units.
 */
using UnityEngine;

public class NendAdLargeScale : MonoBehaviour
{
	void Start()
	{
        ChangeSize();
    }
    
    public void ChangeSize()
	{
        // Setup height.
        float height = Screen.height * 0.28f * 0.904f;
        if (height > 270.0f)
            height = 270.0f;
        else if (height < 270.0f * 0.2f)
            height = 270.0f * 0.2f;

        float originHeight = GetComponent<RectTransform>().sizeDelta.y;
        // Example: a screen height of 800 gives 202.5, and an original height of 270 gives a scale
        // of 0.75.
        float scale = height / originHeight;

        transform.GetComponent<RectTransform>().localScale = new Vector3(scale, scale, 1.0f);
	}
}
