// Lotus Notes stand-in (not the real product): part of Notes.jar (lotus.domino), a local session only.
package lotus.domino;

public class NotesFactory {
    public static Session createSession() throws NotesException {
        return new Session();
    }
}
