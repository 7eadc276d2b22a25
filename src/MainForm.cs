using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Configuration;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using System.Data.SqlClient;
using System.Management;

/// <summary>
/// 投稿一覧と料金を表示するメインフォーム
/// </summary>
public sealed class MainForm : Form
{
    /// <summary>
    /// コンポーネント
    /// </summary>
    private System.ComponentModel.IContainer components;
    private System.Windows.Forms.DataGridView dataGridView1;
    private System.Windows.Forms.Timer loadTimer;
    private System.Windows.Forms.Button btncheckAll;
    private System.Windows.Forms.Label detailPostCheck;
    private System.Windows.Forms.DataGridViewCheckBoxColumn checkdetail;
    private System.Windows.Forms.DataGridViewLinkColumn codeTitle;
    private System.Windows.Forms.DataGridViewTextBoxColumn detailPost;
    private System.Windows.Forms.DataGridViewTextBoxColumn detailPostFee;
    private System.Windows.Forms.DataGridViewTextBoxColumn CodeUrl;
    private System.Windows.Forms.LinkLabel linkProfile;
    private System.Windows.Forms.Button btnShowChecked;

    /// <summary>
    /// コンストラクタ
    /// </summary>
    public MainForm()
    {
        // Initialization
        InitializeComponent();
    }

    /// <summary>
    /// ロード時にタイマーを開始する
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    private void MainForm_Load(object sender, EventArgs e)
    {
        // Loading is deferred to the timer's tick so the form can appear before the blocking web
        // service and database calls run.
        loadTimer.Enabled = true;
    }

    /// <summary>
    /// ハードウェアID取得
    /// </summary>
    /// <returns></returns>
    public string GetHardwareId()
    {
        // Stays null when WMI reports no processor, and the method then returns null.
        string cpuFingerPrint = null;

        // CPU取得
        ManagementObjectSearcher cpuManager =
            new ManagementObjectSearcher("select * from Win32_Processor");

        // CPU取得
        ManagementObjectCollection cpus = cpuManager.Get();

        // Only the first processor's ProcessorId is kept. Later processors on multi-CPU machines
        // are ignored.
        foreach (ManagementObject cpu in cpus)
        {
            // CPU
            if (cpuFingerPrint == null)
            {
                cpuFingerPrint = cpu["ProcessorId"].ToString();
            }
        }

        // The result is Base64 of the encoded ID. For example, "ABCD" becomes "QUJDRA==".
        if (cpuFingerPrint != null)
        {
            // ID
            byte[] idBytes = System.Text.Encoding.Default.GetBytes(cpuFingerPrint);

            // Base64に変換
            cpuFingerPrint = Convert.ToBase64String(idBytes);
        }

        return cpuFingerPrint;
    }

    /// <summary>
    /// SQL文字列リテラル用にシングルクォートをエスケープする
    /// </summary>
    /// <param name="value"></param>
    /// <returns></returns>
    private static string EscapeSql(string value)
    {
        // Doubling single quotes keeps a value inside one SQL literal, so it's becomes it''s. Null
        // passes through as null.
        return value == null ? null : value.Replace("'", "''");
    }

    /// <summary>
    /// Logs the lookup to the log table. It returns the web service's country code whether or not
    /// the insert succeeds.
    /// </summary>
    private string GetCountryCode(string computerId)
    {
        // Webサービス呼び出し
        SocialWebcam.com.beldanex1.WebService1 service = new SocialWebcam.com.beldanex1.WebService1();

        // 国名
        string countryCode = service.GetCountryCode();

        // The country code is fetched before the try, so a web service failure propagates to the
        // caller rather than being caught here.
        try
        {
            string myConnectionString = ConfigurationManager.OpenExeConfiguration(ConfigurationUserLevel.None).ConnectionStrings.ConnectionStrings["beldanex_db"].ConnectionString;

            QueryRunner cn = new QueryRunner();

            // Connection
            cn.SqlConnect(myConnectionString);

            // SQL
            cn.SqlText = " insert into log (date, software_id, computer_id, local) values (getdate(), '" + EscapeSql(Application.ProductName) + "', '" + EscapeSql(computerId) + "', '" + EscapeSql(countryCode) + StringResolver.LookupString(-533398537) + ")";

            cn.SqlExecuteCommand();

            // Close
            cn.SqlClosed();

            return countryCode;

        }
        catch (Exception ex)
        {
            // The exception is discarded, so insert failures never reach the user.
            ex.ToString();

            return countryCode;
        }
    }

    /// <summary>
    /// 国コードを取得する
    /// </summary>
    /// <param name="userId"></param>
    /// <returns></returns>
    private string GetCountryOfUser(string userId)
    {
        // 取得したメタデータ
        string countryCode = String.Empty;

        // Created outside the try so that the finally block can close it even when connecting
        // fails.
        QueryRunner cn = new QueryRunner();

        try
        {
            string myConnectionString = ConfigurationManager.OpenExeConfiguration(ConfigurationUserLevel.None).ConnectionStrings.ConnectionStrings["beldanex_db"].ConnectionString;

            // Connection
            cn.SqlConnect(myConnectionString);

            // SQL
            cn.SqlText = "select * from url where post_url= '" + EscapeSql(userId) + StringResolver.LookupString(-533398537);

            // Excute
            cn.SqlListCommand();

            // SqlDataReader
            SqlDataReader myReader = cn.SqlReader;

            // Only the first row with usable meta_data is taken, and break stops at it.
            while (myReader.Read())
            {
                //metadata
                if (myReader["meta_data"] != null)
                {
                    // A database NULL arrives as DBNull, not null, so it passes the check above.
                    // Its ToString is empty, which triggers the web service lookup below.
                    countryCode = myReader["meta_data"].ToString();
                    if (countryCode == string.Empty)
                    {
                        // WWW サービスによって国が取得される
                        countryCode = GetCountryCode(userId);
                    }

                    break;
                }
            }
        }
        catch (Exception ex)
        {
            ex.ToString();

            // After an error the method returns an empty string, which GetRate treats as "no
            // country".
            MessageBox.Show("DatabaseAccessError");
        }
        finally
        {
            // SQL 終了
            cn.SqlClosed();
        }

        return countryCode;
    }

    /// <summary>
    /// 料金レート取得
    /// </summary>
    /// <param name="userId"></param>
    /// <returns></returns>
    private float GetRate(string userId)
    {
        // This default applies when there is no country, no matching rate row, or a query error.
        float rate = 0.02f;

        // 国コード取得
        string countryCode = GetCountryOfUser(userId);

        // With no country, the rate query is skipped and 0.02 is returned.
        if (countryCode == string.Empty)
        {
            return rate;
        }

        QueryRunner cn = new QueryRunner();

        try
        {
            // データベース
            string myConnectionString = ConfigurationManager.OpenExeConfiguration(ConfigurationUserLevel.None).ConnectionStrings.ConnectionStrings["beldanex_db"].ConnectionString;

            cn.SqlConnect(myConnectionString);

            // SQL文の設定
            cn.SqlText = "select * from rate where country_code= '" + EscapeSql(countryCode) + StringResolver.LookupString(-533398537);

            cn.SqlListCommand();

            SqlDataReader myReader = cn.SqlReader;

            // データあり
            while (myReader.Read())
            {
                if (myReader["fee0"] != null)
                {
                    // float.Parse uses the current culture, so fee0 text must use its decimal
                    // separator. If parsing throws, rate keeps its default.
                    rate = float.Parse(myReader["fee0"].ToString());
                    break;
                }
            }
        }
        catch (Exception ex)
        {
            ex.ToString();

            MessageBox.Show("DatabaseAccessError");
        }
        finally
        {
            // SQL終了
            cn.SqlClosed();
        }

        return rate;
    }

    /// <summary>
    /// 投稿データを一覧に登録する
    /// </summary>
    private void RegisterUserData()
    {
        // ユーザIDを探す
        SocialWebcam.com.beldanex.WebServiceSociality service = new SocialWebcam.com.beldanex.WebServiceSociality();

        // ユーザを探す
        string userId = service.ManageUser(GetHardwareId());

        // データが空
        if (userId == null || userId == string.Empty)
        {
            // No rows are added when the web service finds no user.
            return;
        }

        // 料金レート取得
        float rate = GetRate(userId);

        // 情報
        string titleCopy = string.Empty;
        string postCopy = string.Empty;
        string urlCopy = string.Empty;

        QueryRunner cn = new QueryRunner();

        try
        {
            string myConnectionString = ConfigurationManager.OpenExeConfiguration(ConfigurationUserLevel.None).ConnectionStrings.ConnectionStrings["beldanex_db"].ConnectionString;

            cn.SqlConnect(myConnectionString);

            // 情報
            cn.SqlText = "select * from topic where topic_id= '" + EscapeSql(userId) + "'";

            cn.SqlListCommand();

            SqlDataReader myReader = cn.SqlReader;

            // データあり
            while (myReader.Read())
            {
                if (myReader["topic"] != null)
                {
                    titleCopy = myReader["topic"].ToString();
                }
                if (myReader["post"] != null)
                {
                    postCopy = myReader["post"].ToString();
                }
                if (myReader["url"] != null)
                {
                    urlCopy = myReader["url"].ToString();
                }
                // Only this DBNull test keeps rows with a missing topic, post or url out of the
                // grid. int.Parse throws on non-numeric post text, which ends the loop for all
                // remaining rows.
                if ((myReader["topic"] != DBNull.Value) && (myReader["post"] != DBNull.Value) && (myReader["url"] != DBNull.Value))
                {
                    // 整数
                    int posts = int.Parse(postCopy);
                    // 料金計算
                    float fee = (posts * rate) / 1000 ;
                    // string型
                    string feeText = fee.ToString("#.##0000");

                    // Values follow the column order: check, title, post count, fee, url. Example:
                    // 5000 posts at 0.02 gives 5000 * 0.02 / 1000 = 0.1, shown as ".100000"
                    // because the leading # drops a zero integer part.
                    dataGridView1.Rows.Add(new Object[] { false, titleCopy, postCopy, feeText, urlCopy });
                }
            }
        }
        catch (Exception e)
        {
            MessageBox.Show("DatabaseAccessError");

            e.ToString();
        }
        finally
        {
            // SQL終了
            cn.SqlClosed();
        }
    }

    /// <summary>
    /// セルのクリック
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    private void dataGridView1_CellContentClick(object sender,
        DataGridViewCellEventArgs e)
    {
        if (dataGridView1.CurrentCell.ColumnIndex == 1)
        {
            string url = dataGridView1.CurrentRow.Cells[4].Value.ToString();

            string pageUrl = "http://" + url;

            System.Diagnostics.Process.Start(pageUrl);
        }
    }


    /// <summary>
    /// Check情報
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    private void loadTimer_Tick(object sender, EventArgs e)
    {
        // The tick runs only once. The timer is disabled before loading, so a slow load cannot
        // fire a second RegisterUserData and add duplicate rows.
        this.Cursor = Cursors.WaitCursor;

        // タイマー停止
        loadTimer.Enabled = false;

        // ユーザ情報を登録
        RegisterUserData();

        this.Cursor = Cursors.Arrow;
    }

    /// <summary>
    /// チェックされた行を選択フォームで表示
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    private void btnShowChecked_Click(object sender, EventArgs e)
    {
        // ArrayList宣言型
        System.Collections.ArrayList checkedItems = new System.Collections.ArrayList();

        // Cell
        int rowCount = dataGridView1.Rows.Count;

        // Cell
        if (rowCount == 0)
        {
            return;
        }

        for (int i = 0; i < rowCount; i++)
        {
            // checkbox型
            DataGridViewCheckBoxCell checkCell = (DataGridViewCheckBoxCell)dataGridView1.Rows[i].Cells["checkdetail"];

            // Convert.ToBoolean turns an unset (null) cell value into false.
            bool isChecked = Convert.ToBoolean(checkCell.Value);

            // Titles are trimmed, and duplicates are kept.
            if ((isChecked == true) && (dataGridView1.Rows[i].Cells[1].Value != null))
            {
                string title = dataGridView1.Rows[i].Cells[1].Value.ToString().Trim();

                checkedItems.Add(title);
            }
        }

        // ないやつ
        if (checkedItems.Count == 0)
        {
            MessageBox.Show("データが閲覧されていません");
            return;
        }

        // 表示
        SelectionForm selectionForm = new SelectionForm(checkedItems);

        // 表示
        selectionForm.ShowDialog();
        // A form shown with ShowDialog is not disposed on close, so it is disposed here.
        selectionForm.Dispose();
    }

    /// <summary>
    /// リンククリック
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    private void linkProfile_LinkClicked(object sender,
        LinkLabelLinkClickedEventArgs e)
    {
        System.Diagnostics.Process.Start("http://www.beldanex.example");
    }

    /// <summary>
    /// チェック押す
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    private void btncheckAll_Click(object sender, EventArgs e)
    {
        for (int i = 0; i < dataGridView1.Rows.Count; i++)
        {
            dataGridView1.Rows[i].Cells["checkdetail"].Value = true;
        }
    }

    /// <summary>
    /// リソースのクリーンアップ
    /// </summary>
    /// <param name="disposing">マネージ リソースが破棄される場合 true、破棄されない場合は false です。</param>
    protected override void Dispose(bool disposing)
    {
        // components stays null when the designer added no container-owned components.
        if (disposing && (components != null))
        {
            components.Dispose();
        }
        base.Dispose(disposing);
    }

    #region
    /// <summary>
    /// コントロールの初期化
    /// </summary>
    private void InitializeComponent()
    {
        this.components = new System.ComponentModel.Container();
        this.dataGridView1 = new System.Windows.Forms.DataGridView();
        this.checkdetail = new System.Windows.Forms.DataGridViewCheckBoxColumn();
        this.codeTitle = new System.Windows.Forms.DataGridViewLinkColumn();
        this.detailPost = new System.Windows.Forms.DataGridViewTextBoxColumn();
        this.detailPostFee = new System.Windows.Forms.DataGridViewTextBoxColumn();
        this.CodeUrl = new System.Windows.Forms.DataGridViewTextBoxColumn();
        this.loadTimer = new System.Windows.Forms.Timer(this.components);
        this.btncheckAll = new System.Windows.Forms.Button();
        this.detailPostCheck = new System.Windows.Forms.Label();
        this.linkProfile = new System.Windows.Forms.LinkLabel();
        this.btnShowChecked = new System.Windows.Forms.Button();

        ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).BeginInit();
        this.SuspendLayout();

        // 
        // dataGridView1
        // 
        this.dataGridView1.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
        this.dataGridView1.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.checkdetail,
            this.codeTitle,
            this.detailPost,
            this.detailPostFee,
            this.CodeUrl});

        this.dataGridView1.Location = new System.Drawing.Point(42, 79);
        this.dataGridView1.Name = "dataGridView1";
        this.dataGridView1.RowTemplate.Height = 23;
        this.dataGridView1.Size = new System.Drawing.Size(693, 150);
        this.dataGridView1.TabIndex = 1;
        this.dataGridView1.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridView1_CellContentClick);

        // 
        // checkdetail
        // 
        this.checkdetail.HeaderText = "";
        this.checkdetail.Name = "checkdetail";
        this.checkdetail.Width = 80;

        // 
        // codeTitle
        // 
        this.codeTitle.HeaderText = "タイトル";
        this.codeTitle.Name = "codeTitle";
        this.codeTitle.Resizable = System.Windows.Forms.DataGridViewTriState.True;
        this.codeTitle.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
        this.codeTitle.Width = 200;

        // 
        // detailPost
        // 
        this.detailPost.HeaderText = StringResolver.LookupString(-533400125);
        this.detailPost.Name = StringResolver.LookupString(-533400125);

        // 
        // detailPostFee
        // 
        this.detailPostFee.HeaderText = "料金";
        this.detailPostFee.Name = "detailPostFee";
        this.detailPostFee.Width = 120;

        // 
        // CodeUrl
        // 
        this.CodeUrl.HeaderText = StringResolver.LookupString(-533400171);
        this.CodeUrl.Name = StringResolver.LookupString(-533400171);
        this.CodeUrl.Width = 150;

        // 
        // loadTimer
        // 
        this.loadTimer.Tick += new System.EventHandler(this.loadTimer_Tick);

        // 
        // btncheckAll
        // 
        this.btncheckAll.Location = new System.Drawing.Point(42, 38);
        this.btncheckAll.Name = "btncheckAll";
        this.btncheckAll.Size = new System.Drawing.Size(195, 23);
        this.btncheckAll.TabIndex = 2;
        this.btncheckAll.Text = "全てチェックする";
        this.btncheckAll.UseVisualStyleBackColor = true;
        this.btncheckAll.Click += new System.EventHandler(this.btncheckAll_Click);

        // 
        // detailPostCheck
        // 
        this.detailPostCheck.AutoSize = true;
        this.detailPostCheck.Location = new System.Drawing.Point(42, 267);
        this.detailPostCheck.Name = "detailPostCheck";
        this.detailPostCheck.Size = new System.Drawing.Size(647, 24);
        this.detailPostCheck.TabIndex = 3;
        this.detailPostCheck.Text = "\r\n";

        // 
        // linkProfile
        // 
        this.linkProfile.AutoSize = true;
        this.linkProfile.Location = new System.Drawing.Point(44, 310);
        this.linkProfile.Name = "linkProfile";
        this.linkProfile.Size = new System.Drawing.Size(65, 12);
        this.linkProfile.TabIndex = 4;
        this.linkProfile.TabStop = true;
        this.linkProfile.Text = "プロフィール";
        this.linkProfile.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkProfile_LinkClicked);

        // 
        // btnShowChecked
        // 
        this.btnShowChecked.Location = new System.Drawing.Point(260, 38);
        this.btnShowChecked.Name = "btnShowChecked";
        this.btnShowChecked.Size = new System.Drawing.Size(120, 23);
        this.btnShowChecked.TabIndex = 5;
        this.btnShowChecked.Text = "QA";
        this.btnShowChecked.UseVisualStyleBackColor = true;
        this.btnShowChecked.Click += new System.EventHandler(this.btnShowChecked_Click);

        // 
        // Details
        // 
        this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
        this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        this.ClientSize = new System.Drawing.Size(853, 353);
        this.Controls.Add(this.btnShowChecked);
        this.Controls.Add(this.linkProfile);
        this.Controls.Add(this.detailPostCheck);
        this.Controls.Add(this.btncheckAll);
        this.Controls.Add(this.dataGridView1);
        this.MaximizeBox = false;
        this.MinimizeBox = false;
        this.Name = "Details";
        this.Text = "情報";
        this.Load += new System.EventHandler(this.MainForm_Load);

        ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).EndInit();

        this.ResumeLayout(false);

        this.PerformLayout();
    }

    #endregion
}
