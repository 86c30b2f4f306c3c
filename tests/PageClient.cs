// Test helper: one browser session on the served page: it signs in on logout.aspx, GETs pages and posts them back
// with the page's own hidden fields and form values, as a browser does.
using System;
using System.Collections.Generic;
using System.Net;
using System.Net.Http;
using System.Text.RegularExpressions;
using System.Web;

public class PageClient
{
    public static readonly string BaseUrl = Environment.GetEnvironmentVariable("DOCTEMPLATE_URL") ?? "http://127.0.0.1:8080";
    public const string Page = "/Inventory/DocumentTemplate_New.aspx";
    public const string Query = "&LangID=2&StaffID=1&StaffRoleID=1&InvenID=1";

    private readonly HttpClient http;
    public string Url;
    public HttpStatusCode Status;
    public string Location;
    public string ContentDisposition;
    public string Html;

    public PageClient(bool signIn = true)
    {
        http = new HttpClient(new HttpClientHandler { AllowAutoRedirect = false, CookieContainer = new CookieContainer() });
        http.Timeout = TimeSpan.FromMinutes(3);
        if (signIn)
        {
            Get("/logout.aspx");
            Post("", "UserName", "tester", "SignIn", "Sign in");
        }
    }

    // GET Page?query (or any path starting with /).
    public PageClient Open(string query)
    {
        return Get(Page + "?" + query + Query);
    }

    public PageClient Get(string url)
    {
        Url = url;
        return Send(http.GetAsync(BaseUrl + url).Result);
    }

    // Posts the current page back with __EVENTTARGET = eventTarget; nameValues (name, value, ...) replace the form's values of those names
    // (a name given several times posts each value; a null value leaves the name out).
    public PageClient Post(string eventTarget, params string[] nameValues)
    {
        return Send(http.PostAsync(BaseUrl + Url, new FormUrlEncodedContent(Form(eventTarget, nameValues))).Result);
    }

    // The same post as multipart/form-data, with the file (fileName, content) in the file input fileField.
    public PageClient PostFile(string eventTarget, string fileField, string fileName, byte[] content, params string[] nameValues)
    {
        MultipartFormDataContent body = new MultipartFormDataContent();
        foreach (KeyValuePair<string, string> field in Form(eventTarget, nameValues))
        {
            body.Add(new StringContent(field.Value), field.Key);
        }
        body.Add(new ByteArrayContent(content), fileField, fileName);
        return Send(http.PostAsync(BaseUrl + Url, body).Result);
    }

    private List<KeyValuePair<string, string>> Form(string eventTarget, string[] nameValues)
    {
        List<KeyValuePair<string, string>> form = FormValues();
        form.RemoveAll(f => f.Key == "__EVENTTARGET" || f.Key == "__EVENTARGUMENT");
        form.Add(new KeyValuePair<string, string>("__EVENTTARGET", eventTarget));
        form.Add(new KeyValuePair<string, string>("__EVENTARGUMENT", ""));
        for (int i = 0; i < nameValues.Length; i += 2)
        {
            string name = nameValues[i];
            form.RemoveAll(f => f.Key == name);
        }
        for (int i = 0; i < nameValues.Length; i += 2)
        {
            if (nameValues[i + 1] != null)
            {
                form.Add(new KeyValuePair<string, string>(nameValues[i], nameValues[i + 1]));
            }
        }
        return form;
    }

    // Follows the redirect the last answer gave.
    public PageClient Follow()
    {
        return Get(Location);
    }

    private PageClient Send(HttpResponseMessage response)
    {
        Status = response.StatusCode;
        Location = response.Headers.Location == null ? null : response.Headers.Location.OriginalString;
        ContentDisposition = response.Content.Headers.ContentDisposition == null ? null : response.Content.Headers.ContentDisposition.ToString();
        Html = response.Content.ReadAsStringAsync().Result;
        return this;
    }

    // The form values a browser would post: inputs (checked boxes only), each select's selected option, textareas.
    public List<KeyValuePair<string, string>> FormValues()
    {
        List<KeyValuePair<string, string>> form = new List<KeyValuePair<string, string>>();
        foreach (Match m in Regex.Matches(Html, "<input([^>]*)>"))
        {
            string name = Attribute(m.Groups[1].Value, "name");
            string type = Attribute(m.Groups[1].Value, "type") ?? "text";
            if (name == null || type == "submit" || type == "button" || type == "file" || (type == "checkbox" && !m.Groups[1].Value.Contains("checked")))
            {
                continue;
            }
            form.Add(new KeyValuePair<string, string>(name, Attribute(m.Groups[1].Value, "value") ?? ""));
        }
        foreach (Match m in Regex.Matches(Html, "<select name=\"([^\"]*)\"[^>]*>(.*?)</select>", RegexOptions.Singleline))
        {
            Match selected = Regex.Match(m.Groups[2].Value, "<option selected=\"selected\" value=\"([^\"]*)\"");
            if (!selected.Success)
            {
                selected = Regex.Match(m.Groups[2].Value, "<option value=\"([^\"]*)\"");
            }
            if (selected.Success)
            {
                form.Add(new KeyValuePair<string, string>(m.Groups[1].Value, HttpUtility.HtmlDecode(selected.Groups[1].Value)));
            }
        }
        foreach (Match m in Regex.Matches(Html, "<textarea[^>]*name=\"([^\"]*)\"[^>]*>(.*?)</textarea>", RegexOptions.Singleline))
        {
            form.Add(new KeyValuePair<string, string>(m.Groups[1].Value, HttpUtility.HtmlDecode(m.Groups[2].Value).TrimStart('\r', '\n')));
        }
        return form;
    }

    // The text of the element with that id (a label's span), or of the selected option of that select.
    public string Text(string id)
    {
        Match m = Regex.Match(Html, "<select name=\"" + id + "\"[^>]*>.*?<option selected=\"selected\" value=\"[^\"]*\">([^<]*)<", RegexOptions.Singleline);
        if (!m.Success)
        {
            m = Regex.Match(Html, "id=\"" + id + "\"[^>]*>([^<]*)<");
        }
        return m.Success ? HttpUtility.HtmlDecode(m.Groups[1].Value) : null;
    }

    // The value attribute of the input with that id, or the selected value of that select.
    public string Value(string id)
    {
        foreach (KeyValuePair<string, string> field in FormValues())
        {
            if (field.Key == id)
            {
                return field.Value;
            }
        }
        return null;
    }

    // The opening tag of the element with that id.
    public string Tag(string id)
    {
        Match m = Regex.Match(Html, "<[a-z]+ [^>]*id=\"" + id + "\"[^>]*>");
        return m.Success ? m.Value : null;
    }

    private static string Attribute(string attributes, string name)
    {
        Match m = Regex.Match(attributes, "\\b" + name + "=\"([^\"]*)\"");
        return m.Success ? HttpUtility.HtmlDecode(m.Groups[1].Value) : null;
    }
}
