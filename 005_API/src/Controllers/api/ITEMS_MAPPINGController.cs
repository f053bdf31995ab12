/*
 * Three Web API controllers for item, location and company mappings. Each action creates the
 * matching mapping repository, binds it to the current session, and hands the request to
 * GetMapping or SetMapping. Mapping rules live entirely in those repositories: these actions only
 * pick which values of the request reach them.
 */
using API.Models;
using API.Models.Repository;
using System;
using System.Collections.Generic;
using System.Web;
using System.Web.Http;

namespace API.Controllers.api
{
    public class ITEMS_MAPPINGController : BasicController
    {
        /// <summary>
        /// Both identifiers bind from the query string by name, so a client must send COMPANY_GUID
        /// and ITEM_GUID.
        /// </summary>
        public IEnumerable<ITEMS_MAPPING> Get(Guid COMPANY_GUID,Guid ITEM_GUID)
        {
            var repository = new ITEMS_MAPPING_Repository();
            repository.SetSession(currentSession);
            return repository.GetMapping(COMPANY_GUID, ITEM_GUID);
        }

        public void Post(ITEM_MAP item)
        {
            var repository = new ITEMS_MAPPING_Repository();
            repository.SetSession(currentSession);
            // Only the two item GUIDs of the posted pair reach the repository; any other fields of
            // ITEM_MAP play no part here.
            repository.SetMapping(item.LEFT_ITEM_GUID, item.RIGHT_ITEM_GUID);
        }

        [HttpGet]
        public IEnumerable<ITEM_COMPANY> GetUnbinding()
        {
            var repository = new ITEMS_MAPPING_Repository();
            repository.SetSession(currentSession);
            return repository.GetUnbinding();
        }

        [HttpGet]
        public ITEM_COMPANY_MAP GetBinding(Guid id)
        {
            var repository = new ITEMS_MAPPING_Repository();
            repository.SetSession(currentSession);
            return repository.GetMapping(id);
        }
    }

    public class LOCATIONS_MAPPINGController : BasicController
    {
        public LOCATION_MAP Get(Guid LOCATION_GUID)
        {
            var repository = new LOCATIONS_MAPPING_Repository();
            repository.SetSession(currentSession);
            return repository.GetMapping(LOCATION_GUID);
        }

        public void Post(LOCATION_MAP map)
        {
            var repository = new LOCATIONS_MAPPING_Repository();
            repository.SetSession(currentSession);
            // The whole posted LOCATION_MAP object is passed on unchanged.
            repository.SetMapping(map);
        }

    }

    public class COMPANIES_MAPPINGController : BasicController
    {
        public COMPANY_MAP Get(Guid SUPPLIER_GUID)
        {
            var repository = new COMPANIES_MAPPING_Repository();
            repository.SetSession(currentSession);
            return repository.GetMapping(SUPPLIER_GUID);
        }

        public void Post(COMPANY_MAP map)
        {
            var repository = new COMPANIES_MAPPING_Repository();
            repository.SetSession(currentSession);
            // Only the GUID_RECORD of each side is passed on. Both LEFT_COMPANY_MAP and
            // RIGHT_COMPANY_MAP must be non-null, or this line throws.
            repository.SetMapping(map.LEFT_COMPANY_MAP.GUID_RECORD, map.RIGHT_COMPANY_MAP.GUID_RECORD);
        }

    }
}
