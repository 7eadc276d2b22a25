using System.ComponentModel;
using System.Windows.Forms;

/// <summary>
/// プロフィール編集フォーム
/// </summary>
public sealed partial class ProfileEditForm : Form
{
    private System.ComponentModel.IContainer components;
    private System.Windows.Forms.Label Setting;
    private System.Windows.Forms.Label BitRate;
    private System.Windows.Forms.Label lblFrameRate;
    private System.Windows.Forms.Label lblFrameSize;
    private System.Windows.Forms.Button deteStte;
    private System.Windows.Forms.Button btnOK;
    private System.Windows.Forms.TextBox FrameText;
    private System.Windows.Forms.TextBox BitRateText;
    private System.Windows.Forms.Label Resoll;
    private System.Windows.Forms.Label label1;
    private System.Windows.Forms.TextBox textBox1;
    private System.Windows.Forms.ComboBox Videolight;
    private System.Windows.Forms.ComboBox fast;
    private System.Windows.Forms.ComboBox bitrate;
    private System.Windows.Forms.ComboBox resulotion;
    private System.Windows.Forms.Label duform;
    private System.Windows.Forms.ComboBox audio;
    private System.Windows.Forms.Label audosource;
    private System.Windows.Forms.CheckBox nativeCheckBox;

    /// <summary>
    /// コンストラクタ
    /// </summary>
    public ProfileEditForm()
    {
        InitializeComponent();

        // OKオブジェクト
        btnOK.DialogResult = DialogResult.OK;
        
        deteStte.DialogResult = DialogResult.Cancel ;
    }

    #region 必要なリソースのクリーンアップ
    /// <summary>
    /// 使用されているリソースに後処理を実行します。
    /// </summary>
    /// <param name="disposing">マネージ リソースが破棄される場合 true、破棄されない場合は false です。</param>
    protected override void Dispose(bool disposing)
    {
        if (disposing && (components != null))
        {
            components.Dispose();
        }
        base.Dispose(disposing);
    }
    #endregion
}
