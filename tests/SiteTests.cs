// Drives the running site (bash start.sh test) over HTTP, as a browser does.
using System.Net;
using System.Text.RegularExpressions;
using Xunit;

public class SiteTests
{
	static readonly HttpClient client = new HttpClient(new HttpClientHandler { AllowAutoRedirect = false }) { BaseAddress = new Uri("http://localhost:8080/") };

	// Gets the page, then posts back its hidden fields with the given inputs and button.
	static async Task<HttpResponseMessage> Post(string page, params string[] inputs)
	{
		string html = await client.GetStringAsync(page);
		var form = Regex.Matches(html, "type=\"hidden\" name=\"([^\"]*)\" id=\"[^\"]*\" value=\"([^\"]*)\"")
			.Select(m => KeyValuePair.Create(m.Groups[1].Value, WebUtility.HtmlDecode(m.Groups[2].Value))).ToList();
		for (int i = 0; i < inputs.Length; i += 2)
			form.Add(KeyValuePair.Create(inputs[i], inputs[i + 1]));
		return await client.PostAsync(page, new FormUrlEncodedContent(form));
	}

	static async Task<string> PostText(string page, params string[] inputs)
	{
		var response = await Post(page, inputs);
		Assert.Equal(HttpStatusCode.OK, response.StatusCode);
		return await response.Content.ReadAsStringAsync();
	}

	[Fact]
	public async Task RightLoginRedirectsToFramePage()
	{
		var response = await Post("login.aspx", "TextBoxusername", "admin", "TextBoxpwd", "PASSWORD_PLACEHOLDER", "ImageButton1.x", "5", "ImageButton1.y", "5");
		Assert.Equal(HttpStatusCode.Found, response.StatusCode);
		Assert.EndsWith("index.htm", response.Headers.Location!.ToString());
	}

	[Theory]
	[InlineData("admin", "wrong")]
	[InlineData("admin", "")]
	public async Task WrongOrEmptyLoginShowsError(string user, string password)
	{
		string html = await PostText("login.aspx", "TextBoxusername", user, "TextBoxpwd", password, "ImageButton1.x", "5", "ImageButton1.y", "5");
		Assert.Contains("id=\"Labelerrorinfo\"", html);
	}

	[Fact]
	public async Task FramePageLinksTheThreePagesInMain()
	{
		string index = await client.GetStringAsync("index.htm");
		Assert.Contains("src=\"left.aspx\"", index);
		Assert.Contains("name=\"main\"", index);
		string left = await client.GetStringAsync("left.aspx");
		foreach (string page in new[] { "addbook.aspx", "querybook.aspx", "addborrowbookinfo.aspx" })
			Assert.Contains($"href=\"{page}\" target=\"main\"", left);
	}
}
