/*
 * Holds a shared, replaceable Configuration, whose IsTest flag decides whether LogServices writes.
 */
namespace Parse
{
    public static class ParseClient
    {
        public static Configuration CurrentConfiguration { get; set; } = new Configuration();

        public class Configuration
        {
            public bool IsTest { get; set; }
        }
    }
}
