// Importer stand-in (the product's Lotus Notes importer is not in the sources): Importer.class, shipped beside
// lnr_exec and copied by it into the Notes folder, run as  java -cp Notes.jar Importer -c <db>  (create an
// empty database) and  java -cp Notes.jar Importer -i <db> <file>  (import one DXL file). Prints the
// importer's log; lnr_exec reads its <fatalerror>, <error> and <warning> tags.
import java.nio.file.Files;
import java.nio.file.Paths;
import lotus.domino.*;

public class Importer {
    public static void main(String[] args) {
        NotesThread.sinitThread();
        try {
            Session session = NotesFactory.createSession();
            if (args.length == 2 && args[0].equals("-c")) {
                Database db = session.getDbDirectory(null).createDatabase(args[1]);
                System.out.println("<created>" + db.getFilePath() + "</created>");
            } else if (args.length == 3 && args[0].equals("-i")) {
                Database db = session.getDatabase(null, args[1]);
                DxlImporter importer = session.createDxlImporter();
                String dxl = new String(Files.readAllBytes(Paths.get(args[2])), "UTF-8");
                try {
                    importer.importDxl(dxl, db);
                } catch (NotesException e) {
                    // the importer's log tells why
                }
                System.out.println(importer.getLog());
                System.out.println("<imported>" + importer.getImportedNoteCount() + "</imported>");
            } else {
                System.out.println("<fatalerror>usage: Importer -c <database> | -i <database> <file></fatalerror>");
            }
        } catch (NotesException e) {
            System.out.println("<fatalerror>" + e.text + "</fatalerror>");
        } catch (Exception e) {
            System.out.println("<fatalerror>" + e + "</fatalerror>");
        } finally {
            NotesThread.stermThread();
        }
    }
}
