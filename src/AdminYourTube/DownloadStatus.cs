/*
 * Download states; None is the default value of an uninitialized field.
 */
namespace AdminYourTube
{
	public enum DownloadStatus
	{
		None,
		Downloading,
		Paused,
		Success,
		Failed,
		Canceled
	}
}
