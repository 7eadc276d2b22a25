using System.ComponentModel;
using System.Drawing;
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

        // フォント一覧
        foreach (FontFamily family in FontFamily.Families)
        {
            this.Videolight.Items.Add(family.Name);
        }
        this.Videolight.SelectedItem = SystemFonts.DefaultFont.FontFamily.Name;
        this.fast.SelectedItem = "12";
        this.bitrate.SelectedItem = "Regular";
        this.resulotion.Text = "Black";
        this.audio.Text = "Black";
    }

    /// <summary>
    /// 文字列
    /// </summary>
    public string GetOverlayText()
    {
        return this.textBox1.Text;
    }

    /// <summary>
    /// X 座標（数値でなければ 0）
    /// </summary>
    public int GetX()
    {
        int x;
        int.TryParse(this.FrameText.Text, out x);
        return x;
    }

    /// <summary>
    /// X 座標を設定
    /// </summary>
    public void SetX(int x)
    {
        this.FrameText.Text = x.ToString();
    }

    /// <summary>
    /// Y 座標（数値でなければ 0）
    /// </summary>
    public int GetY()
    {
        int y;
        int.TryParse(this.BitRateText.Text, out y);
        return y;
    }

    /// <summary>
    /// Y 座標を設定
    /// </summary>
    public void SetY(int y)
    {
        this.BitRateText.Text = y.ToString();
    }

    /// <summary>
    /// フォント名
    /// </summary>
    public string GetFontName()
    {
        return this.Videolight.Text;
    }

    /// <summary>
    /// 文字サイズ
    /// </summary>
    public float GetFontSize()
    {
        return float.Parse(this.fast.Text);
    }

    /// <summary>
    /// スタイル（regular, bold, italic, underline, strikethrough）
    /// </summary>
    public string GetFontStyle()
    {
        return this.bitrate.Text;
    }

    /// <summary>
    /// 開始色
    /// </summary>
    public string GetStartColor()
    {
        return this.resulotion.Text;
    }

    /// <summary>
    /// 終了色
    /// </summary>
    public string GetEndColor()
    {
        return this.audio.Text;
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
