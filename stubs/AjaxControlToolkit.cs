// Stands in for the AjaxControlToolkit package, which no registry here serves: the page only declares this control.
namespace AjaxControlToolkit
{
    public class ModalPopupExtender : System.Web.UI.Control
    {
    }
}
