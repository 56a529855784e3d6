// Drives the running site (bash start.sh test) over HTTP, as a browser does.
using System.Net;
using System.Text.RegularExpressions;
using Xunit;

public class SiteTests
{
	/// <summary>
	/// One client serves every test and does not follow redirects, so a test can read a 302 status
	/// and its Location header. Its handler keeps cookies by default, so a session set by LogIn
	/// carries over to later requests.
	/// </summary>
	static readonly HttpClient client = new HttpClient(new HttpClientHandler { AllowAutoRedirect = false }) { BaseAddress = new Uri("http://localhost:8080/") };

	// Gets the page, then posts back its hidden fields with the given inputs and button.
	static async Task<HttpResponseMessage> Post(string page, params string[] inputs)
	{
		string html = await client.GetStringAsync(page);
		// The pattern only matches hidden inputs whose attributes come in the order type, name,
		// id, value. Values are HTML-decoded because the page encodes them, and posting them still
		// encoded would not reproduce what a browser sends.
		var form = Regex.Matches(html, "type=\"hidden\" name=\"([^\"]*)\" id=\"[^\"]*\" value=\"([^\"]*)\"")
			.Select(m => KeyValuePair.Create(m.Groups[1].Value, WebUtility.HtmlDecode(m.Groups[2].Value))).ToList();
		// The inputs are read as name/value pairs, so an odd count throws when it reads inputs[i +
		// 1].
		for (int i = 0; i < inputs.Length; i += 2)
			form.Add(KeyValuePair.Create(inputs[i], inputs[i + 1]));
		return await client.PostAsync(page, new FormUrlEncodedContent(form));
	}

	static async Task<string> PostText(string page, params string[] inputs)
	{
		var response = await Post(page, inputs);
		// Any status other than 200, such as a redirect back to login, fails here before the body
		// is read.
		Assert.Equal(HttpStatusCode.OK, response.StatusCode);
		return await response.Content.ReadAsStringAsync();
	}

	static Task<HttpResponseMessage> LogIn()
	{
		// An image button posts the click point as .x and .y fields, and any coordinates inside
		// the button count as a click.
		return Post("login.aspx", "TextBoxusername", "admin", "TextBoxpwd", "PASSWORD_PLACEHOLDER", "ImageButton1.x", "5", "ImageButton1.y", "5");
	}

	[Fact]
	public async Task PagesAskForLoginAndRightLoginRedirectsToFramePage()
	{
		// This client has its own empty cookie store, so it is never logged in and each protected
		// page should redirect to login.
		var anonymous = new HttpClient(new HttpClientHandler { AllowAutoRedirect = false }) { BaseAddress = client.BaseAddress };
		foreach (string page in new[] { "addbook.aspx", "addborrowbookinfo.aspx" })
			Assert.Contains("login.aspx", (await anonymous.GetAsync(page)).Headers.Location?.ToString());
		var response = await LogIn();
		Assert.Equal(HttpStatusCode.Found, response.StatusCode);
		Assert.EndsWith("index.htm", response.Headers.Location!.ToString());
	}

	[Theory]
	[InlineData("admin", "wrong")]
	[InlineData("admin", "")]
	public async Task WrongOrEmptyLoginShowsError(string user, string password)
	{
		// A refused login answers 200 with the error label, not a redirect, so PostText's status
		// check passes.
		string html = await PostText("login.aspx", "TextBoxusername", user, "TextBoxpwd", password, "ImageButton1.x", "5", "ImageButton1.y", "5");
		Assert.Contains("id=\"Labelerrorinfo\"", html);
	}

	[Fact]
	public async Task FramePageLinksTheThreePagesInMain()
	{
		// The frame pages are fetched under the session cookie set here.
		await LogIn();
		string index = await client.GetStringAsync("index.htm");
		Assert.Contains("src=\"left.aspx\"", index);
		Assert.Contains("name=\"main\"", index);
		string left = await client.GetStringAsync("left.aspx");
		foreach (string page in new[] { "addbook.aspx", "querybook.aspx", "addborrowbookinfo.aspx" })
			Assert.Contains($"href=\"{page}\" target=\"main\"", left);
	}

	// Adds a book through addbook.aspx and returns the page's answer.
	static async Task<string> AddBook(string number, string name, string publish)
	{
		await LogIn();
		return await PostText("addbook.aspx", "TextBoxbooknumber", number, "TextBoxbookname", name, "DropDownListbookstatus", "未借",
			"TextBoxauthor", "作者", "TextBoxpublish", publish, "Buttonadd", "添加");
	}

	/// <summary>
	/// Clock ticks keep numbers distinct across runs, so repeated test runs don't collide with
	/// books already stored.
	/// </summary>
	static string NewNumber() => "T" + DateTime.Now.Ticks;

	[Fact]
	public async Task AddBookRefusesARepeatedNumber()
	{
		string number = NewNumber();
		Assert.Contains("添加成功！", await AddBook(number, "书名", "出版社"));
		string again = await AddBook(number, "书名", "出版社");
		Assert.Contains("不能输入重复的图书编号", again);
		Assert.DoesNotContain("添加成功！", again);
	}

	[Fact]
	public async Task QueryListsOnlyBooksWithAllParts()
	{
		string tag = NewNumber();
		await AddBook(tag + "A", "甲" + tag, "东方出版社");
		await AddBook(tag + "B", "乙" + tag, "西方出版社");
		await AddBook(tag + "C", "丙", "东方出版社");
		// With an empty number, the test expects only the name and publisher filters to apply.
		// Book A matches both, B fails on publisher, and C's name lacks the tag.
		string html = await PostText("querybook.aspx", "TextBoxbooknumber", "", "TextBoxbookname", tag, "TextBoxpublish", "东方", "Buttonconfirm", "查询");
		Assert.Contains($"<td>{tag}A</td><td>甲{tag}</td><td>未借</td><td>作者</td><td>东方出版社</td>", html);
		Assert.DoesNotContain(tag + "B", html);
		Assert.DoesNotContain(tag + "C", html);
	}

	[Fact]
	public async Task BorrowingMarksTheBookLent()
	{
		string number = NewNumber();
		await AddBook(number, "借阅书", "出版社");
		string html = await PostText("addborrowbookinfo.aspx", "TextBoxbooknumber", number, "TextBoxbookname", "借阅书",
			"TextBoxborrower", "张三", "Buttonconfirm", "确定");
		Assert.Contains("借书登记成功！", html);
		// The book is already lent, so a second borrower must not get the success message.
		Assert.DoesNotContain("借书登记成功！", await PostText("addborrowbookinfo.aspx", "TextBoxbooknumber", number, "TextBoxbookname", "借阅书",
			"TextBoxborrower", "李四", "Buttonconfirm", "确定"));
		html = await PostText("querybook.aspx", "TextBoxbooknumber", number, "TextBoxbookname", "", "TextBoxpublish", "", "Buttonconfirm", "查询");
		Assert.Contains("<td>已借</td>", html);
	}
}
