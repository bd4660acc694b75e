/*
 * Runs two demos: it prints whether a window carrying a WindowCloseListener is still displayable
 * after a closing event, then counts the entities in the query response file named by the first
 * argument, exiting with 0, or 1 on a JSON parse error.
 */
using System;
using System.IO;
using com.fasterxml.jackson.core;
using com.microsoft.azure.storage.table;
using java.awt;
using java.awt.@event;
using org.jets3t.apps.cockpitlite;

Window window = new Window();
window.addWindowListener(new WindowCloseListener());
window.dispatchEvent(new WindowEvent(window, WindowEvent.WINDOW_CLOSING));
Console.WriteLine("window displayable after WINDOW_CLOSING: " + window.isDisplayable());

// Walks a table query response, {"value":[{...},...]}, whose entities hold scalar property values.
try
{
	JsonParser parser = new JsonParser(File.ReadAllText(args[0]));
	parser.nextToken();
	ODataUtilities.assertIsStartObjectJsonToken(parser);
	parser.nextToken();
	ODataUtilities.assertIsExpectedFieldName(parser, "value");
	parser.nextToken();
	ODataUtilities.assertIsStartArrayJsonToken(parser);
	int entities = 0;
	// Each pass starts on an entity's START_OBJECT, and the first other token ends the loop. The
	// check after the loop requires that token to be END_ARRAY, so an empty array counts 0
	// entities.
	while (parser.nextToken() == JsonToken.START_OBJECT)
	{
		while (parser.nextToken() != JsonToken.END_OBJECT)
		{
			ODataUtilities.assertIsFieldNameJsonToken(parser);
			// Steps onto the value, so the next call lands on the next field name or on
			// END_OBJECT.
			parser.nextToken();
		}
		entities++;
	}
	ODataUtilities.assertIsEndArrayJsonToken(parser);
	parser.nextToken();
	ODataUtilities.assertIsEndObjectJsonToken(parser);
	Console.WriteLine("entities: " + entities);
	return 0;
}
catch (JsonParseException e)
{
	Console.WriteLine(e.Message);
	return 1;
}
