/*
 * Repository for items belonging to the company of the current session, linked through
 * COMPANY_GUID. Find loads items with their COMPANY and, when a session is set, filters by the
 * session company inside the database query. Add upserts by EXT_KEY within that company and routes
 * existing matches through Edit. Edit reassigns the company and the update audit fields, then
 * marks the entity modified. Changes are only staged; saving is left to the caller.
 */
using System;
using System.Linq;
using System.Linq.Expressions;
using System.Data;
using System.Data.Entity;
using API.Core;

namespace API.Models.Repository
{
    public class WH_ITEMS_Repository : GenericRepository<PartnerDbContext, WH_ITEMS>
    {
        public override IQueryable<WH_ITEMS> Find(Expression<Func<WH_ITEMS, bool>> predicate)
        {
            IQueryable<WH_ITEMS> query = _entities.WH_ITEMS.Include("COMPANY");

            if (predicate != null)
            {
                query = query.Where(predicate);
            }

            if (session != null)
            {
                // Unlike the company repository, this filter stays part of the database query, so
                // the predicate and the company filter are translated and run together.
                query  = query.Where(r => r.COMPANY_GUID == session.COMPANY_GUID);
            }

            return query.AsQueryable();
        }

        public override void Add(WH_ITEMS entity)
        {
            // SingleOrDefault throws if two items of the session company share the same EXT_KEY.
            WH_ITEMS existing = Find(r => r.COMPANY_GUID == this.session.COMPANY_GUID && r.EXT_KEY == entity.EXT_KEY).SingleOrDefault();
            if (existing != null) 
            {
                // Only EXT_KEY and ITEM_NAME are taken from the incoming entity; the existing row
                // keeps its other fields.
                existing.EXT_KEY = entity.EXT_KEY;
                existing.ITEM_NAME = entity.ITEM_NAME;
                existing.DATEUPDATE = DateTime.Now;
                if (session != null)
                {
                    existing.USERUPDATE_GUID = this.session.USER_GUID;
                }

                Edit(existing);
                return;
            }

            if (entity.GUID_RECORD == System.Guid.Empty)
            {
                entity.GUID_RECORD = System.Guid.NewGuid();
            }
            // New items are always placed in the session company, whatever COMPANY_GUID the caller
            // set.
            entity.COMPANY_GUID = this.session.COMPANY_GUID;
            entity.DATECREATE = DateTime.Now;
            entity.DATEUPDATE = DateTime.Now;
            if (session != null)
            {
                entity.USERCREATE_GUID = this.session.USER_GUID;
                entity.USERUPDATE_GUID = this.session.USER_GUID;
            }
            _entities.Set<WH_ITEMS>().Add(entity);
        }

        public override void Edit(WH_ITEMS entity)
        {
            // Reassigning COMPANY_GUID here keeps edited items inside the session company.
            entity.COMPANY_GUID = this.session.COMPANY_GUID;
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
