/*
 * Plain data holder for one access record: a long ID, user, session, key, path and version
 * strings, three DateTime stamps and integer data and status fields, with no behaviour.
 */
using System;

namespace SyncPlus.APP.classes.interfaces {
    public class Acesso {
        public long ID { get; set; } 
        public int data { get; set; } 
        public string usuario { get; set; } 
        public string sessao { get; set; } 
        public string chave { get; set; } 
        public string path { get; set; } 
        public string versao { get; set; } 
        public DateTime data_dispositivo { get; set; } 
        public DateTime data_update { get; set; } 
        public DateTime data_arquivo { get; set; } 
        public int status { get; set; } 
    }
}
