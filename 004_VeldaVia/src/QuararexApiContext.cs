/*
 * Wraps a remote HTTP API for companies, suppliers, items, locations, invoices and access rights,
 * along with its login and account calls, behind mostly blocking methods. A constructor fixes two
 * base addresses: RootUri for the security and document calls and ApiUri for the data sets. Given
 * credentials or a key, the constructor also logs in at once and stores the returned session. Most
 * later calls put session.APIKEY into the query string, so session must be set before them. Data
 * methods only build a relative query, often with OData $filter, $orderby and $top options, and
 * pass it to private helpers that join it to ApiUri, send it with a fresh HttpClient and turn an
 * unexpected status into an Exception carrying the response body.
 */
using System;
using System.Linq;
using System.Collections.Generic;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Configuration;
using System.IO;
using System.Threading.Tasks;
using System.Web.Script.Serialization;

namespace VeldaVia
{
    /// <summary>
    /// No HttpClient is kept between calls: each request creates and disposes its own. The only
    /// values calls read after construction are the two addresses and session.
    /// </summary>
    public class QuararexApiContext
    {
        #region consts

        #endregion consts

        #region Property

        /// <summary>
        /// Base for GetData, Post, Put, Delete, Download and both uploads, which join their
        /// relative query onto it with Path.Combine. Path.Combine adds a directory separator only
        /// when this value does not already end in one.
        /// </summary>
        public string ApiUri { get; set; }
        /// <summary>
        /// Адрес получения session_key
        /// </summary>
        public string RootUri { get; set; }

        /// <summary>
        /// Credentials as passed to the login constructors. The key and parameterless constructors
        /// leave both null, and nothing reads them after construction.
        /// </summary>
        private string email { set; get; }
        private string password { set; get; }

        /// <summary>
        /// Сессия 
        /// </summary>
        public API_SESSION session { set; get; }

        #endregion Property

        /// <summary>
        /// Конструктор.
        /// Берет значения из appSettings
        /// </summary>
        public QuararexApiContext()
        {
            // Reads both addresses but never logs in, so session stays null until a caller assigns
            // it, for example from Register. Until then every method that reads session.APIKEY
            // throws NullReferenceException.
            ApiUri = ConfigurationManager.AppSettings["ApiUri"];
            RootUri = ConfigurationManager.AppSettings["RootUri"];
        }

        /// <summary>
        /// Конструктор
        /// </summary>
        /// <param name="apiUri">адрес API</param>
        /// <param name="rootUri">адрес получения session_key</param>
        /// <param name="email">Email пользователя</param>
        /// <param name="password">Пароль пользователя</param>
        public QuararexApiContext(string apiUri, string rootUri, string email, string password)
        {
            ApiUri = apiUri;
            RootUri = rootUri;
            this.email = email;
            this.password = password;
            // Login happens inside the constructor, so a refused login surfaces as the Exception
            // thrown by GetSession and no object is returned.
            session = GetSession(email, password);
        }

        /// <summary>
        /// Конструктор
        /// </summary>
        public QuararexApiContext(string email, string password)
        {
            ApiUri = ConfigurationManager.AppSettings["ApiUri"];
            RootUri = ConfigurationManager.AppSettings["RootUri"];
            this.email = email;
            this.password = password;
            // Same login as the four-argument constructor, but both addresses come from
            // appSettings. If the RootUri key is missing there, the address is null and
            // Path.Combine in the login throws ArgumentNullException.
            session = GetSession(email, password);

        }

        /// <summary>
        /// Конструктор
        /// </summary>
        public QuararexApiContext(string apiKey)
        {
            ApiUri = ConfigurationManager.AppSettings["ApiUri"];
            RootUri = ConfigurationManager.AppSettings["RootUri"];
            // Logs in with a key instead of credentials; email and password stay null.
            session = GetSession(apiKey);
        }

        /// <summary>
        /// Запрос сессии.
        /// </summary>
        /// <param name="email">Email пользователя.</param>
        /// <param name="password">Пароль пользователя.</param>
        private API_SESSION GetSession(string email, string password)
        {
            using (var client = new HttpClient())
            {
                // The placeholders survive Path.Combine and are filled by string.Format on the
                // next line, so RootUri itself must contain no braces or the format call throws
                // FormatException.
                string fullUri = Path.Combine(RootUri, "security/login/?email={0}&password={1}");

                // Both values are percent-encoded so characters such as '&', '+' or '=' stay
                // inside their own parameter. Null is sent as an empty value, because
                // Uri.EscapeDataString would throw on it. .Result blocks the calling thread until
                // the reply arrives.
                var response = client.GetAsync(string.Format(fullUri, Uri.EscapeDataString(email ?? string.Empty), Uri.EscapeDataString(password ?? string.Empty))).Result;
                // Only 200 counts as success; any other status, including other 2xx codes, becomes
                // an Exception whose message is the raw response body.
                if (response.StatusCode != System.Net.HttpStatusCode.OK)
                {
                    throw new Exception(response.Content.ReadAsStringAsync().Result);
                }

                var serializer = new JavaScriptSerializer();
                // The body is read as JSON into API_SESSION under the serializer's default maximum
                // length, unlike GetData, which lifts that limit.
                return serializer.Deserialize<API_SESSION>(response.Content.ReadAsStringAsync().Result);
            }
        }

        private API_SESSION GetSession(string api_key)
        {
            using (var client = new HttpClient())
            {
                string fullUri = Path.Combine(RootUri, "security/login/?api_key={0}");

                // The key goes into the query exactly as given, without percent-encoding.
                var response = client.GetAsync(string.Format(fullUri, api_key)).Result;
                if (response.StatusCode != System.Net.HttpStatusCode.OK)
                {
                    throw new Exception(response.Content.ReadAsStringAsync().Result);
                }

                var serializer = new JavaScriptSerializer();
                return serializer.Deserialize<API_SESSION>(response.Content.ReadAsStringAsync().Result);
            }
        }

        /// <summary>
        /// Регистрация нового пользователя.
        /// </summary>
        /// <param name="name">Имя пользователя</param>
        /// <param name="email">Email пользователя</param>
        public API_SESSION Register(string name, string email)
        {
            using (var client = new HttpClient())
            {
                string fullUri = Path.Combine(RootUri, "security/Register/");
                // Sends a UserRegisterDetails JSON body. The returned session is not stored in
                // this object; a caller that wants later calls to use it must assign it to session
                // itself.
                var response = client.PostAsJsonAsync(fullUri, new UserRegisterDetails() { Name = name, Email = email }).Result;

                if (response.StatusCode != System.Net.HttpStatusCode.OK)
                {
                    throw new Exception(response.Content.ReadAsStringAsync().Result);
                }

                JavaScriptSerializer serializer = new JavaScriptSerializer();
                return serializer.Deserialize<API_SESSION>(response.Content.ReadAsStringAsync().Result);
            }
        }

        /// <summary>
        /// Запрос на смену пароля пользователя.
        /// </summary>
        /// <param name="email">Email пользователя</param>
        public void Reset(string email)
        {
            using (var client = new HttpClient())
            {
                string fullUri = Path.Combine(RootUri, "security/Reset/");
                // Only Email is filled in the body; Name stays at its default.
                var response = client.PostAsJsonAsync(fullUri, new UserRegisterDetails() { Email = email }).Result;

                if (response.StatusCode != System.Net.HttpStatusCode.OK)
                {
                    throw new Exception(response.Content.ReadAsStringAsync().Result);
                }
            }
        }

        /// <summary>
        /// Смена организации
        /// </summary>
        /// <param name="company_key">Ключ компании</param>
        public void ChangeCompany(string company_key)
        {
            using (var client = new HttpClient())
            {
                string fullUri = Path.Combine(RootUri, "security/ChangeCompany/?api_key={0}&company_key={1}");

                // Both the current key and the target company key travel in the query, and
                // company_key is inserted as given. The stored session object is not refreshed
                // afterwards.
                var response = client.GetAsync(string.Format(fullUri, session.APIKEY, company_key)).Result;
                if (response.StatusCode != System.Net.HttpStatusCode.OK)
                {
                    throw new Exception(response.Content.ReadAsStringAsync().Result);
                }
            }
        }

        /// <summary>
        /// Needs session to be set: its user must have access to the company. The email is
        /// escaped, so '+' or '&amp;' in it reach the server as given.
        /// </summary>
        public void AccessToUser(string email, string company_key)
        {
            using (var client = new HttpClient())
            {
                string fullUri = Path.Combine(RootUri, "security/AccessToUser/?api_key={0}&email={1}&company_key={2}");

                var response = client.GetAsync(string.Format(fullUri, session.APIKEY, Uri.EscapeDataString(email), company_key)).Result;
                if (response.StatusCode != System.Net.HttpStatusCode.OK)
                {
                    throw new Exception(response.Content.ReadAsStringAsync().Result);
                }
            }
        }

        /// <summary>
        /// Goes to the document endpoint under RootUri, not ApiUri, for the current key. Success
        /// returns nothing and any status but 200 throws with the body as message.
        /// </summary>
        public void CheckConstraints()
        {
            using (var client = new HttpClient())
            {
                string fullUri = Path.Combine(RootUri, "document/CheckConstraints/?api_key={0}");

                var response = client.GetAsync(string.Format(fullUri, session.APIKEY)).Result;
                if (response.StatusCode != System.Net.HttpStatusCode.OK)
                {
                    throw new Exception(response.Content.ReadAsStringAsync().Result);
                }
            }
        }

        public void SetIncomingNumber(string id, string incomingNumber)
        {
            using (var client = new HttpClient())
            {
                string fullUri = Path.Combine(RootUri, "document/SetIncomingNumber/?api_key={0}&id={1}&incomingNumber={2}");

                // Only incomingNumber is escaped; id is inserted as given, so it must hold nothing
                // that needs encoding, such as a plain GUID string.
                var response = client.GetAsync(string.Format(fullUri, session.APIKEY, id, Uri.EscapeDataString(incomingNumber))).Result;
                if (response.StatusCode != System.Net.HttpStatusCode.OK)
                {
                    throw new Exception(response.Content.ReadAsStringAsync().Result);
                }
            }
        }

        #region Функции выполняющие запросы к API

        /// <summary>
        /// Makes a search term fit inside a single-quoted OData literal: each ' is doubled, then
        /// the whole result is percent-encoded for the query string. For input a'b c the doubling
        /// gives a''b c, and the encoding turns the space into %20. Callers pass only non-empty
        /// text; null would throw from Replace.
        /// </summary>
        private static string EscapeFilterValue(string value)
        {
            return Uri.EscapeDataString(value.Replace("'", "''"));
        }

        /// <summary>
        /// Joins the relative uri onto ApiUri, sends a GET and deserializes a 200 body into T. Any
        /// other status throws with the body as message.
        /// </summary>
        private T GetData<T>(string uri)
        {

            using (var client = new HttpClient())
            {
                string fullUri = Path.Combine(ApiUri, uri);
                var serializer = new JavaScriptSerializer();

                // The relative uri normally already carries the key, yet the combined string goes
                // through string.Format a second time. Text without placeholders passes through
                // unchanged, but any literal brace left in it throws FormatException. Search terms
                // arrive already percent-encoded by EscapeFilterValue, so braces a user typed
                // reach this point as %7B and %7D.
                var response = client.GetAsync(string.Format(fullUri, session.APIKEY)).Result;
                if (response.StatusCode != System.Net.HttpStatusCode.OK)
                {
                    throw new Exception(response.Content.ReadAsStringAsync().Result);
                }
                // Lifts the serializer's length limit so large replies, such as unfiltered company
                // or item lists, deserialize instead of throwing.
                serializer.MaxJsonLength = int.MaxValue;
                return serializer.Deserialize<T>(response.Content.ReadAsStringAsync().Result);
            }
        }

        /// <summary>
        /// Post, Put and Delete take a uri already formatted with the key and do not format it
        /// again. The value is serialized as the JSON request body.
        /// </summary>
        private void Post<T>(string uri, T value)
        {
            using (var client = new HttpClient())
            {
                string fullUri = Path.Combine(ApiUri, uri);
                var response = client.PostAsJsonAsync(fullUri, value).Result;

                // Writes accept 200 or 204; anything else throws with the response body as
                // message. Nothing from the body is returned on success.
                if (response.StatusCode != System.Net.HttpStatusCode.OK && response.StatusCode != System.Net.HttpStatusCode.NoContent)
                {
                    throw new Exception(response.Content.ReadAsStringAsync().Result);
                }
            }
        }

        private void Put<T>(string uri, T value)
        {
            using (var client = new HttpClient())
            {
                string fullUri = Path.Combine(ApiUri, uri);
                var response = client.PutAsJsonAsync(fullUri, value).Result;

                if (response.StatusCode != System.Net.HttpStatusCode.OK && response.StatusCode != System.Net.HttpStatusCode.NoContent)
                {
                    throw new Exception(response.Content.ReadAsStringAsync().Result);
                }
            }
        }

        private void Delete(string uri)
        {
            using (var client = new HttpClient())
            {
                string fullUri = Path.Combine(ApiUri, uri);
                var response = client.DeleteAsync(fullUri).Result;

                if (response.StatusCode != System.Net.HttpStatusCode.OK && response.StatusCode != System.Net.HttpStatusCode.NoContent)
                {
                    throw new Exception(response.Content.ReadAsStringAsync().Result);
                }
            }
        }

        /// <summary>
        /// Same as the two-argument form with no Accept header, since that form skips an empty
        /// content type.
        /// </summary>
        private Stream Download(string uri)
        {
            return Download(uri, string.Empty);
        }

        private Stream Download(string uri, string contentType)
        {
            using (var client = new HttpClient())
            {
                // Adds an Accept header only when a type is given; the CommerceML exports below
                // pass application/commerceML here.
                if (!string.IsNullOrEmpty(contentType))
                {
                    client.DefaultRequestHeaders.Accept.Add(new MediaTypeWithQualityHeaderValue(contentType));
                }

                string fullUri = Path.Combine(ApiUri, uri);

                var response = client.GetAsync(fullUri).Result;
                if (response.StatusCode != System.Net.HttpStatusCode.OK)
                {
                    throw new Exception(response.Content.ReadAsStringAsync().Result);
                }

                // GetAsync waits for the whole body by default, so the returned stream still holds
                // the full payload after the client is disposed. The caller owns the stream and
                // should dispose it.
                return response.Content.ReadAsStreamAsync().Result;
            }

        }

        /// <summary>
        /// Sends the stream as the single part of a multipart form, marked as an attachment with
        /// the given file name. The response is returned without a status check, so callers must
        /// inspect it; no Exception is thrown for error codes here. Disposing the form content at
        /// the end of the using block also disposes the caller's stream.
        /// </summary>
        private async Task<HttpResponseMessage> Upload(string uri, Stream stream, string fileName)
        {
            using (var client = new HttpClient())
            {
                string fullUri = Path.Combine(ApiUri, uri);

                using (var content = new MultipartFormDataContent())
                {
                    var streamContent = new StreamContent(stream)
                    {
                        Headers =
                        {
                            ContentDisposition = new ContentDispositionHeaderValue("attachment")
                            {
                                FileName = fileName
                            }
                        }
                    };
                    content.Add(streamContent);


                    return await client.PostAsync(fullUri, content);
                }
            }

        }

        /// <summary>
        /// Blocking twin of Upload that waits on .Result. It uses the same multipart layout,
        /// returns the response unchecked and disposes the passed stream in the same way.
        /// </summary>
        private HttpResponseMessage UploadSync(string uri, Stream stream, string fileName)
        {
            using (var client = new HttpClient())
            {
                string fullUri = Path.Combine(ApiUri, uri);

                using (var content = new MultipartFormDataContent())
                {
                    var streamContent = new StreamContent(stream)
                    {
                        Headers =
                        {
                            ContentDisposition = new ContentDispositionHeaderValue("attachment")
                            {
                                FileName = fileName
                            }
                        }
                    };
                    content.Add(streamContent);


                    return client.PostAsync(fullUri, content).Result;
                }
            }

        }

        #endregion

        #region Компания

        /// <summary>
        /// Список компаний
        /// </summary>
        public IEnumerable<WH_COMPANIES> GetCompanies()
        {
            // An empty search makes the overload below skip the filter, so this fetches the whole
            // set, sorted, with no $top cap.
            return GetCompanies(string.Empty);
        }

        /// <summary>
        /// Список компаний
        /// </summary>
        /// <param name="search">строка поиска</param>
        public IEnumerable<WH_COMPANIES> GetCompanies(string search)
        {
            string uri = string.Format("Companies/?api_key={0}", session.APIKEY);

            if (!string.IsNullOrEmpty(search))
            {
                // With a term, the query gains a substring filter and a cap of 100 rows. For
                // search Acme and key K the full query becomes
                // Companies/?api_key=K&$filter=substringof('Acme', COMPANY_NAME) eq
                // true&$top=100&$orderby=COMPANY_NAME.
                uri += "&$filter=substringof('" + EscapeFilterValue(search) + "', COMPANY_NAME) eq true&$top=100";
            }

            // Ordering is added in both cases and always last, after any filter.
            uri += "&$orderby=COMPANY_NAME";

            return GetData<List<WH_COMPANIES>>(uri);
        }

        /// <summary>
        /// Описание компании
        /// </summary>
        public WH_COMPANIES GetCompanyDetails(Guid id)
        {
            // Guid.ToString() gives the hyphenated 32-digit form used as the path segment.
            string uri = string.Format("Companies/{0}/?api_key={1}", id.ToString(), session.APIKEY);

            return GetData<WH_COMPANIES>(uri);
        }

        /// <summary>
        /// Список компаний
        /// </summary>
        public IEnumerable<SEC_USER_COMPANIES> GetAllowedCompanies()
        {
            // Reads the SEC_USER_COMPANIES set for the current key, with no filter or ordering.
            const string dataSet = "SEC_USER_COMPANIES";
            string uri = string.Format("{0}/?api_key={1}", dataSet, session.APIKEY);
            return GetData<List<SEC_USER_COMPANIES>>(uri);
        }

        /// <summary>
        /// Добавить компанию
        /// </summary>
        public void AddCompany(WH_COMPANIES data)
        {
            string uri = string.Format("Companies/?api_key={0}", session.APIKEY);
            // Adding uses POST and updating uses PUT on the same collection address; neither puts
            // an id in the path, and the record travels as the JSON body.
            Post(uri, data);
        }

        /// <summary>
        /// Обновить данные о компании
        /// </summary>
        public void UpdateCompany(WH_COMPANIES data)
        {
            string uri = string.Format("Companies/?api_key={0}", session.APIKEY);
            Put(uri, data);
        }

        public void DeleteCompany(string id)
        {
            // Deletion puts the id in the path, inserted as given.
            string uri = string.Format("Companies/{0}/?api_key={1}", id, session.APIKEY);
            Delete(uri);
        }

        /// <summary>
        /// Информация о маппинге компании поставщика 
        /// </summary>
        /// <param name="SUPPLIER_GUID">идентификатор поставщика</param>
        public COMPANY_MAP GetCompanyMap(Guid SUPPLIER_GUID)
        {
            // Looks up the mapping by supplier GUID passed as a query parameter rather than as a
            // path segment.
            string uri = string.Format("COMPANIES_MAPPING/?SUPPLIER_GUID={0}&api_key={1}", SUPPLIER_GUID, session.APIKEY);

            return GetData<COMPANY_MAP>(uri);
        }
        /// <summary>
        /// Сохранение маппинга компании поставщика
        /// </summary>
        /// <param name="COMPANY_GUID">идентификатор компании</param>
        /// <param name="SUPPLIER_GUID">идентификатор поставщика</param>
        public void SaveCompanyMap(Guid COMPANY_GUID, Guid SUPPLIER_GUID)
        {
            string uri = string.Format("COMPANIES_MAPPING/?api_key={0}", session.APIKEY);
            // Only GUID_RECORD is set on each side, with the own company on the left and the
            // supplier on the right; every other field stays at its default.
            var data = new COMPANY_MAP()
            {
                LEFT_COMPANY_MAP = new WH_COMPANIES() { GUID_RECORD = COMPANY_GUID },
                RIGHT_COMPANY_MAP = new WH_COMPANIES() { GUID_RECORD = SUPPLIER_GUID }
            };

            Post(uri, data);
        }

        #endregion

        #region Входящие счета
        /// <summary>
        /// Список входящих счетов
        /// </summary>
        public IEnumerable<Invoices> GetIncomingInvoices()
        {
            return GetIncomingInvoices(string.Empty);
        }

        /// <summary>
        /// Список входящих счетов
        /// </summary>
        /// <param name="search">строка поиска</param>
        public IEnumerable<Invoices> GetIncomingInvoices(string search)
        {
            string uri = string.Format("IncomingInvoices/?api_key={0}", session.APIKEY);

            if (!string.IsNullOrEmpty(search))
            {
                uri += "&$filter=substringof('" + EscapeFilterValue(search) + "', DOC_NUMBER) eq true&$top=100";
            }

            uri += "&$orderby=DOC_DATE";

            return GetData<List<Invoices>>(uri);
        }

        /// <summary>
        /// Список новых входящих
        /// </summary>
        public IEnumerable<Invoices> GetNewIncomingInvoices()
        {
            string uri = string.Format("IncomingInvoices/?api_key={0}", session.APIKEY);

            // Selects incoming invoices whose DOC_ID is null, in ascending DOC_DATE order, with no
            // row cap.
            uri += "&$filter=DOC_ID eq null";

            uri += "&$orderby=DOC_DATE";

            return GetData<List<Invoices>>(uri);
        }

        /// <summary>
        /// Описание входящего счета
        /// </summary>
        public Invoices GetIncomingInvoice(string id)
        {
            return GetData<Invoices>(string.Format("IncomingInvoices/{0}/?api_key={1}", id, session.APIKEY));
        }

        /// <summary>
        /// Описание строки входящего счета
        /// </summary>
        public InvoiceLines GetIncomingInvoiceLine(string id)
        {
            return GetData<InvoiceLines>(string.Format("IncomingInvoiceLines/{0}/?api_key={1}", id, session.APIKEY));
        }

        public Stream GetIncomingInvoicesCommerceML(Guid id)
        {
            // Wraps the single id in an array so it builds the same filter as the array overload,
            // here one GUID_RECORD clause.
            string filter = string.Join(" or ", new Guid[] { id }.Select(r => string.Format("GUID_RECORD eq guid'{0}'", r)));
            string uri = string.Format("IncomingInvoices/?api_key={0}&$filter={1}", session.APIKEY, filter);

            return Download(uri, "application/commerceML");
        }

        public Stream GetIncomingInvoicesCommerceML(Guid[] id)
        {
            // Builds one clause per id and joins them with or, so two ids give two GUID_RECORD eq
            // guid'…' clauses with or between them. An empty array yields an empty $filter value.
            // Guid text holds only hex digits and hyphens, so it is not escaped.
            string filter = string.Join(" or ", id.Select(r => string.Format("GUID_RECORD eq guid'{0}'", r)));
            string uri = string.Format("IncomingInvoices/?api_key={0}&$filter={1}", session.APIKEY, filter);

            // Asks for the CommerceML form through the Accept header and returns the raw body
            // stream rather than deserialized objects.
            return Download(uri, "application/commerceML");
        }

        #endregion

        #region Счета

        /// <summary>
        /// Список счетов
        /// </summary>
        public IEnumerable<WH_INVOICES> GetInvoices()
        {
            return GetInvoices(string.Empty);
        }

        /// <summary>
        /// Список счетов
        /// </summary>
        /// <param name="search">строка поиска</param>
        public IEnumerable<WH_INVOICES> GetInvoices(string search)
        {
            string uri = string.Format("Invoices/?api_key={0}", session.APIKEY);

            if (!string.IsNullOrEmpty(search))
            {
                uri += "&$filter=substringof('" + EscapeFilterValue(search) + "', DOC_NUMBER) eq true&$top=100";
            }

            uri += "&$orderby=DOC_DATE";

            return GetData<List<WH_INVOICES>>(uri);
        }

        /// <summary>
        /// Описание счета
        /// </summary>
        public WH_INVOICES GetInvoice(string id)
        {
            return GetData<WH_INVOICES>(string.Format("Invoices/{0}/?api_key={1}", id, session.APIKEY));
        }

        /// <summary>
        /// Описание строки счета
        /// </summary>
        public WH_INVOICE_LINES GetInvoiceLine(string id)
        {
            return GetData<WH_INVOICE_LINES>(string.Format("InvoiceLines/{0}/?api_key={1}", id, session.APIKEY));
        }

        #endregion

        #region Номенклатура

        /// <summary>
        /// Список элементов номенклатуры
        /// </summary>
        public IEnumerable<WH_ITEMS> GetItems()
        {
            return GetItems(string.Empty);
        }

        /// <summary>
        /// Список элементов номенклатуры
        /// </summary>
        /// <param name="search">строка поиска</param>
        public IEnumerable<WH_ITEMS> GetItems(string search)
        {
            string uri = string.Format("WH_ITEMS/?api_key={0}", session.APIKEY);

            if (!string.IsNullOrEmpty(search))
            {
                // The same encoded term is used twice: as a substring of ITEM_NAME or as an exact
                // match of EXT_KEY, so a key typed in full finds its item even when the name does
                // not contain it. OData's eq binds tighter than or, so the filter reads as
                // substring match or key match.
                uri += "&$filter=substringof('" + EscapeFilterValue(search) + "', ITEM_NAME) eq true or EXT_KEY eq '" + EscapeFilterValue(search) + "'&$top=100";
            }

            uri += "&$orderby=ITEM_NAME";

            return GetData<List<WH_ITEMS>>(uri);
        }

        /// <summary>
        /// Описание элемента
        /// </summary>
        public WH_ITEMS GetItemDetails(Guid id)
        {
            string uri = string.Format("WH_ITEMS/{0}/?api_key={1}", id.ToString(), session.APIKEY);

            return GetData<WH_ITEMS>(uri);
        }

        /// <summary>
        /// Информация о маппинге элемента номенлатуры
        /// </summary>
        public ITEM_COMPANY_MAP GetItemMapDetails(string id)
        {
            // Calls the items_mapping/getbinding action with a string id in the query; the id is
            // neither parsed nor escaped.
            string uri = string.Format("items_mapping/getbinding/?id={0}&api_key={1}", id, session.APIKEY);

            return GetData<ITEM_COMPANY_MAP>(uri);
        }

        public void SaveItemMap(Guid ITEM_GUID, Guid SUPPLIER_ITEM_GUID)
        {
            string uri = string.Format("items_mapping/?api_key={0}", session.APIKEY);
            // Unlike the company and location maps, this body carries the two GUIDs directly as
            // fields rather than as nested records.
            var data = new ITEM_MAP()
            {
                LEFT_ITEM_GUID = ITEM_GUID,
                RIGHT_ITEM_GUID = SUPPLIER_ITEM_GUID
            };

            Post<ITEM_MAP>(uri, data);
        }

        /// <summary>
        /// Добавить элемент номенклатуры
        /// </summary>
        public void AddItem(WH_ITEMS data)
        {
            string uri = string.Format("WH_ITEMS/?api_key={0}", session.APIKEY);
            Post(uri, data);
        }

        /// <summary>
        /// Обновить номенклатуры
        /// </summary>
        public void UpdateItem(WH_ITEMS data)
        {
            string uri = string.Format("WH_ITEMS/?api_key={0}", session.APIKEY);
            Put(uri, data);
        }

        public void DeleteItem(string id)
        {
            string uri = string.Format("WH_ITEMS/{0}/?api_key={1}", id, session.APIKEY);
            Delete(uri);
        }


        #endregion Номенклатура

        #region Локации

        /// <summary>
        /// Список локаций
        /// </summary>
        public IEnumerable<WH_LOCATIONS> GetLocations()
        {
            return GetLocations(string.Empty);
        }

        /// <summary>
        /// Список локаций
        /// </summary>
        /// <param name="search">строка поиска</param>
        public IEnumerable<WH_LOCATIONS> GetLocations(string search)
        {
            string uri = string.Format("LOCATIONS/?api_key={0}", session.APIKEY);

            if (!string.IsNullOrEmpty(search))
            {
                uri += "&$filter=substringof('" + EscapeFilterValue(search) + "', LOCATION_NAME) eq true&$top=100";
            }

            uri += "&$orderby=LOCATION_NAME";

            return GetData<List<WH_LOCATIONS>>(uri);
        }

        /// <summary>
        /// Описание локаций
        /// </summary>
        public WH_LOCATIONS GetLocationDetails(Guid id)
        {
            string uri = string.Format("LOCATIONS/{0}/?api_key={1}", id.ToString(), session.APIKEY);

            return GetData<WH_LOCATIONS>(uri);
        }

        /// <summary>
        /// Информация о маппинге локации
        /// </summary>
        public LOCATION_MAP GetLocationMap(string id)
        {
            // The location is picked by a LOCATION_GUID query parameter, with the string id
            // inserted as given.
            string uri = string.Format("LOCATIONS_MAPPING/?LOCATION_GUID={0}&api_key={1}", id, session.APIKEY);

            return GetData<LOCATION_MAP>(uri);
        }

        public void SaveLocationMap(Guid LEFT_LOCATION_GUID, Guid RIGHT_LOCATION_GUID)
        {
            string uri = string.Format("LOCATIONS_MAPPING/?api_key={0}", session.APIKEY);
            // Left and right GUIDs pass straight through, and each nested record gets only its
            // GUID_RECORD.
            var data = new LOCATION_MAP()
            {
                LEFT_LOCATION_MAP = new WH_LOCATIONS() { GUID_RECORD = LEFT_LOCATION_GUID },
                RIGHT_LOCATION_MAP = new WH_LOCATIONS() { GUID_RECORD = RIGHT_LOCATION_GUID }
            };

            Post<LOCATION_MAP>(uri, data);
        }

        /// <summary>
        /// Добавить локацию
        /// </summary>
        public void AddLocation(WH_LOCATIONS data)
        {
            string uri = string.Format("LOCATIONS/?api_key={0}", session.APIKEY);
            Post(uri, data);
        }

        /// <summary>
        /// Обновить данные о локации
        /// </summary>
        public void UpdateLocation(WH_LOCATIONS data)
        {
            string uri = string.Format("LOCATIONS/?api_key={0}", session.APIKEY);
            Put(uri, data);
        }

        public void DeleteLocation(string id)
        {
            string uri = string.Format("LOCATIONS/{0}/?api_key={1}", id, session.APIKEY);
            Delete(uri);
        }

        #endregion Локаций

        #region Исходящие счета

        /// <summary>
        /// Список исходящих счетов
        /// </summary>
        public IEnumerable<Invoices> GetOutgoingInvoices()
        {
            return GetOutgoingInvoices(string.Empty);
        }

        /// <summary>
        /// Список исходящих счетов
        /// </summary>
        /// <param name="search">строка поиска</param>
        public IEnumerable<Invoices> GetOutgoingInvoices(string search)
        {
            string uri = string.Format("OutgoingInvoices/?api_key={0}", session.APIKEY);

            if (!string.IsNullOrEmpty(search))
            {
                uri += "&$filter=substringof('" + EscapeFilterValue(search) + "', DOC_NUMBER) eq true&$top=100";
            }

            uri += "&$orderby=DOC_DATE";

            return GetData<List<Invoices>>(uri);
        }

        /// <summary>
        /// Список новых исходящих
        /// </summary>
        public IEnumerable<Invoices> GetNewOutgoingInvoices()
        {
            string uri = string.Format("OutgoingInvoices/?api_key={0}", session.APIKEY);

            // New outgoing invoices are those with a null CUSTOMER_DOC_ID, sorted by DOC_DATE.
            uri += "&$filter=CUSTOMER_DOC_ID eq null";

            uri += "&$orderby=DOC_DATE";

            return GetData<List<Invoices>>(uri);
        }

        /// <summary>
        /// Получить последний исходящий
        /// </summary>
        public IEnumerable<Invoices> GetLastOutgoingInvoices()
        {
            // Same filter as GetNewOutgoingInvoices, but with the newest DATECREATE first and
            // $top=1, so at most one record is requested. The result is still returned as a list.
            string uri = string.Format("OutgoingInvoices/?api_key={0}", session.APIKEY);

            uri += "&$filter=CUSTOMER_DOC_ID eq null";

            uri += "&$orderby=DATECREATE desc";

            uri += "&$top=1";

            return GetData<List<Invoices>>(uri);
        }

        /// <summary>
        /// Описание исходящего счета
        /// </summary>
        public Invoices GetOutgoingInvoice(string id)
        {
            return GetData<Invoices>(string.Format("OutgoingInvoices/{0}/?api_key={1}", id, session.APIKEY));
        }

        /// <summary>
        /// Описание строки исходящего счета
        /// </summary>
        public InvoiceLines GetOutgoingInvoiceLine(string id)
        {
            return GetData<InvoiceLines>(string.Format("OutgoingInvoiceLines/{0}/?api_key={1}", id, session.APIKEY));
        }

        /// <summary>
        /// Invoice lines use their own OutgoingInvoiceLines set with the same pattern as the
        /// invoices below: POST to add, PUT to update and the id in the path to delete.
        /// </summary>
        public void AddInvoiceDetails(InvoiceLines data)
        {
            string uri = string.Format("OutgoingInvoiceLines/?api_key={0}", session.APIKEY);
            Post(uri, data);
        }

        public void UpdateInvoiceDetails(InvoiceLines data)
        {
            string uri = string.Format("OutgoingInvoiceLines/?api_key={0}", session.APIKEY);
            Put(uri, data);
        }

        public void DeleteInvoiceDetails(string id)
        {
            string uri = string.Format("OutgoingInvoiceLines/{0}/?api_key={1}", id, session.APIKEY);
            Delete(uri);
        }

        public void AddInvoice(Invoices data)
        {
            string uri = string.Format("OutgoingInvoices/?api_key={0}", session.APIKEY);
            Post(uri, data);
        }

        public void UpdateInvoice(Invoices data)
        {
            string uri = string.Format("OutgoingInvoices/?api_key={0}", session.APIKEY);
            Put(uri, data);
        }

        public void DeleteInvoice(string id)
        {
            string uri = string.Format("OutgoingInvoices/{0}/?api_key={1}", id, session.APIKEY);
            Delete(uri);
        }

        /// <summary>
        /// Posts a CommerceML file to the outgoing invoice import set and returns the response
        /// unchecked, so callers decide what counts as failure. The passed stream is disposed once
        /// the upload finishes.
        /// </summary>
        public async Task<HttpResponseMessage> UploadOutgoingInvoices(Stream stream, string fileName)
        {
            string uri = string.Format("OutgoingInvoicesCommerceML/?api_key={0}", session.APIKEY);

            return await Upload(uri, stream, fileName);
        }

        /// <summary>
        /// Blocking form of the same upload, with the same unchecked response and stream disposal.
        /// </summary>
        public HttpResponseMessage UploadOutgoingInvoicesSync(Stream stream, string fileName)
        {
            string uri = string.Format("OutgoingInvoicesCommerceML/?api_key={0}", session.APIKEY);

            return UploadSync(uri, stream, fileName);
        }

        #endregion

        #region Поставщики

        /// <summary>
        /// Список поставщиков
        /// </summary>
        public IEnumerable<WH_COMPANIES> GetSuppliers()
        {
            return GetSuppliers(string.Empty);
        }

        /// <summary>
        /// Список поставщиков
        /// </summary>
        /// <param name="search">строка поиска</param>
        public IEnumerable<WH_COMPANIES> GetSuppliers(string search)
        {
            // Suppliers mirror companies: the same WH_COMPANIES record, COMPANY_NAME filter and
            // 100-row cap, but a separate Suppliers set.
            string uri = string.Format("Suppliers/?api_key={0}", session.APIKEY);

            if (!string.IsNullOrEmpty(search))
            {
                uri += "&$filter=substringof('" + EscapeFilterValue(search) + "', COMPANY_NAME) eq true&$top=100";
            }

            uri += "&$orderby=COMPANY_NAME";

            return GetData<List<WH_COMPANIES>>(uri);
        }

        /// <summary>
        /// Описание поставщика
        /// </summary>
        public WH_COMPANIES GetSupplierDetails(Guid id)
        {
            string uri = string.Format("Suppliers/{0}/?api_key={1}", id.ToString(), session.APIKEY);

            return GetData<WH_COMPANIES>(uri);
        }

        /// <summary>
        /// Добавить поставщика
        /// </summary>
        public void AddSupplier(WH_COMPANIES data)
        {
            string uri = string.Format("Suppliers/?api_key={0}", session.APIKEY);
            Post(uri, data);
        }

        /// <summary>
        /// Обновить данные о поставщике
        /// </summary>
        public void UpdateSupplier(WH_COMPANIES data)
        {
            string uri = string.Format("Suppliers/?api_key={0}", session.APIKEY);
            Put(uri, data);
        }

        public void DeleteSupplier(string id)
        {
            string uri = string.Format("Suppliers/{0}/?api_key={1}", id, session.APIKEY);
            Delete(uri);
        }

        #endregion Поставщики

        #region Доступ к компаниям

        /// <summary>
        /// Список данных доступа к компаниям
        /// </summary>
        public IEnumerable<SEC_COMPANIES_ACCESS> GetCompanyAccess()
        {
            // Returns every access record visible to the key, unfiltered and unsorted.
            string uri = string.Format("SEC_COMPANIES_ACCESS/?api_key={0}", session.APIKEY);
            return GetData<List<SEC_COMPANIES_ACCESS>>(uri);
        }

        /// <summary>
        /// Описание данных доступа к компаниям
        /// </summary>
        public SEC_COMPANIES_ACCESS GetCompanyAccessDetails(Guid id)
        {
            string uri = string.Format("SEC_COMPANIES_ACCESS/{0}/?api_key={1}", id.ToString(), session.APIKEY);

            return GetData<SEC_COMPANIES_ACCESS>(uri);
        }

        /// <summary>
        /// Добавить данные доступа к компаниям
        /// </summary>
        public void AddCompanyAccess(SEC_COMPANIES_ACCESS data)
        {
            string uri = string.Format("SEC_COMPANIES_ACCESS/?api_key={0}", session.APIKEY);
            Post(uri, data);
        }

        /// <summary>
        /// Обновить данные доступа к компаниям
        /// </summary>
        public void UpdateCompanyAccess(SEC_COMPANIES_ACCESS data)
        {
            string uri = string.Format("SEC_COMPANIES_ACCESS/?api_key={0}", session.APIKEY);
            Put(uri, data);
        }

        public void DeleteCompanyAccess(string id)
        {
            string uri = string.Format("SEC_COMPANIES_ACCESS/{0}/?api_key={1}", id, session.APIKEY);
            Delete(uri);
        }

        /// <summary>
        /// The security calls below go to RootUri like the login. Each sends a GET, returns nothing
        /// and treats any status but 200 as failure, throwing with the body as message.
        /// </summary>
        public void AccessToCompany()
        {
            using (var client = new HttpClient())
            {
                string fullUri = Path.Combine(RootUri, "security/AccessToCompany/?api_key={0}");

                var response = client.GetAsync(string.Format(fullUri, session.APIKEY)).Result;
                if (response.StatusCode != System.Net.HttpStatusCode.OK)
                {
                    throw new Exception(response.Content.ReadAsStringAsync().Result);
                }
            }
        }

        /// <param name="code">Код доступа к компании</param>
        public void AccessToCompanyUseKey(string code)
        {
            using (var client = new HttpClient())
            {
                string fullUri = Path.Combine(RootUri, "security/AccessToCompanyUseKey/?api_key={0}&code={1}");

                // The access code goes into the query as given, without percent-encoding.
                var response = client.GetAsync(string.Format(fullUri, session.APIKEY, code)).Result;
                if (response.StatusCode != System.Net.HttpStatusCode.OK)
                {
                    throw new Exception(response.Content.ReadAsStringAsync().Result);
                }
            }
        }

        /// <param name="id">Идентификатор запроса доступа</param>
        public void AccessToCompanyConfirm(string id)
        {
            using (var client = new HttpClient())
            {
                string fullUri = Path.Combine(RootUri, "security/AccessToCompanyConfirm/?api_key={0}&id={1}");

                // The request id is inserted as given; only the key and this id are sent.
                var response = client.GetAsync(string.Format(fullUri, session.APIKEY, id)).Result;
                if (response.StatusCode != System.Net.HttpStatusCode.OK)
                {
                    throw new Exception(response.Content.ReadAsStringAsync().Result);
                }
            }
        }

        #endregion

    }
}
