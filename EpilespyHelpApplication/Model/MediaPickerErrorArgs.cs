/*
 * Event arguments carrying the exception from a failed media pick.
 */
using System;

namespace EpilespyHelpApplication.Model
{
	public class MediaPickerErrorArgs : EventArgs
	{
		public MediaPickerErrorArgs(Exception ex)
		{
			Error = ex;
		}

		public Exception Error{ get; private set;}
	}
}
