// A stand-in for the Store service, which can't be had here: it answers every call of Store_ApiClient
// from an in-memory data set loaded at start from the JSON file named by --data.
using Microsoft.AspNetCore.Builder;
using Microsoft.AspNetCore.Http;
using Newtonsoft.Json;
using RALNOZA.Store.Client;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;

namespace RALNOZA.Store.Service
{
    public class StoreData
    {
        public List<StoreEntity> Stores { get; set; } = new();
        public List<AreaEntity> Areas { get; set; } = new();
        public List<SignUpEntity> SignUps { get; set; } = new();
        public List<FansStoreUserDto> FollowUps { get; set; } = new();
    }

    public static class StoreServiceApp
    {
        public static void Main(string[] args) => Build(args).Run();

        public static WebApplication Build(string[] args)
        {
            var builder = WebApplication.CreateBuilder(new WebApplicationOptions { Args = args, ContentRootPath = AppContext.BaseDirectory });
            var file = builder.Configuration["data"] ?? Path.Combine(builder.Environment.ContentRootPath, "store-data.json");
            var data = JsonConvert.DeserializeObject<StoreData>(File.ReadAllText(file));
            foreach (var store in data.Stores)
                foreach (var user in store.StoreUsers)
                    user.StoreId = store.Id;
            var app = builder.Build();
            var users = data.Stores.SelectMany(s => s.StoreUsers).ToList();

            Post<StoreInfoParam>(app, "StoreInfo", p => data.Stores.Where(s => Has(p.StoreIds, s.Id)));
            Post<Guid[]>(app, "Stores", ids => users.Where(u => ids.Contains(u.StoreUserInfo.UserId)).Select(ToUserList));
            Post<CoordinateParam>(app, "NearStoreInfo", p => data.Stores.Where(s => s.StoreInfo?.Coordinate != null).Select(Copy)
                .Select(s => { s.StoreInfo.Distance = Distance(s.StoreInfo.Coordinate, p); return s; }).OrderBy(s => s.StoreInfo.Distance));
            app.MapGet("/api/Store/GetStaffSearch", (string key) => Json(data.Stores.Where(s => s.StoreUsers.Any(u =>
                new[] { u.StoreUserInfo.Name, u.StoreUserInfo.Account, u.StoreUserInfo.Mobile }.Any(t => t != null && t.Contains(key ?? ""))))));
            Post<OrderRecruiterParam>(app, "GetRecruiterInfo", p =>
            {
                var recruiters = data.SignUps.Where(s => s.OrderId == p.OrderId && s.Recruiter.HasValue).Select(s => s.Recruiter.Value).Distinct();
                return recruiters.Select(r => users.FirstOrDefault(u => u.StoreUserInfo.UserId == r)).Where(u => u != null)
                    .Select(u => new StaffRecruiterDto { UserId = u.StoreUserInfo.UserId, Name = u.StoreUserInfo.Name, StoreId = u.StoreId });
            });
            Post<Guid[]>(app, "StoreUserInfo", ids => users.Where(u => ids.Contains(u.StoreUserInfo.UserId)));
            Post<GetSignUpInfoParam>(app, "SignUpInfo", p => data.SignUps.Where(s =>
                (Has(p.Ids, s.Id) || p.IdCardNos?.Contains(s.IdCardNo, StringComparer.OrdinalIgnoreCase) == true) && Within(s.CreationTime, p.Date, p.EndDate)));
            Post<GetCommonPara>(app, "SignUpWaitSure", p => Matching(data, p));
            Post<GetCommonPara>(app, "SignUpSummary", p => Matching(data, p).GroupBy(s => s.NodeType).Select(g => new NodeSummary { NodeType = g.Key, Count = g.Count() }));
            Post<Guid[]>(app, "AreaInfo", ids => data.Areas.Where(a => ids.Contains(a.Id)));
            Post<Guid[]>(app, "GetAreaStoreList", ids => data.Stores.Where(s => s.StoreInfo?.AreaId is Guid id && ids.Contains(id)));
            app.MapGet("/api/Store/GetAreaStoreList", (Guid userId) => Json(UserStores(data, userId)));
            Post<UserStoreParam>(app, "GetUserStoreList", p => UserStores(data, p.UserId));
            Post<GetStoreEmployee>(app, "GetStoreEmployee", p => data.Stores.FirstOrDefault(s => s.Id == p.StoreId) is StoreEntity store
                ? new StoreEmployee { StoreId = store.Id, Employees = store.StoreUsers.Select(u => u.StoreUserInfo).ToList() }
                : Results.NotFound($"store {p.StoreId} not found"));
            app.MapGet("/api/Store/GetAllUserId", () => Json(users.Select(u => u.StoreUserInfo.UserId).Distinct()));
            Post<FansParam>(app, "GetFansIdCardNoUser", p => data.FollowUps.Where(f => Has(p.IdCardNos, f.IdCardNo)));
            Post<FansQueryParam>(app, "GetQueryIdCardNo", p => data.FollowUps.Where(f => Has(p.StoreIds, f.StoreId)).Select(f => f.IdCardNo).Distinct());
            app.MapGet("/api/Store/GetStoreUserList", () => Json(data.Stores.Select(s =>
                new StoreUserListResponse { Name = s.StoreInfo?.Name, StoreId = s.Id, Users = s.StoreUsers.Select(ToUserList).ToList() })));
            return app;
        }

        private static void Post<T>(WebApplication app, string call, Func<T, object> answer)
        {
            app.MapPost("/api/Store/" + call, async (HttpRequest request) =>
            {
                var result = answer(JsonConvert.DeserializeObject<T>(await new StreamReader(request.Body).ReadToEndAsync()));
                return result as IResult ?? Json(result);
            });
        }

        private static IResult Json(object value) => Results.Content(JsonConvert.SerializeObject(value), "application/json");

        private static T Copy<T>(T value) => JsonConvert.DeserializeObject<T>(JsonConvert.SerializeObject(value));

        private static bool Has<T>(ICollection<T> list, T value) => list != null && list.Contains(value);

        private static bool Within(DateTime? time, DateTime? from, DateTime? to) => (from == null || time >= from) && (to == null || time <= to);

        private static UserListResponse ToUserList(StoreUserEntity user) =>
            new UserListResponse { Name = user.StoreUserInfo.Name, UserId = user.StoreUserInfo.UserId, StoreId = user.StoreId };

        private static IEnumerable<SignUpEntity> Matching(StoreData data, GetCommonPara p) => data.SignUps.Where(s =>
            (p.CustomerId == null || p.CustomerId.Count == 0 || p.CustomerId.Contains(s.CustomerId))
            && (string.IsNullOrEmpty(p.IdCardNo) || string.Equals(p.IdCardNo, s.IdCardNo, StringComparison.OrdinalIgnoreCase))
            && s.EventType == p.EventType && Within(s.CreationTime, p.Date, p.EndDate));

        private static IEnumerable<UtilsAreaStore> UserStores(StoreData data, Guid userId) =>
            data.Stores.Where(s => s.StoreUsers.Any(u => u.StoreUserInfo.UserId == userId)).Select(s => new UtilsAreaStore
            {
                AreaId = s.StoreInfo?.AreaId ?? Guid.Empty,
                AreaName = data.Areas.FirstOrDefault(a => a.Id == s.StoreInfo?.AreaId)?.AreaInfo?.Name,
                StoreId = s.Id,
                StoreName = s.StoreInfo?.Name
            });

        // Great-circle distance in km from the point to a "longitude,latitude" coordinate.
        private static double Distance(string coordinate, CoordinateParam point)
        {
            var parts = coordinate.Split(',').Select(p => double.Parse(p, CultureInfo.InvariantCulture)).ToArray();
            double Rad(double degrees) => degrees * Math.PI / 180;
            var a = Math.Pow(Math.Sin(Rad(parts[1] - point.Latitude) / 2), 2)
                + Math.Cos(Rad(point.Latitude)) * Math.Cos(Rad(parts[1])) * Math.Pow(Math.Sin(Rad(parts[0] - point.Longitude) / 2), 2);
            return Math.Round(6371 * 2 * Math.Asin(Math.Sqrt(a)), 3);
        }
    }
}
