/*
 * A test page that stands in for a bank's payment step. On the first request it copies broker,
 * amount, date and account values from the query string into the form and stamps a time-based bank
 * reference. When the form is submitted, it sends the browser to ResultBRADENO.aspx, carrying the
 * form's field values in the query string.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using FT;
using System.Web.SessionState;

/// <summary>
/// Implementing IRequiresSessionState gives this handler read and write access to session state.
/// </summary>
public class PaymentGateway_TestBRADENO : BasePageUI, IRequiresSessionState
{
    #region "Web Controls"

    protected System.Web.UI.HtmlControls.HtmlHead Head1;

    protected global::System.Web.UI.HtmlControls.HtmlInputText BROKERCODE;

    protected global::System.Web.UI.HtmlControls.HtmlInputText BROKER_REFNO;

    protected global::System.Web.UI.HtmlControls.HtmlInputText BANK_REFNO;

    protected global::System.Web.UI.HtmlControls.HtmlInputText ACCTNO;

    protected global::System.Web.UI.HtmlControls.HtmlInputText TXNAMT;

    protected global::System.Web.UI.HtmlControls.HtmlInputText DATE;

    protected global::System.Web.UI.HtmlControls.HtmlInputText STATUS;

    protected global::System.Web.UI.WebControls.Button btnSubmit;

    protected global::System.Web.UI.HtmlControls.HtmlForm form1;
    #endregion

	#region " Properties"
	/// <summary>
	/// The new modifier hides the inherited member, exposing the context profile as DefaultProfile.
	/// </summary>
	new protected System.Web.Profile.DefaultProfile Profile { get { return ((System.Web.Profile.DefaultProfile)(Context.Profile)); } }
	new protected ASP.global_asax ApplicationInstance { get { return ((ASP.global_asax)(Context.ApplicationInstance)); } }
	#endregion
	
	#region "  Event Declarations "

	//Event declarations for the standard events of this page. 

    protected void Page_Load(object sender, System.EventArgs e)
    {
        // Filling runs only on the first load, so a postback keeps whatever the user edited in the
        // fields.
        if (!Page.IsPostBack)
        {
            try
            {

                // Each field is set only when its parameter is present, so missing parameters
                // leave the field's markup default.
                if (Request.QueryString["BROKERCODE"] != null)
                    BROKERCODE.Value = Request.QueryString["BROKERCODE"];
                if (Request.QueryString["BROKER_REFNO"] != null)
                    BROKER_REFNO.Value = Request.QueryString["BROKER_REFNO"];
                if (Request.QueryString["TXNAMT"] != null)
                    TXNAMT.Value = Request.QueryString["TXNAMT"];
                if (Request.QueryString["DATE"] != null)
                    DATE.Value = Request.QueryString["DATE"];
                if (Request.QueryString["ACCTNO"] != null)
                    ACCTNO.Value = Request.QueryString["ACCTNO"];

                // Bank reference is "BRADENO#" plus local time to the second, upper-cased so the
                // month reads e.g. "05MAR2024143012". Two loads in the same second get the same
                // reference.
                BANK_REFNO.Value = "BRADENO#" + DateTime.Now.ToString("ddMMMyyyyHHmmss").ToUpper();
            }
            catch (Exception ex)
            {
                // Only the exception message is logged; the stack trace is not kept.
                LogWriter.WriteLog("TestBRADENO.aspx", "Page_Load", ex.Message, "PG");
                // Passing false skips Response.End, so the page lifecycle continues after the
                // redirect is queued.
                Response.Redirect("Error.aspx", false);
            }

        }
    }

    protected void btnSubmit_Click(object sender, System.EventArgs e)
    {
        // Every value is URL-encoded, so an ampersand or equals sign inside a field cannot split
        // or add parameters.
        Response.Redirect("ResultBRADENO.aspx?BROKERCODE=" + HttpUtility.UrlEncode(BROKERCODE.Value) + "&BROKER_REFNO=" + HttpUtility.UrlEncode(BROKER_REFNO.Value) + "&BANK_REFNO=" + HttpUtility.UrlEncode(BANK_REFNO.Value) + "&TXNAMT=" + HttpUtility.UrlEncode(TXNAMT.Value) + "&DATE=" + HttpUtility.UrlEncode(DATE.Value) + "&STATUS=" + HttpUtility.UrlEncode(STATUS.Value));
    }

	#endregion
}
