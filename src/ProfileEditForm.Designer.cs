/// <summary>
/// 文字の重ね合わせダイアログのデザイナー部分
/// </summary>
public sealed partial class ProfileEditForm
{
    /// <summary>
    /// コントロールの初期化
    /// </summary>
    private void InitializeComponent()
    {
        this.label1 = new System.Windows.Forms.Label();
        this.textBox1 = new System.Windows.Forms.TextBox();
        this.xLabel = new System.Windows.Forms.Label();
        this.xText = new System.Windows.Forms.TextBox();
        this.yLabel = new System.Windows.Forms.Label();
        this.yText = new System.Windows.Forms.TextBox();
        this.fontLabel = new System.Windows.Forms.Label();
        this.fontCombo = new System.Windows.Forms.ComboBox();
        this.sizeLabel = new System.Windows.Forms.Label();
        this.sizeCombo = new System.Windows.Forms.ComboBox();
        this.styleLabel = new System.Windows.Forms.Label();
        this.styleCombo = new System.Windows.Forms.ComboBox();
        this.startColorLabel = new System.Windows.Forms.Label();
        this.startColorCombo = new System.Windows.Forms.ComboBox();
        this.endColorLabel = new System.Windows.Forms.Label();
        this.endColorCombo = new System.Windows.Forms.ComboBox();
        this.nativeCheckBox = new System.Windows.Forms.CheckBox();
        this.btnOK = new System.Windows.Forms.Button();
        this.btnCancel = new System.Windows.Forms.Button();
        this.SuspendLayout();

        // 
        // label1
        // 
        this.label1.AutoSize = true;
        this.label1.Location = new System.Drawing.Point(12, 15);
        this.label1.Name = "label1";
        this.label1.Text = "Text:";

        // 
        // textBox1
        // 
        this.textBox1.Location = new System.Drawing.Point(100, 12);
        this.textBox1.Name = "textBox1";
        this.textBox1.Size = new System.Drawing.Size(200, 19);
        this.textBox1.TabIndex = 0;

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
        this.xText.Location = new System.Drawing.Point(100, 39);
        this.xText.Name = "xText";
        this.xText.Size = new System.Drawing.Size(60, 19);
        this.xText.TabIndex = 1;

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
        this.yText.Location = new System.Drawing.Point(100, 66);
        this.yText.Name = "yText";
        this.yText.Size = new System.Drawing.Size(60, 19);
        this.yText.TabIndex = 2;

        // 
        // fontLabel
        // 
        this.fontLabel.AutoSize = true;
        this.fontLabel.Location = new System.Drawing.Point(12, 96);
        this.fontLabel.Name = "fontLabel";
        this.fontLabel.Text = "Font:";

        // 
        // fontCombo
        // 
        this.fontCombo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
        this.fontCombo.Location = new System.Drawing.Point(100, 93);
        this.fontCombo.Name = "fontCombo";
        this.fontCombo.Size = new System.Drawing.Size(200, 20);
        this.fontCombo.TabIndex = 3;

        // 
        // sizeLabel
        // 
        this.sizeLabel.AutoSize = true;
        this.sizeLabel.Location = new System.Drawing.Point(12, 123);
        this.sizeLabel.Name = "sizeLabel";
        this.sizeLabel.Text = "Size:";

        // 
        // sizeCombo
        // 
        this.sizeCombo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
        this.sizeCombo.Items.AddRange(new object[] { "8", "10", "12", "14", "18", "24", "36", "48", "72" });
        this.sizeCombo.Location = new System.Drawing.Point(100, 120);
        this.sizeCombo.Name = "sizeCombo";
        this.sizeCombo.Size = new System.Drawing.Size(60, 20);
        this.sizeCombo.TabIndex = 4;

        // 
        // styleLabel
        // 
        this.styleLabel.AutoSize = true;
        this.styleLabel.Location = new System.Drawing.Point(12, 150);
        this.styleLabel.Name = "styleLabel";
        this.styleLabel.Text = "Style:";

        // 
        // styleCombo
        // 
        this.styleCombo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
        this.styleCombo.Items.AddRange(new object[] { "Regular", "Bold", "Italic", "Underline", "Strikethrough" });
        this.styleCombo.Location = new System.Drawing.Point(100, 147);
        this.styleCombo.Name = "styleCombo";
        this.styleCombo.Size = new System.Drawing.Size(120, 20);
        this.styleCombo.TabIndex = 5;

        // 
        // startColorLabel
        // 
        this.startColorLabel.AutoSize = true;
        this.startColorLabel.Location = new System.Drawing.Point(12, 177);
        this.startColorLabel.Name = "startColorLabel";
        this.startColorLabel.Text = "Start colour:";

        // 
        // startColorCombo
        // 
        this.startColorCombo.Items.AddRange(new object[] { "Black", "White", "Red", "Yellow", "Lime", "Blue", "Orange", "Purple" });
        this.startColorCombo.Location = new System.Drawing.Point(100, 174);
        this.startColorCombo.Name = "startColorCombo";
        this.startColorCombo.Size = new System.Drawing.Size(120, 20);
        this.startColorCombo.TabIndex = 6;

        // 
        // endColorLabel
        // 
        this.endColorLabel.AutoSize = true;
        this.endColorLabel.Location = new System.Drawing.Point(12, 204);
        this.endColorLabel.Name = "endColorLabel";
        this.endColorLabel.Text = "End colour:";

        // 
        // endColorCombo
        // 
        this.endColorCombo.Items.AddRange(new object[] { "Black", "White", "Red", "Yellow", "Lime", "Blue", "Orange", "Purple" });
        this.endColorCombo.Location = new System.Drawing.Point(100, 201);
        this.endColorCombo.Name = "endColorCombo";
        this.endColorCombo.Size = new System.Drawing.Size(120, 20);
        this.endColorCombo.TabIndex = 7;

        // 
        // nativeCheckBox
        // 
        this.nativeCheckBox.Location = new System.Drawing.Point(12, 230);
        this.nativeCheckBox.Name = "nativeCheckBox";
        this.nativeCheckBox.Visible = false;

        // 
        // btnOK
        // 
        this.btnOK.Location = new System.Drawing.Point(144, 236);
        this.btnOK.Name = "btnOK";
        this.btnOK.Size = new System.Drawing.Size(75, 23);
        this.btnOK.TabIndex = 8;
        this.btnOK.Text = "OK";
        this.btnOK.UseVisualStyleBackColor = true;

        // 
        // btnCancel
        // 
        this.btnCancel.Location = new System.Drawing.Point(225, 236);
        this.btnCancel.Name = "btnCancel";
        this.btnCancel.Size = new System.Drawing.Size(75, 23);
        this.btnCancel.TabIndex = 9;
        this.btnCancel.Text = "Cancel";
        this.btnCancel.UseVisualStyleBackColor = true;

        // 
        // ProfileEditForm
        // 
        this.AcceptButton = this.btnOK;
        this.CancelButton = this.btnCancel;
        this.ClientSize = new System.Drawing.Size(312, 271);
        this.Controls.Add(this.label1);
        this.Controls.Add(this.textBox1);
        this.Controls.Add(this.xLabel);
        this.Controls.Add(this.xText);
        this.Controls.Add(this.yLabel);
        this.Controls.Add(this.yText);
        this.Controls.Add(this.fontLabel);
        this.Controls.Add(this.fontCombo);
        this.Controls.Add(this.sizeLabel);
        this.Controls.Add(this.sizeCombo);
        this.Controls.Add(this.styleLabel);
        this.Controls.Add(this.styleCombo);
        this.Controls.Add(this.startColorLabel);
        this.Controls.Add(this.startColorCombo);
        this.Controls.Add(this.endColorLabel);
        this.Controls.Add(this.endColorCombo);
        this.Controls.Add(this.nativeCheckBox);
        this.Controls.Add(this.btnOK);
        this.Controls.Add(this.btnCancel);
        this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
        this.MaximizeBox = false;
        this.MinimizeBox = false;
        this.Name = "ProfileEditForm";
        this.Text = "Text overlay";
        this.ResumeLayout(false);
        this.PerformLayout();
    }
}
