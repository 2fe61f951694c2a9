using System.Configuration;
using System.Data;
using System.Data.SqlClient;

namespace OrderQuerytool
{
    public class DBHelper
    {
        public static readonly string config = ConfigurationManager.ConnectionStrings["DBHelper"].ConnectionString;

        /// <summary>
        /// 执行SQL语句,返回DataTable对象
        /// </summary>
        /// <param name="sql"></param>
        /// <returns></returns>
        public static DataTable ExecuteTable(string sql, params SqlParameter[] par)
        {
            //创建Connection对象
            using (SqlDataAdapter mda = new SqlDataAdapter(sql, config))
            {
                if (par != null && par.Length > 0)
                {
                    // AddRange attaches these SqlParameter objects to this command; one parameter
                    // instance cannot belong to two commands at once, so callers must create fresh
                    // parameters per call.
                    mda.SelectCommand.Parameters.AddRange(par);
                }
                DataTable dt = new DataTable();
                // Fill opens and closes the connection itself, so no explicit Open is needed here.
                mda.Fill(dt);
                return dt;
            }
        }

        /// <summary>
        /// 执行SQL语句,返回object对象(首行首列)
        /// </summary>
        /// <param name="sql"></param>
        /// <returns></returns>
        public static object ExecuteScalar(string sql, params SqlParameter[] par)
        {
            using (SqlConnection mycon = new SqlConnection(config))
            {
                using (SqlCommand mycom = new SqlCommand(sql, mycon))
                {
                    if (par != null && par.Length > 0)
                    {
                        mycom.Parameters.AddRange(par);
                    }
                    if (mycon.State != ConnectionState.Open)
                    {
                        mycon.Open();
                    }
                    // Returns null when there are no rows, and DBNull.Value when the first column
                    // is SQL NULL.
                    return mycom.ExecuteScalar();
                }
            }
        }

        /// <summary>
        /// 执行SQL语句,返回DataSet对象
        /// </summary>
        /// <param name="sql"></param>
        /// <returns></returns>
        public static DataSet ExecuteDataSet(string sql, params SqlParameter[] par)
        {
            using (SqlDataAdapter mda = new SqlDataAdapter(sql, config))
            {
                if (par != null && par.Length > 0)
                {
                    mda.SelectCommand.Parameters.AddRange(par);
                }
                DataSet myset = new DataSet();
                // Each result set returned by the batch becomes its own table in the DataSet, in
                // order.
                mda.Fill(myset);
                return myset;
            }
        }

        /// <summary>
        /// 执行存储过程,返回IDataReader对象
        /// </summary>
        /// <param name="sql"></param>
        /// <returns></returns>
        public static SqlDataReader ExecuteReader(string procname, params SqlParameter[] par)
        {
            SqlConnection mycon = new SqlConnection(config);
            // The name is called as a stored procedure, with the parameters as its arguments.
            using (SqlCommand mycom = new SqlCommand(procname, mycon))
            {
                mycom.CommandType = CommandType.StoredProcedure;
                if (par != null && par.Length > 0)
                {
                    mycom.Parameters.AddRange(par);
                }
                if (mycon.State != ConnectionState.Open)
                {
                    mycon.Open();
                }
                // CommandBehavior.CloseConnection ties the connection's life to the returned
                // reader: the caller must dispose or close the reader, or the connection stays
                // open. The connection is deliberately not in a using block, since disposing it
                // here would close the reader before it is read, so it is closed here only when
                // the call fails.
                try
                {
                    return mycom.ExecuteReader(CommandBehavior.CloseConnection);
                }
                catch
                {
                    mycon.Close();
                    throw;
                }
            }
        }

        /// <summary>
        /// 执行SQL语句,返回受影响的行数
        /// </summary>
        public static int ExecuteNonQuery(string sql, params SqlParameter[] par)
        {
            using (SqlConnection mycon = new SqlConnection(config))
            {
                using (SqlCommand mycom = new SqlCommand(sql, mycon))
                {
                    if (par != null && par.Length > 0)
                    {
                        mycom.Parameters.AddRange(par);
                    }
                    if (mycon.State != ConnectionState.Open)
                    {
                        mycon.Open();
                    }
                    // Returns -1 for statements that report no row count.
                    return mycom.ExecuteNonQuery();
                }
            }
        }
    }
}
