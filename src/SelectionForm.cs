/*
 * Lists the given titles: the constructor builds the controls, then copies the ArrayList's items
 * in order. Under ShowDialog, OK or Enter closes it with DialogResult.OK.
 */
using System.Collections;
using System.Windows.Forms;

/// <summary>
/// チェックされたタイトルの一覧フォーム
/// </summary>
public sealed class SelectionForm : Form
{
    private System.Windows.Forms.ListBox titleList;
    private System.Windows.Forms.Button btnClose;

    /// <summary>
    /// コンストラクタ
    /// </summary>
    /// <param name="titles">表示するタイトル</param>
    public SelectionForm(ArrayList titles)
    {
        InitializeComponent();

        // The copy must follow InitializeComponent, which creates titleList.
        foreach (object title in titles)
        {
            this.titleList.Items.Add(title);
        }
    }

    /// <summary>
    /// コントロールの初期化
    /// </summary>
    private void InitializeComponent()
    {
        this.titleList = new System.Windows.Forms.ListBox();
        this.btnClose = new System.Windows.Forms.Button();
        this.SuspendLayout();

        // 
        // titleList
        // 
        this.titleList.Location = new System.Drawing.Point(12, 12);
        this.titleList.Name = "titleList";
        this.titleList.Size = new System.Drawing.Size(300, 160);
        this.titleList.TabIndex = 0;

        // 
        // btnClose
        // 
        this.btnClose.DialogResult = System.Windows.Forms.DialogResult.OK;
        this.btnClose.Location = new System.Drawing.Point(237, 180);
        this.btnClose.Name = "btnClose";
        this.btnClose.Size = new System.Drawing.Size(75, 23);
        this.btnClose.TabIndex = 1;
        this.btnClose.Text = "OK";
        this.btnClose.UseVisualStyleBackColor = true;

        // 
        // SelectionForm
        // 
        this.AcceptButton = this.btnClose;
        this.ClientSize = new System.Drawing.Size(324, 215);
        this.Controls.Add(this.titleList);
        this.Controls.Add(this.btnClose);
        this.MaximizeBox = false;
        this.MinimizeBox = false;
        this.Name = "SelectionForm";
        this.Text = "Checked titles";
        this.ResumeLayout(false);
    }
}
