/*
 * Event arguments carrying the media file that was picked.
 */
using System;

using XLabs.Platform.Services.Media;

namespace EpilespyHelpApplication.Model
{
	public class MediaPickerArgs : EventArgs
	{
		public MediaPickerArgs(MediaFile mf)
		{
			MediaFile = mf;
		}

		public MediaFile MediaFile { get; private set;}
	}
}
