/*
 * Each public method names a Store call and passes its argument to SendAsync. SendAsync posts the
 * argument as JSON, or sends a GET when there is none, and turns the JSON reply into the declared
 * result type. If Init was given an accessor, the Authorization header of the current incoming
 * request is forwarded. A failing status raises HttpRequestException holding the status and the
 * reply text.
 */
using Microsoft.AspNetCore.Http;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Net.Http;
using System.Text;
using System.Threading.Tasks;

namespace RALNOZA.Store.Client
{
    /// <summary>
    /// HTTP client of the Store service: one method per call, each sent to api/Store/{call}.
    /// </summary>
    public class Store_ApiClient
    {
        private readonly string baseUrl;
        /// <summary>
        /// Used for every call but never disposed by this class.
        /// </summary>
        private readonly HttpClient httpClient;
        /// <summary>
        /// Null until Init is called, and while it is null no Authorization header is forwarded.
        /// </summary>
        private IHttpContextAccessor httpContextAccessor;

        public Store_ApiClient(string baseUrl, HttpClient httpClient)
        {
            this.baseUrl = baseUrl.TrimEnd('/');
            this.httpClient = httpClient;
        }

        /// <summary>
        /// Optional, and may be called after construction; a later call replaces the earlier
        /// accessor.
        /// </summary>
        public void Init(IHttpContextAccessor httpContextAccessor)
        {
            this.httpContextAccessor = httpContextAccessor;
        }

        public Task<ICollection<StoreEntity>> StoreInfoAsync(StoreInfoParam param) => SendAsync<ICollection<StoreEntity>>("StoreInfo", param);

        public Task<ICollection<UserListResponse>> StoresAsync(Guid[] userIds) => SendAsync<ICollection<UserListResponse>>("Stores", userIds);

        public Task<ICollection<StoreEntity>> NearStoreInfoAsync(CoordinateParam param) => SendAsync<ICollection<StoreEntity>>("NearStoreInfo", param);

        /// <summary>
        /// Sent as a GET with the key in the query string. A null key becomes "?key=", and
        /// EscapeDataString turns "a b" into "a%20b".
        /// </summary>
        public Task<ICollection<StoreEntity>> GetStaffSearchAsync(string key) => SendAsync<ICollection<StoreEntity>>("GetStaffSearch", query: "?key=" + Uri.EscapeDataString(key ?? ""));

        public Task<ICollection<StaffRecruiterDto>> GetRecruiterInfoAsync(OrderRecruiterParam param) => SendAsync<ICollection<StaffRecruiterDto>>("GetRecruiterInfo", param);

        public Task<ICollection<StoreUserEntity>> StoreUserInfoAsync(Guid[] userIds) => SendAsync<ICollection<StoreUserEntity>>("StoreUserInfo", userIds);

        public Task<ICollection<SignUpEntity>> SignUpInfoAsync(GetSignUpInfoParam param) => SendAsync<ICollection<SignUpEntity>>("SignUpInfo", param);

        public Task<ICollection<SignUpEntity>> SignUpWaitSureAsync(GetCommonPara param) => SendAsync<ICollection<SignUpEntity>>("SignUpWaitSure", param);

        public Task<ICollection<NodeSummary>> SignUpSummaryAsync(GetCommonPara param) => SendAsync<ICollection<NodeSummary>>("SignUpSummary", param);

        public Task<ICollection<AreaEntity>> AreaInfoAsync(IEnumerable<Guid> areaIds) => SendAsync<ICollection<AreaEntity>>("AreaInfo", areaIds);

        /// <summary>
        /// This overload sends a GET with the id in the query. The Guid[] overload of the same call
        /// posts the array instead, and C# picks between them by argument type.
        /// </summary>
        public Task<ICollection<UtilsAreaStore>> GetAreaStoreListAsync(Guid userId) => SendAsync<ICollection<UtilsAreaStore>>("GetAreaStoreList", query: "?userId=" + userId);

        public Task<ICollection<UtilsAreaStore>> GetUserStoreListAsync(UserStoreParam param) => SendAsync<ICollection<UtilsAreaStore>>("GetUserStoreList", param);

        public Task<ICollection<StoreEntity>> GetAreaStoreListAsync(Guid[] areaIds) => SendAsync<ICollection<StoreEntity>>("GetAreaStoreList", areaIds);

        public Task<StoreEmployee> GetStoreEmployeeAsync(GetStoreEmployee param) => SendAsync<StoreEmployee>("GetStoreEmployee", param);

        /// <summary>
        /// No body is given, so this is a GET, as is GetStoreUserList.
        /// </summary>
        public Task<Guid[]> GetAllUserId() => SendAsync<Guid[]>("GetAllUserId");

        public Task<ICollection<FansStoreUserDto>> GetFansIdCardNoUser(FansParam param) => SendAsync<ICollection<FansStoreUserDto>>("GetFansIdCardNoUser", param);

        public Task<ICollection<string>> GetQueryIdCardNo(FansQueryParam param) => SendAsync<ICollection<string>>("GetQueryIdCardNo", param);

        public Task<ICollection<StoreUserListResponse>> GetStoreUserList() => SendAsync<ICollection<StoreUserListResponse>>("GetStoreUserList");

        /// <summary>
        /// The HTTP method follows the body, so a null argument to any posting method also becomes
        /// a GET with no body.
        /// </summary>
        private async Task<T> SendAsync<T>(string call, object body = null, string query = "")
        {
            // The using statement disposes the request once the response has been read.
            using var request = new HttpRequestMessage(body == null ? HttpMethod.Get : HttpMethod.Post, $"{this.baseUrl}/api/Store/{call}{query}");
            if (body != null)
                request.Content = new StringContent(JsonConvert.SerializeObject(body), Encoding.UTF8, "application/json");
            // The null-conditional chain yields no header when Init was not called or when there
            // is no current request. StringValues.ToString joins repeated header values with
            // commas.
            var authorization = this.httpContextAccessor?.HttpContext?.Request.Headers.Authorization.ToString();
            if (!string.IsNullOrEmpty(authorization))
                request.Headers.TryAddWithoutValidation("Authorization", authorization);

            using var response = await this.httpClient.SendAsync(request);
            // The body is read before the status check so that error replies can quote it.
            var text = await response.Content.ReadAsStringAsync();
            if (!response.IsSuccessStatusCode)
                throw new HttpRequestException($"api/Store/{call} answered {(int)response.StatusCode} {response.StatusCode}: {text}", null, response.StatusCode);
            // Newtonsoft matches JSON field names to properties case-insensitively by default.
            return JsonConvert.DeserializeObject<T>(text);
        }
    }
}
