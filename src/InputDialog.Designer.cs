/// <summary>
/// 入力ダイアログのデザイナー部分
/// </summary>
public sealed partial class InputDialog
{
    /// <summary>
    /// コントロールの初期化
    /// </summary>
    private void InitializeComponent()
    {
        this.promptLabel = new System.Windows.Forms.Label();
        this.keywordLabel = new System.Windows.Forms.Label();
        this.keywordText = new System.Windows.Forms.TextBox();
        this.okButton = new System.Windows.Forms.Button();
        this.cancelButton = new System.Windows.Forms.Button();
        this.SuspendLayout();

        // 
        // promptLabel
        // 
        this.promptLabel.AutoSize = true;
        this.promptLabel.Location = new System.Drawing.Point(12, 12);
        this.promptLabel.Name = "promptLabel";
        this.promptLabel.Text = "Enter a keyword for the image.";

        // 
        // keywordLabel
        // 
        this.keywordLabel.AutoSize = true;
        this.keywordLabel.Location = new System.Drawing.Point(12, 41);
        this.keywordLabel.Name = "keywordLabel";
        this.keywordLabel.Text = "Keyword:";

        // 
        // keywordText
        // 
        this.keywordText.Location = new System.Drawing.Point(80, 38);
        this.keywordText.Name = "keywordText";
        this.keywordText.Size = new System.Drawing.Size(200, 19);
        this.keywordText.TabIndex = 0;

        // 
        // okButton
        // 
        this.okButton.Location = new System.Drawing.Point(124, 70);
        this.okButton.Name = "okButton";
        this.okButton.Size = new System.Drawing.Size(75, 23);
        this.okButton.TabIndex = 1;
        this.okButton.Text = "OK";
        this.okButton.UseVisualStyleBackColor = true;
        this.okButton.Click += new System.EventHandler(this.okButton_Click);

        // 
        // cancelButton
        // 
        this.cancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
        this.cancelButton.Location = new System.Drawing.Point(205, 70);
        this.cancelButton.Name = "cancelButton";
        this.cancelButton.Size = new System.Drawing.Size(75, 23);
        this.cancelButton.TabIndex = 2;
        this.cancelButton.Text = "Cancel";
        this.cancelButton.UseVisualStyleBackColor = true;

        // 
        // InputDialog
        // 
        this.AcceptButton = this.okButton;
        this.CancelButton = this.cancelButton;
        this.ClientSize = new System.Drawing.Size(292, 105);
        this.Controls.Add(this.promptLabel);
        this.Controls.Add(this.keywordLabel);
        this.Controls.Add(this.keywordText);
        this.Controls.Add(this.okButton);
        this.Controls.Add(this.cancelButton);
        this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
        this.MaximizeBox = false;
        this.MinimizeBox = false;
        this.Name = "InputDialog";
        this.Text = "Keyword";
        this.ResumeLayout(false);
        this.PerformLayout();
    }
}
