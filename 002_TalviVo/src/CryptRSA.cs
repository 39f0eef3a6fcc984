using System.IO;
using System.Security.Cryptography;
using System.Security.Cryptography.X509Certificates;

namespace TalviVo
{
    /// <summary>Static Class for handling asset authentication</summary>
    internal class CryptRSA
    {
        /// <summary>
        /// The public key comes from an embedded certificate, so only signatures made with its
        /// matching private key verify.
        /// </summary>
        private static X509Certificate2 cert = new X509Certificate2(Properties.Resources.Norleno_public_cert);
        private static Logger _logger = Logger.Instance();

        /// <summary>Verify Sigature</summary>
        /// <param name="filePath">Full path of source file.</param>
        /// <param name="signPath">Full path of signature file.</param>
        /// <returns>True if verifikation success. False, if verification fails, or files can't be loaded</returns>
        public static bool Verify(string filePath, string signPath)
        {
            bool result = false;
            //if missing signature file exit
            if (!File.Exists(signPath))
            {
                _logger.Warning("Signature file missing.");
                return false;
            }

            try
            {
                byte[] file_array = File.ReadAllBytes(filePath);
                byte[] sig_array = File.ReadAllBytes(signPath);

                using (var rsa = cert.GetRSAPublicKey())
                {
                    // The signature file must hold a raw PKCS#1 v1.5 signature over the SHA-1 hash
                    // of the whole file.
                    result = rsa.VerifyData(file_array, sig_array, HashAlgorithmName.SHA1, RSASignaturePadding.Pkcs1);
                }
            }
            catch
            {
                _logger.Error("Error ocured while validating signature.");
            }
            

            return result;
        }
    }
}
