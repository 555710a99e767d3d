/*
 * Plain holder that pairs a HelpLinkID string with a URL string, both starting empty; unlike the
 * other entities, it raises no change notifications.
 */
namespace TALLARIO.DataLayer {
    public class HelpLink : DataLayerBase {
        public string HelpLinkID {
            get {
                return _HelpLinkID;
            }
            set {
                _HelpLinkID = value;
            }
        }
        public string URL {
            get {
                return _URL;
            }
            set {
                _URL = value;
            }
        }

        private string _HelpLinkID = string.Empty;
        private string _URL = string.Empty;

        public HelpLink() {
        }
    }
}
