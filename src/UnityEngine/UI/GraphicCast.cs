namespace UnityEngine.UI
{
    /// <summary>
    /// レイキャストを検出するように設定されている、UI用途でなにも描画しないグラフィック
    /// </summary>
    public class GraphicCast : Graphic
    {
        /// <summary>
        /// onPopulateMesh.
        /// </summary>
        /// <param name="vh">Vertex Helper.</param>
        protected override void OnPopulateMesh(VertexHelper vh)
        {
            base.OnPopulateMesh(vh);
            // Clearing the vertices draws nothing while the graphic still takes raycasts.
            vh.Clear();
        }
    }
}
