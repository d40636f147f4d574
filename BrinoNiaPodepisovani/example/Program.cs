// One signing round of the signing client against the endpoint in App.config.
// Usage: mono Example.exe REQUEST-GUID PFX-FILE PASSWORD
namespace BrinoNia.Podepisovani.Example
{
    using System;
    using System.Linq;
    using System.Security.Cryptography;
    using System.Security.Cryptography.X509Certificates;

    /// <summary>
    /// Expects three arguments. With fewer, args[0..2] throws IndexOutOfRangeException before the
    /// try, so nothing is reported to the server. A bad PFX file or password also fails here,
    /// before the try.
    /// </summary>
    static class Program
    {
        static int Main(string[] args)
        {
            string requestGuid = args[0];
            var certificate = new X509Certificate2(args[1], args[2]);
            // The version sent is the assembly version of the assembly that holds the generated
            // client, not of this executable.
            string pluginVersion = typeof(podepisovani_v1_0_0Client).Assembly.GetName().Version.ToString();
            // The string names the client endpoint configuration that WCF looks up in App.config.
            var client = new podepisovani_v1_0_0Client("podepisovani");
            try
            {
                // The calls follow a fixed order: version, the certificate list, fetching the
                // hashes, then returning the signatures. Every call passes the same request GUID.
                client.version(requestGuid, pluginVersion);
                Console.WriteLine("version: sent {0}", pluginVersion);
                client.list(requestGuid, pluginVersion, new[] { new WOCertInfo { certificate = certificate.RawData } });
                Console.WriteLine("list: sent {0}", certificate.Subject);
                byte[][] hashes = client.getHashsToSign(requestGuid);
                Console.WriteLine("getHashsToSign: got {0}", string.Join(", ", hashes.Select(h => BitConverter.ToString(h))));
                // Returns null when the certificate has no RSA private key. The SignHash call
                // below then throws, which the catch reports.
                RSA key = certificate.GetRSAPrivateKey();
                // Each hash is signed as a ready SHA-256 digest with PKCS#1 v1.5 padding. The
                // array keeps the order of the hashes, because the stub server's signMany pairs
                // signature i with hash i.
                byte[][] signatures = hashes.Select(h => key.SignHash(h, HashAlgorithmName.SHA256, RSASignaturePadding.Pkcs1)).ToArray();
                client.signMany(requestGuid, signatures);
                Console.WriteLine("signMany: sent {0} signatures", signatures.Length);
                return 0;
            }
            catch (Exception e)
            {
                Console.WriteLine("Failed: {0}", e.Message);
                // If this report fails as well, its exception leaves Main and 1 is not returned.
                client.logExceptionMessage(requestGuid, e.Message);
                Console.WriteLine("logExceptionMessage: sent");
                return 1;
            }
        }
    }
}
