using SmartPark.Dcl;
using SmartPark.Dcl.Models;
using SmartPark.Models;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Threading;
using System.Threading.Tasks;
using Xunit;

namespace SmartPark.Tests
{
    public class DclTests
    {
        /// <summary>Answers each request with the ResponseDoc that Reply makes from its path.</summary>
        class Register : HttpMessageHandler
        {
            public List<HttpRequestMessage> Requests { get; } = new List<HttpRequestMessage>();
            public List<string> Bodies { get; } = new List<string>();
            public Func<string, string> Reply { get; set; }

            protected override Task<HttpResponseMessage> SendAsync(HttpRequestMessage request, CancellationToken cancellationToken)
            {
                Requests.Add(request);
                Bodies.Add(request.Content?.ReadAsStringAsync().Result);
                return Task.FromResult(new HttpResponseMessage(HttpStatusCode.OK) { Content = new StringContent(Reply(request.RequestUri.AbsolutePath)) });
            }
        }

        static string Success(string Field, long Id) =>
            $"<ResponseDoc><response><index>1</index><statusCode>Success</statusCode><{Field}>{Id}</{Field}></response></ResponseDoc>";

        const string Failed = "<ResponseDoc><response><index>1</index><statusCode>Success</statusCode><newClientDclID>1</newClientDclID></response>" +
            "<response><index>2</index><statusCode>ValidationError</statusCode><errors><error><message>bad plate</message><code>201</code></error></errors></response></ResponseDoc>";

        static DclApiClient Client(Register Register) =>
            new DclApiClient(new DclOptions { BaseUrl = "http://127.0.0.1:1/DCL", AadeUserId = "user", SubscriptionKey = "key" }, Register);

        static ParkingDclState State() => new ParkingDclState { FimNumber = "FIM-7", FimAa = 12, FimIssueDateTimeLocal = new DateTime(2026, 12, 14, 11, 30, 15) };

        [Fact]
        public void Flow_FourStepsEndWithAllIds_AndARepeatedStepSendsNothing()
        {
            var register = new Register
            {
                Reply = path => path.EndsWith("/SendClient") ? Success("newClientDclID", 100)
                    : path.EndsWith("/ClientCorrelations") ? Success("clientCorrelationID", 400)
                    : Success("updatedClientDclID", 200)
            };
            var flow = new DclParkingFlow4Steps(Client(register), "123456789", 1);
            var state = State();

            flow.Step1_SendClientAsync(state, "IKA1234", "GR").Wait();
            flow.Step2_ServiceUpdateAsync(state, ProvidedServiceCategory.PriceList).Wait();
            flow.Step3_ExitUpdateAsync(state).Wait();
            flow.Step4_CorrelateWithFimAsync(state).Wait();
            flow.Step1_SendClientAsync(state, "IKA1234", "GR").Wait();

            Assert.Equal((100L, 200L, 200L, 400L), (state.DclId.Value, state.ServiceUpdateDclId.Value, state.ExitUpdateDclId.Value, state.CorrelationDclId.Value));
            Assert.True(state.SendOk && state.ServiceUpdateOk && state.ExitUpdateOk && state.CorrelationOk);
            Assert.Equal(new[] { "/DCL/SendClient", "/DCL/UpdateClient", "/DCL/UpdateClient", "/DCL/ClientCorrelations" }, register.Requests.Select(r => r.RequestUri.AbsolutePath));
            Assert.All(register.Requests, r => Assert.Equal("key", r.Headers.GetValues("ocp-apim-subscription-key").Single()));
            // each document stands in its message's namespace, all of the same scheme
            Assert.All(register.Bodies, b => Assert.StartsWith("http://www.aade.gr/myDATA/", System.Xml.Linq.XDocument.Parse(b).Root.Name.NamespaceName));
        }

        [Fact]
        public void MixedReply_IsNoBusinessSuccess_AndListsOnlyTheFailedErrors()
        {
            var result = Client(new Register { Reply = path => Failed }).SendClientAsync(new NewDigitalClientDoc()).Result;

            Assert.False(result.IsBusinessSuccess);
            Assert.Equal(new[] { ("201", "bad plate") }, result.BusinessErrors);

            // a reply that is no ResponseDoc leaves no payload and no success
            var refused = Client(new Register { Reply = path => "Access denied" }).CancelClientAsync(5).Result;
            Assert.Null(refused.Payload);
            Assert.False(refused.IsBusinessSuccess);
            Assert.Equal("Access denied", refused.RawXml);
        }

        [Fact]
        public void Client_RequiresAddressUserAndKey()
        {
            Assert.Throws<ArgumentNullException>(() => new DclApiClient(null));
            Assert.Throws<ArgumentException>(() => new DclApiClient(new DclOptions { AadeUserId = "user", SubscriptionKey = "key" }));
            Assert.Throws<ArgumentException>(() => new DclApiClient(new DclOptions { BaseUrl = "http://127.0.0.1:1", SubscriptionKey = "key" }));
            Assert.Throws<ArgumentException>(() => new DclApiClient(new DclOptions { BaseUrl = "http://127.0.0.1:1", AadeUserId = "user" }));
        }

        [Fact]
        public void Flow_RefusesCorrelationBeforeExit_AndKeepsAFailedStepsErrors()
        {
            var register = new Register { Reply = path => Success("newClientDclID", 100) };
            var flow = new DclParkingFlow4Steps(Client(register), "123456789", 1);
            var state = State();
            flow.Step1_SendClientAsync(state, "IKA1234", "GR").Wait();

            Assert.Throws<Exception>(() => flow.Step4_CorrelateWithFimAsync(state).GetAwaiter().GetResult());
            state.ExitUpdateOk = true;
            state.FimAa = 0;
            Assert.Throws<Exception>(() => flow.Step4_CorrelateWithFimAsync(state).GetAwaiter().GetResult());
            Assert.Single(register.Requests);
            Assert.Throws<Exception>(() => flow.Step2_ServiceUpdateAsync(new ParkingDclState(), ProvidedServiceCategory.Other).GetAwaiter().GetResult());

            register.Reply = path => Failed;
            Assert.Throws<Exception>(() => flow.Step2_ServiceUpdateAsync(state, ProvidedServiceCategory.Other).GetAwaiter().GetResult());
            Assert.Equal("UpdateClient(Service) failed: 201:bad plate", state.LastDclError);
            Assert.False(state.ServiceUpdateOk);
        }

        [Fact]
        public void RequestClients_SendsItsOptionalFiltersOnlyWhenGiven()
        {
            var register = new Register { Reply = path => "<RequestedDoc><newDigitalClient><idDcl>5</idDcl></newDigitalClient></RequestedDoc>" };
            var client = Client(register);

            var result = client.RequestClientsAsync(5).Result;
            client.RequestClientsAsync(5, 9, "123456789", "next page").Wait();

            Assert.True(result.IsBusinessSuccess);
            Assert.Equal(5, result.Payload.NewDigitalClients.Single().IdDcl);
            Assert.Equal("?DCLID=5", register.Requests[0].RequestUri.Query);
            Assert.Equal("?DCLID=5&maxdclid=9&entityVatNumber=123456789&continuationToken=next%20page", register.Requests[1].RequestUri.Query);
        }
    }
}
