using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

/// <summary>
/// 文字の重ね合わせダイアログ
/// </summary>
public sealed partial class ProfileEditForm : Form
{
    private System.ComponentModel.IContainer components;
    private System.Windows.Forms.Label fontLabel;
    private System.Windows.Forms.Label yLabel;
    private System.Windows.Forms.Label xLabel;
    private System.Windows.Forms.Label sizeLabel;
    private System.Windows.Forms.Button btnCancel;
    private System.Windows.Forms.Button btnOK;
    private System.Windows.Forms.TextBox xText;
    private System.Windows.Forms.TextBox yText;
    private System.Windows.Forms.Label styleLabel;
    private System.Windows.Forms.Label label1;
    private System.Windows.Forms.TextBox textBox1;
    private System.Windows.Forms.ComboBox fontCombo;
    private System.Windows.Forms.ComboBox sizeCombo;
    private System.Windows.Forms.ComboBox styleCombo;
    private System.Windows.Forms.ComboBox startColorCombo;
    private System.Windows.Forms.Label startColorLabel;
    private System.Windows.Forms.ComboBox endColorCombo;
    private System.Windows.Forms.Label endColorLabel;
    private System.Windows.Forms.CheckBox nativeCheckBox;

    /// <summary>
    /// コンストラクタ
    /// </summary>
    public ProfileEditForm()
    {
        // Must run before the combos are filled, since InitializeComponent creates them.
        InitializeComponent();

        // OKオブジェクト
        btnOK.DialogResult = DialogResult.OK;
        
        btnCancel.DialogResult = DialogResult.Cancel ;

        // フォント一覧
        foreach (FontFamily family in FontFamily.Families)
        {
            // Lists every installed font family by name.
            this.fontCombo.Items.Add(family.Name);
        }
        this.fontCombo.SelectedItem = SystemFonts.DefaultFont.FontFamily.Name;
        // The size is stored as text. GetFontSize parses it back, so "12" yields 12f.
        this.sizeCombo.SelectedItem = "12";
        this.styleCombo.SelectedItem = "Regular";
        // Text is set instead of SelectedItem, so the color name appears even if it is not among
        // the combo's items.
        this.startColorCombo.Text = "Black";
        this.endColorCombo.Text = "Black";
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
        // TryParse leaves x at 0 for empty, non-numeric or out-of-range text.
        int.TryParse(this.xText.Text, out x);
        return x;
    }

    /// <summary>
    /// X 座標を設定
    /// </summary>
    public void SetX(int x)
    {
        this.xText.Text = x.ToString();
    }

    /// <summary>
    /// Y 座標（数値でなければ 0）
    /// </summary>
    public int GetY()
    {
        int y;
        int.TryParse(this.yText.Text, out y);
        return y;
    }

    /// <summary>
    /// Y 座標を設定
    /// </summary>
    public void SetY(int y)
    {
        this.yText.Text = y.ToString();
    }

    /// <summary>
    /// フォント名
    /// </summary>
    public string GetFontName()
    {
        // Returned as shown in the combo. Typed text may name a font that is not installed.
        return this.fontCombo.Text;
    }

    /// <summary>
    /// 文字サイズ
    /// </summary>
    public float GetFontSize()
    {
        // float.Parse throws FormatException on empty or non-numeric text such as "12pt". It uses
        // the current culture, so "10.5" fails where the decimal separator is a comma.
        return float.Parse(this.sizeCombo.Text);
    }

    /// <summary>
    /// スタイル（regular, bold, italic, underline, strikethrough）
    /// </summary>
    public string GetFontStyle()
    {
        // Returned as typed, with no check against the listed styles.
        return this.styleCombo.Text;
    }

    /// <summary>
    /// 開始色
    /// </summary>
    public string GetStartColor()
    {
        return this.startColorCombo.Text;
    }

    /// <summary>
    /// 終了色
    /// </summary>
    public string GetEndColor()
    {
        return this.endColorCombo.Text;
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
