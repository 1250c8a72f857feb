/*
 * Serves a public media gallery page. Init marks the page as not requiring login. On the first
 * request, Load fills the master page's banner slider and binds the event list, both through the
 * shared data helper. Clicking an event image sends the browser to the event gallery page for that
 * event's id.
 */
using AlravanMVP;
using System;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using AlravanMVP.General;
using MVPClassLib.DataAccess;



    public class UI_Pages_Alravan_MediaGallery : BasePage, System.Web.SessionState.IRequiresSessionState
    {
        protected DataList rptgallery;
        protected AjaxControlToolkit.ModalPopupExtender modalpopup;
        protected Button Button1;
        protected HiddenField hdnKeyVals;
        protected Button btnSaveRecs;
        protected LinkButton CancelButton;
        protected Button OkButton;
        protected Repeater rptimage;
        protected Panel Panel1;

        /// <summary>
        /// One helper per page instance, built on the named connection settings and used by both
        /// binding methods.
        /// </summary>
        CommonFunctions ObjComm = new CommonFunctions(new DataAccess("DBServer", "DBCredential"));
        protected System.Web.Profile.DefaultProfile Profile
        {
            get { return (System.Web.Profile.DefaultProfile)this.Context.Profile; }
        }
        protected ASP.global_asax ApplicationInstance
        {
            get { return (ASP.global_asax)this.Context.ApplicationInstance; }
        }
        protected void Page_Init(object sender, EventArgs e)
        {
            // Set in Init so the flag is already in place before Load runs.
            base.RequireLogin = false;
        }

        public DataTable dtGallery
        {
            get
            {
                // On first access an empty table is stored in view state, so the getter returns
                // that stored table rather than null when nothing was set.
                if (ViewState["dtGallery"] == null)
                {
                    ViewState["dtGallery"] = new DataTable();
                }
                return ViewState["dtGallery"] as DataTable;
            }
            set
            {
                ViewState["dtGallery"] = value;
            }
        }


        protected void Page_Load(object sender, EventArgs e)
        {
            // Binding happens only on the first request; postbacks keep the bound lists from view
            // state.
            if (!IsPostBack)
            {
                FillBanner();
                ShowGallery();

            }
        }
        private void FillBanner()
        {
            Repeater Imgslider = (Repeater)Master.FindControl("rpthomeBanner");
            HtmlGenericControl divslider = (HtmlGenericControl)Master.FindControl("demo");
            DataTable dtimage = ObjComm.GetWebBanners(base.FormId, 0);

            // With exactly one banner, the slider container's ID is cleared and each bound image
            // gets the newSlideimg class; with zero or several banners they are bound unchanged.
            if (dtimage.Rows.Count == 1)
            {
                divslider.ID = null;
                Imgslider.DataSource = dtimage;
                Imgslider.DataBind();
                foreach (RepeaterItem ritem in Imgslider.Items)
                {
                    Image imgban = (Image)ritem.FindControl("Imgbanner");
                    imgban.Attributes["Class"] = "newSlideimg";

                }

            }
            else
            {
                Imgslider.DataSource = ObjComm.GetWebBanners(base.FormId, 0);
                Imgslider.DataBind();
            }
        }


        private void ShowGallery()
        {
            rptgallery.DataSource = ObjComm.GetEventsMaster();
            rptgallery.DataBind();
        }
        protected void btnpopup_click(object sender, EventArgs e)
        {
            var imgclick = (Image)sender;
            // A missing attribute converts to 0, giving EventId=0; a non-numeric value throws
            // FormatException.
            int EventId = Convert.ToInt32(imgclick.Attributes["EventId"]);
            Response.Redirect("~/UI/Pages/Event-Gallery.aspx?EventId=" + EventId);



        }


    }
