/// <summary>
/// 画像の重ね合わせダイアログのデザイナー部分
/// </summary>
public sealed partial class FileSelectForm
{
    /// <summary>
    /// コントロールの初期化
    /// </summary>
    private void InitializeComponent()
    {
        this.pathLabel = new System.Windows.Forms.Label();
        this.nameText = new System.Windows.Forms.TextBox();
        this.browseButton = new System.Windows.Forms.Button();
        this.xLabel = new System.Windows.Forms.Label();
        this.xText = new System.Windows.Forms.TextBox();
        this.yLabel = new System.Windows.Forms.Label();
        this.yText = new System.Windows.Forms.TextBox();
        this.okButton = new System.Windows.Forms.Button();
        this.cancelButton = new System.Windows.Forms.Button();
        this.SuspendLayout();

        // 
        // pathLabel
        // 
        this.pathLabel.AutoSize = true;
        this.pathLabel.Location = new System.Drawing.Point(12, 15);
        this.pathLabel.Name = "pathLabel";
        this.pathLabel.Text = "Image file:";

        // 
        // nameText
        // 
        this.nameText.Location = new System.Drawing.Point(80, 12);
        this.nameText.Name = "nameText";
        this.nameText.Size = new System.Drawing.Size(220, 19);
        this.nameText.TabIndex = 0;

        // 
        // browseButton
        // 
        this.browseButton.Location = new System.Drawing.Point(306, 10);
        this.browseButton.Name = "browseButton";
        this.browseButton.Size = new System.Drawing.Size(75, 23);
        this.browseButton.TabIndex = 1;
        this.browseButton.Text = "Browse...";
        this.browseButton.UseVisualStyleBackColor = true;
        this.browseButton.Click += new System.EventHandler(this.browseButton_Click);

        // 
        // xLabel
        // 
        this.xLabel.AutoSize = true;
        this.xLabel.Location = new System.Drawing.Point(12, 42);
        this.xLabel.Name = "xLabel";
        this.xLabel.Text = "X:";

        // 
        // xText
        // 
        this.xText.Location = new System.Drawing.Point(80, 39);
        this.xText.Name = "xText";
        this.xText.Size = new System.Drawing.Size(60, 19);
        this.xText.TabIndex = 2;

        // 
        // yLabel
        // 
        this.yLabel.AutoSize = true;
        this.yLabel.Location = new System.Drawing.Point(12, 69);
        this.yLabel.Name = "yLabel";
        this.yLabel.Text = "Y:";

        // 
        // yText
        // 
        this.yText.Location = new System.Drawing.Point(80, 66);
        this.yText.Name = "yText";
        this.yText.Size = new System.Drawing.Size(60, 19);
        this.yText.TabIndex = 3;

        // 
        // okButton
        // 
        this.okButton.Location = new System.Drawing.Point(225, 96);
        this.okButton.Name = "okButton";
        this.okButton.Size = new System.Drawing.Size(75, 23);
        this.okButton.TabIndex = 4;
        this.okButton.Text = "OK";
        this.okButton.UseVisualStyleBackColor = true;

        // 
        // cancelButton
        // 
        this.cancelButton.Location = new System.Drawing.Point(306, 96);
        this.cancelButton.Name = "cancelButton";
        this.cancelButton.Size = new System.Drawing.Size(75, 23);
        this.cancelButton.TabIndex = 5;
        this.cancelButton.Text = "Cancel";
        this.cancelButton.UseVisualStyleBackColor = true;

        // 
        // FileSelectForm
        // 
        this.AcceptButton = this.okButton;
        this.ClientSize = new System.Drawing.Size(393, 131);
        this.Controls.Add(this.pathLabel);
        this.Controls.Add(this.nameText);
        this.Controls.Add(this.browseButton);
        this.Controls.Add(this.xLabel);
        this.Controls.Add(this.xText);
        this.Controls.Add(this.yLabel);
        this.Controls.Add(this.yText);
        this.Controls.Add(this.okButton);
        this.Controls.Add(this.cancelButton);
        this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
        this.MaximizeBox = false;
        this.MinimizeBox = false;
        this.Name = "FileSelectForm";
        this.Text = "Image overlay";
        this.ResumeLayout(false);
        this.PerformLayout();
    }
}
