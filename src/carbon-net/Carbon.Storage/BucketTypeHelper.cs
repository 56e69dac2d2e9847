/*
 * Turns lowercase backend names into BucketType values and throws for any other text.
 */
using System;

namespace Carbon.Storage
{
    public static class BucketTypeHelper
    {
        public static BucketType Parse(string text)
        {
            // Matching is exact and case-sensitive, so "S3" or null falls to the default, and
            // Volume and Unknown are never returned.
            switch (text)
            {
                case "azure":
                    return BucketType.Azure;

                case "backblaze":
                    return BucketType.Backblaze;

                case "gcs":
                    return BucketType.GCS;

                case "http":
                    return BucketType.Http;

                case "s3":
                    return BucketType.S3;

                default:
                    throw new Exception("Unexpected bucket type:" + text);
            }
        }
    }
}
