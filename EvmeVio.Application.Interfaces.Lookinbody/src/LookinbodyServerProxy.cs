/*
 * Talks to the InBody REST service at the configured host under the evmevio/inbody/ base path.
 * SendCustomerToInBody registers the customer and returns the InBody user id. FetchLastMeasureId
 * is then polled to detect a new check, GetByMeasureId loads it, and GetPdfBytes fetches its
 * report. The user id is looked up or created as a customer token in the database, so repeat
 * checkups of one customer reuse the same id. Error handling differs: sending and loading throw,
 * while fetching the latest id and the PDF return null.
 */
using EvmeVio.Application.Database;
using EvmeVio.Application.DataObjects;

using Newtonsoft.Json;
using RestSharp;

using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;

namespace EvmeVio.Application.Interfaces.Lookinbody
{
    public class LookinBodyServerProxy
    {
        public string Server = "127.0.0.1:9999";

        /// <summary>
        /// Sends the customer with the height, then returns the id that was sent rather than
        /// anything from the response body. A transport error rethrows the underlying exception,
        /// and any non-200 status throws with the response body as the message.
        /// </summary>
        public string SendCustomerToInBody(Customer customer, double height)
        {
            var userId = GetInbodyUserId(customer);
            LookinbodyUser lUser = new LookinbodyUser(userId, customer, height);
            var client = new RestClient($"http://{Server}/evmevio/inbody/");
            var request = new RestRequest("user", Method.POST);
            request.AddJsonBody(lUser);
            var response = client.Execute<LookinbodyUser>(request);
            ApplicationHelperTools.RestLogger(request, response);
            if (response.ErrorException != null) throw response.ErrorException;
            if (response.StatusCode != HttpStatusCode.OK) throw new Exception(response.Content);
            return userId;
        }

        /// <summary>
        /// Returns null both on failure and when there is no check, so a poller simply keeps
        /// trying. Otherwise it returns the measure's Id, not its MeasureId.
        /// </summary>
        public string FetchLastMeasureId(string userId)
        {
            var client = new RestClient($"http://{Server}/evmevio/inbody/");
            var request = new RestRequest("checks/byUser/{id}/latest/fetch", Method.GET);
            request.AddUrlSegment("id", userId);
            var response = client.Execute<Measure>(request);
            ApplicationHelperTools.RestLogger(request, response);
            if (response.ErrorException != null || response.StatusCode != HttpStatusCode.OK) return null;
            Measure measure = response.Data;
            return measure?.Id;
        }

        public Measure GetByMeasureId(string measureId)
        {
            var client = new RestClient($"http://{Server}/evmevio/inbody/");
            var request = new RestRequest("checks/{id}", Method.GET);
            request.AddUrlSegment("id", measureId);
            var result = client.Execute<Measure>(request);
            if (result.ErrorException != null) throw result.ErrorException;
            if (result.StatusCode != HttpStatusCode.OK) throw new Exception(result.Content);
            // The body is parsed again with Json.NET rather than using RestSharp's typed Data, so
            // Newtonsoft's deserialization rules decide the field mapping.
            return JsonConvert.DeserializeObject<Measure>(result.Content);
        }

        public byte[] GetPdfBytes(Measure measure)
        {
            var client = new RestClient($"http://{Server}/evmevio/inbody/");
            var request = new RestRequest("checks/{id}/pdf", Method.GET);
            // The PDF is addressed by MeasureId, whereas the polling above compares Id values.
            request.AddUrlSegment("id", measure.MeasureId);
            var result = client.Execute(request);
            ApplicationHelperTools.RestLogger(request, result);
            if (result.ErrorException != null) return null;
            if (result.StatusCode != HttpStatusCode.OK) return null;
            return result.RawBytes;
        }

        /// <summary>
        /// Reuses the customer's stored "LookinBodyId" token if one exists. Otherwise the current
        /// Unix time in seconds becomes the id and is stored as a new token alongside the existing
        /// ones.
        /// </summary>
        private static string GetInbodyUserId(Customer customer)
        {
            string id = ToUnixTimestamp(DateTime.Now).ToString();
            using (DatabaseSession db = new DatabaseSession())
            {
                List<CustomerToken> tokens = customer.GetRelatedTokens(db.SessionId).ToList<CustomerToken>();
                
                CustomerToken token = tokens.FirstOrDefault(t => t.TokenType == "LookinBodyId");
                if (token == null)
                {
                    // The new token is appended to the full related list, and the whole array is
                    // passed to CreateTokenDbEntries.
                    tokens.Add(new CustomerToken("LookinBodyId", id));
                    customer.CreateTokenDbEntries(db.SessionId, tokens.ToArray());
                }
                else
                {
                    id = token.TokenValue;
                }
            }
            return id;
        }

        private static int ToUnixTimestamp(DateTime value)
        {
            // Whole seconds since 1970-01-01 UTC, with the fraction cut off; for example, 90.9
            // seconds after that instant gives 90.
            return (int)Math.Truncate(value.ToUniversalTime().Subtract(new DateTime(1970, 1, 1)).TotalSeconds);
        }
    }
}
