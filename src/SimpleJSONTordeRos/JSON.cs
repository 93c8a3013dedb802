/*
 * Static helper that forwards JSON text to JSONNode.Parse.
 */
namespace SimpleJSONTordeRos{
    public static class JSON {
        public static JSONNode Parse(string aJSON) {
            return JSONNode.Parse(aJSON);
        }
    }
}
