/*
 * Read-only Json.NET converter that turns an object holding a "message" array into one string.
 * Each array item carries value, type, source and id, and only the values are joined with line
 * breaks. A missing or empty array, or any read failure, gives null. On failure a warning is
 * logged and the reader skips past the value. Writing throws NotSupportedException.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System;
using System.Linq;

namespace Precision.Common.Data.JSONConverters
{
	public class OrderMessagesJsonConverter : JsonConverter
	{
		private readonly Type[] _types;

		public OrderMessagesJsonConverter() { }
		public OrderMessagesJsonConverter(params Type[] types)
		{
			_types = types;
		}

		public override void WriteJson(JsonWriter writer, object value, JsonSerializer serializer)
		{
			throw new NotSupportedException("Unnecessary.");
		}

		public override object ReadJson(JsonReader reader, Type objectType, object existingValue, JsonSerializer serializer)
		{
			try
			{
				// JObject.Load throws unless the reader sits on an object, so a JSON array or null
				// lands in the catch below.
				var jsonObject = JObject.Load(reader);

				var jTokenArray = jsonObject["message"];
				if (jTokenArray == null)
				{
					return null;
				}

				// Example: [{"value":"A"},{"value":"B"}] gives "A" and "B" separated by
				// Environment.NewLine; an item with no value adds an empty line.
				var messages = jTokenArray.ToObject<WbdoOrderMessage[]>().Select(x => x.ToString()).ToArray();
				if (messages.Length == 0)
				{
					return null;
				}

				return string.Join(Environment.NewLine, messages);
			}
			catch (Exception ex)
			{
				Serilog.Log.Warning("Failed to deserialize Order Messages: {reason}", ex.Message);
				// Moves past a value that JObject.Load did not read, so the rest of the document reads on.
				reader.Skip();
				return null;
			}
		}

		public override bool CanRead
		{
			get { return true; }
		}
		/// <summary>
		/// Returning true for every type means the converter takes whatever member or type it is
		/// attached to.
		/// </summary>
		public override bool CanConvert(Type objectType)
		{
			return true;
		}

		private class WbdoOrderMessage
		{
			[JsonProperty("value")]
			public string Value { get; set; }

			[JsonProperty("type")]
			public string Type { get; set; }

			[JsonProperty("source")]
			public string Source { get; set; }

			[JsonProperty("id")]
			public string Id { get; set; }

			public override string ToString()
			{
				return Value;
			}
		}
	}
}
