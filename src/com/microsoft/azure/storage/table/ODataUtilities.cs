using System;

namespace com.microsoft.azure.storage.table
{
	using JsonParseException = com.fasterxml.jackson.core.JsonParseException;
	using JsonParser = com.fasterxml.jackson.core.JsonParser;
	using JsonToken = com.fasterxml.jackson.core.JsonToken;

	/// <summary>
	/// Utilities for OData Protocol Support
	/// </summary>
	internal sealed class ODataUtilities
	{
		internal ODataUtilities()
		{
		}

		/// <summary>
		/// Will assert if the fieldname is not the specified fieldname
		/// </summary>
		/// <param name="parser"> The parser to use to assert the fieldname </param>
		/// <param name="value"> The fieldname to assert against </param>
		/// <exception cref="IOException"> An IOException is thrown if there was an error reading from the stream </exception>
		/// <exception cref="JsonParseException"> A JsonParseException is thrown if there was an error parsing the document </exception>
		protected internal static void assertIsExpectedFieldName(JsonParser parser, string value)
		{
			// This check runs first because on a value or structural token CurrentName gives the
			// enclosing field's name, or null. A match there would not mean the parser sits on
			// that field.
			assertIsFieldNameJsonToken(parser);
			// This is a case-sensitive ordinal match. A null value never matches, so it always
			// throws.
			if (!parser.CurrentName.Equals(value))
			{
				// TokenLocation points at the start of the offending token, not at the parser's
				// read position.
				throw new JsonParseException(parser, "Expected Field '" + parser.CurrentName + "' to be '" + value + "'", parser.TokenLocation);
			}
		}

		/// <summary>
		/// Will assert if the currently parsed token is not a FIELD_NAME token.
		/// </summary>
		/// <param name="parser"> The JsonParser to use to assert the field name </param>
		/// <exception cref="JsonParseException"> A JsonParseException is thrown if there was an error parsing the document </exception>
		protected internal static void assertIsFieldNameJsonToken(JsonParser parser)
		{
			// The parser must already stand on a token. These checks only read the current token
			// and never advance, so the caller calls nextToken before and after. If no token has
			// been read yet, CurrentToken is null and the call fails with a NullReferenceException
			// instead of a parse error.
			if (!parser.CurrentToken.Equals(JsonToken.FIELD_NAME))
			{
				throw new JsonParseException(parser, "Expected Token FIELD_NAME, but found '" + parser.CurrentToken + "'", parser.TokenLocation);
			}
		}

		/// <summary>
		/// Will assert if the currently parsed token is not a START_OBJECT token.
		/// </summary>
		/// <param name="parser"> The JsonParser to use to assert the field name </param>
		/// <exception cref="JsonParseException"> A JsonParseException is thrown if there was an error parsing the document </exception>
		protected internal static void assertIsStartObjectJsonToken(JsonParser parser)
		{
			if (!parser.CurrentToken.Equals(JsonToken.START_OBJECT))
			{
				throw new JsonParseException(parser, "Expected Token START_OBJECT, but found '" + parser.CurrentToken + "'", parser.TokenLocation);
			}
		}

		/// <summary>
		/// Will assert if the currently parsed token is not a END_OBJECT token.
		/// </summary>
		/// <param name="parser"> The JsonParser to use to assert the field name </param>
		/// <exception cref="JsonParseException"> A JsonParseException is thrown if there was an error parsing the document </exception>
		protected internal static void assertIsEndObjectJsonToken(JsonParser parser)
		{
			if (!parser.CurrentToken.Equals(JsonToken.END_OBJECT))
			{
				throw new JsonParseException(parser, "Expected Token END_OBJECT, but found '" + parser.CurrentToken + "'", parser.TokenLocation);
			}
		}

		/// <summary>
		/// Will assert if the currently parsed token is not a START_ARRAY token.
		/// </summary>
		/// <param name="parser"> The JsonParser to use to assert the field name </param>
		/// <exception cref="JsonParseException"> A JsonParseException is thrown if there was an error parsing the document </exception>
		protected internal static void assertIsStartArrayJsonToken(JsonParser parser)
		{
			if (!parser.CurrentToken.Equals(JsonToken.START_ARRAY))
			{
				throw new JsonParseException(parser, "Expected Token START_ARRAY, but found '" + parser.CurrentToken + "'", parser.TokenLocation);
			}
		}

		/// <summary>
		/// Will assert if the currently parsed token is not a END_ARRAY token.
		/// </summary>
		/// <param name="parser"> The JsonParser to use to assert the field name </param>
		/// <exception cref="JsonParseException"> A JsonParseException is thrown if there was an error parsing the document </exception>
		protected internal static void assertIsEndArrayJsonToken(JsonParser parser)
		{
			if (!parser.CurrentToken.Equals(JsonToken.END_ARRAY))
			{
				throw new JsonParseException(parser, "Expected Token END_ARRAY, but found '" + parser.CurrentToken + "'", parser.TokenLocation);
			}
		}
	}

}
