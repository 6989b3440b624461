/*
 * Plain message classes for background-task events: cancel, start, stop, tick text, a download
 * request and a finished download's file path.
 */
namespace FormsBackgrounding.Messages
{
	public class CancelledMessage { }

	public class DownloadFinishedMessage
	{
		public string Url { get; set; }

		public string FilePath { get; set; }
	}

	public class DownloadMessage
	{
		public string Url { get; set; }
	}

	public class StartLongRunningTaskMessage { }

	public class StopLongRunningTaskMessage { }

	public class TickedMessage
	{
		public string Message { get; set; }
	}
}
