// CLRUtility.Utilitys: MySQL date literals and sending a file to the browser as a download.
using System;
using System.Globalization;
using System.IO;
using System.Text;
using System.Web;

namespace CLRUtility
{
    public static class Utilitys
    {
        // A quoted MySQL date literal, e.g. '2026-12-10'.
        public static string FormatDate(DateTime value)
        {
            return "'" + value.ToString("yyyy-MM-dd", CultureInfo.InvariantCulture) + "'";
        }

        // A quoted MySQL date-time literal, e.g. '2026-12-10 13:05:09'.
        public static string FormatDateTimeForMySQL(DateTime value)
        {
            return "'" + value.ToString("yyyy-MM-dd HH:mm:ss", CultureInfo.InvariantCulture) + "'";
        }

        // Sends the file at fullPath as an attachment named fileName, speed bytes at a time; false when the file cannot be sent.
        public static bool ResponseDownloadFile(HttpRequest request, HttpResponse response, string fileName, string fullPath, long speed)
        {
            try
            {
                using (FileStream fs = new FileStream(fullPath, FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
                {
                    string encodedName = HttpUtility.UrlEncode(fileName, Encoding.UTF8).Replace("+", "%20");

                    response.ContentType = "application/octet-stream";
                    response.AddHeader("Content-Disposition", "attachment; filename=\"" + encodedName + "\"; filename*=UTF-8''" + encodedName);
                    response.AddHeader("Content-Length", fs.Length.ToString(CultureInfo.InvariantCulture));

                    byte[] buffer = new byte[speed];
                    int read = fs.Read(buffer, 0, buffer.Length);
                    while (read > 0)
                    {
                        response.OutputStream.Write(buffer, 0, read);
                        response.Flush();
                        read = fs.Read(buffer, 0, buffer.Length);
                    }
                }
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }
    }
}
