// Stand-in for Jackson's streaming core: only what ODataUtilities and its callers use, read through System.Text.Json.
using System;
using System.IO;
using System.Text;
using System.Text.Json;

namespace com.fasterxml.jackson.core
{
	/// <summary>
	/// One instance per kind of token; ToString gives the kind's name.
	/// </summary>
	public sealed class JsonToken
	{
		public static readonly JsonToken START_OBJECT = new JsonToken("START_OBJECT");
		public static readonly JsonToken END_OBJECT = new JsonToken("END_OBJECT");
		public static readonly JsonToken START_ARRAY = new JsonToken("START_ARRAY");
		public static readonly JsonToken END_ARRAY = new JsonToken("END_ARRAY");
		public static readonly JsonToken FIELD_NAME = new JsonToken("FIELD_NAME");
		public static readonly JsonToken VALUE_STRING = new JsonToken("VALUE_STRING");
		public static readonly JsonToken VALUE_NUMBER_INT = new JsonToken("VALUE_NUMBER_INT");
		public static readonly JsonToken VALUE_NUMBER_FLOAT = new JsonToken("VALUE_NUMBER_FLOAT");
		public static readonly JsonToken VALUE_TRUE = new JsonToken("VALUE_TRUE");
		public static readonly JsonToken VALUE_FALSE = new JsonToken("VALUE_FALSE");
		public static readonly JsonToken VALUE_NULL = new JsonToken("VALUE_NULL");

		private readonly string name;

		private JsonToken(string name)
		{
			this.name = name;
		}

		public override string ToString()
		{
			return name;
		}
	}

	/// <summary>
	/// Reads JSON text one token at a time.
	/// </summary>
	public class JsonParser
	{
		private readonly byte[] json;
		private int consumed;
		private JsonReaderState state;

		public JsonParser(string json)
		{
			this.json = Encoding.UTF8.GetBytes(json);
		}

		/// <summary>
		/// The token the parser stands on: null before the first token and after the last.
		/// </summary>
		public JsonToken CurrentToken { get; private set; }

		/// <summary>
		/// The field's name on a FIELD_NAME token, else null.
		/// </summary>
		public string CurrentName { get; private set; }

		/// <summary>
		/// The byte offset where the current token starts.
		/// </summary>
		public long TokenLocation { get; private set; }

		/// <summary>
		/// Reads the next token and returns it, or null at the end of the text.
		/// </summary>
		public JsonToken nextToken()
		{
			Utf8JsonReader reader = new Utf8JsonReader(json.AsSpan(consumed), true, state);
			bool read = reader.Read();
			TokenLocation = consumed + reader.TokenStartIndex;
			consumed += (int)reader.BytesConsumed;
			state = reader.CurrentState;
			CurrentName = reader.TokenType == JsonTokenType.PropertyName ? reader.GetString() : null;
			CurrentToken = !read ? null : reader.TokenType switch
			{
				JsonTokenType.StartObject => JsonToken.START_OBJECT,
				JsonTokenType.EndObject => JsonToken.END_OBJECT,
				JsonTokenType.StartArray => JsonToken.START_ARRAY,
				JsonTokenType.EndArray => JsonToken.END_ARRAY,
				JsonTokenType.PropertyName => JsonToken.FIELD_NAME,
				JsonTokenType.String => JsonToken.VALUE_STRING,
				JsonTokenType.Number => reader.ValueSpan.IndexOfAny(".eE"u8) < 0 ? JsonToken.VALUE_NUMBER_INT : JsonToken.VALUE_NUMBER_FLOAT,
				JsonTokenType.True => JsonToken.VALUE_TRUE,
				JsonTokenType.False => JsonToken.VALUE_FALSE,
				_ => JsonToken.VALUE_NULL,
			};
			return CurrentToken;
		}
	}

	/// <summary>
	/// A fault in the document, with where it lies.
	/// </summary>
	public class JsonParseException : IOException
	{
		public JsonParseException(JsonParser parser, string message, long location) : base(message + " at offset " + location)
		{
		}
	}
}
