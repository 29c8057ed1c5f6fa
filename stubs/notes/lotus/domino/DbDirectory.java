// Lotus Notes stand-in (not the real product): part of Notes.jar (lotus.domino); creates database files.
package lotus.domino;

import java.io.File;
import java.io.IOException;
import java.nio.file.Files;

public class DbDirectory {
    public Database createDatabase(String path) throws NotesException {
        File file = new File(path);
        if (file.exists())
            throw new NotesException(4042, "Database " + path + " already exists");
        try {
            if (file.getParentFile() != null)
                file.getParentFile().mkdirs();
            Files.write(file.toPath(), "<?xml version='1.0' encoding='utf-8'?>\n<database>\n</database>\n".getBytes("UTF-8"));
        } catch (IOException e) {
            throw new NotesException(4005, "Cannot create database " + path + ": " + e.getMessage());
        }
        return new Database(file);
    }
}
