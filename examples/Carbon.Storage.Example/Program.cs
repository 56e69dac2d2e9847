/*
 * Command-line demo of BlobMetadata and BucketTypeHelper.Parse. Arguments are handled in order and
 * parsed types print at once. Headers print only if no parse fails, and a failure writes its
 * message to standard error and exits with 1.
 */
using System;

namespace Carbon.Storage.Example
{
    public static class Program
    {
        // Each name=value argument is set on one BlobMetadata; any other argument is parsed as a bucket type.
        public static int Main(string[] args)
        {
            var metadata = new BlobMetadata();

            foreach (var arg in args)
            {
                int separator = arg.IndexOf('=');

                // An index of 0, as in "=x", sends the argument to the type parser.
                if (separator > 0)
                {
                    metadata[arg.Substring(0, separator)] = arg.Substring(separator + 1);
                    continue;
                }

                try
                {
                    Console.WriteLine(arg + " -> " + BucketTypeHelper.Parse(arg));
                }
                catch (Exception ex)
                {
                    Console.Error.WriteLine(ex.Message);
                    return 1;
                }
            }

            foreach (var entry in metadata)
            {
                Console.WriteLine(entry.Key + ": " + entry.Value);
            }

            return 0;
        }
    }
}
