// Stand-in for the JSONObject library: the members RankingManager reads with, handed on to
// System.Text.Json.
using System.Text.Json;

public class JSONObject
{
    readonly JsonElement value;

    public JSONObject(string json) : this(JsonDocument.Parse(json).RootElement) { }
    JSONObject(JsonElement value) { this.value = value; }

    public JSONObject this[string key] => new JSONObject(value.GetProperty(key));

    public string str => value.ToString();
}
