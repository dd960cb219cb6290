/*
 * Gives PIOCalls message types the names that ApiChannel uses for object-store calls, by empty
 * subclasses that add nothing to the wire format. It also defines the lock kind of a change
 * request. Each name pairs with the base type it renames, such as LoadIndexRangeArgs with a load
 * between index values.
 */
namespace PlayerIOClient.Internal
{
    public abstract partial class ApiChannel
    {
        public class SaveObjectChangesOutput : PIOCalls.InsertTableKeyChangesInput
        {
        }

        /// <summary>
        /// Lock kind of a change request. NoLocks is the zero value, which InsertTableKeyChangesRequest
        /// leaves off the wire.
        /// </summary>
        public enum LockType
        {
            NoLocks = 0
        }

        public class DeleteObjectsArgs : PIOCalls.PlayerInsightDeleteTables
        {
        }

        public class DeleteObjectsOutput : PIOCalls.PlayerInsightDeleteTablesOutput
        {
        }

        public class LoadMatchingObjectsArgs : PIOCalls.LoadFromTableIndexAndIndexValue
        {
        }

        public class LoadMatchingObjectsOutput : PIOCalls.LoadFromTableIndexAndIndexValueOutput
        {
        }

        public class LoadIndexRangeArgs : PIOCalls.LoadFromTableIndexBetweenIndexValue
        {
        }

        public class LoadIndexRangeOutput : PIOCalls.LoadFromTableIndexBetweenIndexValueOutput
        {
        }
    }
}
