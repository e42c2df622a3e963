/*
 * Sends a synchronous JSON POST through RestSharp and returns the raw response body as a string.
 */
using System;
using RestSharp;
using Newtonsoft.Json;

namespace LORMEREL
{
    public static class WebServiceManager<T> where T : new()
    {

        public static string PostData(string pUrlBase, string pApiEndPoint, T pEntity)
        {
            try
            {
                // The URL is the plain concatenation of base and endpoint, so one of the two must
                // supply the separating slash.
                var client = new RestClient(pUrlBase + pApiEndPoint);
                var request = new RestRequest(Method.POST);

                request.AddHeader("accept", "application/json");
                request.AddHeader("content-type", "application/json");
                request.AddParameter("application/json", JsonConvert.SerializeObject(pEntity), ParameterType.RequestBody);
                // Execute blocks until the call ends, and the body text is returned whatever the
                // HTTP status.
                var response = client.Execute(request);
                return response.Content;
            } catch (Exception ex) { throw ex; }
        }
    }
}
