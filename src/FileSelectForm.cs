using System.ComponentModel;
using System.Windows.Forms;

/// <summary>
/// 画像の重ね合わせダイアログ
/// </summary>
public sealed partial class FileSelectForm : Form
{
    /// <summary>
    /// ファイル選択ダイアログ
    /// </summary>
    private OpenFileDialog _file_Select_Dialog;

    /// <summary>
    /// デザイナー作成
    /// </summary>
    private System.ComponentModel.IContainer components;
    private TextBox yText;
    private Label yLabel;
    private Button cancelButton;
    private Button okButton;
    private TextBox nameText;
    private TextBox xText;
    private Label xLabel;
    private Label pathLabel;
    private Button browseButton;
       
    /// <summary>
    /// コンストラクタ
    /// </summary>
    public FileSelectForm()
    {
        // InitializeComponent must run first, because the lines below set DialogResult on buttons
        // that it creates.
        InitializeComponent();

        // ファイルダイアログのデフォルトを設定
        this._file_Select_Dialog = new OpenFileDialog();

        // ファイルダイアログを以前開いた時のディレクトリで開く
        this._file_Select_Dialog.RestoreDirectory = true;

        // 初期ディレクトリを設定
        this._file_Select_Dialog.InitialDirectory = StringResolver.LookupString(-533398466);

        // デフォルト（最初）のフィルタ
        this._file_Select_Dialog.FilterIndex = 1;

        // フィルタ
        this._file_Select_Dialog.Filter = "SZRファイル(*.szr)|*.szr|全てのファイル(*.*)|*.*";
        
        // デフォルトボタン設定
        this.okButton.DialogResult = DialogResult.OK;
        // With DialogResult set on both buttons, a click closes the modal form and ShowDialog
        // returns OK or Cancel without any click handler.
        this.cancelButton.DialogResult = DialogResult.Cancel;
    }

    /// <summary>
    /// 選択したファイルをパス欄に入れる
    /// </summary>
    private void browseButton_Click(object sender, System.EventArgs e)
    {
        // A cancelled dialog leaves the path field as it was.
        if (this._file_Select_Dialog.ShowDialog() == DialogResult.OK)
        {
            this.nameText.Text = this._file_Select_Dialog.FileName;
        }
    }

    /// <summary>
    /// 画像ファイルのパス
    /// </summary>
    public string GetImagePath()
    {
        return this.nameText.Text;
    }

    /// <summary>
    /// X 座標（数値でなければ 0）
    /// </summary>
    public int GetX()
    {
        int x;
        // TryParse leaves x at 0 for empty, non-numeric or out-of-range text, so a typed "0"
        // cannot be told apart from bad input.
        int.TryParse(this.xText.Text, out x);
        return x;
    }

    /// <summary>
    /// X 座標を設定
    /// </summary>
    public void SetX(int x)
    {
        // Round-trips with GetX: SetX(12) then GetX() returns 12.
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
    /// リソースのクリーンアップ
    /// </summary>
    /// <param name="disposing">マネージリソースが破棄される場合 true、破棄されない場合は false です。</param>
    protected override void Dispose(bool disposing)
    {
        // components stays null when the designer added no container-owned components.
        if (disposing && (components != null))
        {
            components.Dispose();
        }
        base.Dispose(disposing);
    }

}
