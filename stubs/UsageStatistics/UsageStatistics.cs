// Stand-in for the maker's taldario.UsageStatistics library (not served by any registry): the
// called members only. The sender posts a metric as JSON to the options' URL when the options are
// enabled, and does nothing otherwise.
using System;
using System.Collections.Generic;
using System.Net;
using System.Threading.Tasks;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace taldario.UsageStatistics
{
    public class UsageStatisticsOptions
    {
        public UsageStatisticsOptions(string url, string product, string version,
            Func<IDictionary<string, object>> additionalDataFunc)
        {
            Url = url;
            Product = product;
            Version = version;
            AdditionalDataFunc = additionalDataFunc;
        }

        public string Url { get; }
        public string Product { get; }
        public string Version { get; }

        /// <summary>Values added to every metric that is sent; may be null.</summary>
        public Func<IDictionary<string, object>> AdditionalDataFunc { get; }

        /// <summary>Off until the user's choice is known.</summary>
        public bool IsEnabled { get; set; }
    }

    public interface IUsageMetric
    {
        string EventName { get; }
        string Product { get; set; }
        string Version { get; set; }
        DateTime Timestamp { get; set; }
    }

    /// <summary>Base of the program's metrics: the event is named after the metric's class.</summary>
    public abstract class UsageMetricBase : IUsageMetric
    {
        public string EventName => GetType().Name;
        public string Product { get; set; }
        public string Version { get; set; }
        public DateTime Timestamp { get; set; }
    }

    public interface IUsageMetricFactory
    {
        T CreateMetric<T>() where T : IUsageMetric, new();
    }

    public class UsageMetricFactory : IUsageMetricFactory
    {
        private readonly UsageStatisticsOptions _options;

        public UsageMetricFactory(UsageStatisticsOptions options)
        {
            _options = options;
        }

        public T CreateMetric<T>() where T : IUsageMetric, new()
        {
            return new T { Product = _options.Product, Version = _options.Version, Timestamp = DateTime.UtcNow };
        }
    }

    public interface IUsageStatisticsSender
    {
        Task SendAsync(IUsageMetric metric);
    }

    public class UsageStatisticsSender : IUsageStatisticsSender
    {
        private readonly UsageStatisticsOptions _options;

        public UsageStatisticsSender(UsageStatisticsOptions options)
        {
            _options = options;
        }

        /// <summary>A failed post is dropped: statistics never stop the program.</summary>
        public async Task SendAsync(IUsageMetric metric)
        {
            if (!_options.IsEnabled)
                return;

            var json = JObject.FromObject(metric);
            var additionalData = _options.AdditionalDataFunc?.Invoke();
            if (additionalData != null)
                foreach (var pair in additionalData)
                    json[pair.Key] = JToken.FromObject(pair.Value);

            try
            {
                using (var client = new WebClient())
                {
                    client.Headers[HttpRequestHeader.ContentType] = "application/json";
                    await client.UploadStringTaskAsync(_options.Url, json.ToString(Formatting.None));
                }
            }
            catch (WebException)
            {
            }
        }
    }
}
