/*
 * Checks a submitted user name and password against two values held in fields of the page. On a
 * match it issues a forms-authentication cookie and redirects to index.htm. The error label is
 * hidden on each load and shown only after a failed click.
 */
namespace library
{
	using System;
	using System.Drawing;
	using System.Web;
	using System.Web.Security;
	using System.Web.UI;
	using System.Web.UI.WebControls;
	using System.Web.UI.HtmlControls;

	/// <summary>
	///		login 的摘要说明。
	/// </summary>
	public class login : System.Web.UI.Page
	{
		private string username="admin";
		private string pwd="PASSWORD_PLACEHOLDER";
		protected System.Web.UI.WebControls.Image Image2;
		protected System.Web.UI.WebControls.TextBox TextBoxusername;
		protected System.Web.UI.WebControls.Label Labelusername;
		protected System.Web.UI.WebControls.Label Labelpwd;
		protected System.Web.UI.WebControls.Button Buttoncancel;
		protected System.Web.UI.WebControls.Label Labelerrorinfo;
		protected System.Web.UI.WebControls.TextBox TextBoxpwd;
		protected System.Web.UI.WebControls.Label Label1;
		protected System.Web.UI.WebControls.Image Image1;
		protected System.Web.UI.WebControls.ImageButton ImageButton1;
	
		private void Page_Load(object sender, System.EventArgs e)
		{
			Labelerrorinfo.Visible=false;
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
			this.ImageButton1.Click += new System.Web.UI.ImageClickEventHandler(this.ImageButton1_Click);
			this.Load += new System.EventHandler(this.Page_Load);

		}
		#endregion

		private void ImageButton1_Click(object sender, System.Web.UI.ImageClickEventArgs e)
		{
			string myusername=TextBoxusername.Text.Trim();
			string mypwd=TextBoxpwd.Text.Trim();
			// Input that is blank after trimming fails without any comparison. Otherwise both
			// values must equal the fields exactly, case included, because string.Equals compares
			// ordinally.
			if(myusername.Equals("")||mypwd.Equals(""))
			 Labelerrorinfo.Visible=true;
			 else if(username.Equals(myusername)&&pwd.Equals(mypwd))			
			{
				// The false argument makes the cookie non-persistent, so it lasts only for the
				// browser session.
				FormsAuthentication.SetAuthCookie(myusername,false);
				Response.Redirect("index.htm");
			}
		   else
			Labelerrorinfo.Visible=true;
		}
	}
}
