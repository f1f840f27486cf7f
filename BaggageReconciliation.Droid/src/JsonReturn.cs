/*
 * Pairs an extra key with a value that Json.NET serializes at construction; for example, a value
 * of 3 is stored as the text "3".
 */
using Newtonsoft.Json;

namespace BaggageReconciliation.Droid.Activities
{
    public class JsonReturn
    {
        public JsonReturn(string key, object value)
        {
            Key = key;
            Value = JsonConvert.SerializeObject(value);
        }

        public string Key { get; internal set; }

        public string Value { get; internal set; }
    }
}
