/*
 * Tests registration, login, password reset, API key checks, company creation and access grants
 * through the API context and the Portal helpers. Each test registers new users under unique
 * addresses, so tests do not interfere. The portal's refusals reach the tests as exceptions whose
 * message carries the server's text, which the tests match.
 */
using System;
using System.Linq;
using System.Net;
using System.Net.Http;
using VeldaVia;
using Xunit;

public class SecurityTests
{
    [Fact]
    public void RegisteredUserLogsInWithMailedPassword()
    {
        string email, password;
        var ctx = Portal.Register(out email, out password);
        // A freshly registered session has no company; COMPANYNAME holds the placeholder text
        // "Компания не выбрана".
        Assert.Equal(email, ctx.session.EMAIL);
        Assert.Equal("Компания не выбрана", ctx.session.COMPANYNAME);
    }

    [Fact]
    public void WrongPasswordRepeatedRegistrationAndCallsWithoutValidApiKeyAreRefused()
    {
        string email, password;
        Portal.Register(out email, out password);
        // A wrong password is refused with the same "user not found" text as an unknown user.
        Assert.Contains("Пользователь не найден", Assert.Throws<Exception>(() => new QuararexApiContext(Portal.Api, Portal.Root, email, password + "x")).Message);
        // Registering the same address again is refused with a message that names it.
        Assert.Contains(string.Format("Пользователь {0} уже зарегистрирован", email), Assert.Throws<Exception>(() => new QuararexApiContext().Register("Again", email)).Message);
        // A call with no api_key at all is answered 401.
        Assert.Equal(HttpStatusCode.Unauthorized, new HttpClient().GetAsync(Portal.Api + "Companies/").Result.StatusCode);
        // A session whose key the portal never issued gets the "Api key is not valid" error.
        var stranger = new QuararexApiContext { session = new API_SESSION { APIKEY = Guid.NewGuid().ToString("N") } };
        Assert.Equal("Api key is not valid", Assert.Throws<Exception>(() => stranger.GetCompanies()).Message);
    }

    [Fact]
    public void ResetMailsNewPasswordThatReplacesTheOldOne()
    {
        string email, old;
        var ctx = Portal.Register(out email, out old);
        // A reset mails a new password in the same format as registration.
        var fresh = Portal.Mail(() => ctx.Reset(email), email, Portal.Password);
        Assert.Equal(email, new QuararexApiContext(Portal.Api, Portal.Root, email, fresh).session.EMAIL);
        // The old password stops working once the reset has run.
        Assert.Contains("Пользователь не найден", Assert.Throws<Exception>(() => new QuararexApiContext(Portal.Api, Portal.Root, email, old)).Message);
    }
}

public class CompanyTests
{
    [Fact]
    public void AddedCompanyIsAllowedToItsUserAndBecomesSessionCompanyOnlyWithAccess()
    {
        Guid company;
        var ctx = Portal.WithCompany(out company);
        // A session without a company is not found by api_key (Include("COMPANY") joins it), so that login is tried here.
        var again = new QuararexApiContext(ctx.session.APIKEY).session;
        Assert.Equal(ctx.session.USER_GUID, again.USER_GUID);
        Assert.Equal(company, again.COMPANY_GUID);
        Assert.StartsWith("Company ", again.COMPANYNAME);
        // Switching to a company the user has no access row for is refused.
        Assert.Contains("Доступ к компании не предоставлен", Assert.Throws<Exception>(() => ctx.ChangeCompany(Guid.NewGuid().ToString())).Message);
        ctx.AddCompany(new WH_COMPANIES { COMPANY_NAME = "No key " + company });
        // A company added without an EXT_KEY is still granted to its user and is listed with a
        // null key.
        Assert.Contains(ctx.GetAllowedCompanies(), r => r.COMPANY.COMPANY_NAME == "No key " + company && r.COMPANY.EXT_KEY == null);
    }

    [Fact]
    public void AccessToUserRegistersUnknownEmailByMailAndGrantsTheCompanyOnce()
    {
        Guid company, other;
        var owner = Portal.WithCompany(out company);
        var email = Portal.NewEmail().Replace("@", "+x@");
        // A user of another company cannot grant this company to anyone.
        Assert.Contains("Доступ к компании не предоставлен", Assert.Throws<Exception>(() => Portal.WithCompany(out other).AccessToUser(email, company.ToString())).Message);
        // Granting to an unknown address registers that user and mails its password.
        var password = Portal.Mail(() => owner.AccessToUser(email, company.ToString()), email, Portal.Password);
        var user = new QuararexApiContext(Portal.Api, Portal.Root, email, password);
        // The new user's session already has the granted company selected, and that company is its
        // only grant.
        Assert.Equal(company, user.session.COMPANY_GUID);
        Assert.Equal(company, user.GetAllowedCompanies().Single().ALLOW_TO_GUID);
        // A second grant of the same company to the same user is refused.
        Assert.Contains(string.Format("Доступ пользователю {0} уже был предоставлен", email), Assert.Throws<Exception>(() => user.AccessToUser(email, company.ToString())).Message);
    }

    [Fact]
    public void MailedAccessCodeUsedByAnotherCompanyAndConfirmedListsTheGrantingCompanyForIt()
    {
        Guid granting, other;
        var owner = Portal.WithCompany(out granting);
        var partner = Portal.WithCompany(out other);
        // The access code is mailed to the owner; the lazy group captures the text between the
        // quotes.
        var code = Portal.Mail(() => owner.AccessToCompany(), owner.session.EMAIL, "активировать код '(.+?)'");
        partner.AccessToCompanyUseKey(code);
        var access = owner.GetCompanyAccess().Single();
        Assert.Equal(other, access.ALLOW_TO_GUID);
        // Using the code creates a row on the owner's side for the partner company, but the row is
        // not allowed yet, so the partner sees no companies.
        Assert.False(access.IS_ALLOWED);
        Assert.Empty(partner.GetCompanies());
        // Confirming the row sends a mail that the test awaits.
        Portal.Mail(() => owner.AccessToCompanyConfirm(access.GUID_RECORD.ToString()), owner.session.EMAIL, "(Доступ к справочникам компании '.+' предоставлен)");
        Assert.True(owner.GetCompanyAccessDetails(access.GUID_RECORD).IS_ALLOWED);
        // Once the row is allowed, the partner lists and reads the granting company.
        Assert.Equal(granting, partner.GetCompanies().Single().GUID_RECORD);
        Assert.Equal(granting, partner.GetCompanyDetails(granting).GUID_RECORD);
    }

    [Fact]
    public void CompanyAccessRowsAreAddedListedReadUpdatedAndDeleted()
    {
        Guid company, other;
        var ctx = Portal.WithCompany(out company);
        Portal.WithCompany(out other);
        ctx.AddCompanyAccess(new SEC_COMPANIES_ACCESS { COMPANY_GUID = company, ALLOW_TO_GUID = other, SECURITY_CODE = "1234" });
        var row = ctx.GetCompanyAccess().Single();
        // The read row resolves ALLOW_TO_GUID into the ALLOW_COMPANY record.
        Assert.Equal(other, row.ALLOW_COMPANY.GUID_RECORD);
        row.IS_ALLOWED = true;
        ctx.UpdateCompanyAccess(row);
        Assert.True(ctx.GetCompanyAccessDetails(row.GUID_RECORD).IS_ALLOWED);
        ctx.DeleteCompanyAccess(row.GUID_RECORD.ToString());
        Assert.Empty(ctx.GetCompanyAccess());
    }
}
