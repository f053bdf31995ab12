/*
 * Declares a contract for reading suppliers, fetching documents (typed only as object) by period,
 * day or id, and converting one such document into a CommerceML КоммерческаяИнформация.
 */
using System;
using System.Collections.Generic;
using CommerceML.Version205;

namespace ZalveVio
{
  public interface I1C
  {
    void Dispose();

    Dictionary<string, string> GetSuppliers();

    IEnumerable<object> GetDocumentsByPeriod(DateTime startDate, DateTime endDate);
    IEnumerable<object> GetDocumentsByDay(int day);
    object GetDocumentById(string id);
    КоммерческаяИнформация GetCommerceML(object doc);
  }
}
