using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Threading;

namespace SEGATools.UserProcess {
	/// <summary>
	/// A long task run on a background thread. Its events are raised through the context of the
	/// thread that started it, so a form's handlers run on the UI thread. Each task is known by
	/// the Guid given to the method that starts it, whose name ends in Async.
	/// </summary>
	public abstract class UserProcessBase {
		public event AsyncOperationProgressChangedEventHandler AsyncOperationProgressChanged;
		public event AsyncOperationCompletedEventHandler AsyncOperationCompleted;
		public event AsyncOperationWaitForUserConsentEventHandler AsyncOperationWaitForUserConsent;
		public event AsyncOperationUpdateUIViewEventHandler AsyncOperationUpdateUIView;

		/// <summary>
		/// The state of a running task
		/// </summary>
		private class UserProcessTask {
			public AsyncOperation Operation;
			public Boolean CancelRequested;
			public String ResourceName;
			public String LastProgress;
		}

		private static readonly Int32 BUFFER_SIZE = 64 * 1024;

		private readonly Dictionary<Guid, UserProcessTask> tasks = new Dictionary<Guid, UserProcessTask>();

		/// <summary>
		/// Ask a task to stop at its next item or block; it then completes as cancelled
		/// </summary>
		public void CancelAsync(Guid taskId) {
			lock(tasks) {
				UserProcessTask task;
				if(tasks.TryGetValue(taskId, out task)) {
					task.CancelRequested = true;
				}
			}
		}

		/// <summary>
		/// Run the work on a new background thread, then raise AsyncOperationCompleted with its
		/// outcome: the exception it throws, or whether it was cancelled
		/// </summary>
		/// <exception cref="ArgumentException">if a task with this id is running</exception>
		protected void StartTask(Guid taskId, Action<Guid> work) {
			lock(tasks) {
				if(tasks.ContainsKey(taskId)) {
					throw new ArgumentException("a task with this id is running", "taskId");
				}
				tasks.Add(taskId, new UserProcessTask() { Operation = AsyncOperationManager.CreateOperation(taskId) });
			}
			Thread thread = new Thread(() => RunTask(taskId, work));
			thread.IsBackground = true;
			thread.Start();
		}

		private void RunTask(Guid taskId, Action<Guid> work) {
			Exception error = null;
			try {
				work(taskId);
			} catch(Exception exception) {
				error = exception;
			}
			UserProcessTask task;
			lock(tasks) {
				task = tasks[taskId];
				tasks.Remove(taskId);
			}
			UserProcessCompletedEventArgs args = new UserProcessCompletedEventArgs(task.ResourceName, error, error == null && task.CancelRequested, taskId);
			task.Operation.PostOperationCompleted(state => {
				if(AsyncOperationCompleted != null) {
					AsyncOperationCompleted(this, args);
				}
			}, null);
		}

		protected Boolean IsCancelled(Guid taskId) {
			return GetTask(taskId).CancelRequested;
		}

		/// <summary>
		/// Name the item the task works on, reported if it fails
		/// </summary>
		protected void SetResourceName(Guid taskId, String resourceName) {
			GetTask(taskId).ResourceName = resourceName;
		}

		/// <summary>
		/// Raise AsyncOperationProgressChanged, unless nothing changed since the last time
		/// </summary>
		protected void NotifyProgressChanged(Guid taskId, Int32 progressPercentage, Int32 totalProgressPercentage, String input, String output) {
			UserProcessTask task = GetTask(taskId);
			String progress = String.Join("|", progressPercentage, totalProgressPercentage, input, output);
			if(progress.Equals(task.LastProgress)) {
				return;
			}
			task.LastProgress = progress;
			UserProcessProgressChangedEventArgs args = new UserProcessProgressChangedEventArgs(progressPercentage, totalProgressPercentage, input, output, taskId);
			task.Operation.Post(state => {
				if(AsyncOperationProgressChanged != null) {
					AsyncOperationProgressChanged(args);
				}
			}, null);
		}

		/// <summary>
		/// Copy the input to the output by blocks, raising the progress of this item (of length
		/// bytes) and of the whole task (of totalLength bytes)
		/// </summary>
		/// <param name="totalCopied">the bytes the task has copied so far, updated</param>
		/// <returns>false if the task has been cancelled</returns>
		protected Boolean CopyWithProgress(Guid taskId, Stream input, Stream output, Int64 length, ref Int64 totalCopied, Int64 totalLength, String inputName, String outputName) {
			byte[] buffer = new byte[BUFFER_SIZE];
			Int64 copied = 0;
			for(Int32 read; (read = input.Read(buffer, 0, buffer.Length)) > 0; ) {
				if(IsCancelled(taskId)) {
					return false;
				}
				output.Write(buffer, 0, read);
				copied += read;
				totalCopied += read;
				NotifyProgressChanged(taskId, (Int32)(copied * 100 / Math.Max(1L, length)), (Int32)(totalCopied * 100 / Math.Max(1L, totalLength)), inputName, outputName);
			}
			return true;
		}

		protected void NotifyUpdateUIView(Guid taskId, UserProcessUpdateUIViewEventArgs.UserProgressUIStyle uiStyle) {
			UserProcessUpdateUIViewEventArgs args = new UserProcessUpdateUIViewEventArgs(uiStyle, false, null, false);
			GetTask(taskId).Operation.Post(state => {
				if(AsyncOperationUpdateUIView != null) {
					AsyncOperationUpdateUIView(args);
				}
			}, null);
		}

		/// <summary>
		/// Ask the user and wait for the answer
		/// </summary>
		/// <returns>true if the task may go on, false if it has been cancelled</returns>
		protected Boolean WaitForUserConsent(Guid taskId, UserProcessWaitingForUserConsentEventArgs args) {
			if(AsyncOperationWaitForUserConsent == null) {
				return !IsCancelled(taskId);
			}
			GetTask(taskId).Operation.Post(state => AsyncOperationWaitForUserConsent(args), null);
			args.ResetEvent.WaitOne();
			return !IsCancelled(taskId);
		}

		private UserProcessTask GetTask(Guid taskId) {
			lock(tasks) {
				return tasks[taskId];
			}
		}
	}
}
