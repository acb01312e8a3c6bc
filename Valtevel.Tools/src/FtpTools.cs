/*
 * Wraps FtpWebRequest for common FTP operations. Every call builds its URL as Url + "/" + the
 * given path and gets its request from CreateRequest, which applies the stored credentials,
 * passive mode and SSL flag. Most operations rethrow WebException wrapped in a plain Exception
 * with a short message. GetFiles parses a Unix-style detailed listing into FtpFileInfo objects,
 * and each of those registers itself in the client's FileCache under its slash-joined path.
 * FtpFileInfo.Children calls back into GetFiles, so a folder tree is listed one level at a time,
 * on demand.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Text;
using System.IO;

namespace Valtevel.Tools
{
    public class FtpFileInfo
    {
        public FtpFileInfo Parent { get; set; }
        public string Ident
        {
            // Joins the ancestor names with "/", e.g. a parent named "data" and a child named
            // "a.txt" give "data/a.txt"; an entry with no parent is just its own name.
            get { return  (Parent == null ? "" : Parent.Ident + "/") + FileName; }
        }

        public string FileName { get; set; }
        public long FileSize { get; set; }
        /// <summary>
        /// Get-only, so the timestamp is fixed once the constructor assigns it.
        /// </summary>
        public DateTime LastWriteTimeUtc { get; }
        public bool IsFolder { get; set; }
        public FtpClient FtpClient { get; set; }

        public FtpFileInfo(FtpClient client, FtpFileInfo parent, string name, long size, DateTime lastWriteTimeUtc, bool isFolder)
        {
            FtpClient = client;
            FileName = name;
            FileSize = size;
            LastWriteTimeUtc = lastWriteTimeUtc;
            IsFolder = isFolder;
            Parent = parent;
            // Registration overwrites any earlier entry with the same Ident, so the cache holds
            // the most recently created object for each path.
            client.FileCache[Ident] = this;
        }

        public List<FtpFileInfo> Children
        {
            get
            {
                if (IsFolder)
                {
                    // Each read sends a new listing request and builds new child objects, which
                    // replace the earlier cache entries for the same paths.
                    return FtpClient.GetFiles(Ident);
                }
                else
                {
                    return new List<FtpFileInfo>();
                }
            }
        }

        
    }
    public class FtpClient
    {
        public string Name { get; set; }
        public string Username { get; set; }
        public string Password { get; set; }
        public string Url { get; set; }
        public bool UsePassiveMode { get; set; }
        public bool EnableSSL { get; set; }
        /// <summary>
        /// Keyed by FtpFileInfo.Ident; filled by the FtpFileInfo constructor and by GetFiles for
        /// the listed folder itself.
        /// </summary>
        public Dictionary<string, FtpFileInfo> FileCache { get; set; } = new Dictionary<string, FtpFileInfo>();

        /// <summary>
        /// Uses the URL as the display name and contacts the server at once; TestConnection throws
        /// if the listing fails, so construction fails with it.
        /// </summary>
        [Obsolete("We want a named connection! And no autotesting.")]
        public FtpClient(string url, string username, string password, bool testWithCredentials = false, bool usePassiveMode = true)
        {
            this.Name = url;
            this.Url = url;
            this.Username = username;
            this.Password = password;
            this.UsePassiveMode = usePassiveMode;
            TestConnection(testWithCredentials);
        }

        /// <summary>
        /// Only stores settings; no request is made until an operation is called.
        /// </summary>
        public FtpClient(string name, string url, string username, string password, bool usePassiveMode = true)
        {
            this.Name = name;
            this.Url = url;
            this.Username = username;
            this.Password = password;
            this.UsePassiveMode = usePassiveMode;
        }

        /// <summary>
        /// Downloads a file.
        /// </summary>
        /// <param name="path">Remote path</param>
        /// <param name="savePath">Local path</param>
        public void DownloadFile(string path, string savePath)
        {
            // Hands the full URL and credentials to FileTools.FtpDownload and does not go through
            // CreateRequest.
            FileTools.FtpDownload(Url + "/" + path, savePath, Username, Password);
        }
        /// <summary>
        /// Moves a file.
        /// </summary>
        /// <param name="file">Target file on the FTP-Server</param>
        /// <param name="path">Target directory on the FTP-Server</param>
        public void MoveFile(string file, string path)
        {
            // Uses the FTP rename command; RenameTo holds the destination path as the server
            // interprets it.
            FtpWebRequest request = CreateRequest(Url + "/" + file, WebRequestMethods.Ftp.Rename);
            WebResponse response = null;
            request.UseBinary = true;
            request.RenameTo = path;

            try
            {
                // Forces the creation of an exception in case any errors occurred.
                response = request.GetResponse();
            }
            catch (WebException e)
            {
                // The original WebException is kept as the inner exception.
                throw new Exception("Could not rename file!", e);
            }
            finally
            {
                if (response != null)
                    response.Dispose();

            }
        }
        /// <summary>
        /// Deletes a file.
        /// </summary>
        /// <param name="file"></param>
        public void Delete(string file)
        {
            // The status is checked as well as any exception from GetResponse; any status other
            // than FileActionOK is reported as a failed removal.
            using (FtpWebResponse response = (FtpWebResponse)CreateRequest(Url + "/" + file, WebRequestMethods.Ftp.DeleteFile).GetResponse())
            {
                if (response.StatusCode != FtpStatusCode.FileActionOK)
                    throw new Exception("File could not be removed!");
            }
        }
        /// <summary>
        /// Uploads a file.
        /// </summary>
        /// <param name="file"></param>
        /// <param name="_uploadPath"></param>
        public virtual void UploadFile(string file, string _uploadPath)
        {
            // Backslashes become slashes, so a Windows-style relative path such as "a\\b.txt" is
            // sent as "a/b.txt".
            string uploadPath = _uploadPath.Replace("\\", "/");
            FtpWebRequest request = CreateRequest(Url + "/" + uploadPath,  WebRequestMethods.Ftp.UploadFile);

            try
            {
                // The whole local file is copied into the request stream. Only WebException is
                // wrapped, so errors from opening the local file propagate unchanged.
                using (Stream fileStream = File.OpenRead(file))
                using (Stream ftpStream = request.GetRequestStream())
                {
                    fileStream.CopyTo(ftpStream);
                }
            }
            catch (WebException ex)
            {
                throw new Exception("Could not upload file!", ex);
            }
        }
        /// <summary>
        /// Gets a timestamp for a file.
        /// </summary>
        /// <param name="file"></param>
        /// <returns></returns>
        public DateTime? GetTimestamp(string file)
        {
            // Uses the FTP timestamp command and takes LastModified from the response; on failure
            // it throws instead of returning null.
            FtpWebRequest request = CreateRequest(Url + "/" + file, WebRequestMethods.Ftp.GetDateTimestamp);
            FtpWebResponse response = null;
            DateTime? timestamp = null;
            try
            {
                response = (FtpWebResponse)request.GetResponse();
                timestamp = response.LastModified;
            }

            catch (WebException ex)
            {
                throw new Exception("Timestamp could not be found!", ex);
            }
            finally
            {
                response?.Dispose();
            }
            return timestamp;
        }

        /// <summary>
        /// Checks if a file exists.
        /// </summary>
        /// <param name="file"></param>
        /// <returns></returns>
        public bool FileExists(string file)
        {
            // Any exception marks the file as missing, so connection or login failures also return
            // false.
            bool exists = true;
            FtpWebRequest request = CreateRequest(Url + "/" + file, WebRequestMethods.Ftp.GetDateTimestamp);
            WebResponse response = null;
            try
            {
                response = request.GetResponse();
            }
            catch
            {
                exists = false;
            }
            finally
            {
                response?.Dispose();
            }
            return exists;
        }

        /// <summary>
        /// Lists the base URL and returns true on success; a failure throws, so the method never
        /// returns false.
        /// </summary>
        public bool TestConnection(bool sendCredentials = false)
        {
            bool exists = false;
            FtpWebRequest request = CreateRequest(Url, WebRequestMethods.Ftp.ListDirectoryDetails);
            if (sendCredentials)
            {
                request.Credentials = new NetworkCredential(Username, Password);
            }
            WebResponse response = null;
            try
            {
                response = request.GetResponse();
                exists = true;
            }
            catch (WebException ex)
            {
                throw new Exception("Could not connect to FTP-Server", ex);
            }
            finally
            {
                response?.Dispose();
            }
            return exists;
        }
        /// <summary>
        /// Creates a directory
        /// </summary>
        /// <param name="filepath"></param>
        public void CreateDirectory(string filepath)
        {
            using (FtpWebResponse response = (FtpWebResponse)CreateRequest(Url + "/" + filepath, WebRequestMethods.Ftp.MakeDirectory).GetResponse())
            {
                // Any status other than PathnameCreated counts as failure, even when GetResponse
                // itself did not throw.
                if (response.StatusCode != FtpStatusCode.PathnameCreated)
                    throw new Exception("Directory could not be created!");
            }
        }

        /// <summary>
        /// Returns the Filesize of a fil
        /// </summary>
        /// <param name="filepath"></param>
        /// <param name="encoding"></param>
        /// <returns></returns>
        public string GetFileSize(string filepath, Encoding encoding = null)
        {
            encoding = encoding ?? Encoding.UTF8;
            // Returns the text that ReadResponse reads from the size request's response stream.
            return ReadResponse(CreateRequest(Url + "/" + filepath, WebRequestMethods.Ftp.GetFileSize), encoding);
        }
        /// <summary>
        /// Gets the timestamp for a file
        /// </summary>
        /// <param name="filepath"></param>
        /// <param name="encoding"></param>
        /// <returns></returns>
        public DateTime? GetLastModified(string filepath, Encoding encoding = null)
        {
            encoding = encoding ?? Encoding.UTF8;
            FtpWebRequest request = CreateRequest(Url + "/" + filepath, WebRequestMethods.Ftp.GetDateTimestamp);

            // Unlike GetTimestamp, a WebException from GetResponse propagates here without
            // wrapping.
            using (FtpWebResponse response = (FtpWebResponse)request.GetResponse())
                return response?.LastModified;
        }

        /// <summary>
        /// Gets the Directory listing for a given directory
        /// </summary>
        /// <param name="dirName"></param>
        /// <param name="encoding"></param>
        /// <returns></returns>
        public string ListDirectoryDetails(string dirName, Encoding encoding = null)
        {
            encoding = encoding ?? Encoding.UTF8;
            // Returns the raw detailed listing text that GetFiles parses line by line.
            return ReadResponse(CreateRequest(Url + "/" + dirName, WebRequestMethods.Ftp.ListDirectoryDetails), encoding);
        }
        /// <summary>
        /// Returns a list of all entries in a directory
        /// </summary>
        /// <param name="dirName"></param>
        /// <param name="encoding"></param>
        /// <returns></returns>
        public string ListDirectory(string dirName, Encoding encoding = null)
        {
            encoding = encoding ?? Encoding.UTF8;
            // Plain listing of entry names, as used by GetFileNames and GetContent.
            return ReadResponse(CreateRequest(Url + "/" + dirName, WebRequestMethods.Ftp.ListDirectory), encoding);
        }
        /// <summary>
        /// Returns a directory listing of a given directory
        /// </summary>
        /// <param name="dirName"></param>
        /// <returns></returns>
        public List<string> GetFileNames(string dirName = "")
        {
            // Empty pieces (such as after a trailing line break) stay in the list.
            var content = ListDirectory(dirName).Split(new[] { "\r\n", "\r", "\n" }, StringSplitOptions.None);
            return content.ToList();
        }
        /// <summary>
        /// Returns a directory listing of a given directory
        /// </summary>
        /// <param name="dirName"></param>
        /// <returns></returns>
        public List<FtpFileInfo> GetFiles(string dirName = "")
        {
            // Finds or creates the folder entry for dirName, then turns each usable line of the
            // detailed listing into a child entry with that folder as Parent. A new folder entry
            // has no parent, size 0 and the current local time.
            FtpFileInfo parent = null;
            var ret = new List<FtpFileInfo>();
            var content = ListDirectoryDetails(dirName).Split(new[] { "\r\n", "\r", "\n" }, StringSplitOptions.None);
            if (!FileCache.ContainsKey(dirName))
            {
                parent = new FtpFileInfo(this, null, dirName, 0, DateTime.Now, true);
                FileCache[dirName] = parent;
            }
            else
            {
                parent = FileCache[dirName];
            }
            foreach (string entry in content)
            {
                if (!String.IsNullOrEmpty(entry))
                {
                    // The split is capped at nine fields, e.g. "-rw-r--r-- 1 u g 1234 Mar 7 14:05
                    // my file.txt" gives size "1234" and name "my file.txt". Lines with fewer
                    // fields, such as a "total" header, are skipped.
                    string[] columns = entry.Split(new[] { ' ' }, 9, StringSplitOptions.RemoveEmptyEntries);
                    if (columns.Length < 9)
                        continue;

                    string permissions  = columns[0];
                    string links        = columns[1];
                    string owner        = columns[2];
                    string group        = columns[3];
                    long filesize;
                    // A size that does not parse leaves filesize at 0.
                    long.TryParse(columns[4], out filesize);
                    string month        = columns[5];
                    string day          = columns[6];
                    string hour         = columns[7];
                    // Everything after the eighth field is the name, so names containing spaces stay
                    // whole.
                    string name         = columns[8];
                    // The "." and ".." entries are dropped so a folder never lists itself or its
                    // parent.
                    if (name != "." && name != "..")
                    {
                        DateTime date;
                        try
                        {
                            // When the listing shows a time instead of a year, the current year is
                            // assumed, e.g. "07.Mar.<this year> 14:05", or the previous year for a
                            // later month. Parsing uses the current culture; failure gives
                            // DateTime.MinValue.
                            bool hasYear = !hour.Contains(":");
                            date = Convert.ToDateTime(day + "." + month + "." + (hasYear ? hour : DateTime.Now.Year + " " + hour));
                            if (!hasYear && date.Month > DateTime.Now.Month)
                                date = date.AddYears(-1);
                        }
                        catch
                        {
                            date = DateTime.MinValue;
                        }
                        // Only entries whose permission string starts with "d" count as folders;
                        // links and other types are treated as files.
                        var child = new FtpFileInfo(
                            this,
                            parent,
                            name,
                            filesize,
                            date,
                            permissions.StartsWith("d"));
                        ret.Add(child);
                    }
                }
            }
            return ret;
        }
        /// <summary>
        /// Returns the directory structure
        /// </summary>
        /// <param name="dirName"></param>
        /// <param name="encoding"></param>
        /// <returns></returns>
        public string[] GetContent(string dirName, Encoding encoding = null)
        {
            encoding = encoding ?? Encoding.UTF8;
            // Same listing as GetFileNames, returned as an array and with a selectable encoding;
            // empty lines are kept.
            var response = ReadResponse(CreateRequest(Url + "/" + dirName, WebRequestMethods.Ftp.ListDirectory), encoding);
            return response.Split(new[] { "\r\n", "\r", "\n" }, StringSplitOptions.None);
        }
        /// <summary>
        /// Reads the response and interpretes it
        /// </summary>
        /// <param name="request"></param>
        /// <param name="encoding"></param>
        /// <returns></returns>
        public string ReadResponse(FtpWebRequest request, Encoding encoding)
        {
            // Reads the whole response body as text. A null encoding falls back to code page 1252,
            // though the callers shown default to UTF-8 first. Every failure, including decoding
            // errors, is wrapped in one exception type.
            string result = null;

            try
            {
                using (FtpWebResponse response = (FtpWebResponse)request.GetResponse())
                using (Stream responseStream = response.GetResponseStream())
                using (StreamReader reader = new StreamReader(responseStream, encoding == null ? Encoding.GetEncoding(1252) : encoding))
                {
                    result = reader.ReadToEnd();
                }
            }
            catch (Exception e)
            {
                throw new Exception("Response could not be interpreted!", e);
            }
            return result;
        }
        /// <summary>
        /// Creates a base FTP-Request and sets common properties
        /// </summary>
        /// <param name="url"></param>
        /// <param name="method"></param>
        /// <returns></returns>
        private FtpWebRequest CreateRequest(string url, string method = null)
        {
            // A malformed URL throws from the Uri constructor before any network access.
            FtpWebRequest request = (FtpWebRequest)WebRequest.Create(new Uri(url));
            // Proxy set to null so the request goes directly to the server instead of through the
            // default proxy.
            request.Proxy = null;
            request.Credentials = new NetworkCredential(Username, Password);
            request.UsePassive = UsePassiveMode;
            request.EnableSsl = EnableSSL;
            // Without a method the request keeps FtpWebRequest's default, which is a file
            // download.
            if (method != null)
            {
                request.Method = method;
            }

            return request;
        }

        /// <summary>
        /// Shows the connection name, which the obsolete constructor sets to the URL.
        /// </summary>
        public override string ToString() => Name;
    }
}
