/*
 * Fetches the application's configuration from a web service whose address comes from the app
 * settings, and returns one string field from it. A GET is sent to that address with type=config
 * appended, and the JSON body is deserialized into the nested ApplicationConfig before a field is
 * picked.
 */
using Newtonsoft.Json;
using RestSharp;
using System;
using System.Configuration;
using System.IO.Compression;
using System.Windows.Forms;

namespace WelmeTra
{
    public class ServerControl
    {

        /// <summary>
        /// Read from the application's config file each time an instance is created.
        /// </summary>
        public string apiUrl = ConfigurationManager.AppSettings["apiUrl"];
        public string apiDownloadFolder = ConfigurationManager.AppSettings["apiDownloadFolder"];

        /// <summary>
        /// type picks the returned field: 0 gives Version, 1 gives DownloadUrl, and any other value
        /// falls back to Version. Gives null when the service can't be reached or answers with an error status.
        /// </summary>
        public string GetApiRecord(int type = 0)
        {

            var client = new RestClient(apiUrl + "?type=config");
            var request = new RestRequest(Method.GET);
            request.AddHeader("cache-control", "no-cache");
            request.AddHeader("content-type", "application/json");
            request.AddParameter("application/json", ParameterType.RequestBody);
            IRestResponse response = client.Execute(request);
            if (!response.IsSuccessful)
            {
                return null;
            }
            // Only Version and DownloadUrl are read from the parsed object here.
            var config = JsonConvert.DeserializeObject<ApplicationConfig>(response.Content);

            switch (type)
            {

                case 0:
                    return config.Version;
                case 1:
                    return config.DownloadUrl;

                default:
                    break;
            }



            return config.Version;
        }


        /// <summary>
        /// Newtonsoft maps JSON keys onto these properties by name, ignoring case, when
        /// deserializing.
        /// </summary>
        public class ApplicationConfig
        {
            public string Version { get; set; }
            public string Notification { get; set; }
            public string DownloadUrl { get; set; }
            public bool IsActive { get; set; }
        }
    }
}
