using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Entity;
using System.Data.Entity.Validation;
using System.Linq;
using System.Linq.Expressions;
using System.Security.Cryptography;
using API.Controllers;

namespace API.Models.Repository
{
    /// <summary>
    /// Base data layer for one entity type T over context C. Every method works on the single
    /// context created with the instance, so changes stay pending until Save is called.
    /// </summary>
    public class GenericRepository<C, T> :
            IGenericRepository<T> where T : class, ICommonDbClass where C : DbContext, new()
    {

        /// <summary>
        /// When set, the writers stamp the session user as creator and updater; without it only the
        /// timestamps are filled.
        /// </summary>
        public SEC_SESSIONS session { set; get; }

        public virtual void SetSession(SEC_SESSIONS currentSession)
        {
            session = currentSession;
        }

        public C _entities = new C();
        public C Context
        {
            get { return _entities; }
            set { _entities = value; }
        }

        public virtual IQueryable<T> Find()
        {
            return Find(null);
        }

        public virtual IQueryable<T> Find(Expression<Func<T, bool>> predicate)
        {
            return Find(new string[] { }, predicate);
        }

        public virtual IQueryable<T> Find(IEnumerable<string> includes, Expression<Func<T, bool>> predicate)
        {
            // Builds a deferred query; nothing is read from the database until the caller
            // enumerates it.
            IQueryable<T> tmpquery = _entities.Set<T>();

            // Includes must be navigation paths valid for T; an empty list loads no related data.
            foreach (String include in includes)
                tmpquery = tmpquery.Include(include);

            if (predicate != null)
            {

                tmpquery = tmpquery.Where(predicate);
            }

            return tmpquery;
        }

        /// <summary>
        /// Добавление записи
        /// </summary>
        /// <param name="entity"></param>
        public virtual void Add(T entity)
        {
            // Both times use the local server clock, not UTC.
            entity.DATECREATE = DateTime.Now;
            entity.DATEUPDATE = DateTime.Now;
            if (session != null)
            {
                entity.USERCREATE_GUID = session.USER_GUID;
                entity.USERUPDATE_GUID = session.USER_GUID;
            }
            _entities.Set<T>().Add(entity);
        }

        /// <summary>
        /// Удаление записи по ключу
        /// </summary>
        /// <param name="entity"></param>
        public virtual void Delete(T entity)
        {
            // Looks the record up by GUID_RECORD, so the passed instance does not have to be
            // attached; throws when no row matches.
            var item = _entities.Set<T>().SingleOrDefault(r => r.GUID_RECORD == entity.GUID_RECORD);
            if (item == null)
            {
                throw new Exception("Запись не найдена в базе");
            }
            
            _entities.Set<T>().Remove(item);
        }

        /// <summary>
        /// Изменение записи по ключу
        /// </summary>
        /// <param name="entity"></param>
        public virtual void Edit(T entity)
        {
            entity.DATEUPDATE = DateTime.Now;
            if (session != null)
            {
                entity.USERUPDATE_GUID = session.USER_GUID;
            }
            // Marking the whole entry Modified makes SaveChanges write every column but the
            // creation stamps, which keep their stored values.
            _entities.Entry(entity).State = EntityState.Modified;
            KeepCreation(_entities.Entry(entity));
        }

        /// <summary>
        /// DATECREATE and USERCREATE_GUID of an existing row are not written.
        /// </summary>
        protected static void KeepCreation(System.Data.Entity.Infrastructure.DbEntityEntry entry)
        {
            entry.Property("DATECREATE").IsModified = false;
            entry.Property("USERCREATE_GUID").IsModified = false;
        }

        
        /// <summary>
        /// Сохранение изменений в БД
        /// </summary>
        public virtual void Save()
        {
            _entities.SaveChanges();
        }

        /// <summary>
        /// Добавление записи в случае, если она не существует
        /// </summary>
        /// <typeparam name="R">Класс записи с свойством GUID_RECORD</typeparam>
        /// <param name="record">Запись класса</param>
        public virtual void InsertOrUpdate<R>(R record) where R : class, ICommonDbClass
        {
            if (record == null) return;

            // An empty GUID is treated as a new record and gets a fresh key before the existence
            // check, so such a record is always inserted.
            if (record.GUID_RECORD == Guid.Empty)
            {
                record.GUID_RECORD = Guid.NewGuid();
            }

            record.DATECREATE = DateTime.Now;
            record.DATEUPDATE = DateTime.Now;

            if (session != null)
            {
                record.USERCREATE_GUID = session.USER_GUID;
                record.USERUPDATE_GUID = session.USER_GUID;
            }

            // This existence check is one database round trip per record.
            if (_entities.Set<R>().Any(r => r.GUID_RECORD == record.GUID_RECORD))
            {
                // Another instance with this key may already be tracked (the same customer or item
                // met earlier in this context): the values go to that one.
                var tracked = _entities.Set<R>().Local.SingleOrDefault(r => r.GUID_RECORD == record.GUID_RECORD);
                if (tracked != null)
                {
                    _entities.Entry(tracked).CurrentValues.SetValues(record);
                }
                else
                {
                    _entities.Entry(record).State = EntityState.Modified;
                }
                KeepCreation(_entities.Entry(tracked ?? record));
            }
            else
            {
                _entities.Set<R>().Add(record);
            }
        }

        /// <summary>
        /// Добавление в БД записей в случае, если они не существует
        /// </summary>
        /// <typeparam name="R">Класс записи</typeparam>
        /// <param name="records">Записи класса</param>
        public virtual void InsertOrUpdate<R>(IEnumerable<R> records) where R : class, ICommonDbClass
        {
            if (records == null)
                return;

            // Materializes the sequence once, then upserts record by record; null entries are
            // skipped by the single-record overload.
            records.ToList().ForEach(r => InsertOrUpdate(r));
        }

    }
}
