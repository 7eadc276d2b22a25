/// <summary>
/// バージョン情報フォームのデザイナー部分
/// </summary>
public sealed partial class PictureForm
{
    /// <summary>
    /// コントロールの初期化
    /// </summary>
    private void InitializeComponent()
    {
        this.components = new System.ComponentModel.Container();
        this.ProjectPicture = new System.Windows.Forms.PictureBox();
        this.ProjectLabel = new System.Windows.Forms.Label();
        this.VideoLoad = new System.Windows.Forms.ComboBox();
        this.okButton = new System.Windows.Forms.Button();
        this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
        ((System.ComponentModel.ISupportInitialize)(this.ProjectPicture)).BeginInit();
        this.SuspendLayout();

        // 
        // ProjectPicture
        // 
        this.ProjectPicture.Location = new System.Drawing.Point(12, 12);
        this.ProjectPicture.Name = "ProjectPicture";
        this.ProjectPicture.Size = new System.Drawing.Size(32, 32);
        this.ProjectPicture.Visible = false;

        // 
        // ProjectLabel
        // 
        this.ProjectLabel.AutoSize = true;
        this.ProjectLabel.Font = new System.Drawing.Font(System.Drawing.SystemFonts.DefaultFont.FontFamily, 14F, System.Drawing.FontStyle.Bold);
        this.ProjectLabel.Location = new System.Drawing.Point(12, 20);
        this.ProjectLabel.Name = "ProjectLabel";
        this.ProjectLabel.Text = "SocialWebcam";

        // 
        // VideoLoad
        // 
        this.VideoLoad.Location = new System.Drawing.Point(12, 60);
        this.VideoLoad.Name = "VideoLoad";
        this.VideoLoad.Visible = false;

        // 
        // okButton
        // 
        this.okButton.DialogResult = System.Windows.Forms.DialogResult.OK;
        this.okButton.Location = new System.Drawing.Point(157, 70);
        this.okButton.Name = "okButton";
        this.okButton.Size = new System.Drawing.Size(75, 23);
        this.okButton.TabIndex = 0;
        this.okButton.Text = "OK";
        this.toolTip1.SetToolTip(this.okButton, "Close");
        this.okButton.UseVisualStyleBackColor = true;

        // 
        // PictureForm
        // 
        this.AcceptButton = this.okButton;
        this.CancelButton = this.okButton;
        this.ClientSize = new System.Drawing.Size(244, 105);
        this.Controls.Add(this.ProjectPicture);
        this.Controls.Add(this.ProjectLabel);
        this.Controls.Add(this.VideoLoad);
        this.Controls.Add(this.okButton);
        this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
        this.MaximizeBox = false;
        this.MinimizeBox = false;
        this.Name = "PictureForm";
        this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
        this.Text = "About SocialWebcam";
        ((System.ComponentModel.ISupportInitialize)(this.ProjectPicture)).EndInit();
        this.ResumeLayout(false);
        this.PerformLayout();
    }
}
