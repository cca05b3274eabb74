/*
 * Registers and implements a typed HTTP client that calls a store service and fills related data
 * onto caller objects. AddAlStoreClient binds the settings, the HTTP context accessor and a typed
 * HttpClient, and dependency injection then builds AlStoreClient, which wraps a Store_ApiClient
 * pointed at the configured Url. The Set methods share one pattern: collect keys from the items,
 * make one batched request, then write matching results back onto each item in place. The Get
 * methods pass their arguments straight through and return the service response, a few copying it
 * into an array. The remaining classes are request and response shapes for the fan and store-user
 * calls.
 */
using Microsoft.AspNetCore.Http;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.Options;
using RALNOZA.Utils;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Threading.Tasks;
using System.Web;

namespace RALNOZA.Store.Client
{
    public static class AlSotreServiceCollectionExtensions
    {
        public static IServiceCollection AddAlStoreClient(this IServiceCollection services, Action<AlStoreServiceSettings> options)
        {
            if (options == null) throw new ArgumentNullException(nameof(options));

            // Binds the caller's delegate to IOptions<AlStoreServiceSettings>, which the
            // AlStoreClient constructor reads.
            services.Configure(options);
            // Needed because the constructor takes an IHttpContextAccessor and hands it to the API
            // client's Init.
            services.AddHttpContextAccessor();
            // Registers AlStoreClient as a typed client, so the HttpClient factory supplies its
            // HttpClient each time it is resolved.
            services.AddHttpClient<AlStoreClient>();
            return services;
        }
    }

    public class AlStoreClient
    {
        private readonly AlStoreServiceSettings alStoreServiceSettings;
        private readonly Store_ApiClient apiClient;

        /// <summary>
        /// Reads the settings value once; a null or empty Url throws before any API client is
        /// built, and Init runs before any method below can use the client.
        /// </summary>
        public AlStoreClient(
            IOptions<AlStoreServiceSettings> alStoreServiceSettings,
            HttpClient httpClient,
            IHttpContextAccessor httpContextAccessor)
        {
            this.alStoreServiceSettings = alStoreServiceSettings.Value;
            if (string.IsNullOrEmpty(this.alStoreServiceSettings.Url))
                throw new ArgumentNullException("alStoreServiceSettings.Url");
            this.apiClient = new Store_ApiClient(this.alStoreServiceSettings.Url, httpClient);
            this.apiClient.Init(httpContextAccessor);
        }

        /// <summary>
        /// Only items with a StoreId are sent, deduplicated, in one request; e.g. ids A, A and none
        /// send [A], and both A items receive the same store, contacts and user data. Items without
        /// a match keep their previous values.
        /// </summary>
        public async Task SetStoreAsync<T>(IEnumerable<T> array, params string[] fields) where T : IStoreInfo
        {
            if (array.IsNullOrEmpty()) return;

            var hash = await this.apiClient.StoreInfoAsync(new StoreInfoParam { StoreIds = array.Where(a => a.StoreId.HasValue).Select(a => a.StoreId.Value).Distinct().ToArray(), Fields = fields });
            foreach (var item in array)
            {
                var res = hash.FirstOrDefault(l => l.Id == item.StoreId);
                if (res != null)
                {
                    item.StoreInfo = res.StoreInfo;
                    item.ContactsInfo = res.ContactsInfo;
                    item.StoreUsers = res.StoreUsers;
                }
            }
        }

        public async Task SetUserStoreAsync<T>(IEnumerable<T> array) where T : IUserStore
        {
            if (array.IsNullOrEmpty()) return;

            // User ids are sent as they are, without removing duplicates.
            var userIds = array.Select(s => s.UserId).ToArray();
            var result = await this.apiClient.StoresAsync(userIds);
            foreach (var item in array)
            {
                // Every item is overwritten, getting an empty array when the response has no store
                // for its user.
                item.Stores = result.Where(s => s.UserId == item.UserId).ToArray();
            }
        }

        public Task<ICollection<StoreEntity>> GetStoreAsync(Guid[] ids, params string[] fields)
        {
            return this.apiClient.StoreInfoAsync(new StoreInfoParam { StoreIds = ids, Fields = fields });
        }

        public Task<ICollection<StoreEntity>> NearStoreInfoAsync(CoordinateParam param)
        {
            return this.apiClient.NearStoreInfoAsync(param);
        }

        public Task<ICollection<StoreEntity>> GetStaffSearchAsync(string param)
        {
            return this.apiClient.GetStaffSearchAsync(param);
        }

        public Task<ICollection<StaffRecruiterDto>> GetRecruiterInfoAsync(OrderRecruiterParam param)
        {
            return this.apiClient.GetRecruiterInfoAsync(param);
        }

        public async Task SetUserAsync<T>(IEnumerable<T> array) where T : IStoreUser
        {
            // Empty Guids are dropped and duplicates removed before the request; a null array
            // gives null ids, which the next line checks.
            var userIds = array?.Where(a => a.StoreUserId != Guid.Empty).Select(a => a.StoreUserId).Distinct().ToArray();
            if (userIds.IsNullOrEmpty()) return;

            var userHash = await this.apiClient.StoreUserInfoAsync(userIds);
            foreach (var item in array)
            {
                // Each item is overwritten, so an item with an empty or unknown StoreUserId ends
                // with null StoreUserInfo and null StoreId.
                item.StoreUserInfo = userHash.Where(s => s.StoreUserInfo.UserId == item.StoreUserId).FirstOrDefault()?.StoreUserInfo;
                item.StoreId = userHash.Where(s => s.StoreUserInfo.UserId == item.StoreUserId).FirstOrDefault()?.StoreId;
            }
        }

        public async Task SetSignUpAsync<T>(IEnumerable<T> array) where T : ISignUp
        {
            if (array.IsNullOrEmpty()) return;

            var vm = new GetSignUpInfoParam
            {
                Ids = array.Where(a => a.SignUpId.HasValue).Select(a => a.SignUpId.Value).Distinct().ToArray()
            };
            var hash = await this.apiClient.SignUpInfoAsync(vm);
            foreach (var item in array)
            {
                // Items without a SignUpId or without a matching result get null.
                item.SignUp = hash.FirstOrDefault(s => s.Id == item.SignUpId);
            }
        }

        public async Task SetSignUpByIdCardNoAsync<T>(IEnumerable<T> array, DateTime startTime, DateTime endTime, bool IsUseless = false) where T : ISignUp, IIdCard
        {
            if (array.IsNullOrEmpty()) return;

            // The date range and IsUseless flag go to the service unchanged; only non-null card
            // numbers are sent, deduplicated.
            var vm = new GetSignUpInfoParam
            {
                Date = startTime,
                IsUseless = IsUseless,
                EndDate = endTime,
                IdCardNos = array.Where(a => a.IdCardNo != null).Select(a => a.IdCardNo).Distinct().ToArray()
            };
            var hash = await this.apiClient.SignUpInfoAsync(vm);
            foreach (var item in array)
            {
                // Card numbers match ignoring case, so "ab1" and "AB1" share results; an item with
                // a null card number gets an empty array.
                item.SignUps = hash.Where(s => s.IdCardNo.Equals(item.IdCardNo, StringComparison.OrdinalIgnoreCase)).ToArray();
            }
        }

        /// <summary>
        /// Takes one object, not a list: all wait-sure results from the query replace its SignUps.
        /// </summary>
        public async Task SetSignUpWaitSureAsync<T>(T array, Guid[] customerId, string idCardNo, System.DateTime startTime, System.DateTime endTime, EventType eventType) where T : IWaitSure
        {
            if (array == null) return;

            var vm = new GetCommonPara
            {
                CustomerId = customerId,
                IdCardNo = idCardNo,
                Date = startTime,
                EndDate = endTime,
                EventType = eventType
            };
            var hash = await this.apiClient.SignUpWaitSureAsync(vm);
            array.SignUps = hash.ToArray();
        }

        /// <summary>
        /// Same flow as SetSignUpWaitSureAsync, but the summary results replace NodeSummarys.
        /// </summary>
        public async Task SetSignUpSummaryAsync<T>(T array, Guid[] customerId, string idCardNo, System.DateTime startTime, System.DateTime endTime, EventType eventType) where T : ISummary
        {
            if (array == null) return;

            var vm = new GetCommonPara
            {
                CustomerId = customerId,
                IdCardNo = idCardNo,
                Date = startTime,
                EndDate = endTime,
                EventType = eventType
            };
            var hash = await this.apiClient.SignUpSummaryAsync(vm);
            array.NodeSummarys = hash.ToArray();
        }

        public async Task SetAreaListAsync<T>(IEnumerable<T> array) where T : IAreaInfo
        {
            if (array.IsNullOrEmpty()) return;

            // Only present AreaIds are passed, without removing duplicates.
            var areas = await this.apiClient.AreaInfoAsync(array.Where(q => q.AreaId.HasValue).Select(s => s.AreaId.Value));
            foreach (var item in array)
            {
                // Items with no AreaId or no matching area get null AreaInfo.
                item.AreaInfo = areas.FirstOrDefault(f => f.Id == item.AreaId)?.AreaInfo;
            }
        }

        /// <summary>
        /// Calling this overload raises a compiler warning that points to GetUserStoreListAsync.
        /// </summary>
        [Obsolete("Use=>GetUserStoreListAsync")]
        public async Task<ICollection<UtilsAreaStore>> GetAreaStoreListAsync(Guid userId)
        {
            return await this.apiClient.GetAreaStoreListAsync(userId);
        }

        public async Task<ICollection<UtilsAreaStore>> GetUserStoreListAsync(UserStoreParam userStoreParam)
        {
            return await this.apiClient.GetUserStoreListAsync(userStoreParam);
        }

        /// <summary>
        /// Overload keyed by area ids; it returns StoreEntity records rather than UtilsAreaStore.
        /// </summary>
        public async Task<ICollection<StoreEntity>> GetAreaStoreListAsync(Guid[] areaIds)
        {
            return await this.apiClient.GetAreaStoreListAsync(areaIds);
        }

        public async Task<StoreEmployee> GetStoreEmployeeAsync(GetStoreEmployee boby)
        {
            return await this.apiClient.GetStoreEmployeeAsync(boby);
        }

        public async Task<Guid[]> GetAllUserId()
        {
            return await this.apiClient.GetAllUserId();
        }

        private Task SetTokenAsync()
        {
            return Task.CompletedTask;
        }

        public async Task SetFansIdCardNoUser<T>(IEnumerable<T> array) where T : IFansStoreUser
        {
            // Every item's IdCardNoId is sent, duplicates and nulls included.
            var arrayIdCardNo = array.Select(p => p.IdCardNoId).ToArray();
            if (arrayIdCardNo.IsNullOrEmpty()) return;


            var param = new FansParam
            {
                IdCardNos = arrayIdCardNo
            };
            var nodeUser = await this.apiClient.GetFansIdCardNoUser(param);
            foreach (var item in array)
            {
                // Matching uses ==, so unlike SetSignUpByIdCardNoAsync it is case-sensitive;
                // unmatched items get an empty array.
                item.FollowUps = nodeUser.Where(c => c.IdCardNo == item.IdCardNoId).ToArray();
            }
        }

        public async Task<string[]> GetQueryIdCardNo(FansQueryParam param)
        {
            var res = await this.apiClient.GetQueryIdCardNo(param);

            // Copies the service collection into an array for the caller.
            return res.ToArray();
        }

        public async Task<StoreUserListResponse[]> GetStoreUserList()
        {
            var res = await this.apiClient.GetStoreUserList();

            return res.ToArray();
        }
    }

    public class FansStoreUserDto
    {
        public Guid FollowUpId { get; set; }
        public string UserName { get; set; }
        public Guid StoreId { get; set; }
        public string StoreName { get; set; }
        public Guid FansId { get; set; }
        public string IdCardNo { get; set; }
        public string IdCardNoId { get; set; }
        public DateTime? CreationTime { get; set; }
    }

    /// <summary>
    /// Request body for GetFansIdCardNoUser, filled by SetFansIdCardNoUser.
    /// </summary>
    public class FansParam
    {
        public string[] IdCardNos { get; set; }

    }
    /// <summary>
    /// Filter passed through GetQueryIdCardNo to the service.
    /// </summary>
    public class FansQueryParam
    {
        public Guid[] StoreIds { get; set; }
        public Guid[] UserIds { get; set; }
        public StoreCnn? StoreCnn { get; set; }
    }

    /// <summary>
    /// Store entry extended with its users; GetStoreUserList returns an array of these.
    /// </summary>
    public class StoreUserListResponse : StoreListResposne
    {
        public List<UserListResponse> Users { get; set; }
    }


    public class StoreListResposne
    {
        public string Name { get; set; }
        public Guid StoreId { get; set; }
        public StoreCnn? StoreCnn { get; set; }
    }

    public class UserListResponse
    {
        public string Name { get; set; }
        public Guid UserId { get; set; }
        public Guid StoreId { get; set; }
    }
}
