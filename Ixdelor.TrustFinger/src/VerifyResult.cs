namespace Ixdelor.TrustFinger
{
    /// <summary>
    /// This holds the result of one template comparison. Similarity is the raw native score.
    /// </summary>
    public class VerifyResult
    {
        /// <summary>
        /// Get the similarity.
        /// </summary>
        public int Similarity { get; set; }

        /// <summary>
        /// Get the match result.
        /// </summary>
        public bool IsMatch { get; set; }
    }
}
