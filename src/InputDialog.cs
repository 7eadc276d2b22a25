using System.ComponentModel;
using System.Windows.Forms;


/// <summary>
/// 入力ダイアログ
/// </summary>
public sealed partial class InputDialog : Form
{
    #region フィールド
    /// <summary>
    /// 入力結果
    /// </summary>
    public string ResultText = string.Empty;

    private System.Windows.Forms.Button okButton;

    private System.Windows.Forms.Button cancelButton;

    private System.Windows.Forms.TextBox keywordText;

    private System.Windows.Forms.Label keywordLabel;

    private System.Windows.Forms.Label promptLabel;

    private System.ComponentModel.IContainer components;
    #endregion フィールド

    #region
    /// <summary>
    /// コンストラクタ
    /// </summary>
    public InputDialog()
    {
        InitializeComponent();
    }
    #endregion

    /// <summary>
    /// 入力を ResultText に入れて閉じる
    /// </summary>
    private void okButton_Click(object sender, System.EventArgs e)
    {
        // ResultText is written only on OK. On Cancel it keeps its initial empty string.
        this.ResultText = this.keywordText.Text;
        // Setting DialogResult closes the modal dialog and makes ShowDialog return OK.
        this.DialogResult = DialogResult.OK;
    }

    /// <summary>
    /// リソースのクリーンアップ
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
}
