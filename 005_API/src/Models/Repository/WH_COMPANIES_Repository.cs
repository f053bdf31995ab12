/*
 * Repository for companies scoped to the company of the current session, which owns them through
 * OWNER_GUID. Find narrows queries to that owner. Add turns into an update when a company with the
 * same EXT_KEY already exists under that owner. Edit restamps ownership and the update audit
 * fields before marking the entity modified. Add and Edit only stage changes in the context;
 * nothing here calls Save.
 */
using System;
using System.Linq;
using System.Linq.Expressions;
using System.Data;
using System.Data.Entity;
using API.Core;

namespace API.Models.Repository
{
    public class WH_COMPANIES_Repository : GenericRepository<PartnerDbContext, WH_COMPANIES>
    {
        /// <summary>
        /// Находит компании согласно указанному предикату
        /// </summary>
        /// <param name="predicate">Предикат</param>
        /// <returns></returns>
        public override IQueryable<WH_COMPANIES> Find(Expression<Func<WH_COMPANIES, bool>> predicate)
        {
            IQueryable<WH_COMPANIES> query = _entities.WH_COMPANIES;

            if (predicate != null)
            {
                query = query.Where(predicate);
            }

            if (session != null)
            {
                // The owner filter runs in memory after ToList, so every company passing the
                // predicate is loaded from the database first, and the result is no longer a
                // database query.
                query = query.ToList().Where(r => r.OWNER_GUID == session.COMPANY_GUID).AsQueryable();
            }

            return query;
        }

        public override void Add(WH_COMPANIES entity)
        {
            // Upsert by EXT_KEY within the session company; SingleOrDefault throws if two such
            // companies share the key.
            WH_COMPANIES existing = Find(r => r.OWNER_GUID == this.session.COMPANY_GUID && r.EXT_KEY == entity.EXT_KEY).SingleOrDefault();
            if (existing != null)
            {
                // Only name, external key and note are copied from the incoming entity; the
                // existing row keeps its other values.
                existing.COMPANY_NAME = entity.COMPANY_NAME;
                existing.EXT_KEY = entity.EXT_KEY;
                existing.NOTE = entity.NOTE;
                existing.DATEUPDATE = DateTime.Now;
                if (session != null)
                {
                    existing.USERUPDATE_GUID = this.session.USER_GUID;
                }

                Edit(existing);
                return;
            }

            // A GUID_RECORD supplied by the caller is kept; an empty one is replaced.
            if (entity.GUID_RECORD == System.Guid.Empty)
            {
                entity.GUID_RECORD = System.Guid.NewGuid();
            }
            entity.OWNER_GUID = this.session.COMPANY_GUID;
            entity.DATECREATE = DateTime.Now;
            entity.DATEUPDATE = DateTime.Now;
            if (session != null)
            {
                entity.USERCREATE_GUID = this.session.USER_GUID;
                entity.USERUPDATE_GUID = this.session.USER_GUID;
            }
            _entities.Set<WH_COMPANIES>().Add(entity);
        }

        public override void Edit(WH_COMPANIES entity)
        {
            // OWNER_GUID is reassigned to the session company on every edit, so an entity cannot
            // be moved to another owner through this method.
            entity.OWNER_GUID = this.session.COMPANY_GUID;
            entity.DATEUPDATE = DateTime.Now;
            if (session != null)
            {
                entity.USERUPDATE_GUID = this.session.USER_GUID;
            }

            if (_entities.Entry(entity).State == EntityState.Modified)
            {
                _entities.Entry(entity).CurrentValues.SetValues(entity);
            }
            // Marking the whole entry Modified makes the next save write all of its columns.
            _entities.Entry(entity).State = EntityState.Modified;
            KeepCreation(_entities.Entry(entity));
        }
    }
}
