/*
 * Lists the kinds of storage backend with fixed numeric values; Unknown (zero) is the default.
 */
namespace Carbon.Storage
{
    public enum BucketType
    {
        Unknown = 0,
        
        Volume = 1,
        
        Http   = 5,
        
        S3     = 10,
        Azure  = 11,
        GCS    = 12,
        
        Backblaze = 20
    }
}
