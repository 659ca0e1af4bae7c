/*
 * Tree node serialized with Newtonsoft.Json as path, status and a list of child nodes, whose JSON
 * output methods cover only the children.
 */
using Newtonsoft.Json;
using System;
using System.Collections.Generic;

namespace SyncPlus.APP.classes.interfaces {
    [JsonObject(ItemNullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
    class TreeViewItem {
        [JsonProperty("path")]
        public string path { get; set; }

        [JsonProperty("status")]
        public bool status { get; set; }

        /// <summary>
        /// A null list is left out of the JSON, which happens when the second constructor gets no
        /// children.
        /// </summary>
        [JsonProperty("sub", NullValueHandling = NullValueHandling.Ignore)]
        public List<TreeViewItem> sub { get; set; }

        public TreeViewItem() {
            sub = new List<TreeViewItem>();
        }
        public TreeViewItem(string _value, List<TreeViewItem> _children = null, bool _isChecked = false) {
            path = _value;
            status = _isChecked;
            if (_children != null) {
                sub = _children;
            }
        }
        internal String JSon() {
            // Serializes only sub, not this node's path or status; getChildren returns the same
            // text.
            return Newtonsoft.Json.JsonConvert.SerializeObject(this.sub);
        }

        public string getChildren() {
            return Newtonsoft.Json.JsonConvert.SerializeObject(this.sub);
        }
    }
}
