using System;
using System.Security.Cryptography;
using System.Security.Cryptography.X509Certificates;

namespace taldario.PDFCreator.ViewModels
{
    /// <summary>The button between OK and Cancel in the encryption passwords window.</summary>
    public enum EncryptionPasswordMiddleButton
    {
        None,
        Remove,
        Skip
    }

    public enum EncryptionPasswordResponse
    {
        Cancel,
        OK,
        Remove,
        Skip
    }

    /// <summary>The button between OK and Cancel in the signature password window.</summary>
    public enum PasswordMiddleButton
    {
        None,
        Remove,
        Skip
    }

    public enum SignaturePasswordResult
    {
        Cancel,
        StorePassword,
        RemovePassword,
        Skip
    }

    /// <summary>The signature password of a certificate file: it is stored only when it opens the file.</summary>
    public class SignaturePasswordViewModel
    {
        public SignaturePasswordViewModel(string certificateFile)
        {
            CertificateFile = certificateFile;
        }

        public string CertificateFile { get; }

        public string Password { get; set; } = "";

        public SignaturePasswordResult Result { get; set; } = SignaturePasswordResult.Cancel;

        public bool IsValidPassword()
        {
            try
            {
                using (var certificate = new X509Certificate2(CertificateFile, Password))
                    return certificate.HasPrivateKey;
            }
            catch (CryptographicException)
            {
                return false;
            }
        }

        /// <summary>Store succeeds only for a password that opens the certificate.</summary>
        public bool Store()
        {
            if (!IsValidPassword())
                return false;
            Result = SignaturePasswordResult.StorePassword;
            return true;
        }

        public void Remove()
        {
            Password = "";
            Result = SignaturePasswordResult.RemovePassword;
        }
    }
}
