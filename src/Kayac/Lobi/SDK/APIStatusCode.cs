namespace Kayac.Lobi.SDK
{
	/// <summary>
	/// API の状態。
	/// </summary>
	public enum APIStatusCode
	{
		/// <summary>成功</summary>
		Success = 0,
		/// <summary>通信障害</summary>
		NetworkError = 100,
		/// <summary>サーバ側の応答エラー</summary>
		ResponseError = 101,
		/// <summary>Lobiの内部エラー</summary>
		FatalError = 102,
	}
}
