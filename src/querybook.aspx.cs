/*
 * Searches bookinfo by substring match on number, name and publisher and shows the matching rows
 * in a data grid. The confirm handler fills a DataSet through a parameterized adapter and binds
 * the grid to the table's default view. The clear handler only empties the three text boxes.
 */
namespace library
{
	using System;
	using System.Data;
	using System.Web;
	using System.Web.UI;
	using System.Web.UI.WebControls;
	using System.Web.UI.HtmlControls;
	using MySql.Data.MySqlClient;
	using System.Configuration;

	/// <summary>
	///		querybook 的摘要说明。
	/// </summary>
	public class querybook : System.Web.UI.Page
	{
		protected System.Web.UI.WebControls.TextBox TextBoxbooknumber;
        protected System.Web.UI.WebControls.Label Labelprompt;
		protected System.Web.UI.WebControls.Label Labelbooknumber;
		protected System.Web.UI.WebControls.Label Labelbookname;
		protected System.Web.UI.WebControls.Label Labelpublish;
		protected System.Web.UI.WebControls.TextBox TextBoxbookname;
		protected System.Web.UI.WebControls.TextBox TextBoxpublish;
		protected System.Web.UI.WebControls.Button Buttonconfirm;
		protected System.Web.UI.WebControls.DataGrid DataGridbook;
		protected System.Web.UI.WebControls.Button Buttonclear;
		MySqlConnection myconn=new MySqlConnection();
		private void Page_Load(object sender, System.EventArgs e)
		{

		}

		#region Web 窗体设计器生成的代码
		override protected void OnInit(EventArgs e)
		{
			//
			// CODEGEN: 该调用是 ASP.NET Web 窗体设计器所必需的。
			//
			InitializeComponent();
			base.OnInit(e);
		}
		
		/// <summary>
		/// 设计器支持所需的方法 - 不要使用代码编辑器修改
		/// 此方法的内容。
		/// </summary>
		private void InitializeComponent()
		{    
			this.Buttonconfirm.Click += new System.EventHandler(this.Buttonconfirm_Click);
			this.Buttonclear.Click += new System.EventHandler(this.Buttonclear_Click);
			this.Load += new System.EventHandler(this.Page_Load);

		}
		#endregion

		private void Buttonconfirm_Click(object sender, System.EventArgs e)
		{
			myconn.ConnectionString=ConfigurationSettings.AppSettings["ConnectionString"];
			myconn.Open();
			try
			{
				// Each input is wrapped in % wildcards and is not trimmed. Entering 12 becomes
				// %12% and matches A123, while an empty box becomes % and matches any value that
				// is not NULL. All three conditions must hold, so a row whose b_publish is NULL
				// never appears.
				string booknumber="%"+TextBoxbooknumber.Text+"%";
				string bookname="%"+TextBoxbookname.Text+"%";
				string publish="%"+TextBoxpublish.Text+"%";
				string querystr="select * from bookinfo where b_number like ?booknumber and b_name like ?bookname and b_publish like ?publish ";
				MySqlDataAdapter result=new MySqlDataAdapter(querystr,myconn);
				result.SelectCommand.Parameters.Add(new MySqlParameter("?booknumber",booknumber));
				result.SelectCommand.Parameters.Add(new MySqlParameter("?bookname",bookname));
				result.SelectCommand.Parameters.Add(new MySqlParameter("?publish",publish));
				DataSet mydataset=new DataSet();
				// Fill names the result table bookinfo, and the next line looks the table up by
				// that name.
				result.Fill(mydataset,"bookinfo");
				DataGridbook.DataSource=mydataset.Tables["bookinfo"].DefaultView;
				DataGridbook.DataBind();
			}
			finally
			{
				myconn.Close();
			}
		}

		private void Buttonclear_Click(object sender, System.EventArgs e)
		{
			TextBoxbookname.Text="";
			TextBoxbooknumber.Text="";
			TextBoxpublish.Text="";
		}
	}
}
