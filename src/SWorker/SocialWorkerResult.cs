namespace SWorker
{
	/// <summary>
	/// Explicit values from 0 to 2, with Success also being the default.
	/// </summary>
	public enum SocialWorkerResult
	{
		Success = 0,
		NotAvailable = 1,
		Error = 2,
	}
}
