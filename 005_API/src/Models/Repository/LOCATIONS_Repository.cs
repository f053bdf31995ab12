/*
 * Keeps warehouse locations scoped to the session company. Find narrows queries to that company.
 * Add either updates the location with the same EXT_KEY in that company or inserts a new one, and
 * Edit stamps the entity and marks it for update. Add and Edit change only the context's tracked
 * state, so the changes reach the database when the context is saved.
 */
using System;
using System.Linq;
using System.Linq.Expressions;
using System.Web;

namespace API.Models.Repository
{
    public class LOCATIONS_Repository : GenericRepository<PartnerDbContext, WH_LOCATIONS>
    {
        public override IQueryable<WH_LOCATIONS> Find(Expression<Func<WH_LOCATIONS, bool>> predicate)
        {
            IQueryable<WH_LOCATIONS> data = _entities.WH_LOCATIONS;

            if (predicate != null)
            {
                data = data.Where(predicate);
            }

            // Without a session, the locations of all companies are returned.
            if (session != null)
            {
                data = data.Where(r => r.COMPANY_GUID == session.COMPANY_GUID);
            }

            return data.AsQueryable();
        } 
        
        public override void Add(WH_LOCATIONS entity)
        {
            // для начала проверим на существество записи с таким EXT_KEY
            var existsEntity = Find(r => r.COMPANY_GUID == session.COMPANY_GUID && r.EXT_KEY == entity.EXT_KEY).SingleOrDefault();

            if (existsEntity != null)
            {
                // The incoming values overwrite the stored ones field by field, so a null in
                // entity clears that field.
                existsEntity.BUILDING_NUMBER = entity.BUILDING_NUMBER;
                existsEntity.CITY = entity.CITY;
                existsEntity.COUNTRY = entity.COUNTRY;
                existsEntity.EXT_KEY = entity.EXT_KEY;
                existsEntity.IS_DEFAULT = entity.IS_DEFAULT;
                existsEntity.LOCATION_NAME = entity.LOCATION_NAME;
                existsEntity.NOTE = entity.NOTE;
                existsEntity.POSTAL_CODE = entity.POSTAL_CODE;
                existsEntity.STREET = entity.STREET;
                // Only the update stamps are reset; the creation stamps are kept.
                existsEntity.DATEUPDATE = DateTime.Now;
                if (session != null)
                {
                    existsEntity.USERUPDATE_GUID = session.USER_GUID;
                }

                // The tracked record is what gets marked modified; the incoming entity itself is
                // never attached.
                Edit(existsEntity);

                return;
            }

            // A GUID supplied by the caller is kept; only an empty one is replaced.
            if (entity.GUID_RECORD == default(Guid))
            {
                entity.GUID_RECORD = Guid.NewGuid();
            }
            // The company always comes from the session, whatever the caller sent.
            entity.COMPANY_GUID = session.COMPANY_GUID;
            entity.DATECREATE = DateTime.Now;
            entity.DATEUPDATE = DateTime.Now;
            if (session != null)
            {
                entity.USERCREATE_GUID = session.USER_GUID;
                entity.USERUPDATE_GUID = session.USER_GUID;
            }

            _entities.Set<WH_LOCATIONS>().Add(entity);
        }

        /// <summary>
        /// Edit moves the entity to the session company and resets the update stamps; the
        /// creation stamps keep their stored values.
        /// </summary>
        public override void Edit(WH_LOCATIONS entity)
        {
            // Like Add, this reads session.COMPANY_GUID before the session check below, so a
            // session is required.
            entity.COMPANY_GUID = session.COMPANY_GUID;
            entity.DATEUPDATE = DateTime.Now;
            if (session != null)
            {
                entity.USERUPDATE_GUID = session.USER_GUID;
            }

            if (_entities.Entry<WH_LOCATIONS>(entity).State == System.Data.Entity.EntityState.Modified)
            {
                _entities.Entry<WH_LOCATIONS>(entity).CurrentValues.SetValues(entity);
            }

            // The entity is marked Modified in every case, so all columns but the creation stamps are written.
            _entities.Entry<WH_LOCATIONS>(entity).State = System.Data.Entity.EntityState.Modified;
            KeepCreation(_entities.Entry(entity));
        }
    }
}
