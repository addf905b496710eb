/*
 * Builds the result in one left-to-right pass over the text, so inserted values are never scanned
 * for further tokens.
 */
using System;
using System.Collections.Generic;

namespace taldario.PDFCreator.Utilities.Tokens
{
    /// <summary>
    /// Replaces tokens written as &lt;Name&gt; in a text with their values. Token names compare
    /// without regard to case; unknown tokens stay as they are.
    /// </summary>
    public class TokenReplacer
    {
        private readonly Dictionary<string, string> _tokens = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);

        public void AddStringToken(string name, string value)
        {
            // A null value is kept as the empty text; adding a name again, in any case, overwrites
            // the earlier value.
            _tokens[name] = value ?? "";
        }

        public string ReplaceTokens(string text)
        {
            if (string.IsNullOrEmpty(text))
                return text;

            var result = new System.Text.StringBuilder();
            var pos = 0;
            while (pos < text.Length)
            {
                var start = text.IndexOf('<', pos);
                var end = start < 0 ? -1 : text.IndexOf('>', start + 1);
                // No further '<', or no '>' after it: the rest is copied unchanged.
                if (end < 0)
                {
                    result.Append(text, pos, text.Length - pos);
                    break;
                }

                result.Append(text, pos, start - pos);
                var name = text.Substring(start + 1, end - start - 1);
                // E.g. "a<b<Title>" takes "b<Title" as one name; being unknown, "<b<Title>" is
                // kept verbatim.
                result.Append(_tokens.TryGetValue(name, out var value) ? value : text.Substring(start, end - start + 1));
                pos = end + 1;
            }

            return result.ToString();
        }
    }
}
