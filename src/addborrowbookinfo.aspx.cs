/*
 * Records a loan of a book. The confirm handler inserts a borrowbookinfo row only when bookinfo
 * holds that book number with the not-lent status, and then marks the book as lent. The status
 * strings must match those bound on the add-book page, because both queries compare them
 * literally. Page_Load fills the start-date box with today's date and hides the result label on
 * each request.
 */
namespace library
{
	using System;
	using System.Web;
	using System.Web.Security;
	using System.Web.UI;
	using System.Configuration;
	using System.Web.UI.WebControls;
	using System.Web.UI.HtmlControls;
	using MySql.Data.MySqlClient;
	/// <summary>
	///		addborrowbookinfo 的摘要说明。
	/// </summary>
	public class addborrowbookinfo : System.Web.UI.Page
	{
		protected System.Web.UI.WebControls.Label Labelbooknumber;
		protected System.Web.UI.WebControls.Label Labelbookname;
		protected System.Web.UI.WebControls.Label Labelborrower;
		protected System.Web.UI.WebControls.Label Labelbegindate;
		protected System.Web.UI.WebControls.TextBox TextBoxbooknumber;
		protected System.Web.UI.WebControls.TextBox TextBoxbookname;
		protected System.Web.UI.WebControls.TextBox TextBoxborrower;
		protected System.Web.UI.WebControls.TextBox TextBoxstartdate;
		protected System.Web.UI.WebControls.Button Buttonconfirm;
		protected System.Web.UI.WebControls.Button Buttoncancel;
		protected System.Web.UI.WebControls.Label Labelinsertborrerinfo;
		MySqlConnection myconn=new MySqlConnection();
		protected System.Web.UI.WebControls.Button Button1;
		protected System.Web.UI.WebControls.RequiredFieldValidator RequiredFieldValidator1;
		protected System.Web.UI.WebControls.RequiredFieldValidator RequiredFieldValidator2;
		protected System.Web.UI.WebControls.RequiredFieldValidator RequiredFieldValidator3;
		protected System.Web.UI.WebControls.Label Labelresult;
	
		private void Page_Load(object sender, System.EventArgs e)
		{
			// This runs on postbacks too, so any edit to this box is overwritten. The confirm
			// handler ignores the box and takes the current date itself.
			TextBoxstartdate.Text=System.DateTime.Now.ToShortDateString();
			Labelresult.Visible=false;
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
			this.Buttoncancel.Click += new System.EventHandler(this.Buttoncancel_Click);
			this.Load += new System.EventHandler(this.Page_Load);

		}
		#endregion

		private void Buttoncancel_Click(object sender, System.EventArgs e)
		{
			TextBoxbookname.Text="";
			TextBoxbooknumber.Text="";
			TextBoxborrower.Text="";
		}

		private void Buttonconfirm_Click(object sender, System.EventArgs e)
		{
			myconn.ConnectionString=ConfigurationSettings.AppSettings["ConnectionString"];
			myconn.Open();
			try
			{
				string booknumber=TextBoxbooknumber.Text.Trim();
				string bookname=TextBoxbookname.Text.Trim();
				string borrower=TextBoxborrower.Text.Trim();
				string begindate=System.DateTime.Now.ToShortDateString();
				string status="未还";
				// The INSERT ... SELECT produces one row for each matching bookinfo row, so
				// nothing is inserted when the number is missing or the book's status is not the
				// free value. The inserted values come from the form, not from bookinfo.
				string strinsert="insert into borrowbookinfo(b_number,b_name,b_borrower,b_status,b_begindate) select ?booknumber,?bookname,?borrower,?status,?begindate from bookinfo where b_number=?booknumber and b_status=?free";
				MySqlCommand cmdinsert=new MySqlCommand(strinsert,myconn);
				cmdinsert.Parameters.Add(new MySqlParameter("?booknumber",booknumber));
				cmdinsert.Parameters.Add(new MySqlParameter("?bookname",bookname));
				cmdinsert.Parameters.Add(new MySqlParameter("?borrower",borrower));
				cmdinsert.Parameters.Add(new MySqlParameter("?status",status));
				cmdinsert.Parameters.Add(new MySqlParameter("?begindate",begindate));
				cmdinsert.Parameters.Add(new MySqlParameter("?free","未借"));
				int inserted=cmdinsert.ExecuteNonQuery();
				Labelresult.Visible=true;
				// For example, a number whose book is already marked lent matches no row, so
				// inserted is 0 and the failure message is shown.
				Labelresult.Text=inserted>0?"借书登记成功！":"该图书不存在或已借出";

				status="已借";
				string strupdate="update bookinfo set b_status=?status where b_number=?booknumber";
				MySqlCommand cmdupdate=new MySqlCommand(strupdate,myconn);
				cmdupdate.Parameters.Add(new MySqlParameter("?status",status));
				cmdupdate.Parameters.Add(new MySqlParameter("?booknumber",booknumber));
				// The status update runs only after a successful insert, so a failed loan leaves
				// bookinfo unchanged.
				if(inserted >0)
				{
				cmdupdate.ExecuteNonQuery();
				}
			}
			finally
			{
				myconn.Close();
			}
		}
	}
}
