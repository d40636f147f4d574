/*
 * Runs the stub signing server in-process on a free loopback port and drives it through the
 * generated WCF client, checking what the server records. xUnit builds a new instance for every
 * test, so each test gets a fresh server with two documents, its own host and its own client.
 * Dispose tears down the client and host again.
 */
namespace Tests
{
    using System;
    using System.IO;
    using System.Linq;
    using System.Net;
    using System.Net.Sockets;
    using System.Security.Cryptography;
    using System.Security.Cryptography.X509Certificates;
    using System.ServiceModel;
    using System.Text;
    using BrinoNia.Podepisovani;
    using BrinoNia.Podepisovani.Stub;
    using Xunit;

    public class PodepisovaniTests : IDisposable
    {
        const string RequestGuid = "5f1c2a9e-0000-4000-8000-000000000001";

        /// <summary>
        /// Two documents give two hashes: index 0 for the first document and index 1 for the
        /// second.
        /// </summary>
        readonly PodepisovaniServer server = new PodepisovaniServer(RequestGuid, new[] { Encoding.UTF8.GetBytes("první"), Encoding.UTF8.GetBytes("druhý") });

        readonly ServiceHost host;

        readonly podepisovani_v1_0_0Client client;

        /// <summary>
        /// The PFX with its RSA key is read from the test output folder using the given password.
        /// </summary>
        readonly X509Certificate2 certificate = new X509Certificate2(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "test.pfx"), "test");

        public PodepisovaniTests()
        {
            // Port 0 lets the OS pick a free port. The listener is stopped before the host binds
            // it, so another process could take the port in between.
            var listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            string url = "http://127.0.0.1:" + ((IPEndPoint)listener.LocalEndpoint).Port + "/podepisovani";
            listener.Stop();
            host = PodepisovaniServer.Host(server, url);
            client = new podepisovani_v1_0_0Client(new BasicHttpBinding(), new EndpointAddress(url));
        }

        public void Dispose()
        {
            // Abort rather than Close, because Close throws on a faulted channel, and
            // UnknownRequestIsAFault leaves one behind.
            client.Abort();
            host.Close();
        }

        [Fact]
        public void VersionAndListReachTheServer()
        {
            client.version(RequestGuid, "1.2.3");
            client.list(RequestGuid, "1.2.3", new[] { new WOCertInfo { certificate = certificate.RawData } });

            Assert.Equal("1.2.3", server.PluginVersion);
            Assert.Equal(certificate.RawData, server.Certificates.Single().RawData);
        }

        [Fact]
        public void HashesToSignAreTheDocumentsHashesAndPartialLeavesOutSignedOnes()
        {
            byte[][] hashes = client.getHashsToSign(RequestGuid);
            using (var sha256 = SHA256.Create())
            {
                Assert.Equal(sha256.ComputeHash(Encoding.UTF8.GetBytes("druhý")), hashes[1]);
            }
            Assert.Equal(2, hashes.Length);

            // The stub's sign fills the first empty slot, index 0, so only hash 1 stays unsigned.
            client.sign(RequestGuid, new byte[] { 1 });

            Assert.Equal(new[] { hashes[1] }, client.getHashsToSignPartial(RequestGuid));
        }

        [Fact]
        public void SignaturesAndErrorsAreRecordedPerHash()
        {
            client.sign(RequestGuid, new byte[] { 1 });
            Assert.Equal(new byte[] { 1 }, server.Signatures[0]);

            // signMany records by position, overwriting index 0 and filling index 1.
            client.signMany(RequestGuid, new[] { new byte[] { 2 }, new byte[] { 3 } });
            Assert.Equal(new[] { new byte[] { 2 }, new byte[] { 3 } }, server.Signatures);

            // Entries are matched to documents by hash bytes, not by order. The first entry sets
            // an error on index 1. The second replaces the signature at index 0.
            client.updateSignedHashs(RequestGuid, new[]
            {
                new WOHashInfo { hashToSign = server.Hashes[1], errMessage = "Certifikát odmítnut" },
                new WOHashInfo { hashToSign = server.Hashes[0], signedHash = new byte[] { 4 } },
            });
            Assert.Equal(new byte[] { 4 }, server.Signatures[0]);
            // Index 0 never got an error, so its slot stays null.
            Assert.Equal(new[] { null, "Certifikát odmítnut" }, server.Errors);
        }

        [Fact]
        public void ExceptionMessageIsLoggedForAnyRequest()
        {
            // logExceptionMessage does not check the GUID, so an unknown one is still logged.
            client.logExceptionMessage("unknown", "Dokument nelze načíst");

            Assert.Equal(new[] { "Dokument nelze načíst" }, server.Logged);
        }

        [Fact]
        public void UnknownRequestIsAFault()
        {
            // ThrowsAny also accepts a FaultException subtype. The stub's message includes the
            // rejected GUID.
            var fault = Assert.ThrowsAny<FaultException>(() => client.getHashsToSign("unknown"));

            Assert.Contains("unknown", fault.Message);
        }
    }
}
