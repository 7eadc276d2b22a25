using System.Data.SqlClient;

/// <summary>
/// SQL Server への接続と SQL の実行
/// </summary>
public sealed class QueryRunner
{
    /// <summary>
    /// 接続
    /// </summary>
    private SqlConnection connection;

    /// <summary>
    /// 実行する SQL 文
    /// </summary>
    public string SqlText;

    /// <summary>
    /// SqlListCommand の結果
    /// </summary>
    public SqlDataReader SqlReader;

    /// <summary>
    /// 接続文字列で接続を開く
    /// </summary>
    /// <param name="connectionString">接続文字列</param>
    public void SqlConnect(string connectionString)
    {
        this.connection = new SqlConnection(connectionString);
        this.connection.Open();
    }

    /// <summary>
    /// SQL 文を実行する
    /// </summary>
    public void SqlExecuteCommand()
    {
        SqlCommand command = new SqlCommand(this.SqlText, this.connection);
        command.ExecuteNonQuery();
    }

    /// <summary>
    /// SQL 文を実行し、結果を SqlReader に置く
    /// </summary>
    public void SqlListCommand()
    {
        SqlCommand command = new SqlCommand(this.SqlText, this.connection);
        // The reader stays open on this connection until SqlClosed. Without MARS in the connection
        // string, running another command on the connection before then throws.
        this.SqlReader = command.ExecuteReader();
    }

    /// <summary>
    /// 結果と接続を閉じる
    /// </summary>
    public void SqlClosed()
    {
        // The reader is closed before its connection. Either can be null if no listing was run or
        // no connection was made.
        if (this.SqlReader != null)
        {
            this.SqlReader.Close();
        }
        if (this.connection != null)
        {
            this.connection.Close();
        }
    }
}
