/*
 * Holds a record ID, an overall status and two slots, h1 and h2, each with a status and two
 * unparsed strings.
 */
namespace SyncPlus.APP.classes.interfaces {
    public class Horarios {
        public long ID { get; set; }
        public int status { get; set; }
        public int h1_status { get; set; }
        public int h2_status { get; set; }
        public string h1_i { get; set; }
        public string h1_f { get; set; }
        public string h2_i { get; set; }
        public string h2_f { get; set; }
    }
}
