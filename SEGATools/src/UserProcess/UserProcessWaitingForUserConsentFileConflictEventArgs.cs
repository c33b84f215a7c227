using System;

namespace SEGATools.UserProcess {
	/// <summary>
	/// A question whether existing files may be overwritten; QuestionContentArgs are their names
	/// </summary>
	public class UserProcessWaitingForUserConsentFileConflictEventArgs : UserProcessWaitingForUserConsentEventArgs {
		public UserProcessWaitingForUserConsentFileConflictEventArgs(String questionTitleResourceName, String questionContentResourceName, String[] files)
			: base(questionTitleResourceName, questionContentResourceName, files) {
		}
	}
}
