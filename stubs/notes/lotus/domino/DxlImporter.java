// Lotus Notes stand-in (not the real product): part of Notes.jar (lotus.domino). Parses the DXL it is given
// (Java's XML parser); a malformed file is a <fatalerror>, a root other than <database> or <document> an
// <error>, a document without a form a <warning>; the documents go into the database. getLog() is the log XML.
package lotus.domino;

import java.io.StringReader;
import java.io.StringWriter;
import javax.xml.parsers.DocumentBuilder;
import javax.xml.parsers.DocumentBuilderFactory;
import javax.xml.transform.OutputKeys;
import javax.xml.transform.Transformer;
import javax.xml.transform.TransformerFactory;
import javax.xml.transform.dom.DOMSource;
import javax.xml.transform.stream.StreamResult;
import org.w3c.dom.Element;
import org.w3c.dom.NodeList;
import org.xml.sax.InputSource;
import org.xml.sax.SAXParseException;

public class DxlImporter {
    private final StringBuilder log = new StringBuilder();
    private int imported;

    public void importDxl(String dxl, Database db) throws NotesException {
        Element root;
        try {
            DocumentBuilder builder = DocumentBuilderFactory.newInstance().newDocumentBuilder();
            builder.setErrorHandler(new org.xml.sax.helpers.DefaultHandler());
            root = builder.parse(new InputSource(new StringReader(dxl))).getDocumentElement();
        } catch (SAXParseException e) {
            log.append(String.format("<fatalerror line='%d' column='%d'>%s</fatalerror>", e.getLineNumber(), e.getColumnNumber(), escape(e.getMessage())));
            throw new NotesException(4522, "DXL importer operation failed");
        } catch (Exception e) {
            log.append("<fatalerror>").append(escape(e.getMessage())).append("</fatalerror>");
            throw new NotesException(4522, "DXL importer operation failed");
        }
        NodeList docs;
        if (root.getTagName().equals("document")) {
            docs = root.getOwnerDocument().getElementsByTagName("document");
        } else if (root.getTagName().equals("database")) {
            docs = root.getElementsByTagName("document");
        } else {
            log.append("<error>Unknown DXL element '").append(escape(root.getTagName())).append("'</error>");
            throw new NotesException(4522, "DXL importer operation failed");
        }
        StringBuilder out = new StringBuilder();
        try {
            Transformer t = TransformerFactory.newInstance().newTransformer();
            t.setOutputProperty(OutputKeys.OMIT_XML_DECLARATION, "yes");
            for (int i = 0; i < docs.getLength(); i++) {
                Element doc = (Element) docs.item(i);
                if (doc.getAttribute("form").isEmpty())
                    log.append("<warning>Document ").append(i + 1).append(" has no form</warning>");
                StringWriter w = new StringWriter();
                t.transform(new DOMSource(doc), new StreamResult(w));
                out.append(w).append('\n');
            }
        } catch (Exception e) {
            throw new NotesException(4522, e.getMessage());
        }
        db.append(out.toString());
        imported += docs.getLength();
    }

    public int getImportedNoteCount() {
        return imported;
    }

    public String getLog() {
        return "<?xml version='1.0'?><DXLImporterLog>" + log + "</DXLImporterLog>";
    }

    public void recycle() { }

    private static String escape(String s) {
        return s == null ? "" : s.replace("&", "&amp;").replace("<", "&lt;").replace(">", "&gt;");
    }
}
