/*
 * Checks how the title scene sizes its ad panel and logo for several screen sizes, and that
 * GraphicCast draws nothing.
 */
using System.Reflection;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using Xunit;

public class ScreenTests : GameTest
{
    /// <summary>
    /// The first row is the size every test starts with; values are compared to three decimal
    /// places.
    /// </summary>
    [Theory]
    [InlineData(1080, 1920, -213.84f, -237.6f, 0.9f, 1f)]
    [InlineData(600, 1000, 270f, 300f, 0.84373f, 1.06667f)]
    [InlineData(400, 200, 3.6f, 4f, 0.18f, 3.55556f)]
    public void NendAdAndTitleFitTheScreen(int width, int height, float panel, float flame, float ad, float logo)
    {
        Screen.width = width;
        Screen.height = height;
        SceneManager.LoadScene("TitleScene");
        Wait(2);
        Assert.Equal(panel, GameObject.Find("NendPanel").GetComponent<RectTransform>().sizeDelta.y, 3);
        Assert.Equal(flame, GameObject.Find("NendFlame").GetComponent<RectTransform>().sizeDelta.y, 3);
        Assert.Equal(ad, GameObject.Find("NendAdLarge").transform.localScale.y, 3);
        Assert.Equal(logo, GameObject.Find("TitleLogo").transform.localScale.x, 3);
    }

    [Fact]
    public void GraphicCastFillsNoVertices()
    {
        // OnPopulateMesh is protected, so it is called by reflection; one VertexHelper is reused,
        // so the 0 after the Image's 4 vertices shows GraphicCast clears the helper rather than
        // only adding nothing.
        var populate = typeof(Graphic).GetMethod("OnPopulateMesh", BindingFlags.Instance | BindingFlags.NonPublic);
        var vertices = new VertexHelper();
        populate.Invoke(new GameObject("Image", typeof(RectTransform), typeof(Image)).GetComponent<Image>(), new object[] { vertices });
        Assert.Equal(4, vertices.currentVertCount);
        populate.Invoke(new GameObject("Cast", typeof(RectTransform), typeof(GraphicCast)).GetComponent<GraphicCast>(), new object[] { vertices });
        Assert.Equal(0, vertices.currentVertCount);
    }
}
