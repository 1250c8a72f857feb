/*
 * Base page that enforces login before the page's load runs, and looks up the page's Forms row id
 * by querying the database again on every read of FormId.
 */
using System;
using System.Web.Security;
using AlravanMVP.General;
using MVPClassLib.DataAccess;

namespace AlravanMVP
{
    public class BasePage : System.Web.UI.Page
    {
        public bool RequireLogin = true;

        /// <summary>
        /// The page's row in Forms, found by its app-relative path.
        /// </summary>
        public int FormId
        {
            get { return new CommonFunctions(new DataAccess("DBServer", "DBCredential")).GetFormId(Request.AppRelativeCurrentExecutionFilePath); }
        }

        protected override void OnLoad(EventArgs e)
        {
            if (RequireLogin && !Request.IsAuthenticated)
            {
                FormsAuthentication.RedirectToLoginPage();
                // Returning here skips base.OnLoad, so the Load event is not raised for a visitor
                // being redirected.
                return;
            }
            base.OnLoad(e);
        }
    }
}
