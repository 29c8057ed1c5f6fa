/*
 * What the controller looks for among the form's controls: each container it finds gets every
 * command the controller publishes (UGController.Notify).
 */
using System;

namespace WELVATOR
{
	public interface IContainer : IDisposable
	{
		void Notification(UGCommand command, object obj);
	}
}
