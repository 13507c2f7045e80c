namespace Shared.MivaLin.Views
{
    public class DeepLinkUrlParser
    {
        /// <summary>
        /// The customerId parameter of a deep link's query, or null.
        /// </summary>
        public string ParseCustomerId(string query)
        {
            foreach (string parameter in (query ?? "").Split('&'))
            {
                string[] pair = parameter.Split(new[] { '=' }, 2);
                if (pair.Length == 2 && pair[0] == "customerId")
                {
                    return pair[1];
                }
            }
            return null;
        }
    }
}
