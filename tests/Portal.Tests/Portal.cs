using System;
using System.Collections.Generic;
using System.Configuration;
using System.IO;
using System.Linq;
using System.Net.Http;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading;
using System.Web.Script.Serialization;
using VeldaVia;

/// <summary>
/// Shared steps of the portal tests: a new user registered through VeldaVia, its company, the
/// mail the portal sends (read from the SMTP sink's folder), and plain calls to api/ controllers
/// that VeldaVia has no method for.
/// </summary>
static class Portal
{
    public static readonly string Root = ConfigurationManager.AppSettings["RootUri"], Api = ConfigurationManager.AppSettings["ApiUri"];
    public const string Password = @"Ваш пароль: (\S+)";
    static readonly string MailDir = Environment.GetEnvironmentVariable("QUARAREX_MAIL_DIR")
        ?? Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "..", "..", "..", "..", "..", ".run", "mail");

    public static string NewEmail() { return "u" + Guid.NewGuid().ToString("N") + "@example.test"; }

    public static QuararexApiContext Register(out string email, out string password)
    {
        var address = email = NewEmail();
        password = Mail(() => new QuararexApiContext().Register("Tester", address), address, Password);
        return new QuararexApiContext(Api, Root, email, password);
    }

    /// <summary>A new user who adds a company (Companies POST), gets access to it and makes it the session's company.</summary>
    public static QuararexApiContext WithCompany(out Guid company)
    {
        string email, password, name = "Company " + Guid.NewGuid();
        var ctx = Register(out email, out password);
        ctx.AddCompany(new WH_COMPANIES { COMPANY_NAME = name, EXT_KEY = name });
        company = ctx.GetAllowedCompanies().Single(r => r.IS_ALLOWED && r.COMPANY.COMPANY_NAME == name).ALLOW_TO_GUID;
        ctx.ChangeCompany(company.ToString());
        return ctx;
    }

    /// <summary>Runs send, then waits for a new mail to the address and returns the pattern's first group in its text.</summary>
    public static string Mail(Action send, string to, string pattern)
    {
        Directory.CreateDirectory(MailDir);
        var seen = new HashSet<string>(Directory.GetFiles(MailDir, "*.eml"));
        send();
        for (int i = 0; i < 100; i++, Thread.Sleep(100))
            foreach (var text in Directory.GetFiles(MailDir, "*.eml").Where(f => !seen.Contains(f)).OrderBy(f => f).Select(File.ReadAllText))
            {
                var match = Regex.Match(text, pattern);
                if (text.Contains(to) && match.Success) return match.Groups[1].Value;
            }
        throw new Exception("No mail to " + to + " matching " + pattern);
    }

    /// <summary>A call to an api/ controller with the context's api_key; returns the body, throws it unless the status is a success.</summary>
    public static string Call(QuararexApiContext ctx, HttpMethod method, string path, object value = null)
    {
        var request = new HttpRequestMessage(method, ctx.ApiUri + path + (path.Contains("?") ? "&" : "?") + "api_key=" + ctx.session.APIKEY);
        if (value != null) request.Content = new StringContent(new JavaScriptSerializer().Serialize(value), Encoding.UTF8, "application/json");
        var response = new HttpClient().SendAsync(request).Result;
        var body = response.Content.ReadAsStringAsync().Result;
        if (!response.IsSuccessStatusCode) throw new Exception(body);
        return body;
    }

    public static T Get<T>(QuararexApiContext ctx, string path) { return new JavaScriptSerializer().Deserialize<T>(Call(ctx, HttpMethod.Get, path)); }

    /// <summary>DATECREATE of the one record that an api/ controller's filtered list holds.</summary>
    public static object Created(QuararexApiContext ctx, string path) { return Get<List<Dictionary<string, object>>>(ctx, path).Single()["DATECREATE"]; }
}
