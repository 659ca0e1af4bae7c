/*
 * Wraps one file entry built from a dynamic object, copying its origem, destino and hash as
 * strings and its filesize as an int into read-write properties.
 */
using System;

namespace SyncPlus.APP.classes.interfaces {
    public class Arquivo {

        private string _origem { get; set; }
        private string _destino { get; set; }
        private string _hash { get; set; }
        private int _size { get; set; }

        public Arquivo(dynamic a) {
            _origem = a.origem.ToString();
            _destino = a.destino.ToString();
            _hash = a.hash.ToString();
            // filesize is turned into its string form and passed to Convert.ToInt32, so "1024"
            // gives 1024 while non-numeric text throws FormatException.
            _size = Convert.ToInt32(a.filesize?.ToString());
        }

        public string origem { get { return _origem; } set { _origem = value; } }
        public string destino { get { return _destino; } set { _destino = value; } }
        public string hash { get { return _hash; } set { _hash = value; } }
        public int size {
            get { return _size; }
            set { _size = value; }
        }

        public string GetString() { 
            return this.ToString();
        }
    }
}
