// Lotus Notes stand-in (not the real product): part of Notes.jar (lotus.domino). A database is a DXL file
// (<database> holding its <document>s); importing appends the documents to it.
package lotus.domino;

import java.io.File;
import java.io.IOException;
import java.nio.file.Files;

public class Database {
    private final File file;

    Database(File file) {
        this.file = file;
    }

    public String getFilePath() {
        return file.getPath();
    }

    void append(String documents) throws NotesException {
        try {
            String text = new String(Files.readAllBytes(file.toPath()), "UTF-8");
            int end = text.lastIndexOf("</database>");
            if (end < 0)
                throw new NotesException(4005, "Database " + file + " is damaged");
            Files.write(file.toPath(), (text.substring(0, end) + documents + text.substring(end)).getBytes("UTF-8"));
        } catch (IOException e) {
            throw new NotesException(4005, "Cannot write database " + file + ": " + e.getMessage());
        }
    }

    public int getDocumentCount() throws NotesException {
        try {
            String text = new String(Files.readAllBytes(file.toPath()), "UTF-8");
            return text.split("<document[ >]", -1).length - 1;
        } catch (IOException e) {
            throw new NotesException(4005, e.getMessage());
        }
    }
}
