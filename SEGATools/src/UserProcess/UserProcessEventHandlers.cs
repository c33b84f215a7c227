namespace SEGATools.UserProcess {
	public delegate void AsyncOperationProgressChangedEventHandler(UserProcessProgressChangedEventArgs e);

	/// <summary>
	/// Only the completed handler receives a sender; the other handlers get their event args alone.
	/// </summary>
	public delegate void AsyncOperationCompletedEventHandler(object sender, UserProcessCompletedEventArgs e);

	public delegate void AsyncOperationWaitForUserConsentEventHandler(UserProcessWaitingForUserConsentEventArgs e);

	public delegate void AsyncOperationUpdateUIViewEventHandler(UserProcessUpdateUIViewEventArgs e);
}
