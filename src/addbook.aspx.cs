/*
 * Adds a book record to the bookinfo table from form input and refuses a book number that already
 * exists. Page_Load binds the two-value status list on the first request and hides the result box
 * on every request, so a message appears only on the postback whose click handler makes it visible
 * again. Buttonadd_Click checks the number with a count query before it inserts, and
 * Buttonclear_Click resets the text inputs.
 */
namespace library
{
	using System;
	using System.Web;
	using System.Web.UI.WebControls;
	using System.Web.UI.HtmlControls;
	using System.Configuration;
	using MySql.Data.MySqlClient;

	/// <summary>
	///		addbook 的摘要说明。
	/// </summary>
	public class addbook : System.Web.UI.Page
	{
		protected System.Web.UI.WebControls.Label Labelbooknumber;
		protected System.Web.UI.WebControls.TextBox TextBoxbooknumber;
		protected System.Web.UI.WebControls.Label Labelbookname;
		protected System.Web.UI.WebControls.Label Labelstatus;
		protected System.Web.UI.WebControls.Label Labelauthor;
		protected System.Web.UI.WebControls.TextBox TextBoxauthor;
		protected System.Web.UI.WebControls.Label Labelpublish;
		protected System.Web.UI.WebControls.TextBox TextBoxpublish;
		protected System.Web.UI.WebControls.Button Buttonadd;

		/// <summary>
		/// Created without settings for each page instance; each click handler assigns the
		/// connection string before opening it.
		/// </summary>
		MySqlConnection myconn=new MySqlConnection();
		protected System.Web.UI.WebControls.Button Buttonclear;
		protected System.Web.UI.WebControls.TextBox TextBoxresult;
		protected System.Web.UI.WebControls.RequiredFieldValidator RequiredFieldValidator1;
		protected System.Web.UI.WebControls.DropDownList DropDownListbookstatus;
		protected System.Web.UI.WebControls.RequiredFieldValidator RequiredFieldValidator2;
		protected System.Web.UI.WebControls.Label Labelinsertbook;
		protected System.Web.UI.WebControls.TextBox TextBoxbookname;
		private void Page_Load(object sender, System.EventArgs e)
		{
            // Hidden on every request, postbacks included, so an earlier result does not stay on
            // screen unless a handler shows it again.
            TextBoxresult.Visible=false;
			if(!this.Page.IsPostBack)
			{
				// These two strings become the stored b_status values, and addborrowbookinfo only
				// lends books whose status equals the first one. The list is bound only on the
				// first load so that the user's selection survives postback.
				System.Collections.ArrayList status=new System.Collections.ArrayList();
				status.Add("未借");
				status.Add("已借");
				DropDownListbookstatus.DataSource=status;
				DropDownListbookstatus.DataBind();
			}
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
			this.Buttonadd.Click += new System.EventHandler(this.Buttonadd_Click);
			this.Buttonclear.Click += new System.EventHandler(this.Buttonclear_Click);
			this.Load += new System.EventHandler(this.Page_Load);

		}
		#endregion

		private void Buttonclear_Click(object sender, System.EventArgs e)
		{
			TextBoxbooknumber.Text="";
			TextBoxauthor.Text="";
			TextBoxpublish.Text="";
			TextBoxresult.Text="";
			TextBoxbookname.Text="";
		}

		private void Buttonadd_Click(object sender, System.EventArgs e)
		{
			myconn.ConnectionString=ConfigurationSettings.AppSettings["ConnectionString"];
			myconn.Open();
			try
			{
				string booknumber=TextBoxbooknumber.Text.Trim();
				string bookname=TextBoxbookname.Text.Trim();
				string status=DropDownListbookstatus.SelectedItem.Text.Trim();
				string author=TextBoxauthor.Text.Trim();
				string publish=TextBoxpublish.Text.Trim();
				string strinsert="insert into bookinfo(b_number,b_name,b_status,b_author,b_publish) values(?booknumber,?bookname,?status,?author,?publish)";
				TextBoxresult.Text=strinsert;
				MySqlCommand cmdinsert=new MySqlCommand(strinsert,myconn);
				cmdinsert.Parameters.Add(new MySqlParameter("?booknumber",booknumber));
				cmdinsert.Parameters.Add(new MySqlParameter("?bookname",bookname));
				cmdinsert.Parameters.Add(new MySqlParameter("?status",status));
				cmdinsert.Parameters.Add(new MySqlParameter("?author",author));
				cmdinsert.Parameters.Add(new MySqlParameter("?publish",publish));
				string strCount="select  count(*)  from  bookinfo where b_number=?booknumber";
				MySqlCommand cmdCount=new MySqlCommand(strCount,myconn);
				cmdCount.Parameters.Add(new MySqlParameter("?booknumber",TextBoxbooknumber.Text.Trim()));
				// ExecuteScalar returns the count, which is compared as text. For example, a
				// number already present once yields "1" and takes the duplicate branch, while "0"
				// allows the insert.
				string strvalue=cmdCount.ExecuteScalar().ToString();
				TextBoxresult.Text=strvalue;
				myconn.Close();
				myconn.Open();

				if(strvalue.Equals("0"))
				{
				// The insert command built above carries the trimmed values. On success the text
				// inputs are cleared, but the status selection is kept.
				cmdinsert.ExecuteNonQuery();
				TextBoxresult.Visible=true;
				TextBoxresult.Text="添加成功！";
				TextBoxbooknumber.Text="";
				TextBoxauthor.Text="";
				TextBoxpublish.Text="";
				TextBoxbookname.Text="";				
				}
				else
				{
					TextBoxresult.Visible=true;
					TextBoxresult.Text="不能输入重复的图书编号";
				}
			}
			finally
			{
				myconn.Close();
			}
		}
	}
}
