/*
 * Looks up the URL of a named service for one tenant through a login endpoint that uses a CASTGC
 * ticket cookie. GetServiceUrl builds an HttpClient that accepts JSON and carries the cookies from
 * GetCookieContainer. It runs GetServiceUrlAsync on the thread pool and waits up to five seconds.
 * GetServiceUrlAsync requests the login URL, with the app's services list as its service
 * parameter. It then walks the returned JSON, matching the platform id to the tenant and then the
 * service id to the name. A failure or timeout anywhere yields an empty string.
 */
using System;
using System.Net;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Threading.Tasks;
using System.Web;
using System.Web.Script.Serialization;

namespace SW3DSearch
{
    public class WebServicesUtils
    {

        /// <summary>
        /// Build the web service cookies.
        /// </summary>
        public static CookieContainer GetCookieContainer( string passportUrl, string casCookie, string tenantID )
        {

            var container = new CookieContainer();

            if ( !string.IsNullOrEmpty( passportUrl ) )
            {
                var prefUri = new Uri( passportUrl );

                var parsedHost = prefUri.Host;

                // IndexOf gives -1 when the host has no dot, so index becomes 0 and the domain is
                // empty; for host "a.b.com", index is 2 and the domain is "b.com".
                var index = parsedHost.IndexOf( "." ) + 1; // +1 just to get rid of the ., not a big deal
                var domain = index > 0 ? parsedHost.Substring( index ) : "";

                // Removes every "CASTGC=" occurrence, so a value passed as "CASTGC=xyz" is stored
                // as "xyz".
                casCookie = casCookie.Replace( $"CASTGC=", "" );

                var casTgc = new Cookie( $"CASTGC", casCookie, "/", domain );
                // A second copy of the ticket goes under a name suffixed with the lower-cased
                // tenant id; it has no explicit path or domain, so Add takes them from prefUri.
                var casTgcTenant = new Cookie( $"CASTGC_{tenantID.ToLower()}", casCookie );
                container.Add( prefUri, casTgc );
                container.Add( prefUri, casTgcTenant );
            }

            return container;
        }
        /// <summary>
        /// Get the URL for a service
        /// </summary>
        public static async Task<string> GetServiceUrlAsync( HttpClient httpClient, string passportUrl, string myAppUrl, string tenantId, string serviceName )
        {
            // With no passport URL, no request is made and the caller gets an empty string.
            if ( string.IsNullOrEmpty( passportUrl )) return string.Empty;

            var serviceUrl = "";

            string webServiceUrl = $"{myAppUrl}/api/v1/services?cors=true&xrequestedwith=xmlhttprequest";
            // The services URL is encoded so its own query string stays inside the service
            // parameter.
            var urlTicket = $"{passportUrl}/cas/login?service={HttpUtility.UrlEncode( webServiceUrl )}";

            string webServiceResult = "";

            try
            {
                // Query the web service to get service settings
                UriBuilder prefUriBuilder = new UriBuilder(urlTicket);

                using ( HttpResponseMessage fetchRespMsg = await httpClient.GetAsync( prefUriBuilder.ToString() ) )
                {
                    // On a non-success status the body stays empty, so the parsing below fails
                    // inside the try and serviceUrl stays empty.
                    if ( fetchRespMsg.IsSuccessStatusCode )
                    {
                        using ( HttpContent fetchRespContent = fetchRespMsg.Content )
                        {
                            webServiceResult = await fetchRespContent.ReadAsStringAsync();
                        }
                    }
                }

                // Deserialize JSon string and get the desired service object
                var jsonSerializer = new JavaScriptSerializer();

                dynamic responseData = jsonSerializer.DeserializeObject( webServiceResult );
                dynamic tntArray = responseData[ "platforms" ];


                // The break only leaves the services loop, so a later platform with a matching id
                // can overwrite a URL already found.
                for ( int i = 0; i < tntArray.Length; i++ )
                {
                    string id = tntArray[ i ][ "id" ];
                    if ( id.ToLower().Equals( tenantId.ToLower() ) )
                    {
                        dynamic services = tntArray[ i ][ "services" ];
                        for ( int j = 0; j < services.Length; j++ )
                        {
                            // Services
                            string serviceId = services[ j ][ "id" ];

                            if ( serviceId.Equals( serviceName, StringComparison.OrdinalIgnoreCase ) )
                            {
                                serviceUrl = services[ j ][ "url" ];
                                break;
                            }
                        }
                    }
                }

            }
            catch ( Exception )
            {
            }

            return serviceUrl;
        }
        public static string GetServiceUrl(string myAppsUrl, string passportUrl, string tenantId, string serviceName )
        {
            string result = string.Empty;
            try
            {
                var handler = new HttpClientHandler();
                handler.CookieContainer = WebServicesUtils.GetCookieContainer(passportUrl, Utils.GetCASCookie() , tenantId);

                HttpClient httpClient = new HttpClient(handler);
                httpClient.DefaultRequestHeaders.Accept.Add( new MediaTypeWithQualityHeaderValue( "application/json" ) );

                // tenantId is lower-cased inside the lambda, so a null tenantId faults the task
                // rather than throwing here.
                var task = Task.Run( () => GetServiceUrlAsync( httpClient, passportUrl, myAppsUrl, tenantId.ToLower(), serviceName ) );

                // If the five seconds pass, the task is left running and the empty result is
                // returned; a faulted task makes Wait throw, which the catch absorbs.
                bool completed = task.Wait( TimeSpan.FromMilliseconds( 5000 ) );
                if ( completed )
                    result = task.Result;
            }
            catch(Exception )
            {
            }
            return result;
        }

    }
}
