using System;
using System.Threading;

namespace SEGATools.UserProcess {
	/// <summary>
	/// A question to the user, named by its resources; the task waits until ResetEvent is set and
	/// goes on unless it has been cancelled meanwhile
	/// </summary>
	public class UserProcessWaitingForUserConsentEventArgs : EventArgs {
		public String QuestionTitleResourceName { get; private set; }
		public String QuestionContentResourceName { get; private set; }
		public String[] QuestionContentArgs { get; private set; }
		public EventWaitHandle ResetEvent { get; private set; }

		public Boolean HasStringArguments {
			get { return QuestionContentArgs != null && QuestionContentArgs.Length > 0; }
		}

		public UserProcessWaitingForUserConsentEventArgs(String questionTitleResourceName, String questionContentResourceName, String[] questionContentArgs) {
			QuestionTitleResourceName = questionTitleResourceName;
			QuestionContentResourceName = questionContentResourceName;
			QuestionContentArgs = questionContentArgs;
			ResetEvent = new ManualResetEvent(false);
		}
	}
}
