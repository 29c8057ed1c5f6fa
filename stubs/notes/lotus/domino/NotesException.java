// Lotus Notes stand-in (not the real product): part of Notes.jar (lotus.domino), only what Importer calls.
package lotus.domino;

public class NotesException extends Exception {
    public int id;
    public String text;

    public NotesException(int id, String text) {
        super(text);
        this.id = id;
        this.text = text;
    }
}
