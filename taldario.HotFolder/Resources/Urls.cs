/*
 * Holds constant web addresses as compile-time strings: a donation page, two social media pages,
 * the product site, the vendor site and an endpoint for usage statistics.
 */
namespace taldario.HotFolder.Resources
{
    public static class Urls
    {
        public const string DonateUrl = "http://www.vendor.example/pdfcreator/donate";
        public const string Facebook = "https://www.facebook.com/vendor.pdfcreator";
        public const string GooglePlus = "https://plus.google.com/+vendor";
        public const string PdfCreatorUrl = "http://www.vendor.example/pdfcreator";
        public const string TaldarioWebsiteUrl = "http://www.vendor.example";
        public const string UsageStatisticsEndpointUrl = "https://stat.vendor.example/event/api/v1/single/";
    }
}
