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
        this.label1 = new System.Windows.Forms.Label();
        this.nameText = new System.Windows.Forms.TextBox();
        this.browseButton = new System.Windows.Forms.Button();
        this.label2 = new System.Windows.Forms.Label();
        this.PassWord = new System.Windows.Forms.TextBox();
        this.label3 = new System.Windows.Forms.Label();
        this.StartTime = new System.Windows.Forms.TextBox();
        this.showDialog = new System.Windows.Forms.Button();
        this.CancelButton = new System.Windows.Forms.Button();
        this.SuspendLayout();

        // 
        // label1
        // 
        this.label1.AutoSize = true;
        this.label1.Location = new System.Drawing.Point(12, 15);
        this.label1.Name = "label1";
        this.label1.Text = "Image file:";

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
        // label2
        // 
        this.label2.AutoSize = true;
        this.label2.Location = new System.Drawing.Point(12, 42);
        this.label2.Name = "label2";
        this.label2.Text = "X:";

        // 
        // PassWord
        // 
        this.PassWord.Location = new System.Drawing.Point(80, 39);
        this.PassWord.Name = "PassWord";
        this.PassWord.Size = new System.Drawing.Size(60, 19);
        this.PassWord.TabIndex = 2;

        // 
        // label3
        // 
        this.label3.AutoSize = true;
        this.label3.Location = new System.Drawing.Point(12, 69);
        this.label3.Name = "label3";
        this.label3.Text = "Y:";

        // 
        // StartTime
        // 
        this.StartTime.Location = new System.Drawing.Point(80, 66);
        this.StartTime.Name = "StartTime";
        this.StartTime.Size = new System.Drawing.Size(60, 19);
        this.StartTime.TabIndex = 3;

        // 
        // showDialog
        // 
        this.showDialog.Location = new System.Drawing.Point(225, 96);
        this.showDialog.Name = "showDialog";
        this.showDialog.Size = new System.Drawing.Size(75, 23);
        this.showDialog.TabIndex = 4;
        this.showDialog.Text = "OK";
        this.showDialog.UseVisualStyleBackColor = true;

        // 
        // CancelButton
        // 
        this.CancelButton.Location = new System.Drawing.Point(306, 96);
        this.CancelButton.Name = "CancelButton";
        this.CancelButton.Size = new System.Drawing.Size(75, 23);
        this.CancelButton.TabIndex = 5;
        this.CancelButton.Text = "Cancel";
        this.CancelButton.UseVisualStyleBackColor = true;

        // 
        // FileSelectForm
        // 
        this.AcceptButton = this.showDialog;
        this.ClientSize = new System.Drawing.Size(393, 131);
        this.Controls.Add(this.label1);
        this.Controls.Add(this.nameText);
        this.Controls.Add(this.browseButton);
        this.Controls.Add(this.label2);
        this.Controls.Add(this.PassWord);
        this.Controls.Add(this.label3);
        this.Controls.Add(this.StartTime);
        this.Controls.Add(this.showDialog);
        this.Controls.Add(this.CancelButton);
        this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
        this.MaximizeBox = false;
        this.MinimizeBox = false;
        this.Name = "FileSelectForm";
        this.Text = "Image overlay";
        this.ResumeLayout(false);
        this.PerformLayout();
    }
}
