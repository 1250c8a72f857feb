/*
 * Runs fixed queries through one shared DataAccess, passing each argument as @p0, @p1 in order.
 */
using System;
using System.Data;
using MVPClassLib.DataAccess;

namespace AlravanMVP.General
{
    public class CommonFunctions
    {
        DataAccess ObjDA;

        public CommonFunctions(DataAccess objDA)
        {
            ObjDA = objDA;
        }

        /// <summary>
        /// The form's banners; a BannerId of 0 gives all of them.
        /// </summary>
        public DataTable GetWebBanners(int FormId, int BannerId)
        {
            // With (5, 0) the @p1 = 0 test is true, so every banner of form 5 comes back.
            return ObjDA.GetDataTable("SELECT * FROM WebBanners WHERE FormId = @p0 AND (@p1 = 0 OR BannerId = @p1) ORDER BY BannerId", FormId, BannerId);
        }

        public DataTable GetEventsMaster()
        {
            return ObjDA.GetDataTable("SELECT * FROM EventsMaster ORDER BY EventId");
        }

        public int GetFormId(string PageUrl)
        {
            // An unknown PageUrl leaves no rows, so Rows[0] throws.
            return Convert.ToInt32(ObjDA.GetDataTable("SELECT FormId FROM Forms WHERE PageUrl = @p0", PageUrl).Rows[0][0]);
        }
    }
}
