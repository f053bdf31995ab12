/*
 * Repository for SEC_USERS that eagerly loads each user's companies and allowed companies on every
 * Find, and adds registration and password reset. Register and ResetPassword both find users by
 * email through that Find and persist their changes with Save.
 */
using API.Core;
using System;
using System.Data.Entity;
using System.Linq;
using API.Models.Repository;
using System.Linq.Expressions;

namespace API.Models.Repository
{
    public class SEC_USERS_Repository : GenericRepository<PartnerDbContext, SEC_USERS>
    {
        #region Переопределение стандартного репозитория

        /// <summary>
        /// Поиск пользователей
        /// </summary>
        /// <param name="predicate"></param>
        /// <returns></returns>
        public override IQueryable<SEC_USERS> Find(Expression<Func<SEC_USERS, bool>> predicate)
        {
            // Each Include loads the link rows and their COMPANY in the same query, so reading
            // them later needs no further loads.
            IQueryable<SEC_USERS> Entities = _entities.SEC_USERS
                .Include(r => r.COMPANIES)
                .Include(r => r.COMPANIES.Select(t => t.COMPANY))
                .Include(r => r.ALLOW_COMPANIES)
                .Include(r => r.ALLOW_COMPANIES.Select(t => t.COMPANY));

            // A null predicate returns all users, and no session filter is applied here.
            if (predicate != null) {
                Entities = Entities.Where(predicate);
            }

            return Entities;
        }

        #endregion

        #region Регистрация

        /// <summary>
        /// Регистрация нового пользователя
        /// </summary>
        /// <param name="email"></param>
        /// <param name="name"></param>
        /// <param name="password"></param>
        /// <returns></returns>
        public SEC_USERS Register(string email, string name, string password)
        {
            // An existing email throws before the new user is built, so nothing is added.
            if (Find(r => r.EMAIL == email).Any())
            {
                throw new Exception(string.Format("Пользователь {0} уже зарегистрирован", email));
            }

            // Only the hash from Util.GetMD5 is stored, both name fields start empty, and USERNAME
            // takes the given name.
            var User = new SEC_USERS
            {
                GUID_RECORD = Guid.NewGuid(),
                EMAIL = email,
                FIRSTNAME = string.Empty,
                LASTNAME = string.Empty,
                USERNAME = name,
                PASSWORD_HASH = Util.GetMD5(password)
            };

            Add(User);
            Save();

            return User;
        }

        public void ResetPassword(string email, string password)
        {
            // FirstOrDefault takes the first of any users sharing the email, while Register
            // refuses to create a duplicate.
            var User = Find(r => r.EMAIL == email).FirstOrDefault();

            if (User == null)
            {
                throw new Exception(string.Format("Пользователь {0} не найден", email));
            }

            User.PASSWORD_HASH = Util.GetMD5(password);
            // Edit marks the changed hash, and Save writes it.
            Edit(User);
            Save();
        }

        #endregion
    }
}
