// Stand-in for the document-signing server, which can't be had here. It holds one signing request,
// whose hashes to sign are the SHA-256 of each document, and checks each signature that comes back
// against the certificates that list sent (RSA, SHA-256, PKCS#1).
// Usage: mono Podepisovani.exe LISTEN-URL REQUEST-GUID DOCUMENT...
namespace BrinoNia.Podepisovani.Stub
{
    using System;
    using System.Collections.Generic;
    using System.IO;
    using System.Linq;
    using System.Security.Cryptography;
    using System.Security.Cryptography.X509Certificates;
    using System.ServiceModel;
    using System.Threading;

    [ServiceBehavior(InstanceContextMode = InstanceContextMode.Single, IncludeExceptionDetailInFaults = true)]
    public class PodepisovaniServer : podepisovani_v1_0_0
    {
        readonly string requestGuid;

        public readonly byte[][] Hashes;

        public readonly byte[][] Signatures;

        public readonly string[] Errors;

        public readonly List<string> Logged = new List<string>();

        public string PluginVersion;

        public X509Certificate2[] Certificates = new X509Certificate2[0];

        public PodepisovaniServer(string requestGuid, IEnumerable<byte[]> documents)
        {
            this.requestGuid = requestGuid;
            using (var sha256 = SHA256.Create())
            {
                Hashes = documents.Select(sha256.ComputeHash).ToArray();
            }
            Signatures = new byte[Hashes.Length][];
            Errors = new string[Hashes.Length];
        }

        static void Main(string[] args)
        {
            var server = new PodepisovaniServer(args[1], args.Skip(2).Select(File.ReadAllBytes));
            Host(server, args[0]);
            Console.WriteLine("Request {0} with {1} documents, listening on {2}", args[1], server.Hashes.Length, args[0]);
            Thread.Sleep(Timeout.Infinite);
        }

        public static ServiceHost Host(PodepisovaniServer server, string url)
        {
            var host = new ServiceHost(server);
            host.AddServiceEndpoint(typeof(podepisovani_v1_0_0), new BasicHttpBinding(), url);
            host.Open();
            return host;
        }

        void Check(string guid)
        {
            if (guid != requestGuid)
            {
                throw new FaultException("Unknown request " + guid);
            }
        }

        void Record(int index, byte[] signature)
        {
            Signatures[index] = signature;
            bool valid = Certificates.Any(c => c.GetRSAPublicKey().VerifyHash(Hashes[index], signature, HashAlgorithmName.SHA256, RSASignaturePadding.Pkcs1));
            Console.WriteLine("Signature of document {0}: {1}", index + 1, valid ? "valid" : "not valid");
        }

        public logExceptionMessageResponse logExceptionMessage(logExceptionMessage request)
        {
            Logged.Add(request.exceptionMessage);
            Console.WriteLine("logExceptionMessage {0}: {1}", request.requestGuid, request.exceptionMessage);
            return new logExceptionMessageResponse();
        }

        public versionResponse version(version request)
        {
            Check(request.requestGuid);
            PluginVersion = request.pluginVersion;
            Console.WriteLine("version: {0}", request.pluginVersion);
            return new versionResponse();
        }

        public listResponse list(list request)
        {
            Check(request.requestGuid);
            Certificates = request.certInfos.Select(c => new X509Certificate2(c.certificate)).ToArray();
            Console.WriteLine("list: {0}", string.Join("; ", Certificates.Select(c => c.Subject)));
            return new listResponse();
        }

        public getHashsToSignResponse getHashsToSign(getHashsToSign request)
        {
            Check(request.requestGuid);
            return new getHashsToSignResponse { @return = Hashes };
        }

        public getHashsToSignPartialResponse getHashsToSignPartial(getHashsToSignPartial request)
        {
            Check(request.requestGuid);
            return new getHashsToSignPartialResponse { @return = Hashes.Where((hash, i) => Signatures[i] == null).ToArray() };
        }

        public signResponse sign(sign request)
        {
            Check(request.requestGuid);
            Record(Array.FindIndex(Signatures, s => s == null), request.signedHash);
            return new signResponse();
        }

        public signManyResponse signMany(signMany request)
        {
            Check(request.requestGuid);
            for (int i = 0; i < request.signedHashs.Length; i++)
            {
                Record(i, request.signedHashs[i]);
            }
            return new signManyResponse();
        }

        public updateSignedHashsResponse updateSignedHashs(updateSignedHashs request)
        {
            Check(request.requestGuid);
            foreach (WOHashInfo info in request.hashInfo)
            {
                int index = Array.FindIndex(Hashes, h => h.SequenceEqual(info.hashToSign));
                if (info.signedHash != null)
                {
                    Record(index, info.signedHash);
                }
                else
                {
                    Errors[index] = info.errMessage;
                    Console.WriteLine("Document {0} not signed: {1}", index + 1, info.errMessage);
                }
            }
            return new updateSignedHashsResponse();
        }
    }
}
