/*
 * Manages login sessions stored in SEC_SESSIONS. A credential login checks the user by email and
 * MD5 password hash, picks a company for the session, stores a new session row with a random API
 * key and returns it. Later requests find the session again by that key. A session counts as open
 * while LOGOFF_DATETIME has no value, and both key lookups ignore closed ones. The key-based LogIn
 * also requires the caller IP to match the IP stored at credential login, so the same ip value
 * must be passed to both.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data.Entity;
using API.Core;

namespace API.Models.Repository
{
    public class SEC_SESSIONS_Repository : GenericRepository<PartnerDbContext, SEC_SESSIONS>
    {
        /// <summary>
        /// Находит сессию пользователя по api ключу
        /// </summary>
        /// <param name="api_key"></param>
        /// <returns></returns>
        public SEC_SESSIONS GetSession(string api_key)
        {            
            // Only open sessions match; SingleOrDefault returns null when none match and throws if
            // two open sessions share the key.
            return _entities.SEC_SESSIONS.SingleOrDefault(r => r.APIKEY == api_key && r.LOGOFF_DATETIME.HasValue==false);
        }

        /// <summary>
        /// Выполняет вход пользователя
        /// </summary>
        /// <param name="email"></param>
        /// <param name="password"></param>
        /// <param name="ip"></param>
        /// <returns></returns>
        public SEC_SESSIONS LogIn(string ip, string email, string password)
        {
            // Null or empty email and password are rejected before any database query.
            if (string.IsNullOrEmpty(email))
                throw new Exception("Не указан email");
            if (string.IsNullOrEmpty(password))
                throw new Exception("Не указан пароль");

            // Passwords are compared as MD5 hashes, so PASSWORD_HASH must hold the same form
            // Util.GetMD5 produces; a wrong password and an unknown email both end in the same
            // 'not found' exception.
            string password_hash = API.Core.Util.GetMD5(password);
            SEC_USERS user = _entities.SEC_USERS.SingleOrDefault(r => r.EMAIL == email && r.PASSWORD_HASH == password_hash);
            if (user == null) 
            {
                throw new Exception("Пользователь не найден");
            }

            // The key is an MD5 hash of a fresh GUID string, so each login gets a new key; earlier
            // open sessions of the user are not closed here.
            string api_key = API.Core.Util.GetMD5(Guid.NewGuid().ToString());

            // Only companies linked to the user with IS_ALLOWED set are candidates for the
            // session.
            List<WH_COMPANIES> companies = 
            _entities.SEC_USER_COMPANIES
                         .Include("COMPANY")
                         .Where(r => r.USER_GUID == user.GUID_RECORD && r.IS_ALLOWED)
                         .Select(r => r.COMPANY)
                         .ToList();

            SEC_SESSIONS lastSession = _entities.SEC_SESSIONS
                           .Include("COMPANY")
                           .Where(r => r.USER_GUID == user.GUID_RECORD)
                           .OrderByDescending(r => r.LOGON_DATETIME)
                           .FirstOrDefault();

            // Company choice runs in three steps: a placeholder with an empty GUID, then the first
            // allowed company, then the company of the most recent session if it is still allowed.
            // Example: allowed A and B with last session on B gives B; a last session on a company
            // no longer allowed gives A; no allowed companies leaves the placeholder, so the
            // session is stored with an empty COMPANY_GUID.
            WH_COMPANIES company = new WH_COMPANIES() { GUID_RECORD = System.Guid.Empty, COMPANY_NAME = "Компания не выбрана" };
            if (companies.Any())
            {
                company = companies.FirstOrDefault();
            }
            if (lastSession != null && companies.Contains(lastSession.COMPANY)) 
            {
                company = lastSession.COMPANY;
            }

            SEC_SESSIONS newSession = new SEC_SESSIONS
            {
                GUID_RECORD = System.Guid.NewGuid(),
                USER_GUID = user.GUID_RECORD,
                COMPANY_GUID = company.GUID_RECORD,
                LOGON_DATETIME = DateTime.Now,
                IP = ip,
                APIKEY = api_key
            };

            Add(newSession);
            Save();

            // These are set after Save, so the insert relies only on the GUID columns; the caller
            // still gets the user and company on the returned object.
            newSession.USER = user;
            newSession.COMPANY = company;

            return newSession;
        }

        /// <summary>
        /// Выполняет вход пользователя
        /// </summary>
        /// <param name="ip"></param>
        /// <param name="api_key"></param>
        /// <returns></returns>
        public SEC_SESSIONS LogIn(string ip, string api_key)
        {
            // Returns null when the key is unknown or closed, or was issued to another IP; USER
            // and COMPANY are loaded eagerly for the caller.
            return _entities.SEC_SESSIONS.Include("USER").Include("COMPANY").SingleOrDefault(r => r.APIKEY == api_key && r.IP == ip && r.LOGOFF_DATETIME.HasValue == false);
        }

        public void LogOut(Guid apiKey)
        {
        }
    }
}
