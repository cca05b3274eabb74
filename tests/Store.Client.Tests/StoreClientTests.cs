/*
 * Tests each client call against an in-memory store service started once for the test class from
 * test-data.json. They check which items get filled and which keep or lose their values, result
 * order, case-insensitive ID card matching, date ranges and failed statuses. Item implements every
 * client interface so one type serves all Set methods, and Id builds the fixed Guids the data
 * uses.
 */
using Microsoft.Extensions.DependencyInjection;
using RALNOZA.Store.Client;
using RALNOZA.Store.Service;
using RALNOZA.Utils;
using System;
using System.IO;
using System.Linq;
using System.Net.Http;
using System.Threading.Tasks;
using Xunit;

namespace RALNOZA.Store.Client.Tests
{
    public class StoreServiceFixture : IAsyncLifetime
    {
        private Microsoft.AspNetCore.Builder.WebApplication app;

        public AlStoreClient Client { get; private set; }

        public async Task InitializeAsync()
        {
            // Port 0 lets the OS choose a free port, and raising the log level to Warning keeps
            // request logs out of the test output.
            this.app = StoreServiceApp.Build(new[] { "--urls", "http://127.0.0.1:0", "--data", Path.Combine(AppContext.BaseDirectory, "test-data.json"), "--Logging:LogLevel:Default", "Warning" });
            await this.app.StartAsync();
            // Urls is read only after StartAsync, so the client receives the bound port rather
            // than 0.
            this.Client = new ServiceCollection().AddAlStoreClient(o => o.Url = this.app.Urls.First()).BuildServiceProvider().GetRequiredService<AlStoreClient>();
        }

        public Task DisposeAsync() => this.app.DisposeAsync().AsTask();
    }

    /// <summary>
    /// Carries every interface's properties so any Set method can be called on an array of Item.
    /// </summary>
    public class Item : IStoreInfo, IUserStore, IStoreUser, ISignUp, IIdCard, IWaitSure, ISummary, IAreaInfo, IFansStoreUser
    {
        public Guid? StoreId { get; set; }
        public StoreInfo StoreInfo { get; set; }
        public ContactsInfo ContactsInfo { get; set; }
        public StoreUserEntity[] StoreUsers { get; set; }
        public Guid UserId { get; set; }
        public UserListResponse[] Stores { get; set; }
        public Guid StoreUserId { get; set; }
        public StoreUserInfo StoreUserInfo { get; set; }
        public Guid? SignUpId { get; set; }
        public SignUpEntity SignUp { get; set; }
        public SignUpEntity[] SignUps { get; set; }
        public string IdCardNo { get; set; }
        public NodeSummary[] NodeSummarys { get; set; }
        public Guid? AreaId { get; set; }
        public AreaInfo AreaInfo { get; set; }
        public string IdCardNoId { get; set; }
        public FansStoreUserDto[] FollowUps { get; set; }
    }

    public class StoreClientTests : IClassFixture<StoreServiceFixture>
    {
        /// <summary>
        /// Range ends used by the sign-up tests: March 1 and April 1, 2026.
        /// </summary>
        private static readonly DateTime March = new DateTime(2026, 3, 1), April = new DateTime(2026, 4, 1);
        private readonly AlStoreClient client;

        public StoreClientTests(StoreServiceFixture fixture) => this.client = fixture.Client;

        /// <summary>
        /// Pads n to twelve digits, so Id(11) is 00000000-0000-0000-0000-000000000011.
        /// </summary>
        private static Guid Id(int n) => new Guid($"00000000-0000-0000-0000-{n:D12}");

        [Fact]
        public void AddAlStoreClient_RejectsNullOptionsAndEmptyUrl()
        {
            // A null configure delegate fails at registration time.
            Assert.Throws<ArgumentNullException>(() => new ServiceCollection().AddAlStoreClient(null));
            var provider = new ServiceCollection().AddAlStoreClient(o => o.Url = "").BuildServiceProvider();
            // An empty Url fails only when the client is resolved, not when it is registered.
            Assert.Throws<ArgumentNullException>(() => provider.GetRequiredService<AlStoreClient>());
        }

        [Fact]
        public async Task SetStoreAsync_FillsItemsByStoreIdAndLeavesOthers()
        {
            var kept = new StoreInfo { Name = "kept" };
            // Two items share Id(11), one has no StoreId but preset info, and one has the unknown
            // Id(99) with preset info.
            var items = new[] { new Item { StoreId = Id(11) }, new Item { StoreId = Id(11) }, new Item { StoreInfo = kept }, new Item { StoreId = Id(99), StoreInfo = kept } };
            await this.client.SetStoreAsync(items);
            Assert.All(items.Take(2), i => Assert.Equal(("Alpha", "Ann", 2), (i.StoreInfo.Name, i.ContactsInfo.ContactsName, i.StoreUsers.Length)));
            // An item without a StoreId keeps its StoreInfo.
            Assert.Same(kept, items[2].StoreInfo);
            // An id with no match also leaves the preset StoreInfo in place rather than nulling
            // it.
            Assert.Same(kept, items[3].StoreInfo);
        }

        [Fact]
        public async Task SetUserStoreAsync_SetsStoresOfEachUser()
        {
            var items = new[] { new Item { UserId = Id(22) }, new Item { UserId = Id(99) } };
            await this.client.SetUserStoreAsync(items);
            // User Id(22) belongs to two stores, returned in this order.
            Assert.Equal(new[] { Id(11), Id(12) }, items[0].Stores.Select(s => s.StoreId));
            // An unknown user gets an empty array, not null.
            Assert.Empty(items[1].Stores);
        }

        [Fact]
        public async Task GetStoreAsync_ReturnsStoresById()
        {
            // Id(99) matches nothing and is dropped, leaving only Beta.
            var stores = await this.client.GetStoreAsync(new[] { Id(12), Id(99) });
            Assert.Equal("Beta", Assert.Single(stores).StoreInfo.Name);
        }

        [Fact]
        public async Task NearStoreInfoAsync_PutsNearestFirstWithDistance()
        {
            var stores = (await this.client.NearStoreInfoAsync(new CoordinateParam { Longitude = 0, Latitude = 2.9 })).ToArray();
            Assert.Equal(new[] { "Gamma", "Beta", "Alpha" }, stores.Select(s => s.StoreInfo.Name));
            // Precision 1 compares both values rounded to one decimal place.
            Assert.Equal(11.1, stores[0].StoreInfo.Distance.Value, 1);
        }

        [Fact]
        public async Task GetStaffSearchAsync_FindsStoresByStaff()
        {
            Assert.Equal(new[] { "Alpha", "Beta" }, (await this.client.GetStaffSearchAsync("bob")).Select(s => s.StoreInfo.Name));
        }

        [Fact]
        public async Task GetRecruiterInfoAsync_ReturnsRecruitersOfOrder()
        {
            var recruiters = await this.client.GetRecruiterInfoAsync(new OrderRecruiterParam { OrderId = Id(41) });
            Assert.Equal(new[] { "Ann", "Bob" }, recruiters.Select(r => r.Name));
        }

        [Fact]
        public async Task SetUserAsync_FillsUserAndStore()
        {
            // The second item has an empty StoreUserId and a preset StoreId.
            var items = new[] { new Item { StoreUserId = Id(24) }, new Item { StoreUserId = Guid.Empty, StoreId = Id(11) } };
            await this.client.SetUserAsync(items);
            // StoreId comes from the user's store, here Id(13).
            Assert.Equal(("Dee", Id(13)), (items[0].StoreUserInfo.Name, items[0].StoreId.Value));
            // The preset Id(11) is replaced by null even though there is no matching user.
            Assert.Null(items[1].StoreId);
        }

        [Fact]
        public async Task SetSignUpAsync_SetsSignUpById()
        {
            var items = new[] { new Item { SignUpId = Id(33) }, new Item() };
            await this.client.SetSignUpAsync(items);
            Assert.Equal("33030", items[0].SignUp.IdCardNo);
            // No SignUpId leaves SignUp null.
            Assert.Null(items[1].SignUp);
        }

        [Fact]
        public async Task SetSignUpByIdCardNoAsync_IgnoresCaseWithinTimeRange()
        {
            var items = new[] { new Item { IdCardNo = "11010x" }, new Item() };
            // The lower-case "x" still matches. The range ends at midnight on March 31, since
            // April 1 minus one day.
            await this.client.SetSignUpByIdCardNoAsync(items, March, April.AddDays(-1));
            Assert.Equal(Id(31), Assert.Single(items[0].SignUps).Id);
            // An item without an IdCardNo gets an empty array.
            Assert.Empty(items[1].SignUps);
        }

        [Fact]
        public async Task SetSignUpWaitSureAsync_SetsSignUpsOfCustomerAndEvent()
        {
            var item = new Item();
            await this.client.SetSignUpWaitSureAsync(item, new[] { Id(51) }, null, March, April, (EventType)0);
            Assert.Equal(new[] { Id(31), Id(32), Id(33) }, item.SignUps.Select(s => s.Id));
            // The same item is reused with no customer filter, upper-case "X", event type 1 and
            // the range extended to April 2.
            await this.client.SetSignUpWaitSureAsync(item, null, "11010X", March, April.AddDays(1), (EventType)1);
            // The second call replaces the earlier three sign-ups rather than adding to them.
            Assert.Equal(Id(34), Assert.Single(item.SignUps).Id);
        }

        [Fact]
        public async Task SetSignUpSummaryAsync_CountsPerNodeType()
        {
            var item = new Item();
            await this.client.SetSignUpSummaryAsync(item, new[] { Id(51) }, null, March, April, (EventType)0);
            // The same filter as the first wait-sure call counts its three sign-ups as two of node
            // type 1 and one of type 2.
            Assert.Equal(new[] { (1, 2), (2, 1) }, item.NodeSummarys.Select(n => ((int)n.NodeType, n.Count)));
        }

        [Fact]
        public async Task SetAreaListAsync_SetsAreaInfo()
        {
            var items = new[] { new Item { AreaId = Id(2) }, new Item() };
            await this.client.SetAreaListAsync(items);
            Assert.Equal("South", items[0].AreaInfo.Name);
            Assert.Null(items[1].AreaInfo);
        }

        [Fact]
        public async Task GetUserStoreListAsync_ReturnsAreasAndStoresOfUser()
        {
            var expected = new[] { ("North", "Alpha"), ("North", "Beta") };
            Assert.Equal(expected, (await this.client.GetUserStoreListAsync(new UserStoreParam { UserId = Id(22) })).Select(s => (s.AreaName, s.StoreName)));
#pragma warning disable CS0618
            Assert.Equal(expected, (await this.client.GetAreaStoreListAsync(Id(22))).Select(s => (s.AreaName, s.StoreName)));
#pragma warning restore CS0618
        }

        [Fact]
        public async Task GetAreaStoreListAsync_ReturnsStoresOfAreas()
        {
            // Id(2) is the South area, as SetAreaListAsync shows, and only Gamma lies in it.
            Assert.Equal("Gamma", Assert.Single(await this.client.GetAreaStoreListAsync(new[] { Id(2) })).StoreInfo.Name);
        }

        [Fact]
        public async Task GetStoreEmployeeAsync_ReturnsEmployeesAndThrowsOnFailedStatus()
        {
            var employee = await this.client.GetStoreEmployeeAsync(new GetStoreEmployee { StoreId = Id(13) });
            Assert.Equal("Dee", Assert.Single(employee.Employees).Name);
            // An unknown store returns a 404, which SendAsync raises with the code in the message.
            var error = await Assert.ThrowsAsync<HttpRequestException>(() => this.client.GetStoreEmployeeAsync(new GetStoreEmployee { StoreId = Id(99) }));
            Assert.Contains("404", error.Message);
        }

        [Fact]
        public async Task GetAllUserId_ReturnsEachUserOnce()
        {
            // Id(22) belongs to two stores yet appears only once.
            Assert.Equal(new[] { Id(21), Id(22), Id(23), Id(24) }, await this.client.GetAllUserId());
        }

        [Fact]
        public async Task SetFansIdCardNoUser_SetsFollowUpsByIdCardNo()
        {
            // "none" matches no record and should produce an empty array.
            var items = new[] { new Item { IdCardNoId = "11010X" }, new Item { IdCardNoId = "none" } };
            await this.client.SetFansIdCardNoUser(items);
            Assert.Equal(new[] { Id(11), Id(13) }, items[0].FollowUps.Select(f => f.StoreId));
            Assert.Empty(items[1].FollowUps);
        }

        [Fact]
        public async Task GetQueryIdCardNo_ReturnsIdCardNosFollowedByStores()
        {
            // "11010X" is followed at store Id(13), as the fans test shows, and each number
            // appears once.
            Assert.Equal(new[] { "11010X", "33030" }, await this.client.GetQueryIdCardNo(new FansQueryParam { StoreIds = new[] { Id(13) } }));
        }

        [Fact]
        public async Task GetStoreUserList_ReturnsStoresWithUsers()
        {
            var stores = await this.client.GetStoreUserList();
            Assert.Equal(new[] { "Alpha", "Beta", "Gamma" }, stores.Select(s => s.Name));
            // stores[0] is Alpha, the first store in the order checked above.
            Assert.Equal(new[] { "Ann", "Bob" }, stores[0].Users.Select(u => u.Name));
        }
    }
}
