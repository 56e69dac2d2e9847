/*
 * xUnit tests that pin down how BlobMetadata and BucketTypeHelper behave. The BlobMetadata indexer
 * replaces values by name and keeps insertion order, its named properties map to standard header
 * names, and missing names read as null. Parse is case-sensitive and throws a plain Exception for
 * unknown text.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Xunit;

namespace Carbon.Storage.Tests
{
    public class StorageTests
    {
        [Fact]
        public void MetadataStoresHeadersByName()
        {
            var metadata = new BlobMetadata();
            metadata["x-owner"] = "ann";
            // Setting an existing name replaces its value, so Count stays 2 below.
            metadata["x-owner"] = "bob";
            metadata["x-size"] = "12";

            Assert.Equal("bob", metadata["x-owner"]);
            Assert.Equal(2, metadata.Count);
            // Keys and Values are compared as ordered sequences, so they must follow insertion
            // order.
            Assert.Equal(new[] { "x-owner", "x-size" }, metadata.Keys);
            Assert.Equal(new[] { "bob", "12" }, metadata.Values);
            Assert.True(metadata.ContainsKey("x-size"));
            Assert.True(metadata.TryGetValue("x-size", out var size));
            Assert.Equal("12", size);
            Assert.False(metadata.TryGetValue("x-none", out _));
            // Enumeration yields key/value pairs, and the last pair is the last name added.
            Assert.Equal(new KeyValuePair<string, string>("x-size", "12"), metadata.Last());
        }

        [Fact]
        public void NamedHeadersUseTheirHeaderNames()
        {
            var metadata = new BlobMetadata
            {
                ContentType = "text/plain",
                ContentMD5 = "md5",
                CacheControl = "no-cache",
                ContentDisposition = "inline"
            };

            Assert.Equal("text/plain", metadata["Content-Type"]);
            Assert.Equal("md5", metadata["Content-MD5"]);
            Assert.Equal("no-cache", metadata["Cache-Control"]);
            Assert.Equal("inline", metadata["Content-Disposition"]);
            // A write by header name shows through the property, so both read the same entry.
            metadata["Content-Type"] = "image/png";
            Assert.Equal("image/png", metadata.ContentType);

            var unset = new BlobMetadata();
            Assert.Null(unset.ContentType);
            Assert.Null(unset.ContentMD5);
            Assert.Null(unset.CacheControl);
            Assert.Null(unset.ContentDisposition);
            // A missing name reads as null instead of throwing.
            Assert.Null(unset["Content-Type"]);
        }

        [Fact]
        public void EmptyMetadataHoldsNothing()
        {
            // The static Empty must report nothing through count, enumeration and lookups, and
            // TryGetValue must leave its out value null.
            var empty = BlobMetadata.Empty;

            Assert.True(empty.Count == 0);
            Assert.Empty(empty);
            Assert.Empty(empty.Keys);
            Assert.Empty(empty.Values);
            Assert.Null(empty["Content-Type"]);
            Assert.False(empty.ContainsKey("Content-Type"));
            Assert.False(empty.TryGetValue("Content-Type", out var value));
            Assert.Null(value);
        }

        [Theory]
        [InlineData("azure", BucketType.Azure)]
        [InlineData("backblaze", BucketType.Backblaze)]
        [InlineData("gcs", BucketType.GCS)]
        [InlineData("http", BucketType.Http)]
        [InlineData("s3", BucketType.S3)]
        public void ParseReadsBucketTypeNames(string text, BucketType expected)
        {
            Assert.Equal(expected, BucketTypeHelper.Parse(text));
        }

        [Fact]
        public void ParseRejectsUnknownText()
        {
            // "S3" fails while "s3" passes. Assert.Throws needs the exact Exception type, and the
            // message has no space after the colon.
            var error = Assert.Throws<Exception>(() => BucketTypeHelper.Parse("S3"));

            Assert.Equal("Unexpected bucket type:S3", error.Message);
        }
    }
}
