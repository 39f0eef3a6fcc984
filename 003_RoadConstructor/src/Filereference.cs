/*
 * Pairs a file name with an ID taken from a static counter that all instances share, so IDs run 1,
 * 2, 3 in the order they are built.
 */
namespace RoadConstructor {
    class Filereference {
        private static int FILEID = 1;
        private int id;
        private string filename;

        public Filereference(string filename) {
            id = FILEID;
            FILEID++;
            this.filename = filename;
        }

        public int getFileID() {
            return id;
        }

        public string getFileName() {
            return filename;
        }

    }

}
