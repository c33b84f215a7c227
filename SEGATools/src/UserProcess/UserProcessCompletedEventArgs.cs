using System;
using System.ComponentModel;

namespace SEGATools.UserProcess {
	/// <summary>
	/// How a task ended: with an error, cancelled, or done; ResourceName is the item it was
	/// working on
	/// </summary>
	public class UserProcessCompletedEventArgs : AsyncCompletedEventArgs {
		public String ResourceName { get; private set; }

		public UserProcessCompletedEventArgs(String resourceName, Exception error, Boolean cancelled, Guid taskId)
			: base(error, cancelled, taskId) {
			ResourceName = resourceName;
		}
	}
}
