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
        this.lblFrameRate = new System.Windows.Forms.Label();
        this.FrameText = new System.Windows.Forms.TextBox();
        this.BitRate = new System.Windows.Forms.Label();
        this.BitRateText = new System.Windows.Forms.TextBox();
        this.Setting = new System.Windows.Forms.Label();
        this.Videolight = new System.Windows.Forms.ComboBox();
        this.lblFrameSize = new System.Windows.Forms.Label();
        this.fast = new System.Windows.Forms.ComboBox();
        this.Resoll = new System.Windows.Forms.Label();
        this.bitrate = new System.Windows.Forms.ComboBox();
        this.duform = new System.Windows.Forms.Label();
        this.resulotion = new System.Windows.Forms.ComboBox();
        this.audosource = new System.Windows.Forms.Label();
        this.audio = new System.Windows.Forms.ComboBox();
        this.nativeCheckBox = new System.Windows.Forms.CheckBox();
        this.btnOK = new System.Windows.Forms.Button();
        this.deteStte = new System.Windows.Forms.Button();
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
        // lblFrameRate
        // 
        this.lblFrameRate.AutoSize = true;
        this.lblFrameRate.Location = new System.Drawing.Point(12, 42);
        this.lblFrameRate.Name = "lblFrameRate";
        this.lblFrameRate.Text = "X:";

        // 
        // FrameText
        // 
        this.FrameText.Location = new System.Drawing.Point(100, 39);
        this.FrameText.Name = "FrameText";
        this.FrameText.Size = new System.Drawing.Size(60, 19);
        this.FrameText.TabIndex = 1;

        // 
        // BitRate
        // 
        this.BitRate.AutoSize = true;
        this.BitRate.Location = new System.Drawing.Point(12, 69);
        this.BitRate.Name = "BitRate";
        this.BitRate.Text = "Y:";

        // 
        // BitRateText
        // 
        this.BitRateText.Location = new System.Drawing.Point(100, 66);
        this.BitRateText.Name = "BitRateText";
        this.BitRateText.Size = new System.Drawing.Size(60, 19);
        this.BitRateText.TabIndex = 2;

        // 
        // Setting
        // 
        this.Setting.AutoSize = true;
        this.Setting.Location = new System.Drawing.Point(12, 96);
        this.Setting.Name = "Setting";
        this.Setting.Text = "Font:";

        // 
        // Videolight
        // 
        this.Videolight.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
        this.Videolight.Location = new System.Drawing.Point(100, 93);
        this.Videolight.Name = "Videolight";
        this.Videolight.Size = new System.Drawing.Size(200, 20);
        this.Videolight.TabIndex = 3;

        // 
        // lblFrameSize
        // 
        this.lblFrameSize.AutoSize = true;
        this.lblFrameSize.Location = new System.Drawing.Point(12, 123);
        this.lblFrameSize.Name = "lblFrameSize";
        this.lblFrameSize.Text = "Size:";

        // 
        // fast
        // 
        this.fast.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
        this.fast.Items.AddRange(new object[] { "8", "10", "12", "14", "18", "24", "36", "48", "72" });
        this.fast.Location = new System.Drawing.Point(100, 120);
        this.fast.Name = "fast";
        this.fast.Size = new System.Drawing.Size(60, 20);
        this.fast.TabIndex = 4;

        // 
        // Resoll
        // 
        this.Resoll.AutoSize = true;
        this.Resoll.Location = new System.Drawing.Point(12, 150);
        this.Resoll.Name = "Resoll";
        this.Resoll.Text = "Style:";

        // 
        // bitrate
        // 
        this.bitrate.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
        this.bitrate.Items.AddRange(new object[] { "Regular", "Bold", "Italic", "Underline", "Strikethrough" });
        this.bitrate.Location = new System.Drawing.Point(100, 147);
        this.bitrate.Name = "bitrate";
        this.bitrate.Size = new System.Drawing.Size(120, 20);
        this.bitrate.TabIndex = 5;

        // 
        // duform
        // 
        this.duform.AutoSize = true;
        this.duform.Location = new System.Drawing.Point(12, 177);
        this.duform.Name = "duform";
        this.duform.Text = "Start colour:";

        // 
        // resulotion
        // 
        this.resulotion.Items.AddRange(new object[] { "Black", "White", "Red", "Yellow", "Lime", "Blue", "Orange", "Purple" });
        this.resulotion.Location = new System.Drawing.Point(100, 174);
        this.resulotion.Name = "resulotion";
        this.resulotion.Size = new System.Drawing.Size(120, 20);
        this.resulotion.TabIndex = 6;

        // 
        // audosource
        // 
        this.audosource.AutoSize = true;
        this.audosource.Location = new System.Drawing.Point(12, 204);
        this.audosource.Name = "audosource";
        this.audosource.Text = "End colour:";

        // 
        // audio
        // 
        this.audio.Items.AddRange(new object[] { "Black", "White", "Red", "Yellow", "Lime", "Blue", "Orange", "Purple" });
        this.audio.Location = new System.Drawing.Point(100, 201);
        this.audio.Name = "audio";
        this.audio.Size = new System.Drawing.Size(120, 20);
        this.audio.TabIndex = 7;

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
        // deteStte
        // 
        this.deteStte.Location = new System.Drawing.Point(225, 236);
        this.deteStte.Name = "deteStte";
        this.deteStte.Size = new System.Drawing.Size(75, 23);
        this.deteStte.TabIndex = 9;
        this.deteStte.Text = "Cancel";
        this.deteStte.UseVisualStyleBackColor = true;

        // 
        // ProfileEditForm
        // 
        this.AcceptButton = this.btnOK;
        this.CancelButton = this.deteStte;
        this.ClientSize = new System.Drawing.Size(312, 271);
        this.Controls.Add(this.label1);
        this.Controls.Add(this.textBox1);
        this.Controls.Add(this.lblFrameRate);
        this.Controls.Add(this.FrameText);
        this.Controls.Add(this.BitRate);
        this.Controls.Add(this.BitRateText);
        this.Controls.Add(this.Setting);
        this.Controls.Add(this.Videolight);
        this.Controls.Add(this.lblFrameSize);
        this.Controls.Add(this.fast);
        this.Controls.Add(this.Resoll);
        this.Controls.Add(this.bitrate);
        this.Controls.Add(this.duform);
        this.Controls.Add(this.resulotion);
        this.Controls.Add(this.audosource);
        this.Controls.Add(this.audio);
        this.Controls.Add(this.nativeCheckBox);
        this.Controls.Add(this.btnOK);
        this.Controls.Add(this.deteStte);
        this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
        this.MaximizeBox = false;
        this.MinimizeBox = false;
        this.Name = "ProfileEditForm";
        this.Text = "Text overlay";
        this.ResumeLayout(false);
        this.PerformLayout();
    }
}
