/*
 * Reads the client address of the current ASP.NET request from server variables: GetRealIP prefers
 * the forwarded address, and GetViaIP returns the proxy's address.
 */
using System;
using System.Web;

namespace tools.web
{
    public class IP
    {
        /// <summary>
        /// 代理IP
        /// </summary>
        /// <returns></returns>
        public string GetRealIP()
        {
            string result = null;
            try
            {
                HttpRequest Request = HttpContext.Current.Request;
                if (Request.ServerVariables["HTTP_VIA"] != null && Request.ServerVariables["HTTP_X_FORWARDED_FOR"] != null)
                {
                    result = Request.ServerVariables["HTTP_X_FORWARDED_FOR"].Split(',')[0].Trim();
                }
                else
                {
                    result = Request.UserHostAddress;
                }
                return result;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        public string GetViaIP()
        {
            string result = null;
            try
            {
                HttpRequest Request = HttpContext.Current.Request;
                // Without a Via header the result stays null.
                if (Request.ServerVariables["HTTP_VIA"] != null)
                {
                    result = Request.UserHostAddress;
                }
                return result;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
    }
}
