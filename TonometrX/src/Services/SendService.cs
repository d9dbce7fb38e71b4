using System;
using System.Linq;
using System.Net.Http;
using System.Text;
using System.Threading.Tasks;
using Newtonsoft.Json;

namespace TonometrX.Services
{
    /// <summary>
    /// Posts the signed-in user's stored readings to the vitals server, whose address is the
    /// VITALS_SERVER setting.
    /// </summary>
    public class SendService
    {
        static readonly HttpClient client = new HttpClient();

        public async Task SendVitalParams()
        {
            var server = new Uri(Environment.GetEnvironmentVariable("VITALS_SERVER") ?? "http://localhost:5080/");
            var readings = new DBService().GetStorage().Where(s => s.Name == UserService.User.PIN);
            var content = new StringContent(JsonConvert.SerializeObject(readings), Encoding.UTF8, "application/json");
            var response = await client.PostAsync(new Uri(server, "vitals"), content);
            response.EnsureSuccessStatusCode();
        }
    }
}
