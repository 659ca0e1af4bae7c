/*
 * Holds a numbered path with an update stamp kept as a string, built either from a dynamic object
 * or from an ID and path.
 */
using System;

namespace SyncPlus.APP.classes.interfaces {
    public class Parent {

        private int _id { get; set; }
        private string _path { get; set; }
        private string _update { get; set; }

        public Parent(dynamic a) {
            _id = Convert.ToInt32(a.id);
            _path = a.path.ToString();
            _update = a.update.ToString();
        }

        public Parent(int ID, string path) {
            _id = ID;
            _path = path;
            // new DateTime() is the default value, so update becomes "0001-01-01 00:00:00".
            _update = new DateTime().ToString("yyyy-MM-dd HH:mm:ss");
        }

        public int id { get { return _id; } set { _id = value; } }
        public string path { get { return _path; } set { _path = value; } }
        public string update { get { return _update; } set { _update = value; } }
    }
}
