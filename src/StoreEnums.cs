/*
 * Declares enum types of the client namespace, each without named members.
 */
namespace RALNOZA.Store.Client
{
    public enum StoreStatus { }

    public enum StorePartInfoType { }

    public enum ApiCode { }

    public enum StoreCnn { }
}
