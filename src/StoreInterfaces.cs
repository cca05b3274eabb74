/*
 * Interfaces that callers' objects implement so the client's Set methods can read a key from each
 * object and write fetched data back into it. The keys are StoreId, UserId, StoreUserId, SignUpId,
 * IdCardNo, AreaId and IdCardNoId, as the tests use them.
 */
namespace RALNOZA.Store.Client
{
    using System = global::System;

    public interface IStoreInfo
    {
        System.Guid? StoreId { get; set; }

        StoreInfo StoreInfo { get; set; }

        ContactsInfo ContactsInfo { get; set; }

        StoreUserEntity[] StoreUsers { get; set; }
    }

    public interface IUserStore
    {
        System.Guid UserId { get; set; }

        UserListResponse[] Stores { get; set; }
    }

    /// <summary>
    /// The tests show StoreId being overwritten from the user's store, and set to null for an empty
    /// StoreUserId.
    /// </summary>
    public interface IStoreUser
    {
        System.Guid StoreUserId { get; set; }

        StoreUserInfo StoreUserInfo { get; set; }

        System.Guid? StoreId { get; set; }
    }

    /// <summary>
    /// SignUp is filled by SignUpId, while SignUps is filled by ID card number through IIdCard.
    /// </summary>
    public interface ISignUp
    {
        System.Guid? SignUpId { get; set; }

        SignUpEntity SignUp { get; set; }

        SignUpEntity[] SignUps { get; set; }
    }

    public interface IIdCard
    {
        string IdCardNo { get; set; }
    }

    public interface IWaitSure
    {
        SignUpEntity[] SignUps { get; set; }
    }

    public interface ISummary
    {
        NodeSummary[] NodeSummarys { get; set; }
    }

    public interface IAreaInfo
    {
        System.Guid? AreaId { get; set; }

        AreaInfo AreaInfo { get; set; }
    }

    /// <summary>
    /// IdCardNoId is the key and FollowUps receives the matching records.
    /// </summary>
    public interface IFansStoreUser
    {
        string IdCardNoId { get; set; }

        FansStoreUserDto[] FollowUps { get; set; }
    }
}
