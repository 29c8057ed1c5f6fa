/*
 * Holds one status message's text, priority, and progress value and range, both starting at -1.
 */
namespace WELVATOR.ServiceClasses
{
	public class UGStatusInfo
	{
		public StatusMessagePriority priority;
		public string text;
		public int progress_value = -1;
		public int progress_range = -1;
		public UGStatusInfo()
		{
		}
	}
}
