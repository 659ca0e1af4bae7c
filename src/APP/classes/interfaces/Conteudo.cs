/*
 * Pairs a user string with a content string, with no logic.
 */
namespace SyncPlus.APP.classes.interfaces {
    public class Conteudo {
        public string usuario { get; set; } 
        public string conteudo { get; set; }
    }    
}
