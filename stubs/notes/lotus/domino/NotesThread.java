// Lotus Notes stand-in (not the real product): part of Notes.jar (lotus.domino); the stand-in needs no thread set-up.
package lotus.domino;

public class NotesThread {
    public static void sinitThread() { }
    public static void stermThread() { }
}
