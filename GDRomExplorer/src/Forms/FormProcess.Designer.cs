namespace GDRomExplorer.Forms
{
    partial class FormProcess
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormProcess));
            this.groupBoxProgress = new System.Windows.Forms.GroupBox();
            this.lbCurrentPercentage = new System.Windows.Forms.Label();
            this.lbTotalPercentage = new System.Windows.Forms.Label();
            this.lbOutput = new System.Windows.Forms.Label();
            this.lbInput = new System.Windows.Forms.Label();
            this.btCancel = new System.Windows.Forms.Button();
            this.progressBarTotal = new System.Windows.Forms.ProgressBar();
            this.progressBarCurrent = new System.Windows.Forms.ProgressBar();
            this.lbOutputTitle = new System.Windows.Forms.Label();
            this.lbInputTitle = new System.Windows.Forms.Label();
            this.groupBoxProgress.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBoxProgress
            // 
            this.groupBoxProgress.Controls.Add(this.lbOutputTitle);
            this.groupBoxProgress.Controls.Add(this.lbInputTitle);
            this.groupBoxProgress.Controls.Add(this.lbCurrentPercentage);
            this.groupBoxProgress.Controls.Add(this.lbTotalPercentage);
            this.groupBoxProgress.Controls.Add(this.lbOutput);
            this.groupBoxProgress.Controls.Add(this.lbInput);
            this.groupBoxProgress.Controls.Add(this.btCancel);
            this.groupBoxProgress.Controls.Add(this.progressBarTotal);
            this.groupBoxProgress.Controls.Add(this.progressBarCurrent);
            this.groupBoxProgress.Location = new System.Drawing.Point(12, 12);
            this.groupBoxProgress.Name = "groupBoxProgress";
            this.groupBoxProgress.Size = new System.Drawing.Size(421, 137);
            this.groupBoxProgress.TabIndex = 9;
            this.groupBoxProgress.TabStop = false;
            this.groupBoxProgress.Text = "ProgressSubTitle";
            // 
            // lbCurrentPercentage
            // 
            this.lbCurrentPercentage.AutoSize = true;
            this.lbCurrentPercentage.BackColor = System.Drawing.Color.Transparent;
            this.lbCurrentPercentage.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            this.lbCurrentPercentage.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lbCurrentPercentage.Location = new System.Drawing.Point(370, 66);
            this.lbCurrentPercentage.Name = "lbCurrentPercentage";
            this.lbCurrentPercentage.Size = new System.Drawing.Size(45, 16);
            this.lbCurrentPercentage.TabIndex = 9;
            this.lbCurrentPercentage.Text = "100%";
            this.lbCurrentPercentage.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lbTotalPercentage
            // 
            this.lbTotalPercentage.AutoSize = true;
            this.lbTotalPercentage.BackColor = System.Drawing.Color.Transparent;
            this.lbTotalPercentage.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            this.lbTotalPercentage.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lbTotalPercentage.Location = new System.Drawing.Point(370, 87);
            this.lbTotalPercentage.Name = "lbTotalPercentage";
            this.lbTotalPercentage.Size = new System.Drawing.Size(45, 16);
            this.lbTotalPercentage.TabIndex = 10;
            this.lbTotalPercentage.Text = "100%";
            this.lbTotalPercentage.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lbOutput
            // 
            this.lbOutput.AutoEllipsis = true;
            this.lbOutput.Location = new System.Drawing.Point(51, 43);
            this.lbOutput.Name = "lbOutput";
            this.lbOutput.Size = new System.Drawing.Size(358, 14);
            this.lbOutput.TabIndex = 8;
            // 
            // lbInput
            // 
            this.lbInput.AutoEllipsis = true;
            this.lbInput.Location = new System.Drawing.Point(51, 20);
            this.lbInput.Name = "lbInput";
            this.lbInput.Size = new System.Drawing.Size(358, 14);
            this.lbInput.TabIndex = 7;
            // 
            // btCancel
            // 
            this.btCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btCancel.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btCancel.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.btCancel.ForeColor = System.Drawing.Color.FromArgb(248, 48, 0);
            this.btCancel.Location = new System.Drawing.Point(156, 108);
            this.btCancel.Name = "btCancel";
            this.btCancel.Size = new System.Drawing.Size(108, 22);
            this.btCancel.TabIndex = 6;
            this.btCancel.Text = "Cancel";
            this.btCancel.UseVisualStyleBackColor = false;
            this.btCancel.Click += new System.EventHandler(this.btCancel_Click);
            // 
            // progressBarTotal
            // 
            this.progressBarTotal.Location = new System.Drawing.Point(8, 87);
            this.progressBarTotal.Name = "progressBarTotal";
            this.progressBarTotal.Size = new System.Drawing.Size(356, 15);
            this.progressBarTotal.TabIndex = 4;
            // 
            // progressBarCurrent
            // 
            this.progressBarCurrent.Location = new System.Drawing.Point(8, 66);
            this.progressBarCurrent.Name = "progressBarCurrent";
            this.progressBarCurrent.Size = new System.Drawing.Size(356, 15);
            this.progressBarCurrent.TabIndex = 3;
            // 
            // lbOutputTitle
            // 
            this.lbOutputTitle.AutoSize = true;
            this.lbOutputTitle.Location = new System.Drawing.Point(6, 43);
            this.lbOutputTitle.Name = "lbOutputTitle";
            this.lbOutputTitle.Size = new System.Drawing.Size(42, 13);
            this.lbOutputTitle.TabIndex = 1;
            this.lbOutputTitle.Text = "Output:";
            // 
            // lbInputTitle
            // 
            this.lbInputTitle.AutoSize = true;
            this.lbInputTitle.Location = new System.Drawing.Point(6, 20);
            this.lbInputTitle.Name = "lbInputTitle";
            this.lbInputTitle.Size = new System.Drawing.Size(34, 13);
            this.lbInputTitle.TabIndex = 0;
            this.lbInputTitle.Text = "Input:";
            this.lbInputTitle.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // FormProcess
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.Window;
            this.CancelButton = this.btCancel;
            this.ClientSize = new System.Drawing.Size(445, 161);
            this.ControlBox = false;
            this.Controls.Add(this.groupBoxProgress);
            this.DoubleBuffered = true;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Icon = (System.Drawing.Icon)resources.GetObject("$this.Icon");
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormProcess";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "ProcessTitle";
            this.groupBoxProgress.ResumeLayout(false);
            this.groupBoxProgress.PerformLayout();
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.GroupBox groupBoxProgress;
        private System.Windows.Forms.ProgressBar progressBarTotal;
        private System.Windows.Forms.ProgressBar progressBarCurrent;
        private System.Windows.Forms.Label lbOutputTitle;
        private System.Windows.Forms.Label lbInputTitle;
        private System.Windows.Forms.Button btCancel;
        private System.Windows.Forms.Label lbOutput;
        private System.Windows.Forms.Label lbInput;
        private System.Windows.Forms.Label lbTotalPercentage;
        private System.Windows.Forms.Label lbCurrentPercentage;
    }
}
