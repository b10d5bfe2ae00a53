using System.Web.UI;

namespace FT
{
    // Base class of the gateway's pages.
    public class BasePageUI : Page
    {
    }
}
