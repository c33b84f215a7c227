/*
 * Shows the progress of a user process in a small modal window and reacts to the events the
 * process raises. A static factory picks the window texts for one kind of process and builds the
 * form. The constructor subscribes to four process events: a layout change resizes or hides the
 * two bars, progress reports update the bars and the input and output labels, consent requests ask
 * the user, and completion logs the outcome and closes the form. The Cancel button and a declined
 * question both cancel through the same task id.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

using GDRomExplorer.Others;
using GDRomExplorer.Resources;

using SEGATools.UserProcess;
using SEGATools.Audio;
using SEGATools.Disc;
using SEGATools.Encrypt;
using SEGATools.Scanner;

using log4net;

using GDEmuConverter = SEGATools.GDEmu.GDEmuConverter;

namespace GDRomExplorer.Forms
{
    /// <summary>
    /// The FormProcess class provides a windows form for showing the progress of any UserProcessBase. 
    /// User can Cancel the Process at all time.
    /// </summary>
    public partial class FormProcess : Form
    {
        #region Factory methods

        /// <summary>
        /// Factory method for the DiscExtractor.
        /// </summary>
        public static FormProcess createForDiscExtractor(DiscExtractor discExtractor, Guid TaskId)
        {
            // The disc extractor is labelled with the file extractor texts.
            ProcessInfo processInfo = ProcessInfo.GetProcessInfoForDiscExtractor();
            return new FormProcess(discExtractor, processInfo, TaskId, true);
        }

        /// <summary>
        /// Factory method for the Raw2WavConverter.
        /// </summary>
        public static FormProcess createForRawToWavConverter(
                Raw2WavConverter raw2WavConverter, Guid TaskId)
        {
            ProcessInfo processInfo = ProcessInfo.GetProcessInfoForRawToWavConverter();
            return new FormProcess(raw2WavConverter, processInfo, TaskId, true);
        }

        /// <summary>
        /// Factory method for the DesEncryptor.
        /// </summary>
        public static FormProcess createForDesEncryptor(
                DesEncryptDecryptTool desDecryptor, Guid TaskId)
        {
            ProcessInfo processInfo = ProcessInfo.GetProcessInfoForDesEncryptor();
            return new FormProcess(desDecryptor, processInfo, TaskId, true);
        }

        /// <summary>
        /// Factory method for the DesDecryptor.
        /// </summary>
        public static FormProcess createForDesDecryptor(
                DesEncryptDecryptTool desDecryptor, Guid TaskId)
        {
            ProcessInfo processInfo = ProcessInfo.GetProcessInfoForDesDecryptor();
            return new FormProcess(desDecryptor, processInfo, TaskId, true);
        }

        /// <summary>
        /// Factory method for the FileScanner.
        /// </summary>
        public static FormProcess createForFileScanner(FileScanner fileScanner, Guid TaskId)
        {
            ProcessInfo processInfo = ProcessInfo.GetProcessInfoForFileScanner();
            return new FormProcess(fileScanner, processInfo, TaskId, true);
        }

        /// <summary>
        /// Factory method for the GDEmuConverter.
        /// </summary>
        public static FormProcess createForGDEmuConverter(
                GDEmuConverter gdEmuConverter, Guid TaskId)
        {
            // Only this factory passes false, so its results are logged and shown but never sent
            // to AppStatus.
            ProcessInfo processInfo = ProcessInfo.GetProcessInfoForGDEmuConverter();
            //bool as false, so the operation will not override the current Application status.
            return new FormProcess(gdEmuConverter, processInfo, TaskId, false);
        }

        #endregion
        #region Private Attributes

        /// <summary>
        /// Receives the error, cancel and success messages written by ProcessCompleted.
        /// </summary>
        private static readonly ILog logger = LogManager.GetLogger(typeof(FormProcess));

        //state for the current process.
        private UserProcessBase process;
        /// <summary>
        /// Supplies the window title, the group box caption and the type name used in every
        /// completion message.
        /// </summary>
        private ProcessInfo processInfo;
        /// <summary>
        /// Passed to CancelAsync from both the Cancel button and a declined consent question, so
        /// both target the same task.
        /// </summary>
        private Guid currentConversionTaskId;

        //current progress bar used in the UI.
        private ProgressBar progressBarUnique;
        /// <summary>
        /// Label beside progressBarUnique; ResizeForOneProgressBarWithPercentage moves it to stay
        /// centred on the taller bar.
        /// </summary>
        private Label progressBarLabelUnique;
        /// <summary>
        /// Designer position of the label, restored before each layout change.
        /// </summary>
        private Point progressBarLabelUniqueInitialLocation;
        /// <summary>
        /// Holds the Size of the bar itself, not of the label; UpdateProgressBarsWithInitialValues
        /// assigns it back to the bar.
        /// </summary>
        private Size progressBarLabelUniqueInitialSize;

        /// <summary>
        /// Set by the factory methods; read only by NotifyNewAppStatus.
        /// </summary>
        private bool NotifyAppStatusEvent;

        #endregion
        #region Private Constructor

        /// <summary>
        /// The window is not shown here; it first appears when ProgressChanged gets the first
        /// progress report.
        /// </summary>
        private FormProcess(UserProcessBase Process, ProcessInfo ProcessInfo,
                    Guid TaskId, bool NotifyAppStatusEvent)
        {
            // Must run first, since every following line reads or writes controls it creates.
            InitializeComponent();

            process = Process;
            processInfo = ProcessInfo;
            Text = processInfo.ProcessTitle;
            groupBoxProgress.Text = processInfo.ProcessSubTitle + ":";
            currentConversionTaskId = TaskId;

            //initially, progressBarUnique is the current progress bar.
            progressBarUnique = this.progressBarCurrent;
            progressBarLabelUnique = lbCurrentPercentage;
            progressBarLabelUniqueInitialLocation = progressBarLabelUnique.Location;
            // Captured before any resize, so later layouts can return to the designer geometry.
            progressBarLabelUniqueInitialSize = progressBarUnique.Size;

            this.NotifyAppStatusEvent = NotifyAppStatusEvent;

            // Subscribes last, once processInfo and the layout baseline exist, because the
            // handlers read them.
            AddEventListeners();
        }

        #endregion
        #region Private methods

        /// <summary>
        /// Each handler added here has a matching removal in RemoveEventListeners; keep the two
        /// lists in step.
        /// </summary>
        private void AddEventListeners()
        {
            process.AsyncOperationProgressChanged += ProgressChanged;
            process.AsyncOperationCompleted += ProcessCompleted;
            process.AsyncOperationWaitForUserConsent += ProcessWaitForUserConsent;
            process.AsyncOperationUpdateUIView += ProcessUpdateUIView;
        }

        /// <summary>
        /// Called from ProcessCompleted before Close, so a late progress report cannot reach
        /// ProgressChanged, find the form hidden and call ShowDialog again.
        /// </summary>
        private void RemoveEventListeners()
        {
            process.AsyncOperationProgressChanged -= ProgressChanged;
            process.AsyncOperationCompleted -= ProcessCompleted;
            process.AsyncOperationWaitForUserConsent -= ProcessWaitForUserConsent;
            process.AsyncOperationUpdateUIView -= ProcessUpdateUIView;
        }

        /// <summary>
        /// Only values above 100 are clamped: 150 sets the bar to 100 and the label to "100%". The
        /// label text comes from the stored bar value, so it matches what the bar shows.
        /// </summary>
        private void UpdateProgressBar(ProgressBar ProgressBar,
                                Label ProgressPercentage, int Percentage)
        {
            //ignores duplicates, we need to update the progress only when there is a change.
            if(Percentage == ProgressBar.Value)
                return;

            //cap to 100%
            ProgressBar.Value = Percentage >= 100 ? 100 : Percentage;
            ProgressPercentage.Text = ProgressBar.Value + "%";
        }

        /// <summary>
        /// Every completion message still goes to the logger and, for errors, to a message box;
        /// this flag only gates the application status.
        /// </summary>
        private void NotifyNewAppStatus(String message)
        {
            if(!NotifyAppStatusEvent)
                return;

            AppStatus.NotifyNewAppStatus(message);
        }

        /// <summary>
        /// Undoes the earlier resizes. Without it, switching from the wide single bar back to two
        /// bars would keep the stretched width, because no other path resets the width.
        /// </summary>
        private void UpdateProgressBarsWithInitialValues()
        {
            progressBarUnique.Size = progressBarLabelUniqueInitialSize;
            progressBarLabelUnique.Location = progressBarLabelUniqueInitialLocation;
        }

        /// <summary>
        /// Stretches the current bar down to the bottom edge of the hidden total bar. With designer
        /// values the height is 87 + 15 - 66 = 36. The label is then centred on it at y = 66 +
        /// (int)((36 - 16) / 2.0) = 76 and keeps its x of 370.
        /// </summary>
        private void ResizeForOneProgressBarWithPercentage()
        {
            progressBarUnique.Height = progressBarTotal.Location.Y
                            + progressBarTotal.Height - progressBarCurrent.Location.Y;

            progressBarLabelUnique.Location = new Point(lbCurrentPercentage.Location.X,
                                                        progressBarCurrent.Location.Y +
            (int)((progressBarCurrent.Height - lbCurrentPercentage.Height) / 2.0));
        }

        /// <summary>
        /// Also widens the bar over the space of the hidden percentage column: 370 + 45 - 8 = 407
        /// pixels with designer values.
        /// </summary>
        private void ResizeForOneProgressBarWithoutPercentage()
        {
            ResizeForOneProgressBarWithPercentage();

            progressBarUnique.Width = lbTotalPercentage.Location.X
                            + lbTotalPercentage.Width - progressBarTotal.Location.X;
        }

        /// <summary>
        /// Lets a layout change rename the input caption and hide the input text, for processes
        /// where no input path applies.
        /// </summary>
        private void UpdateInputTitleAndText(String newTitle, bool showText)
        {
            lbInputTitle.Text = newTitle;
            lbInput.Visible = showText;
        }

        #endregion
        #region Private EventHandlers

        /// <summary>
        /// Opens the form as a modal dialog on the first report, so a process that reports no
        /// progress never shows it.
        /// </summary>
        private void ProgressChanged(UserProcessProgressChangedEventArgs e)
        {
            if(!Visible)
                ShowDialog();
            
            // The current bar and the total bar come from two separate percentages in the same
            // report; each is updated only when its value changes.
            UpdateProgressBar(progressBarCurrent, lbCurrentPercentage, e.ProgressPercentage);         
            UpdateProgressBar(progressBarTotal, lbTotalPercentage, e.TotalProgressPercentage);
            
            lbInput.Text  = e.Input;
            lbOutput.Text = e.Output;
            
            // Repaints at once, so the new values appear before control returns to the caller.
            Update();
        }

        /// <summary>
        /// The outcome is checked in order: error first, then cancellation, then success. An error
        /// report that is also flagged as cancelled is therefore treated as an error.
        /// </summary>
        private void ProcessCompleted(object sender, UserProcessCompletedEventArgs e)
        {
            if(e.Error != null)
            {
                // Example: type name "Scan", resource "a.bin" and error "bad header" give: Scan
                // error with "a.bin": followed by a new line and bad header.
                String message = String.Format(
                    "{0} error with \"{1}\":\n{2}",
                        processInfo.ProcessTypeName, e.ResourceName, e.Error.Message);
                
                logger.Error(message);

                MessageBox.Show(this, message,
                                processInfo.ProcessTitle,
                                MessageBoxButtons.OK,
                                MessageBoxIcon.Error);

                NotifyNewAppStatus(message);
            }
            else if(e.Cancelled)
            {
                String message = String.Format("{0} canceled!", processInfo.ProcessTypeName);
                logger.Info(message);
                NotifyNewAppStatus(message);
            }
            else
            {
                // Forces both bars to full on success, since the last progress report may have
                // been below 100.
                UpdateProgressBar(progressBarCurrent, lbCurrentPercentage, 100);
                UpdateProgressBar(progressBarTotal, lbTotalPercentage, 100);
                
                String message = String.Format("{0} successfully completed!",
                                                processInfo.ProcessTypeName);
                logger.Info(message);
                NotifyNewAppStatus(message);
            }

            // Unsubscribes before closing, so no handler runs against the closed form.
            RemoveEventListeners();

            Close();
        }
        
        /// <summary>
        /// Any answer other than Yes, including closing the box, requests cancellation of the task.
        /// </summary>
        private void ProcessWaitForUserConsent(UserProcessWaitingForUserConsentEventArgs e)
        {
            // Both the title and the question text come from resource names carried in the event.
            String questionTitle = Strings.ResourceManager.GetString(e.QuestionTitleResourceName);

            if(DialogResult.Yes != MessageBox.Show(this,
                UserProcessEventArgsConverter.ToFormatedString(e, Strings.ResourceManager),
                questionTitle, MessageBoxButtons.YesNo, MessageBoxIcon.Warning))
            {
                // Cancellation is requested before the reset event is set, so the process thread
                // sees the request when it resumes.
                process.CancelAsync(currentConversionTaskId);
            }

            //unblock the user process thread.
            e.ResetEvent.Set();
        }

        /// <summary>
        /// Restores the designer geometry first, then applies the requested style on top of it, so
        /// styles never build on each other.
        /// </summary>
        private void ProcessUpdateUIView(UserProcessUpdateUIViewEventArgs e)
        {
            UpdateProgressBarsWithInitialValues();
            
            switch(e.UIStyle)
            {
                case UserProcessUpdateUIViewEventArgs.UserProgressUIStyle.ONE_BAR_WITH_PERCENTAGE:
                    progressBarTotal.Visible = false;
                    lbTotalPercentage.Visible = false;
                    progressBarCurrent.Visible = true;
                    lbCurrentPercentage.Visible = true;
                    progressBarCurrent.Style = ProgressBarStyle.Continuous;
                    ResizeForOneProgressBarWithPercentage();
                break;

                case UserProcessUpdateUIViewEventArgs.UserProgressUIStyle.ONE_BAR_WITHOUT_PERCENTAGE:
                    progressBarTotal.Visible = false;
                    lbTotalPercentage.Visible = false;
                    progressBarCurrent.Visible = true;
                    lbCurrentPercentage.Visible = false;
                    // Marquee style animates without a value, which is why the percentage label is
                    // hidden in this case.
                    progressBarCurrent.Style = ProgressBarStyle.Marquee;
                    ResizeForOneProgressBarWithoutPercentage();
                break;

                // No resize is needed here: the restore above already brought back the two-bar
                // layout.
                case UserProcessUpdateUIViewEventArgs.UserProgressUIStyle.TWO_BARS_WITH_PERCENTAGE:
                    progressBarTotal.Visible = true;
                    lbTotalPercentage.Visible = true;
                    progressBarCurrent.Visible = true;
                    lbCurrentPercentage.Visible = true;
                    progressBarTotal.Style = ProgressBarStyle.Continuous;
                    progressBarCurrent.Style = ProgressBarStyle.Continuous;
                break;
            }

            // The input caption changes only when the event asks for it; otherwise it keeps its
            // current text.
            if(!e.UpdateInputTitle)
                return;

            UpdateInputTitleAndText(Strings.ResourceManager.GetString(e.InputTitleResourceName),
                                    e.ShowInputText);
        }
        
        /// <summary>
        /// The designer gives this button DialogResult.Cancel and makes it the form's CancelButton,
        /// so a click or the Escape key also ends the modal dialog. This handler only sends the
        /// cancel request.
        /// </summary>
        private void btCancel_Click(object sender, EventArgs e)
        {
            process.CancelAsync(currentConversionTaskId);
        }

        #endregion
        #region Bean ProcessInfo

        /// <summary>
        /// Holds the three localised texts that differ between kinds of process. Each getter below
        /// fills all three fields from the Strings resources.
        /// </summary>
        internal class ProcessInfo
        {
            internal string ProcessTitle;
            internal string ProcessSubTitle;
            internal string ProcessTypeName;

            internal static ProcessInfo GetProcessInfoForDesEncryptor()
            {
                ProcessInfo info = new ProcessInfo();

                info.ProcessTitle = Strings.DESEncryptorTitle;
                info.ProcessSubTitle = Strings.DESEncryptorSubTitle;
                info.ProcessTypeName = Strings.DESEncryptorTypeName;

                return info;
            }

            internal static ProcessInfo GetProcessInfoForDesDecryptor()
            {
                ProcessInfo info = new ProcessInfo();

                info.ProcessTitle = Strings.DESDecryptorTitle;
                info.ProcessSubTitle = Strings.DESDecryptorSubTitle;
                info.ProcessTypeName = Strings.DESDecryptorTypeName;

                return info;
            }

            internal static ProcessInfo GetProcessInfoForFileScanner()
            {
                ProcessInfo info = new ProcessInfo();

                info.ProcessTitle = Strings.FileScannerTitle;
                info.ProcessSubTitle = Strings.FileScannerSubTitle;
                info.ProcessTypeName = Strings.FileScannerTypeName;

                return info;
            }

            internal static ProcessInfo GetProcessInfoForDiscExtractor()
            {
                ProcessInfo info = new ProcessInfo();

                info.ProcessTitle = Strings.FileExtractorTitle;
                info.ProcessSubTitle = Strings.FileExtractorSubTitle;
                info.ProcessTypeName = Strings.FileExtractorTypeName;

                return info;
            }

            internal static ProcessInfo GetProcessInfoForRawToWavConverter()
            {
                ProcessInfo info = new ProcessInfo();

                info.ProcessTitle = Strings.Raw2WavConverterTitle;
                info.ProcessSubTitle = Strings.Raw2WavConverterSubTitle;
                info.ProcessTypeName = Strings.Raw2WavConverterTypeName;

                return info;
            }

            internal static ProcessInfo GetProcessInfoForGDEmuConverter()
            {
                ProcessInfo info = new ProcessInfo();

                info.ProcessTitle = Strings.GDEmuExporterTitle;
                info.ProcessSubTitle = Strings.GDEmuExporterSubTitle;
                info.ProcessTypeName = Strings.GDEmuExporterTypeName;

                return info;
            }
        }

        #endregion
    }
}
