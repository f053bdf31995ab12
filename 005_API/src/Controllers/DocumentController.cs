/*
 * MVC actions that take the API key as a request parameter: each one first resolves a session and
 * throws if none is found, then works through an IncomingInvoices_Repository bound to that
 * session. CheckConstraints emails users about the session company's incoming invoices that have
 * unmapped lines. SetIncomingNumber hands an incoming number for one invoice to the repository.
 */
using API.Core;
using API.Models;
using API.Models.Repository;
using System;
using System.Linq;
using System.Web;
using System.Web.Mvc;

namespace API.Controllers
{
    public class DocumentController : Controller
    {
        /// <summary>
        /// The client's host address is passed to LogIn together with the key. Both actions treat a
        /// null return as a missing session.
        /// </summary>
        private SEC_SESSIONS GetSession(string api_key)
        {
            var repository = new SEC_SESSIONS_Repository();
            var userHostAddress = this.Request.RequestContext.HttpContext.Request.UserHostAddress;
            return repository.LogIn(userHostAddress, api_key);
        }

        public ActionResult CheckConstraints(string api_key)
        {
            var session = GetSession(api_key);
            if (session == null)
                throw new Exception("Сессия не найдена");

            
            var invoicesRepository = new IncomingInvoices_Repository();
            invoicesRepository.SetSession(session);
            var incomingInvoices = invoicesRepository.Find().ToList();
            var userCompanyRepository = new SEC_USER_COMPANIES_Repository();
            // Recipients are users linked to the session company with IS_ALLOWED set. The query
            // stays deferred and runs again for each invoice that is notified.
            var users = userCompanyRepository.Find(r => r.ALLOW_TO_GUID == session.COMPANY_GUID && r.IS_ALLOWED).Select(r=>r.USER);

            // One message goes out per invoice that has any line without an ITEM_GUID, to each
            // recipient with a non-empty EMAIL. Two such invoices mean two emails per user.
            incomingInvoices.Where(r => r.LINES.Any(n=> !n.ITEM_GUID.HasValue)).ToList().ForEach(r =>
            {
                var message = "<h3>Уважаемый пользователь</h3>";
                message += "<br/>";
                message += "<a href='" + HttpContext.Request.Url.GetLeftPart(UriPartial.Authority) +  "/document/incoming/#!/invoice/" + r.GUID_RECORD.ToString() + "'>"+
                    "Накладная №" + r.DOC_NUMBER + " от " + r.DOC_DATE.ToShortDateString() + 
                    "</a> не может быть загружена."+
                    "<br/>"+ "Требуется ввести соответствие для товаров"+
                    "<br/>";

                users.ToList().ForEach(u =>
                {
                    if (!String.IsNullOrEmpty(u.EMAIL))
                    {
                        new QuararexMail().Send(u.EMAIL, "Указать соответствие для товара", message);
                    }

            });
            });

            
            return Content("OK");

        }


        public ActionResult SetIncomingNumber(string api_key, Guid id, string incomingNumber)
        {
            var session = GetSession(api_key);
            if (session == null)
                throw new Exception("Сессия не найдена");


            var repository = new IncomingInvoices_Repository();
            repository.SetSession(session);

            repository.SetIncomingNumber(id, incomingNumber);


            return Content("OK");

        }
    }
}
