namespace PlayerIOClient.Internal
{
    public abstract partial class identifier105
    {
        public class identifier273 : PIOCalls.InsertTableKeyChangesInput
        {
        }

        /// <summary>
        /// Lock kind of a change request. identifier276 is the zero value, which identifier263
        /// leaves off the wire.
        /// </summary>
        public enum identifier275
        {
            identifier276 = 0
        }

        public class identifier277 : PIOCalls.PlayerInsightDeleteTables
        {
        }

        public class identifier279 : PIOCalls.PlayerInsightDeleteTablesOutput
        {
        }

        public class identifier281 : PIOCalls.LoadFromTableIndexAndIndexValue
        {
        }

        public class identifier286 : PIOCalls.LoadFromTableIndexAndIndexValueOutput
        {
        }

        public class identifier289 : PIOCalls.LoadFromTableIndexBetweenIndexValue
        {
        }

        public class identifier295 : PIOCalls.LoadFromTableIndexBetweenIndexValueOutput
        {
        }
    }
}
