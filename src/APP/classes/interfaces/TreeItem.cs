/*
 * Tree node with a path, a flag and at most one nested child.
 */
namespace SyncPlus.APP.classes.interfaces {
    public class TreeItem {
        public string path { get; set; }
        public bool status { get; set; }
        public TreeItem sub { get; set; }
    }
}
