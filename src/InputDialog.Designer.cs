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
        this.pleaseAuthen = new System.Windows.Forms.Label();
        this.passOneLabel = new System.Windows.Forms.Label();
        this.passOne = new System.Windows.Forms.TextBox();
        this.reset = new System.Windows.Forms.Button();
        this.cancel = new System.Windows.Forms.Button();
        this.SuspendLayout();

        // 
        // pleaseAuthen
        // 
        this.pleaseAuthen.AutoSize = true;
        this.pleaseAuthen.Location = new System.Drawing.Point(12, 12);
        this.pleaseAuthen.Name = "pleaseAuthen";
        this.pleaseAuthen.Text = "Enter a keyword for the image.";

        // 
        // passOneLabel
        // 
        this.passOneLabel.AutoSize = true;
        this.passOneLabel.Location = new System.Drawing.Point(12, 41);
        this.passOneLabel.Name = "passOneLabel";
        this.passOneLabel.Text = "Keyword:";

        // 
        // passOne
        // 
        this.passOne.Location = new System.Drawing.Point(80, 38);
        this.passOne.Name = "passOne";
        this.passOne.Size = new System.Drawing.Size(200, 19);
        this.passOne.TabIndex = 0;

        // 
        // reset
        // 
        this.reset.Location = new System.Drawing.Point(124, 70);
        this.reset.Name = "reset";
        this.reset.Size = new System.Drawing.Size(75, 23);
        this.reset.TabIndex = 1;
        this.reset.Text = "OK";
        this.reset.UseVisualStyleBackColor = true;
        this.reset.Click += new System.EventHandler(this.reset_Click);

        // 
        // cancel
        // 
        this.cancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
        this.cancel.Location = new System.Drawing.Point(205, 70);
        this.cancel.Name = "cancel";
        this.cancel.Size = new System.Drawing.Size(75, 23);
        this.cancel.TabIndex = 2;
        this.cancel.Text = "Cancel";
        this.cancel.UseVisualStyleBackColor = true;

        // 
        // InputDialog
        // 
        this.AcceptButton = this.reset;
        this.CancelButton = this.cancel;
        this.ClientSize = new System.Drawing.Size(292, 105);
        this.Controls.Add(this.pleaseAuthen);
        this.Controls.Add(this.passOneLabel);
        this.Controls.Add(this.passOne);
        this.Controls.Add(this.reset);
        this.Controls.Add(this.cancel);
        this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
        this.MaximizeBox = false;
        this.MinimizeBox = false;
        this.Name = "InputDialog";
        this.Text = "Keyword";
        this.ResumeLayout(false);
        this.PerformLayout();
    }
}
