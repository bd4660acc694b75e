/*
 * Unit tests for the ODataUtilities token checks. Each check must pass when the parser sits on its
 * expected token. Otherwise it must throw JsonParseException with a message naming the expected
 * token, the token found and the character offset where the found token starts.
 */
using System;
using com.fasterxml.jackson.core;
using com.microsoft.azure.storage.table;
using Xunit;

public class ODataUtilitiesTest
{
	/// <summary>
	/// Reads the given number of tokens of json, then returns the message that check throws there.
	/// </summary>
	private static string rejection(string json, int tokens, Action<JsonParser> check)
	{
		JsonParser parser = new JsonParser(json);
		// Afterwards the parser sits on the tokens-th token, so tokens = 1 checks the very first
		// token.
		for (int i = 0; i < tokens; i++)
		{
			parser.nextToken();
		}
		// Assert.Throws fails the test unless check throws exactly JsonParseException.
		return Assert.Throws<JsonParseException>(() => check(parser)).Message;
	}

	[Fact]
	public void tokenChecksPassOnTheirTokens()
	{
		JsonParser parser = new JsonParser("{\"a\":[]}");
		parser.nextToken();
		ODataUtilities.assertIsStartObjectJsonToken(parser);
		parser.nextToken();
		ODataUtilities.assertIsFieldNameJsonToken(parser);
		parser.nextToken();
		ODataUtilities.assertIsStartArrayJsonToken(parser);
		parser.nextToken();
		ODataUtilities.assertIsEndArrayJsonToken(parser);
		parser.nextToken();
		ODataUtilities.assertIsEndObjectJsonToken(parser);
	}

	[Fact]
	public void expectedFieldNamePassesOnThatName()
	{
		JsonParser parser = new JsonParser("{\"value\":[]}");
		parser.nextToken();
		parser.nextToken();
		ODataUtilities.assertIsExpectedFieldName(parser, "value");
	}

	[Fact]
	public void tokenChecksRejectOtherTokensWhereTheyStart()
	{
		string json = "[{}, \"abc\"]";
		// The tokens of [{}, "abc"] start at offsets 0 for [, 1 for {, 2 for }, 5 for the opening
		// quote of abc and 10 for ], and each message reports one of them.
		Assert.Equal("Expected Token START_OBJECT, but found 'START_ARRAY' at offset 0", rejection(json, 1, ODataUtilities.assertIsStartObjectJsonToken));
		Assert.Equal("Expected Token START_ARRAY, but found 'START_OBJECT' at offset 1", rejection(json, 2, ODataUtilities.assertIsStartArrayJsonToken));
		Assert.Equal("Expected Token END_ARRAY, but found 'END_OBJECT' at offset 2", rejection(json, 3, ODataUtilities.assertIsEndArrayJsonToken));
		Assert.Equal("Expected Token FIELD_NAME, but found 'VALUE_STRING' at offset 5", rejection(json, 4, ODataUtilities.assertIsFieldNameJsonToken));
		Assert.Equal("Expected Token END_OBJECT, but found 'END_ARRAY' at offset 10", rejection(json, 5, ODataUtilities.assertIsEndObjectJsonToken));
	}

	[Fact]
	public void expectedFieldNameRejectsOtherNamesAndTokens()
	{
		string json = "{\"values\":1}";
		// The name must match whole, so values is rejected for value. The reported offset 1 is
		// where the name's opening quote sits.
		Assert.Equal("Expected Field 'values' to be 'value' at offset 1", rejection(json, 2, parser => ODataUtilities.assertIsExpectedFieldName(parser, "value")));
		// A null expected name shows as empty quotes in the message.
		Assert.Equal("Expected Field 'values' to be '' at offset 1", rejection(json, 2, parser => ODataUtilities.assertIsExpectedFieldName(parser, null)));
		// On a token that is not a name, the check fails with the same FIELD_NAME message as
		// assertIsFieldNameJsonToken. Here that token is 1, at offset 10.
		Assert.Equal("Expected Token FIELD_NAME, but found 'VALUE_NUMBER_INT' at offset 10", rejection(json, 3, parser => ODataUtilities.assertIsExpectedFieldName(parser, "values")));
	}
}
