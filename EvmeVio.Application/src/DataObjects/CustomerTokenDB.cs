/*
 * Maps rows of CustomerTokens, each tying a customer id to a typed token value, and defines
 * CustomerToken as an in-memory type/value pair.
 */
using EvmeVio.Application.Database;
using EvmeVio.Application.Database.Attributes;

namespace EvmeVio.Application.DataObjects
{
	[DataTable("CustomerTokens")]
	public class CustomerTokenDB : AbstractDataObject
	{
		// Database access via Reflection Operations
		[DataField("CustomerId", DataFieldTypes.VarChar, 36, true)]
		public string CustomerId;

		/// <summary>
		/// Type and Value are stored as TokenType and TokenValue, and both carry non-unique
		/// indexes, while CustomerId has none.
		/// </summary>
		[DataField("TokenType", DataFieldTypes.VarChar, 50, true)]
		[DataFieldIndex(Unique = false)]
		public string Type;

		[DataField("TokenValue", DataFieldTypes.VarChar, 50, true)]
		[DataFieldIndex(Unique = false)]
		public string Value;
	}

    public class CustomerToken
    {
        /// <summary>
        /// The properties are set only here, because both setters are private.
        /// </summary>
        public CustomerToken(string type,string value)
        {
            TokenType =type;
            TokenValue = value;
        }
        public string TokenType { get; private set; }
        public string TokenValue { get; private set; }
    }
}
