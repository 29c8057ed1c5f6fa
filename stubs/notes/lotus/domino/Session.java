// Lotus Notes stand-in (not the real product): part of Notes.jar (lotus.domino); databases are local files.
package lotus.domino;

import java.io.File;

public class Session {
    public DbDirectory getDbDirectory(String server) throws NotesException {
        return new DbDirectory();
    }

    public Database getDatabase(String server, String path) throws NotesException {
        File file = new File(path);
        if (!file.isFile())
            throw new NotesException(4005, "File does not exist: " + path);
        return new Database(file);
    }

    public DxlImporter createDxlImporter() throws NotesException {
        return new DxlImporter();
    }

    public void recycle() { }
}
