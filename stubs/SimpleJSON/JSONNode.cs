// Stand-in for SimpleJSON (not its code): JSONNode.Parse, handing the parsing on to
// System.Text.Json.
using System.Text.Json.Nodes;

namespace SimpleJSONTordeRos
{
    public class JSONNode
    {
        readonly JsonNode node;
        JSONNode(JsonNode node) { this.node = node; }
        public static JSONNode Parse(string aJSON) => new JSONNode(JsonNode.Parse(aJSON));
    }
}
