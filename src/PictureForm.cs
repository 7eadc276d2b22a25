using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

/// <summary>
/// バージョン情報フォーム
/// </summary>
public sealed partial class PictureForm : Form
{
    private Bitmap _BackImage_Logo;
    /// <summary>
    /// Each form instance gets its own ImageEditor.
    /// </summary>
    private ImageEditor imageEditor = new ImageEditor();

    private System.ComponentModel.IContainer components;
    private System.Windows.Forms.PictureBox ProjectPicture;
    private System.Windows.Forms.Label ProjectLabel;
    private System.Windows.Forms.ComboBox VideoLoad;
    private System.Windows.Forms.Button okButton;
    private System.Windows.Forms.ToolTip toolTip1;

    /// <summary>
    /// コンストラクタ
    /// </summary>
    public PictureForm()
    {
        // 
        // Required for Windows Form Designer support
        // 
        InitializeComponent();
    }

    /// <summary>
    /// リソースのクリーンアップ
    /// </summary>
    /// <param name="disposing">マネージ リソースが破棄される場合 true、破棄されない場合は false です。</param>
    protected override void Dispose(bool disposing)
    {
        // components holds designer items owned by the container. It is null if the designer added
        // none, and base.Dispose handles the rest.
        if (disposing && (components != null))
        {
            components.Dispose();
        }
        base.Dispose(disposing);
    }
}
