/*
 * Holds one entry with an id, a _value string, and en and de strings, set by either constructor.
 */
namespace DataTypes {
    public class Lang {
        public string id;
        public string _value;
        public string en;
        public string de;
        public Lang() {

        }
        public Lang(string id, string _value, string en, string de) {
            this.id = id;
            this._value = _value;
            this.en = en;
            this.de = de;
        }
    }
}
