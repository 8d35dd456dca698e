// Async requests read back from the registry's queue, and the exchange format.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using Telvovio.General;
using Telvovio.Iszr.Interface;
using Telvovio.Iszr.Server;
using Xunit;

namespace Telvovio.Iszr.Tests
{
    public class AsyncTests
    {
        /// <summary>
        /// xUnit builds a new instance of this class for every test method, so this constructor
        /// resets the host before each test and the URLs checked in Host.Registry.Received come
        /// only from that test's calls.
        /// </summary>
        public AsyncTests() => Host.Reset();

        /// <summary>
        /// A fresh IszrAsyncOdpovedZFrontyType is passed each time, so the test reads only what the
        /// queue returns for the given config.
        /// </summary>
        private static IszrAsyncOdpovedZFrontyResponseTypeGINIS ReadQueue(ISZRConfiguration config) =>
            Host.Handler<GIszrAsyncOdpovedZFrontyGINIS>(config).IszrAsyncOdpovedZFrontyParsed(new IszrAsyncOdpovedZFrontyType());

        /// <summary>
        /// The envelope is written to a temporary file named in WS_FakeResponseFile, and the queue
        /// is read with that config. A null status leaves out the whole OdpovedInfo block, and
        /// content becomes the queued elements inside AsyncDotazDataResponse.
        /// </summary>
        private static IszrAsyncOdpovedZFrontyResponseTypeGINIS ReadFakeQueue(string status, string content)
        {
            ISZRConfiguration config = Host.Config();
            config.WS_FakeResponseFile = Path.GetTempFileName();
            File.WriteAllText(config.WS_FakeResponseFile, "<soapenv:Envelope xmlns:soapenv=\"http://schemas.xmlsoap.org/soap/envelope/\"><soapenv:Body><IszrAsyncOdpovedZFrontyResponse>"
                + (status == null ? "" : "<OdpovedInfo><CasOdpovedi>2026-01-02T03:04:05</CasOdpovedi><Status><VysledekKod>" + status + "</VysledekKod></Status></OdpovedInfo>")
                + "<IszrOdpoved><IszrAsyncOdpovedZFrontyDataResponse><AsyncDotazDataResponse>" + content + "</AsyncDotazDataResponse></IszrAsyncOdpovedZFrontyDataResponse></IszrOdpoved></IszrAsyncOdpovedZFrontyResponse></soapenv:Body></soapenv:Envelope>");
            return ReadQueue(config);
        }

        [Fact]
        public void AsyncRequests_AreAnsweredWithOdpovedInfo_ThenReadFromTheQueue()
        {
            // With WS_SyncMode off, the first call gets only an acceptance reply, status Item0,
            // and its answer is read later from the queue.
            ISZRConfiguration config = Host.Config();
            config.WS_SyncMode = false;
            RobCtiAifoResponseType accepted = Host.Handler<GIszrRobCtiAifo>(config).IszrRobCtiAifo(new RobCtiAifoType());
            config = Host.Config();
            // E100 is listed in ForceSyncMode, and the URL assertion below expects /E100?sync
            // while the other requests carry ?async.
            config.ForceSyncMode = new List<string> { "E100" };
            Host.Handler<GIszrRuianCtiAdresu2>(config).IszrRuianCtiAdresu2(new RuianCtiAdresu2Type());

            // This reader is built with its parameterless constructor rather than through
            // Host.Handler, yet it still returns both queued answers in the order they were sent.
            IszrAsyncOdpovedZFrontyResponseTypeGINIS queue = ((IGIszrAsyncOdpovedZFrontyGINIS)new GIszrAsyncOdpovedZFrontyGINIS()).IszrAsyncOdpovedZFrontyParsed(new IszrAsyncOdpovedZFrontyType());

            Assert.Equal(VysledekKodType.Item0, accepted.OdpovedInfo.Status.VysledekKod);
            Assert.Equal(new[] { typeof(RobCtiAifoResponseType), typeof(RuianCtiAdresu2ResponseType) }, queue.ObjectResults.Select(o => o.GetType()));
            // The matching AgendaZadostId ties the queued answer to the request that was accepted
            // earlier.
            Assert.Equal(accepted.OdpovedInfo.AgendaZadostId, ((RobCtiAifoResponseType)queue.ObjectResults[0]).OdpovedInfo.AgendaZadostId);
            Assert.Equal(new[] { "/E03?async", "/E251?async", "/E100?sync" }, Host.Registry.Received.Select(r => r.Url));
            // Single proves that the two answers already read are not returned again; only the
            // answer to this new call remains.
            Host.Handler<GIszrRobCtiAifo>(config).IszrRobCtiAifo(new RobCtiAifoType());
            Assert.IsType<RobCtiAifoResponseType>(Host.Handler<GIszrAsyncOdpovedZFronty>(config).IszrAsyncOdpovedZFrontyParsed(new IszrAsyncOdpovedZFrontyType()).ObjectResults.Single());
        }

        [Fact]
        public void QueuedElements_UnknownIsNull_BadIsItsException()
        {
            // There are three queued elements: a known response, an element with an unknown name,
            // and a known response whose CasOdpovedi is not a date and time.
            object[] results = ReadFakeQueue("OK", "<RobCtiAifoResponse><OdpovedInfo><AgendaZadostId>a-1</AgendaZadostId></OdpovedInfo></RobCtiAifoResponse><NeznamyResponse /><RuianCtiAdresu2Response><OdpovedInfo><CasOdpovedi>vcera</CasOdpovedi></OdpovedInfo></RuianCtiAdresu2Response>").ObjectResults;

            Assert.Equal("a-1", ((RobCtiAifoResponseType)results[0]).OdpovedInfo.AgendaZadostId);
            // An unknown element keeps its place as null, and a response that fails to parse keeps
            // its place as its exception instead of throwing, so result indexes still match the
            // queue's order.
            Assert.Null(results[1]);
            Assert.IsType<InvalidOperationException>(results[2]);
        }

        [Fact]
        public void QueueReply_RefusedLeavesNoResults_WithoutStatusFails()
        {
            // A refused status gives null results even though content is present, while a reply
            // without OdpovedInfo throws a GException with this code.
            Assert.Null(ReadFakeQueue("ISZRKo", "<RobCtiAifoResponse />").ObjectResults);
            Assert.Equal(24700012, Assert.Throws<GException>(() => ReadFakeQueue(null, "")).Code);
        }

        [Fact]
        public void VymennyFormat_LoadsValidDocument_RefusesMalformed_LeavesStreamOpen()
        {
            IGIszrVymennyFormat logic = new GIszrVymennyFormat();
            MemoryStream valid = new MemoryStream(Encoding.UTF8.GetBytes("<VymennyFormat><Hlavicka><Verze>1</Verze></Hlavicka></VymennyFormat>"));
            MemoryStream malformed = new MemoryStream(Encoding.UTF8.GetBytes("<VymennyFormat><Hlavicka>"));

            Assert.Equal("Hlavicka", logic.LoadVymennyFormat(valid).Any.Single().LocalName);
            Assert.Throws<InvalidOperationException>(() => logic.LoadVymennyFormat(malformed));
            // MemoryStream.CanRead turns false once the stream is disposed, so this shows that
            // LoadVymennyFormat leaves the caller's stream open, including after a parse failure.
            Assert.True(valid.CanRead && malformed.CanRead);
        }
    }
}
