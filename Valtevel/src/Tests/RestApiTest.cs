/*
 * Sends GET, PUT, POST and DELETE requests to a REST endpoint rooted at BaseUrl through a
 * RestClient that Init creates, then logs each response body through Info on a 2xx status and
 * through Warn otherwise. Init must run before any test case, because it builds the client and the
 * JSON article body that the PUT and POST cases send. BaseUrl is static, so one value is shared by
 * every instance. Each test case reports its outcome only through Info or Warn.
 */
using Valtevel.Core.Testing;
using Valtevel.Tools.Net;
using System.Collections.Generic;


namespace Valtevel.Tests
{
    public class RestApiTest : PanMultiTestCase
    {
        public Valtevel.Web.RestClient RestClient { get; set; }

        public static string BaseUrl { get; set; } = "http://localhost/api/pan";
        public string TestJson { get; set; }

        public override void Init()
        {
            base.Init();
            this.RestClient = new Valtevel.Web.RestClient("test123", "test123");
            // Article payload with ArticleNo, Name, IsActive and IsOrderable set and every other
            // field null, shared by UpdateObject and CreateObject.
            this.TestJson = "{\"ArticleGroup\": null,\"ArticleNo\": \"test01XXLF\",\"BuyingPrice\": null,\"Description\": null,\"Ean\": null,\"InvoicingType\": null,\"IsActive\": true,\"IsOrderable\": true,\"Name\": \"Ein Test artikel\",\"ProductNumber\": null,\"TaxRate\": null,\"UnitPrice\": null}";
        }

        #region Tests
        [TestCase]
        public void TestConnection()
        {
            // The cast selects the overload taking url, method and parameters; the PUT and POST
            // calls use the other overload, whose order is url, body, method.
            HttpResponse response = RestClient.Request(BaseUrl, "GET", (Dictionary<string, string>)null);

            // Any status from 200 to 299 counts as success, so 201 Created and 204 No Content both
            // take the Info branch.
            if ((int)response.WebResponse.StatusCode >= 200 && (int)response.WebResponse.StatusCode < 300)
            {
                this.Info("success", response.Html);
            }
            else
            {
                this.Warn("Warning", response.Html);
            }
        }

        [TestCase]
        public void GetObject()
        {
            // Issues the same GET on the bare BaseUrl as TestConnection.
            HttpResponse response = RestClient.Request(BaseUrl, "GET", (Dictionary<string, string>)null);

            if ((int)response.WebResponse.StatusCode >= 200 && (int)response.WebResponse.StatusCode < 300)
            {
                this.Info("success", response.Html);
            }
            else
            {
                this.Warn("Warning", response.Html);
            }
        }

        [TestCase]
        public void UpdateObject()
        {
            string url = "/articles/1030";
            // The JSON body goes second and the verb third, the reverse of the GET and DELETE
            // calls.
            HttpResponse response = RestClient.Request(BaseUrl + url, TestJson, "PUT");

            if ((int)response.WebResponse.StatusCode >= 200 && (int)response.WebResponse.StatusCode < 300)
            {
                this.Info("success", response.Html);
            }
            else
            {
                this.Warn("Warning", response.Html);
            }
        }

        [TestCase]
        public void CreateObject()
        {
            string url = "/articles";
            HttpResponse response = RestClient.Request(BaseUrl + url, TestJson, "POST");

            if ((int)response.WebResponse.StatusCode >= 200 && (int)response.WebResponse.StatusCode < 300)
            {
                // The WebHeaderCollection indexer returns null for a missing Location header, and
                // concatenating null adds nothing.
                this.Info("success", "Location = " + response.WebResponse.Headers[System.Net.HttpResponseHeader.Location] + "; \r\n " + response.Html);
            }
            else
            {
                this.Warn("Warning", response.Html);
            }
        }

        [TestCase]
        public void Deleteobject()
        {
            string url = "/articles/1305";
            // Fixed article id, so the request targets the same resource on every run.
            HttpResponse response = RestClient.Request(BaseUrl + url, "DELETE", (Dictionary<string, string>)null);

            if ((int)response.WebResponse.StatusCode >= 200 && (int)response.WebResponse.StatusCode < 300)
            {
                this.Info("success", response.Html);
            }
            else
            {
                this.Warn("Warning", response.Html);
            }
        }
        #endregion

    }


}
