using System;
using System.ComponentModel;

namespace SEGATools.UserProcess {
	/// <summary>
	/// The progress of the current item (ProgressPercentage) and of the whole task, with the item
	/// read and the item written
	/// </summary>
	public class UserProcessProgressChangedEventArgs : ProgressChangedEventArgs {
		public Int32 TotalProgressPercentage { get; private set; }
		public String Input { get; private set; }
		public String Output { get; private set; }

		public UserProcessProgressChangedEventArgs(Int32 progressPercentage, Int32 totalProgressPercentage, String input, String output, Guid taskId)
			: base(progressPercentage, taskId) {
			TotalProgressPercentage = totalProgressPercentage;
			Input = input;
			Output = output;
		}
	}
}
