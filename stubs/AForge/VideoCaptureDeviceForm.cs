// Stand-in for AForge.NET's device picker (AForge.NET is not served by NuGet): it lists the
// stand-in camera; OK hands it on in VideoDevice.
using System;
using System.Drawing;
using System.Windows.Forms;

namespace AForge.Video.DirectShow
{
    /// <summary>
    /// Picks the video device to open.
    /// </summary>
    public class VideoCaptureDeviceForm : Form
    {
        private VideoCaptureDevice videoDevice;
        private Label devicesLabel;
        private ComboBox devicesCombo;
        private Button okButton;
        private Button cancelButton;

        public VideoCaptureDeviceForm()
        {
            this.InitializeComponent();
            this.devicesCombo.Items.Add("Stand-in camera (320x240 test pattern)");
            this.devicesCombo.SelectedIndex = 0;
        }

        public VideoCaptureDevice VideoDevice
        {
            get { return this.videoDevice; }
        }

        private void okButton_Click(object sender, EventArgs e)
        {
            this.videoDevice = new VideoCaptureDevice();
        }

        private void InitializeComponent()
        {
            this.devicesLabel = new Label();
            this.devicesCombo = new ComboBox();
            this.okButton = new Button();
            this.cancelButton = new Button();
            this.SuspendLayout();
            this.devicesLabel.AutoSize = true;
            this.devicesLabel.Location = new Point(10, 12);
            this.devicesLabel.Name = "devicesLabel";
            this.devicesLabel.Text = "Video device:";
            this.devicesCombo.DropDownStyle = ComboBoxStyle.DropDownList;
            this.devicesCombo.Location = new Point(10, 32);
            this.devicesCombo.Name = "devicesCombo";
            this.devicesCombo.Size = new Size(300, 21);
            this.devicesCombo.TabIndex = 0;
            this.okButton.DialogResult = DialogResult.OK;
            this.okButton.Location = new Point(154, 66);
            this.okButton.Name = "okButton";
            this.okButton.Size = new Size(75, 23);
            this.okButton.TabIndex = 1;
            this.okButton.Text = "OK";
            this.okButton.Click += new EventHandler(this.okButton_Click);
            this.cancelButton.DialogResult = DialogResult.Cancel;
            this.cancelButton.Location = new Point(235, 66);
            this.cancelButton.Name = "cancelButton";
            this.cancelButton.Size = new Size(75, 23);
            this.cancelButton.TabIndex = 2;
            this.cancelButton.Text = "Cancel";
            this.AcceptButton = this.okButton;
            this.CancelButton = this.cancelButton;
            this.ClientSize = new Size(320, 100);
            this.Controls.Add(this.devicesLabel);
            this.Controls.Add(this.devicesCombo);
            this.Controls.Add(this.okButton);
            this.Controls.Add(this.cancelButton);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "VideoCaptureDeviceForm";
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "Open local video capture device";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
