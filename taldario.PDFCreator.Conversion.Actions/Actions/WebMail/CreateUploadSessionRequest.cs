/*
 * Two data classes hold the JSON sent to open an attachment upload session and the upload URL and
 * expiry sent back.
 */
using Newtonsoft.Json;

namespace taldario.PDFCreator.Conversion.Actions.Actions.WebMail
{
    /// <summary>
    /// The camelCase strategy writes AttachmentItem as attachmentItem.
    /// </summary>
    [JsonObject(NamingStrategyType = typeof(Newtonsoft.Json.Serialization.CamelCaseNamingStrategy))]
    public class CreateUploadSessionRequest
    {
        public GraphMailAttachmentItem AttachmentItem { get; set; }
    }

    [JsonObject(NamingStrategyType = typeof(Newtonsoft.Json.Serialization.CamelCaseNamingStrategy))]
    public class CreateUploadSessionResponse
    {
        public string UploadUrl { get; set; }

        /// <summary>
        /// Kept as the raw string, not parsed into a date.
        /// </summary>
        public string ExpirationDateTime { get; set; }
    }
}
