/*
 * Two generic CRUD bases for Web API controllers. The two-parameter form builds its repository
 * type R with new(). The one-parameter form gets one from RepositoryFactory<T>. Every action
 * creates a fresh repository, binds it to currentSession, performs one operation, and calls Save
 * after any write. The two forms differ in Post: the first always inserts with a new GUID, while
 * the second sends rows that already have a GUID to Put.
 */
using API.Core;
using API.Models;
using API.Models.Repository;
using System;
using System.Linq;
using System.Net.Http;
using System.ServiceModel;
using System.Transactions;
using System.Web;
using System.Web.Http;

namespace API.Controllers.api
{
    public class CommonController<T,R> : BasicController
        where T : class, ICommonDbClass
        where R:IGenericRepository<T>,new()
    {        
        /// <summary>
        /// [Queryable] lets the client's OData query options, such as $filter, $orderby and $top,
        /// be applied to the returned IQueryable after the action returns.
        /// </summary>
        [Queryable]
        public virtual IQueryable<T> Get()
        {
            R repository = new R();
           
            repository.SetSession(currentSession);
            IQueryable<T> items = repository.Find().AsQueryable();

            return items;
        }

        public virtual T Get(Guid id)
        {
            R repository = new R();
            repository.SetSession(currentSession);
            // Returns null when Find yields no row with that GUID.
            return repository.Find(r => r.GUID_RECORD == id).FirstOrDefault();
        }
        [HttpPost]
        public virtual void Post(T value)
        {
            R repository = new R();            
            repository.SetSession(currentSession);

            // Any GUID_RECORD sent by the client is overwritten, so this Post always adds a new
            // row.
            value.GUID_RECORD = Guid.NewGuid();
            
            repository.Add(value);
            repository.Save();
        }
        [HttpPut]
        public virtual void Put(T value)
        {
            R repository = new R();
            repository.SetSession(currentSession);
            repository.Edit(value);
            repository.Save();
        }

        [HttpDelete]
        public virtual void Delete(Guid id)
        {
            R repository = new R();
            repository.SetSession(currentSession);
            repository.Delete(repository.Find(r => r.GUID_RECORD == id).FirstOrDefault());
            repository.Save();
        }
    }

    public class CommonController<T> : BasicController
        where T : class, ICommonDbClass
    {
        [Queryable]
        public virtual IQueryable<T> Get()
        {
            IGenericRepository<T> repository = RepositoryFactory<T>.Create();
            repository.SetSession(currentSession);
            IQueryable<T> items = repository.Find().AsQueryable();

            return items;
        }

        public virtual T Get(Guid id)
        {
            IGenericRepository<T> repository = RepositoryFactory<T>.Create();
            repository.SetSession(currentSession);
            IQueryable<T> items = repository.Find(r => r.GUID_RECORD == id);

            return items.FirstOrDefault();
        }
        [HttpPost]
        public virtual void Post(T value)
        {
            // A non-empty GUID_RECORD sends the request down the update path. Only a row posted
            // with Guid.Empty gets a fresh GUID and is added.
            if (value.GUID_RECORD != Guid.Empty)
            {
                Put(value);
                return;
            }
           
            IGenericRepository<T> repository = RepositoryFactory<T>.Create();            
            repository.SetSession(currentSession);

            value.GUID_RECORD = Guid.NewGuid();
            
            repository.Add(value);
            repository.Save();
        }
        [HttpPut]
        public virtual void Put(T value)
        {
            IGenericRepository<T> repository = RepositoryFactory<T>.Create();
            repository.SetSession(currentSession);
            repository.Edit(value);
            repository.Save();
        }

        [HttpDelete]
        public virtual void Delete(Guid id)
        {
            IGenericRepository<T> repository = RepositoryFactory<T>.Create();            
            repository.SetSession(currentSession);
            var value = repository.Find(r => r.GUID_RECORD == id).FirstOrDefault();
            repository.Delete(value);
            repository.Save();
        }

    }
}
