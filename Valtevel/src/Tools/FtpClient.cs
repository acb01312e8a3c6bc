/*
 * Wraps FTP operations against one server root with fixed credentials. Paths are joined to Url
 * with a single slash, requests are built by CreateRequest without a proxy, and responses are
 * disposed in finally blocks. Failures are rethrown as general exceptions carrying the
 * WebException as inner exception, except in FileExists, where any WebException means false.
 */
using System;
using System.IO;
using System.Net;

namespace Valtevel.Tools {
    public class FtpClient {

        #region Props
        public string Username { get; set; }
        public string Password { get; set; }
        public string Url { get; set; }
        #endregion Props

        /// <summary>
        /// Construction throws if the server root cannot be listed, so every instance has passed
        /// TestConnection once.
        /// </summary>
        public FtpClient(string url, string username, string password) {
            this.Url = url;
            this.Username = username;
            this.Password = password;

            TestConnection();
        }

        public void DownloadFile(string path, string savePath) {
            // Url and path are joined with one slash, so a trailing slash on Url or a leading one
            // on path yields a double slash.
            FileTools.FtpDownload(Url + '/' + path, savePath, Username, Password);
        }

        public void MoveFile(string file, string path) {
            FtpWebRequest request = CreateRequest(Url + '/' + file, WebRequestMethods.Ftp.Rename);
            FtpWebResponse response = null;

            request.UseBinary = true;
            // RenameTo receives path as given, not joined to Url.
            request.RenameTo = path;


            try {
                response = (FtpWebResponse)request.GetResponse();
            }
            catch (WebException ex) {
                throw new Exception("Fehler beim Umbenennen der Datei", ex);
            }
            finally {
                response?.Dispose();
            }
        }

        public void UploadFile(string file, string uploadPath) {
            using (WebClient wc = new WebClient()) {
                wc.Credentials = new NetworkCredential(Username, Password);
                // Uses the FTP upload method on the joined URL; WebClient errors propagate without
                // being wrapped.
                wc.UploadFile(Url + '/' + uploadPath, WebRequestMethods.Ftp.UploadFile, file);
            }
        }

        public DateTime? GetTimestamp(string file) {
            FtpWebRequest request = CreateRequest(Url + '/' + file, WebRequestMethods.Ftp.GetDateTimestamp);
            FtpWebResponse response = null;
            DateTime? timestamp = null;

            try {
                response = (FtpWebResponse)request.GetResponse();
                timestamp = response.LastModified;
            }
            catch (WebException ex) {
                throw new Exception("Konnte Timestamp nicht ermitteln", ex);
            }
            finally {
                response?.Dispose();
            }

            return timestamp;
        }

        public bool FileExists(string file) {
            bool exists = true;

            // Asks for the timestamp only to test existence; any WebException, including a login
            // or connection failure, is reported as a missing file.
            FtpWebRequest request = CreateRequest(Url + '/' + file, WebRequestMethods.Ftp.GetDateTimestamp);
            WebResponse response = null;

            try {
                response = request.GetResponse();
            }
            catch (WebException)
            {
                exists = false;
            }
            finally {
                response?.Dispose();
            }

            return exists;
        }

        public void TestConnection() {
            // Lists the root directory only to confirm the server answers and accepts the login;
            // the listing is not read.
            FtpWebRequest request = CreateRequest(Url, WebRequestMethods.Ftp.ListDirectoryDetails);
            WebResponse response = null;

            try {
                response = request.GetResponse();
            }
            catch (WebException exc) {
                throw new Exception("FTP-Server nicht erreichbar", exc);
            }
            finally {
                response?.Dispose();
            }
        }

        #region HelperMethods
        private FtpWebRequest CreateRequest(string url, string method = null) {
            FtpWebRequest request = (FtpWebRequest)WebRequest.Create(new Uri(url));
            // A null proxy makes the request connect directly.
            request.Proxy = null;
            request.Credentials = new NetworkCredential(Username, Password);

            // Without a method the request keeps FtpWebRequest's default.
            if (method != null)
                request.Method = method;

            return request;
        }
        #endregion HelperMethods

    }
}
