/*
 * The parts of Internet Explorer's document interfaces (mshtml) the report's Copy command uses
 * to read the selected text. They are dispatch interfaces, called by DISPID, so only the members
 * used are declared.
 */
using System.Runtime.InteropServices;

namespace IfacesEnumsStructsClasses
{
    [ComImport, Guid("332C4425-26CB-11D0-B483-00C04FD90119"), InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface IHTMLDocument2
    {
        [DispId(1017)]
        object selection { [return: MarshalAs(UnmanagedType.IDispatch)] get; }
    }

    [ComImport, Guid("3050F25A-98B5-11CF-BB82-00AA00BDCE0B"), InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface IHTMLSelectionObject
    {
        [DispId(1001)]
        [return: MarshalAs(UnmanagedType.IDispatch)]
        object createRange();
    }

    [ComImport, Guid("3050F220-98B5-11CF-BB82-00AA00BDCE0B"), InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface IHTMLTxtRange
    {
        [DispId(1004)]
        string text { get; set; }
    }
}
