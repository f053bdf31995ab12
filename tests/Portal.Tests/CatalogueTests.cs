/*
 * Exercises the portal client's catalogue calls: suppliers, own companies, items and locations are
 * added, found by external key, read, changed and deleted. All tests share one context bound to
 * the company that Portal.WithCompany sets up. Each test tags its records with a fresh key so that
 * tests and runs do not see each other's data. Adding again with the same EXT_KEY is expected to
 * update the existing record, checked by an unchanged value from Portal.Created.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net.Http;
using VeldaVia;
using Xunit;

public class CatalogueTests
{
    static Guid company;
    /// <summary>
    /// Static, so the company is set up once for the class and shared by every test.
    /// </summary>
    static readonly QuararexApiContext ctx = Portal.WithCompany(out company);
    /// <summary>
    /// xUnit creates a new instance for each test, so each test gets its own key.
    /// </summary>
    readonly string key = Guid.NewGuid().ToString();

    [Fact]
    public void SuppliersAreAddedSearchedReadUpdatedAndDeleted()
    {
        ctx.AddSupplier(new WH_COMPANIES { COMPANY_NAME = "Supplier " + key, EXT_KEY = key });
        var supplier = ctx.GetSuppliers(key).Single();
        Assert.Equal(company, supplier.OWNER_GUID);
        // Created is read before and after the rename; the same value afterwards shows the update
        // changed the record in place.
        var created = Portal.Created(ctx, "Suppliers/?$filter=EXT_KEY eq '" + key + "'");
        supplier.COMPANY_NAME = "Renamed " + key;
        ctx.UpdateSupplier(supplier);
        Assert.Equal(supplier.COMPANY_NAME, ctx.GetSupplierDetails(supplier.GUID_RECORD).COMPANY_NAME);
        Assert.Equal(created, Portal.Created(ctx, "Suppliers/?$filter=EXT_KEY eq '" + key + "'"));
        ctx.DeleteSupplier(supplier.GUID_RECORD.ToString());
        Assert.Empty(ctx.GetSuppliers(key));
    }

    [Fact]
    public void OwnCompaniesUpsertByExtKeyAndAreReadAndDeleted()
    {
        // Posts straight to the own-companies endpoint. The second post with the same EXT_KEY
        // renames the record rather than adding one, so only one is found.
        Portal.Call(ctx, HttpMethod.Post, "WH_COMPANIES/", new WH_COMPANIES { COMPANY_NAME = "Customer " + key, EXT_KEY = key });
        var created = Portal.Created(ctx, "WH_COMPANIES/?$filter=EXT_KEY eq '" + key + "'");
        Portal.Call(ctx, HttpMethod.Post, "WH_COMPANIES/", new WH_COMPANIES { COMPANY_NAME = "Renamed " + key, EXT_KEY = key });
        Assert.Equal(created, Portal.Created(ctx, "WH_COMPANIES/?$filter=EXT_KEY eq '" + key + "'"));
        // Filter, ordering and paging options together still single out the one record.
        var own = Portal.Get<List<WH_COMPANIES>>(ctx, "WH_COMPANIES/?$filter=EXT_KEY eq '" + key + "'&$orderby=COMPANY_NAME&$top=100").Single();
        Assert.Equal("Renamed " + key, Portal.Get<WH_COMPANIES>(ctx, "WH_COMPANIES/" + own.GUID_RECORD + "/").COMPANY_NAME);
        Portal.Call(ctx, HttpMethod.Delete, "WH_COMPANIES/" + own.GUID_RECORD + "/");
        Assert.Empty(Portal.Get<List<WH_COMPANIES>>(ctx, "WH_COMPANIES/?$filter=EXT_KEY eq '" + key + "'"));
    }

    [Fact]
    public void ItemsUpsertByExtKeyAndAreSearchedReadUpdatedAllowedAndDeleted()
    {
        ctx.AddItem(new WH_ITEMS { ITEM_NAME = "Item " + key, EXT_KEY = key });
        var created = Portal.Created(ctx, "WH_ITEMS/?$filter=EXT_KEY eq '" + key + "'");
        ctx.AddItem(new WH_ITEMS { ITEM_NAME = "Renamed " + key, EXT_KEY = key });
        Assert.Equal(created, Portal.Created(ctx, "WH_ITEMS/?$filter=EXT_KEY eq '" + key + "'"));
        var item = ctx.GetItems(key).Single();
        Assert.Equal("Renamed " + key, item.ITEM_NAME);
        Assert.Equal(company, item.COMPANY_GUID);
        item.ITEM_NAME = "Updated " + key;
        ctx.UpdateItem(item);
        Assert.Equal(item.ITEM_NAME, ctx.GetItemDetails(item.GUID_RECORD).ITEM_NAME);
        // The allowed-items endpoint lists the same item under its key.
        Assert.Equal(item.GUID_RECORD, Portal.Get<List<WH_ITEMS>>(ctx, "AllowItems/?$filter=EXT_KEY eq '" + key + "'").Single().GUID_RECORD);
        ctx.DeleteItem(item.GUID_RECORD.ToString());
        Assert.Empty(ctx.GetItems(key));
    }

    [Fact]
    public void LocationsUpsertByExtKeyAndAreSearchedReadUpdatedAndDeleted()
    {
        ctx.AddLocation(new WH_LOCATIONS { LOCATION_NAME = "Store " + key, EXT_KEY = key, CITY = "Kyiv" });
        // The second add with the same key replaces name and city and sets the default flag,
        // leaving one location.
        ctx.AddLocation(new WH_LOCATIONS { LOCATION_NAME = "Renamed " + key, EXT_KEY = key, CITY = "Lviv", IS_DEFAULT = true });
        var location = ctx.GetLocations(key).Single();
        Assert.Equal(new[] { "Renamed " + key, "Lviv" }, new[] { location.LOCATION_NAME, location.CITY });
        Assert.True(location.IS_DEFAULT);
        location.STREET = "Main";
        ctx.UpdateLocation(location);
        Assert.Equal("Main", ctx.GetLocationDetails(location.GUID_RECORD).STREET);
        ctx.DeleteLocation(location.GUID_RECORD.ToString());
        Assert.Empty(ctx.GetLocations(key));
    }
}
