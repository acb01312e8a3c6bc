/*
 * An exception that carries an HTTP status code along with its message and an optional inner
 * exception. Status lists common codes as static fields, and callers such as page lookup pass
 * numbers like 404 and 500 directly.
 */
using System;

namespace Valtevel.Web {
    public class WebException : Exception {
        public int StatusCode { get; set; }

        public static class Status {
            public static int Ok = 200;

            public static int BadRequest = 400;
            public static int Unauthorized = 401;
            public static int Forbidden = 403;
            public static int NotFound = 404;
            public static int NotImplemented = 501;
        }

        public WebException(int code, string msg) : base(msg) {
            StatusCode = code;
        }
        
        public WebException(int code, string msg, Exception innerException) : base(msg, innerException) {
            StatusCode = code;
        }


    }
}
