/*
 * Accepts a batch of outgoing invoices. Each invoice gets a new GUID, is added and saved on its
 * own, and is then passed to Recode. Afterwards the incoming-invoice view row with that same GUID
 * is checked for lines that have no item link. If such lines exist, every allowed user of that
 * invoice's customer company who has an email address receives a notice linking to the invoice.
 */
using API.Core;
using API.Models;
using API.Models.Repository;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net.Http;
using System.Transactions;
using System.Web;
using System.Web.Http;

namespace API.Controllers.api
{
    public class OutgoingInvoicesCommerceMLController : BasicController
    {

        public void Post(IEnumerable<V_OutgoingInvoices> value)
        {
            var repository = new OutgoingInvoices_Repository();
            repository.SetSession(currentSession);

            value.ToList().ForEach(r =>
            {
                // Saving inside the loop stores each invoice before Recode and the check look it
                // up by GUID. An exception partway through leaves the earlier invoices already
                // saved.
                r.GUID_RECORD = Guid.NewGuid();                
                repository.Add(r);
                repository.Save();
                repository.Recode(r.GUID_RECORD);
                CheckConstraints(r.GUID_RECORD);
            });

        }

        private void CheckConstraints(Guid GUID_RECORD)
        {

            var invoicesRepository = new IncomingInvoices_Repository();
            // Looks up the same GUID in the incoming view and requires a customer, because
            // recipients are chosen by CUSTOMER_GUID.
            var incomingInvoices = invoicesRepository.Find(r =>
                r.GUID_RECORD == GUID_RECORD &&
                r.CUSTOMER_GUID != null).ToList();
            var userCompanyRepository = new SEC_USER_COMPANIES_Repository();

            incomingInvoices.Where(r => r.LINES.Any(n => !n.ITEM_GUID.HasValue)).ToList().ForEach(r =>
            {
                var users = userCompanyRepository.Find(n => n.ALLOW_TO_GUID == r.CUSTOMER_GUID && n.IS_ALLOWED).Select(n => n.USER);
                var message = "<h3>Уважаемый пользователь</h3>";
                message += "<br/>";
                // The link's scheme and host come from the current request URI.
                message += "<a href='" + Request.RequestUri.GetLeftPart(UriPartial.Authority) + "/document/incoming/#!/invoice/" + r.GUID_RECORD + "'>" +
                    "Накладная №" + r.DOC_NUMBER + " от " + r.DOC_DATE.ToShortDateString() +
                    "</a> не может быть загружена." +
                    "<br/>" + "Требуется ввести соответствие для товаров" +
                    "<br/>";

                users.ToList().ForEach(u =>
                {
                    if (!String.IsNullOrEmpty(u.EMAIL))
                    {
                        new QuararexMail().Send(u.EMAIL, "Указать соответствие для товара", message);
                    }
                });
            });

        }
    }
}
