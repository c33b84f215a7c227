using System;

namespace SEGATools.UserProcess {
	/// <summary>
	/// How the progress of a task is to be shown
	/// </summary>
	public class UserProcessUpdateUIViewEventArgs : EventArgs {
		public enum UserProgressUIStyle {
			ONE_BAR_WITH_PERCENTAGE,
			ONE_BAR_WITHOUT_PERCENTAGE,
			TWO_BARS_WITH_PERCENTAGE
		}

		public UserProgressUIStyle UIStyle { get; private set; }
		/// <summary>
		/// True if the input title is to be replaced by the InputTitleResourceName resource
		/// </summary>
		public Boolean UpdateInputTitle { get; private set; }
		public String InputTitleResourceName { get; private set; }
		public Boolean ShowInputText { get; private set; }

		public UserProcessUpdateUIViewEventArgs(UserProgressUIStyle uiStyle, Boolean updateInputTitle, String inputTitleResourceName, Boolean showInputText) {
			UIStyle = uiStyle;
			UpdateInputTitle = updateInputTitle;
			InputTitleResourceName = inputTitleResourceName;
			ShowInputText = showInputText;
		}
	}
}
