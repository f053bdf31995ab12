/*
 * Handles account and company-access requests: login by email and password or by an existing api
 * key, switching a session's active company, granting a user access to a company, issuing,
 * redeeming and confirming access codes, registration and password reset. Actions create their own
 * repositories and resolve the caller's session from the api key, sometimes together with the
 * client address. They report failure by throwing an exception rather than returning an error
 * result. Most actions return a short confirmation string, and Login and Register return a JSON
 * session summary. Generated passwords and access codes are mailed to the user.
 */
using API.Core;
using API.Models;
using API.Models.Repository;
using System;
using System.Configuration;
using System.Linq;
using System.Net.Mail;
using System.Threading.Tasks;
using System.Web.Mvc;

namespace API.Controllers
{
    public class SecurityController : AsyncController
    {
        /// <summary>
        /// Resolves a session from the api key together with the caller's address, through the same
        /// repository call that Login uses for key-based login. Callers treat a null result as an
        /// unknown session.
        /// </summary>
        private SEC_SESSIONS GetSession(string api_key)
        {
            SEC_SESSIONS_Repository sessionsRepository = new SEC_SESSIONS_Repository();
            string userHost = HttpContext.Request.RequestContext.HttpContext.Request.UserHostAddress;
            return sessionsRepository.LogIn(userHost, api_key);
        }

        public ActionResult Index()
        {
            return View();
        }

        /// <summary>
        /// Авторизация пользователя
        /// </summary>
        /// <param name="email"></param>
        /// <returns></returns>
        public ActionResult Login(string email, string password, string api_key)
        {
            SEC_SESSIONS_Repository sessionsRepository = new SEC_SESSIONS_Repository();
            SEC_SESSIONS session = new SEC_SESSIONS();
            string userHost = HttpContext.Request.RequestContext.HttpContext.Request.UserHostAddress;

            // An empty or missing api key selects the email and password path. Any non-empty key
            // takes precedence, and email and password are then ignored.
            if (string.IsNullOrEmpty(api_key))
            {
                session = sessionsRepository.LogIn(userHost, email, password);
            }
            else
            {
                session = sessionsRepository.LogIn(userHost, api_key);
            }

            if (session == null)
            {
                throw new Exception("Сессия не найдена");
            }

            // The password hash is cleared before the user object is copied into the response
            // below, so the hash is not serialized with it.
            if (session.USER != null) session.USER.PASSWORD_HASH = null;

            // COMPANY is null while no company is chosen, which gives an empty company key and a
            // placeholder company name.
            API_SESSION api_session =
                new API_SESSION()
                {
                    APIKEY = session.APIKEY,
                    COMPANY_GUID = session.COMPANY_GUID,
                    COMPANY_KEY = session.COMPANY != null ? session.COMPANY.EXT_KEY : string.Empty,
                    COMPANYNAME = session.COMPANY != null ? session.COMPANY.COMPANY_NAME : "Компания не выбрана",
                    EMAIL = session.USER.EMAIL,
                    LOGON_DATETIME = session.LOGON_DATETIME,
                    USER_GUID = session.USER_GUID,
                    USERNAME = session.USER.USERNAME,
                    USER = session.USER
                };

            // AllowGet is needed because MVC refuses to return JSON to GET requests without it.
            return Json(api_session, JsonRequestBehavior.AllowGet);
        }

        #region /* Смена компании */

        /// <summary>
        /// Смена компании
        /// </summary>
        /// <param name="api_key">Ключ текущей сессии</param>
        /// <param name="company_key">Ключ новой компании</param>
        /// <returns></returns>
        public ActionResult ChangeCompany(string api_key, Guid company_key)
        {
            SEC_SESSIONS_Repository sessions = new SEC_SESSIONS_Repository();
            SEC_USER_COMPANIES_Repository sec_user_companies = new SEC_USER_COMPANIES_Repository();

            // The session is looked up by key alone, without the client address that GetSession
            // also passes.
            SEC_SESSIONS session = sessions.GetSession(api_key);

            sec_user_companies.SetSession(session);

            // The switch is allowed only if the session-bound repository yields an allowed link
            // whose target is the requested company.
            if (!sec_user_companies.Find().Any(r => r.ALLOW_TO_GUID == company_key && r.IS_ALLOWED))
            {
                throw new Exception("Доступ к компании не предоставлен");
            }

            session.COMPANY_GUID = company_key;

            // The changed session is marked with Edit and then written with Save. Later requests
            // that use this key see the new company.
            sessions.Edit(session);
            sessions.Save();

            return Content("ОК");
        }

        #endregion

        #region /* Доступ к компании */

        /// <summary>
        /// Дать доступ пользователю к компании
        /// </summary>
        /// <param name="api_key">Сессия пользователя с доступом к компании</param>
        /// <param name="email"></param>
        /// <param name="company_key"></param>
        /// <returns></returns>
        public ActionResult AccessToUser(string api_key, string email, Guid company_key)
        {
            SEC_SESSIONS session = GetSession(api_key);
            if (session == null)
            {
                throw new Exception("Сессия не найдена");
            }

            SEC_USERS_Repository users = new SEC_USERS_Repository();
            // SingleOrDefault throws if several users share the email. A null result means the
            // address is unknown, and that case is handled only after the caller's own rights are
            // checked.
            SEC_USERS user = users.Find().SingleOrDefault(r => r.EMAIL == email);

            SEC_USER_COMPANIES_Repository user_companies = new SEC_USER_COMPANIES_Repository();

            WH_COMPANIES_Repository companies = new WH_COMPANIES_Repository();
            WH_COMPANIES company = companies.Find().SingleOrDefault(r => r.GUID_RECORD == company_key);

            if (company == null) throw new Exception("Компания не найдена");

            // The caller must itself hold an allowed link to the company before it can grant
            // access to anyone else.
            if (!user_companies.Find().Any(r => r.USER_GUID == session.USER_GUID && r.ALLOW_TO_GUID == company.GUID_RECORD && r.IS_ALLOWED))
            {
                throw new Exception("Доступ к компании не предоставлен");
            }

            // An unknown address gets an account created on the spot, with a placeholder name and
            // a generated password that is mailed to it. The genPasswordLength setting must parse
            // as an integer, or int.Parse throws.
            if (user == null)
            {
                int length = int.Parse(ConfigurationManager.AppSettings["genPasswordLength"]);
                string password = Util.PasswordGenerator(length);
                user = users.Register(email, "NONAME", password);
                SendNewRegisterMail(email, "NONAME", password);
            }

            // Duplicate grants are refused: if the target user already has an allowed link to this
            // company, an error is raised instead of adding a second row.
            if (user_companies.Find().Any(
                r =>
                    r.USER_GUID == user.GUID_RECORD
                    && r.ALLOW_TO_GUID == company.GUID_RECORD
                    && r.IS_ALLOWED
                ))
            {
                throw new Exception(string.Format("Доступ пользователю {0} уже был предоставлен", email));
            }

            SEC_USER_COMPANIES access = new SEC_USER_COMPANIES()
                                            {
                                                ALLOW_TO_GUID = company.GUID_RECORD,
                                                GUID_RECORD = Guid.NewGuid(),
                                                IS_ALLOWED = true,
                                                SECURITY_CODE = "0000",
                                                USER_GUID = user.GUID_RECORD
                                            };

            user_companies.Add(access);
            user_companies.Save();
            // The notification mail is sent only after Save has returned.
            SendNewAccessMail(email, company.COMPANY_NAME);

            return Content("ОК");
        }

        /// <summary>
        /// Запросить доступ к компании
        /// </summary>
        /// <param name="api_key"></param>
        /// <returns></returns>
        public ActionResult AccessToCompany(string api_key)
        {
            SEC_SESSIONS session = GetSession(api_key);
            if (session == null)
            {
                throw new Exception("Сессия не найдена");
            }

            SEC_COMPANIES_ACCESS_REQUESTS_Repository companiesAccess = new SEC_COMPANIES_ACCESS_REQUESTS_Repository();
            companiesAccess.SetSession(session);
            // A five-character code is generated, stored through ProvideAccess and then mailed to
            // the session's own address.
            string password = Util.PasswordGenerator(5, false);
            companiesAccess.ProvideAccess(password);

            // session.COMPANY is dereferenced here, so this action needs a session with a company
            // already selected.
            SendProvideAccessMail(session.USER.EMAIL, session.COMPANY.COMPANY_NAME, password);

            return Content("ОК");
        }

        /// <summary>
        /// Использовать код
        /// </summary>
        /// <param name="api_key"></param>
        /// <param name="code"></param>
        /// <returns></returns>
        public ActionResult AccessToCompanyUseKey(string api_key, string code)
        {
            SEC_SESSIONS session = GetSession(api_key);
            if (session == null)
            {
                throw new Exception("Сессия не найдена");
            }

            SEC_COMPANIES_ACCESS_REQUESTS_Repository companiesAccess = new SEC_COMPANIES_ACCESS_REQUESTS_Repository();
            companiesAccess.SetSession(session);
            // Checking and applying the code is left entirely to UseAccess, and no mail follows.
            companiesAccess.UseAccess(code);

            return Content("ОК");
        }

        /// <summary>
        /// Подтвердить доступ к компании
        /// </summary>
        /// <param name="api_key">api_key</param>
        /// <param name="id">access_id</param>
        /// <returns></returns>
        public ActionResult AccessToCompanyConfirm(string api_key, Guid id)
        {
            SEC_SESSIONS session = GetSession(api_key);
            if (session == null)
            {
                throw new Exception("Сессия не найдена");
            }

            SEC_COMPANIES_ACCESS_REQUESTS_Repository companiesAccess = new SEC_COMPANIES_ACCESS_REQUESTS_Repository();
            companiesAccess.SetSession(session);
            companiesAccess.ConfirmAccess(id);

            // After ConfirmAccess, the request row is read again by its access GUID. This supplies
            // the company name for the confirmation mail to the confirming user.
            SEC_COMPANIES_ACCESS_REQUESTS row = companiesAccess.Find(r => r.ACCESS_GUID.Value.Equals(id)).SingleOrDefault();

            SendConfirmAccessMail(session.USER.EMAIL, row.COMPANY.COMPANY_NAME);

            return Content("ОК");
        }

        /// <summary>
        /// In the mail body, {0} receives the company name and {1} the access code.
        /// </summary>
        private void SendProvideAccessMail(string email, string name, string password)
        {
            string body = @"
Уважаемый пользователь!

Для получения доступа к справочникам компании '{0}' необходимо активировать код '{1}'";

            string subject = "Предоставление доступа в QUARAREX";
            QuararexMail quararexMail = new QuararexMail();
            quararexMail.Send(email, subject, string.Format(body, name, password));
        }

        /// <summary>
        /// The only placeholder, {0}, receives the company name.
        /// </summary>
        private void SendConfirmAccessMail(string email, string name)
        {
            string body = @"
Уважаемый пользователь!

Доступ к справочникам компании '{0}' предоставлен.";

            string subject = "Предоставление доступа в QUARAREX";
            QuararexMail quararexMail = new QuararexMail();
            quararexMail.Send(email, subject, string.Format(body, name));
        }

        #endregion

        /// <summary>
        /// Регистрация пользователя
        /// </summary>
        /// <param name="email"></param>
        /// <returns></returns>
        [HttpPost]
        public async Task<ActionResult> Register(string email, string name)
        {
            // The account is created with a generated password and that password is mailed. Login
            // is then called with the same email and password, so the response has the same JSON
            // shape as Login.
            int length = int.Parse(ConfigurationManager.AppSettings["genPasswordLength"]);
            SEC_USERS_Repository users = new SEC_USERS_Repository();

            string password = Util.PasswordGenerator(length);

            users.Register(email, name, password);

            SendNewRegisterMail(email, name, password);

            // Login runs through Task.Factory.StartNew and is awaited, and the ActionResult it
            // returns becomes this action's result.
            return await Task.Factory.StartNew(() => Login(email, password, string.Empty));
        }

        [HttpPost]
        public ActionResult Reset(string email)
        {
            int length = int.Parse(ConfigurationManager.AppSettings["genPasswordLength"]);
            string host = ConfigurationManager.AppSettings["SMTP_SERVER_HOST"];
            int port = int.Parse(ConfigurationManager.AppSettings["SMTP_SERVER_PORT"]);
            string quararex_email = ConfigurationManager.AppSettings["EMAIL"];
            string login = ConfigurationManager.AppSettings["LOGIN"];
            string pass = ConfigurationManager.AppSettings["PASSWORD"];
            bool useSSL = Convert.ToBoolean(ConfigurationManager.AppSettings["SMTP_USE_SSL"]);

            SEC_USERS_Repository users = new SEC_USERS_Repository();

            string password = Util.PasswordGenerator(length);

            // The new password is stored for the email before the mail containing it is sent.
            users.ResetPassword(email, password);

            // {0} receives the email and {1} the new password.
            string body = @"
Уважаемый пользователь!
Ваш пароль на портале системы электронного документооборота 'QUARAREX' был изменен.

Ваш email: {0}
Ваш пароль: {1}";

            string subject = "Изменение учетных данных в QUARAREX";

            QuararexMail quararexMail = new QuararexMail();
            quararexMail.Send(email, subject, string.Format(body, email, password));
            return Content("OK");
        }

        /// <summary>
        /// Used by Register and by AccessToUser when it creates an account. {0} receives the name,
        /// {1} the email and {2} the password.
        /// </summary>
        private void SendNewRegisterMail(string email, string name, string password)
        {
            string body = @"
Уважаемый пользователь {0}!

Ваш электронный адрес был указан при регистрации на портале системы электронного документооборота 'QUARAREX'.
Администратор системы должен проверить указанные регистрационные данные после чего активировать аккаунт.

Ваш email: {1}
Ваш пароль: {2}";

            string subject = "Регистрация в QUARAREX";
            QuararexMail quararexMail = new QuararexMail();
            quararexMail.Send(email, subject, string.Format(body, name, email, password));
        }

        /// <summary>
        /// Sent to the user who was just linked to a company in AccessToUser. {0} receives the
        /// company name.
        /// </summary>
        private void SendNewAccessMail(string email, string companyName)
        {
            string body = @"
Уважаемый пользователь!

Вам был предоставлен доступ администратора к компании '{0}'";
            string subject = "Предоставление доступа в QUARAREX";
            QuararexMail quararexMail = new QuararexMail();
            quararexMail.Send(email, subject, string.Format(body, companyName));
        }
    }
}
