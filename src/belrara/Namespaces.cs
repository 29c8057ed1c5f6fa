/*
 * Namespaces the wizard pages import (Panels.FilesGrid.cs, Panels.Layout.cs) from the libraries they were
 * written with; the pages use none of their members, so they are declared here empty
 * (IfacesEnumsStructsClasses holds the mshtml interfaces, MsHtml.cs).
 */
namespace Lib.BLL
{
}

namespace AsyncNet
{
}
