/*
 * Holds a null-or-empty check for sequences, along with enums such as EventType and NodeType that
 * the store client's parameters use.
 */
namespace RALNOZA.Utils
{
    using System.Collections.Generic;
    using System.Linq;

    public static class EnumerableExtensions
    {
        /// <summary>
        /// True for null or for no elements; Any stops after the first element, so the sequence is
        /// not fully enumerated.
        /// </summary>
        public static bool IsNullOrEmpty<T>(this IEnumerable<T> source)
        {
            return source == null || !source.Any();
        }
    }

    public class IdCard
    {
    }

    public interface IJob
    {
    }

    public enum ContractType { }

    public enum SalaryType { }

    public enum Delivery { }

    public enum BelongStatus { }

    public enum NodeType { }

    public enum EventType { }

    public enum StoreUserStatus { }

    public enum BusinessState { }
}
